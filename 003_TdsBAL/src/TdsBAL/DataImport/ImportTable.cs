/*
 * Checks the spreadsheet rows held in DtExcel against the column metadata in Columns, then writes
 * them to TableName. A caller runs Validate first: it loads lookup data once through GetDataSet,
 * checks each row, marks each faulty cell in an added "<DisplayName>_Color" column and records the
 * row in ErrorLocation. Insert or Update then builds one parameterised statement and hands it to
 * Dtr.BulkExecute, which calls FillValues to bind each row's values. The instance is stored in
 * DataStore.Local so GetTable can return it. Progress for every phase is published under the key
 * from GetUniqueID, so all phases of one session share a key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Web;
// using TdsBAL.Common; (namespace not in the project)
using HelperLib.DAL;
using HelperLib.Conversion;
using HelperLib;
using HelperLib.Configurator;
using HelperLib.Store;
using HelperLib.Extensions;
using HelperLib.Data;
// using TdsBAL.Transaction; (namespace not in the project)
using TdsBAL.Globals;
using System.Web.SessionState;
using System.Drawing;

namespace TdsBAL.DataImport
{
    /// <summary>
    /// This class should responsile for all table validate
    /// </summary>
    public partial class ImportTable
    {
        /// <summary>
        /// Target of the INSERT or UPDATE, and the name of the lookup table that DataAlreadyInDB
        /// reads from the LiteSet.
        /// </summary>
        public string TableName = string.Empty;
        /// <summary>
        /// Holds row indices of faulty rows; GenerateErrorColumn adds one entry per call, so a row
        /// with several faulty cells is listed several times.
        /// </summary>
        public List<int> ErrorLocation;
        /// <summary>
        /// DisplayName matches a spreadsheet header, and ColumnName is the database column and also
        /// names the SQL parameter.
        /// </summary>
        public List<ColumnInfo> Columns;
        /// <summary>
        /// Incremented by FillValues once per callback, chosen by ImportMode.
        /// </summary>
        public int InsertCount;
        public int UpdateCount;

        /// <summary>
        /// Validate adds "_Color" columns to this table and removes them again at the start of the
        /// next Validate run.
        /// </summary>
        public DataTable DtExcel;
        private IDataTier MDtr;
        /// <summary>
        /// Appended verbatim after WHERE in Update, so it can use the per-row parameters that
        /// FillValues binds.
        /// </summary>
        public string WhereCondition = string.Empty;
        public string ExceptionMessage = string.Empty;

        /// <summary>
        /// Compared against the exact strings "Insert" and "Update"; any other value is counted as
        /// an update in FillValues and is flagged by neither branch in DataAlreadyInDB.
        /// </summary>
        string MImportMode;

        public ImportTable()
        {
            Columns = new List<ColumnInfo>();
            ErrorLocation = new List<int>();
            // Registers the newest instance, so GetTable returns the most recently constructed
            // table.
            DataStore.Local["ThisTable"] = this;
        }

        public string ImportMode
        {
            get { return MImportMode; }
            set { MImportMode = value; }
        }

        public static ImportTable GetTable()
        {
            return DataStore.Local["ThisTable"] as ImportTable;
        }

        /// <summary>
        /// Created on first use and then reused, so the ErrorMessage read after BulkExecute comes
        /// from the same data tier that ran the statement.
        /// </summary>
        protected internal IDataTier Dtr
        {
            get
            {
                if (MDtr == null)
                {
                    MDtr = HCfg.NewDatatier;
                }
                return MDtr;
            }
        }

        #region 'Insert data for import'

        public virtual string Insert(out bool result)
        {
            string pUniqueID = GetUniqueID();
            EntityProgStatus pEntityStatus = new EntityProgStatus();
            pEntityStatus.Count = 0;
            pEntityStatus.CurrentPosition = 0;
            pEntityStatus.Name = "Importing Data";
            pEntityStatus.Status = 0;
            
            string pInsertSQL = "";
            string pValues = "VALUES (";
            for (int i = 0; i < Columns.Count; i++)
            {
                ColumnInfo pInfo = Columns[i];
                pInsertSQL = pInsertSQL + pInfo.ColumnName + ",";
                if (pInfo.IsForeign)
                {
                    pValues = pValues + "(SELECT " + pInfo.ForeignTableID + " FROM " +
                              pInfo.ForeignTable + " WHERE [" + pInfo.ForeignTableTag +
                              "]=@" + pInfo.ColumnName + GetUniqueConstraints(pInfo) + "),";
                }
                else
                {
                    pValues = pValues + "@" + pInfo.ColumnName + ",";
                }
            }
            // Trim(',') drops the trailing comma that the loop leaves after the last column or
            // value.
            string pSQL = "INSERT INTO " + TableName + " (" + pInsertSQL.Trim(',') +
                          ") " + " " + pValues.Trim(',') + ")";

            // Starts empty; FillValues overwrites its entries for every row before each execution.
            Dictionary<string, object> hsh = new Dictionary<string, object>();

            result = Dtr.BulkExecute(pSQL, hsh, FillValues);

            // Progress is set to complete whatever BulkExecute returned.
            pEntityStatus.Status = 100;
            pEntityStatus.CurrentPosition = pEntityStatus.Count = 100;
            ProgressInfo.SetEntityStatus(pUniqueID, pEntityStatus);
            return Dtr.ErrorMessage;
        }
        //Divide the unique constraints
        public string GetUniqueConstraints(ColumnInfo col)
        {
            string pUnique = string.Empty;
            if (col.UniqueConstraints != null)
            {
                string iUnique = string.Empty;
                for (int i = 0; i < col.UniqueConstraints.Length; i++)
                {
                    iUnique = iUnique + " AND [" + col.ForeignTable + "]" + ".[" + col.UniqueConstraints[i] + "]=@" + col.UniqueConstraints[i];
                }
                pUnique += iUnique;
            }
            return pUnique;
        }

        #endregion

        #region 'Update data for import'

        /// <summary>
        /// Builds the SET list with the same plain or foreign-subquery rule as Insert and adds
        /// WhereCondition. Every row then runs this one statement with its own bound values.
        /// </summary>
        public virtual string Update(out bool result)
        {
            string pUniqueID = GetUniqueID();
            EntityProgStatus pEntityStatus = new EntityProgStatus();
            pEntityStatus.Count = 0;
            pEntityStatus.CurrentPosition = 0;
            pEntityStatus.Name = "Importing Data";
            pEntityStatus.Status = 0;

            string pInsertSQL = string.Empty;
            for (int i = 0; i < Columns.Count; i++)
            {
                ColumnInfo pInfo = Columns[i];
                if (pInfo.IsForeign)
                {
                    pInsertSQL = pInsertSQL + pInfo.ColumnName + "=" +
                                 "(SELECT " + pInfo.ForeignTableID + " FROM " + pInfo.ForeignTable +
                                 " WHERE [" + pInfo.ForeignTableTag + "]" + "=@" + pInfo.ColumnName + GetUniqueConstraints(pInfo)
                                 + "),";
                }
                else
                {
                    pInsertSQL = pInsertSQL + pInfo.ColumnName + "=@" + pInfo.ColumnName + ",";
                }
            }

            String pSQl = "UPDATE " + TableName + " SET " + pInsertSQL.Trim(',') + " "
                          + "WHERE " + WhereCondition;

            Dictionary<string, object> hsh = new Dictionary<string, object>();

            result = Dtr.BulkExecute(pSQl, hsh, FillValues);
            pEntityStatus.Status = 100;
            pEntityStatus.CurrentPosition = pEntityStatus.Count = 100;
            ProgressInfo.SetEntityStatus(pUniqueID, pEntityStatus);

            return Dtr.ErrorMessage;
        }

        #endregion

        /// <summary>
        /// Callback for BulkExecute: x is the row index to bind, and returning false tells
        /// BulkExecute there are no more rows.
        /// </summary>
        public virtual bool FillValues(int x, Dictionary<string, object> hsh)
        {
            string pUniqueID = GetUniqueID();
            EntityProgStatus pEntityStatus = new EntityProgStatus();
            pEntityStatus.Count = DtExcel.Rows.Count;
            pEntityStatus.CurrentPosition = x;
            pEntityStatus.Description = "Inserting Data To DataBase";
            pEntityStatus.CodeTitle = "Inserting Data To DataBase";
            pEntityStatus.Code = "Inserting Data To DataBase";
            pEntityStatus.NameTitle = "Inserting Data To DataBase";
            // Caps the reported position below Count, so only the final status from Insert or
            // Update shows completion. For example, with 10 rows and x = 10, the position shows 9.
            if (pEntityStatus.CurrentPosition == pEntityStatus.Count)
            {
                pEntityStatus.CurrentPosition = pEntityStatus.Count - 1;
            }
            ProgressInfo.SetEntityStatus(pUniqueID, pEntityStatus);
            if (ImportMode == "Insert")
            {
                InsertCount++;
            }
            else
            {
                UpdateCount++;
            }

            if (x >= DtExcel.Rows.Count)
            {
                return false;
            }

            DataRow dr = DtExcel.Rows[x];

            for (int i = 0; i < Columns.Count; i++)
            {
                ColumnInfo pInfo = Columns[i];
                // Columns absent from the spreadsheet are bound as DBNull, so every parameter
                // named in the statement always receives a value.
                if (dr.Table.Columns.Contains(pInfo.DisplayName))
                {
                    hsh["@" + pInfo.ColumnName] =
                        GetFormattedData(pInfo, dr[pInfo.DisplayName]);
                }
                else
                {
                    hsh["@" + pInfo.ColumnName] =
                        DBNull.Value;
                }
            }

            // These are bound on every row from the current user's context, so a WhereCondition
            // can refer to @YearMasterID, @CompanyVID or @IsActive.
            hsh["@YearMasterID"] = Users.YearMasterID;
            hsh["@CompanyVID"] = Users.CompanyID;

            hsh["@IsActive"] = 1;

            return true;
        }

        /// <summary>
        /// Hook that Validate calls on each row, before any check, with the lookup set, so a
        /// subclass can rewrite cells before they are tested.
        /// </summary>
        protected virtual void FormatDataRow(DataRow dr, LiteSet ds)
        {

        }
        /// <summary>
        /// Converts a cell to the value bound for its SqlDbType. Blank cells become DBNull, text is
        /// trimmed, Decimal and Float are sent as double, and unlisted types fall back to trimmed
        /// text.
        /// </summary>
        protected object GetFormattedData(ColumnInfo col, object val)
        {
            if(val.IsBlank())
                return DBNull.Value;
            switch (col.DataType)
            {
                case SqlDbType.Char:
                case SqlDbType.NChar:
                case SqlDbType.NText:
                case SqlDbType.NVarChar:
                case SqlDbType.Text:
                case SqlDbType.VarChar:
                case SqlDbType.Xml:
                    return val.C2Str().Trim();

                case SqlDbType.Int:
                    return val.C2Int();

                case SqlDbType.Decimal:
                case SqlDbType.Float:
                    return val.C2Dbl();

                case SqlDbType.DateTime:
                case SqlDbType.Date:
                case SqlDbType.Time:
                case SqlDbType.DateTime2:
                case SqlDbType.DateTimeOffset:
                    // Date cells pass through FormatDate before conversion, the same normalisation
                    // DataTypeMisMatch applies when it tests them.
                    return val.FormatDate().C2Date();

                case SqlDbType.Bit:
                    return val.C2Bool();

                default:
                    return val.C2Str().Trim();
            }
        }

        public virtual void DeleteDuplicates()
        {
            DeleteDuplicateEntry();
        }

        /// <summary>
        /// Keeps the first row for each unique-column value and removes the later ones. The key
        /// joins DisplayName, "= " and the cell text, so equal values in different columns don't
        /// collide.
        /// </summary>
        public virtual void DeleteDuplicateEntry()
        {
            Dictionary<string, string> hstable = new Dictionary<string, string>();
            for (int i = 0; i < DtExcel.Rows.Count; i++)
            {
                for (int j = 0; j < Columns.Count; j++)
                {
                    ColumnInfo pInfo = Columns[j];
                    if (DtExcel.Columns.Contains(pInfo.DisplayName) && pInfo.IsUnique)
                    {
                        if (hstable.ContainsKey(pInfo.DisplayName + "= " + DtExcel.Rows[i][pInfo.DisplayName].C2Str()) == false)
                        {
                            hstable[pInfo.DisplayName + "= " + DtExcel.Rows[i][pInfo.DisplayName].C2Str()] = string.Empty;
                        }
                        else
                        {
                            DtExcel.Rows.RemoveAt(i);
                            // RemoveAt shifts the following rows up, so i is stepped back to read
                            // the shifted row next. For example, removing row 3 sets i to 2, and
                            // the loop moves back to 3.
                            i--;
                            // The row is gone, so its remaining columns are not checked.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The key is built from company, user and session ID, so it needs a current HTTP request
        /// with session state.
        /// </summary>
        public string GetUniqueID()
        {
            return "Import" +
                   "_" + Users.CompanyID + "_" + Users.UserID + "_" + HttpContext.Current.Session.SessionID.ToString();
        }

        public virtual void Validate()
        {
            string pUniqueID = GetUniqueID();
            EntityProgStatus pEntityStatus = new EntityProgStatus();
            pEntityStatus.Count = 0;
            pEntityStatus.CurrentPosition = 0;
            pEntityStatus.Name = "Importing Data";
            pEntityStatus.Status = 0;

            // Subclass hook that runs before the previous run's colour columns are dropped.
            ValidImport();
            // Walks backwards so RemoveAt does not shift columns that have not been visited yet.
            for (int i = DtExcel.Columns.Count - 1; i >= 0; i--)
            {
                if (DtExcel.Columns[i].ColumnName.EndsWith("_Color"))
                    DtExcel.Columns.RemoveAt(i);
            }
            // Lookup data is fetched once for all rows, not per row.
            LiteSet ds = GetDataSet();
            for (int introw = 0; introw < DtExcel.Rows.Count; introw++)
            {
                pEntityStatus.Count = DtExcel.Rows.Count;
                pEntityStatus.CurrentPosition = introw + 1;
                pEntityStatus.Description = "Validating Import Data";
                pEntityStatus.CodeTitle = "Inserting Data To DataBase";
                pEntityStatus.Code = "Validating Import Data";
                pEntityStatus.NameTitle = "Validating Import Data";
                if (pEntityStatus.CurrentPosition == pEntityStatus.Count)
                {
                    pEntityStatus.CurrentPosition = pEntityStatus.Count - 1;
                }
                ProgressInfo.SetEntityStatus(pUniqueID, pEntityStatus);
                DataRow dr = DtExcel.Rows[introw];
                // The checks run in this order, and each one overwrites a cell's colour, so for a
                // cell with several faults the last check decides its colour.
                FormatDataRow(dr, ds);
                MasterEntryNotFound(ds, dr, introw);
                DataTypeMisMatch(dr, introw);
                CompulsaryData(dr, introw);
                DataAlreadyInDB(dr, ds, introw);
                InValidData(ds, dr, introw);
            }
            // Runs after the loop because it compares rows with each other; its colour overrides
            // any per-row colour on the same cell.
            DuplicateEntry();

            pEntityStatus.Status = 100;
            pEntityStatus.CurrentPosition = pEntityStatus.Count = 100;
            ProgressInfo.SetEntityStatus(pUniqueID, pEntityStatus);
        }
        /// <summary>
        /// Hook for extra per-row checks by subclasses.
        /// </summary>
        public virtual void InValidData(LiteSet ds, DataRow dr, int introw)
        {

        }

        /// <summary>
        /// Concatenates one SELECT per foreign or unique column into a single batch, filtered by
        /// the user's company. MasterEntryNotFound and DataAlreadyInDB later read the results from
        /// ds.Tables by ForeignTable and TableName.
        /// </summary>
        public virtual LiteSet GetDataSet()
        {
            string pSQL = string.Empty;
            Dictionary<string, object> hsh = new Dictionary<string, object>();
            hsh["@CompanyVID"] = Users.CompanyID;
            for (int i = 0; i < Columns.Count; i++)
            {
                ColumnInfo pInfo = Columns[i];
                // A foreign column shown as "Branch" reads only the areas row named by the user's
                // applicable branch, so other branches fail the master-entry check.
                if (pInfo.IsForeign && pInfo.DisplayName == "Branch")
                {
                    hsh["@ApplicableBranch"] = Users.ApplicableBranch.C2Str();
                    pSQL = pSQL + "SELECT * FROM areas WHERE [AreaName] =@ApplicableBranch ";
                }
                else if (pInfo.IsForeign)
                {
                    pSQL = pSQL + "SELECT * FROM " + pInfo.ForeignTable + " WITH (NoLock) ";
                    pSQL = pSQL + " WHERE " + pInfo.ForeignTable + ".CompanyVID=@CompanyVID ";

                    if (pInfo.UniqueConstraints != null)
                    {
                        String iUnique = " AND ";
                        for (int j = 0; j < pInfo.UniqueConstraints.Length; j++)
                        {
                            iUnique = iUnique + pInfo.ForeignTable + "." + pInfo.UniqueConstraints[j] + "!=0";
                        }
                        pSQL += iUnique;
                    }

                }
                else if (pInfo.IsUnique)
                {
                    pSQL = pSQL + "SELECT * FROM " + TableName + " WITH (NoLock) ";
                    pSQL = pSQL + " WHERE " + TableName + ".CompanyVID=@CompanyVID ";
                }
            }

            LiteSet ds = new LiteSet();
            ds = Dtr.GetLiteSet(pSQL, hsh);
            return ds;
        }

        public virtual void ValidImport()
        {

        }

        //To find master entry
        public virtual void MasterEntryNotFound(LiteSet ds, DataRow dr, int introw)
        {
            DataRow dr1 = dr;
            for (int i = 0; i < Columns.Count; i++)
            {
                ColumnInfo pInfo = Columns[i];

                if (dr1.Table.Columns.Contains(pInfo.DisplayName) && pInfo.IsForeign)
                {
                    LiteTable dt = ds.Tables[pInfo.ForeignTable];
                    LiteRow dr1_ = dt.SelectFirst(delegate(LiteRow x)
                                          {
                                              return
                                                  x[pInfo.ForeignTableTag].C2Str().ToLower() ==
                                                  dr1[pInfo.DisplayName].C2Str().ToLower();
                                          });
                    if (dr1_ == null)
                    {
                        GenerateErrorColumn(introw, dr1, LegendColor.MASTERENTRYNOTFOUND, pInfo.DisplayName);
                    }
                }
            }
        }

        //To find duplicate entry in a column
        public virtual void DuplicateEntry()
        {
            Dictionary<string, string> hstable = new Dictionary<string, string>();
            for (int i = 0; i < DtExcel.Rows.Count; i++)
            {
                for (int j = 0; j < Columns.Count; j++)
                {
                    ColumnInfo pInfo = Columns[j];
                 
                    if (DtExcel.Columns.Contains(pInfo.DisplayName) && pInfo.IsUnique)
                    {
                        if (hstable.ContainsKey(pInfo.DisplayName + "= " + DtExcel.Rows[i][pInfo.DisplayName].C2Str()) == false)
                        {
                            hstable[pInfo.DisplayName + "= " + DtExcel.Rows[i][pInfo.DisplayName].C2Str()] = string.Empty;
                        }
                        else
                        {
                            GenerateErrorColumn(i, DtExcel.Rows[i], LegendColor.DUPLICATEENTRY, pInfo.DisplayName);
                        }
                    }
                }
            }
        }

        //To find Datatype MisMatch
        public virtual void DataTypeMisMatch(DataRow dr, int introw)
        {
            for (int i = 0; i < Columns.Count; i++)
            {
                ColumnInfo pInfo = Columns[i];
                if (DtExcel.Columns.Contains(pInfo.DisplayName) && !dr[pInfo.DisplayName].IsBlank() 
                    && !(dr[pInfo.DisplayName].C2Str() =="") &&
                    dr.Table.Columns.Contains(pInfo.DisplayName))
                {
                    // Of the date types, only DateTime is tested here. The text is normalised with
                    // FormatDate, and a date that parses but falls before 1900 is still rejected.
                    if (pInfo.DataType == SqlDbType.DateTime)
                    {
                        DateTime date;
                        if (DateTime.TryParse(dr[pInfo.DisplayName].C2Str().FormatDate(), out date))
                        {
                            if (dr[pInfo.DisplayName].FormatDate().C2Date().Year < 1900)
                            {
                                GenerateErrorColumn(introw, dr, LegendColor.DATATYPEMISMATCH, pInfo.DisplayName);
                            }
                        }
                        else
                        {
                            GenerateErrorColumn(introw, dr, LegendColor.DATATYPEMISMATCH, pInfo.DisplayName);
                        }
                    }
                    else if (pInfo.DataType == SqlDbType.Float || pInfo.DataType == SqlDbType.Decimal ||
                             pInfo.DataType == SqlDbType.Int)
                    {
                        double result;
                        if (Double.TryParse(dr[pInfo.DisplayName].C2Str(), out result) == false)
                        {
                            GenerateErrorColumn(introw, dr, LegendColor.DATATYPEMISMATCH, pInfo.DisplayName);
                        }
                    }
                    else if (pInfo.DataType == SqlDbType.Bit
                             && dr[pInfo.DisplayName].C2Str().ToLower() != "true"
                             && dr[pInfo.DisplayName].C2Str().ToLower() != "false"
                             && dr[pInfo.DisplayName].C2Str().ToLower() != "0"
                             && dr[pInfo.DisplayName].C2Str().ToLower() != "1"
                             && dr[pInfo.DisplayName].C2Str() != "Yes"
                             && dr[pInfo.DisplayName].C2Str() != "No")
                    {
                        GenerateErrorColumn(introw, dr, LegendColor.DATATYPEMISMATCH, pInfo.DisplayName);
                    }
                }
            }
        }

        //Compulsary data missing
        public virtual void CompulsaryData(DataRow dr, int introw)
        {
            for (int i = 0; i < Columns.Count; i++)
            {
                ColumnInfo pInfo = Columns[i];
                if (dr.Table.Columns.Contains(pInfo.DisplayName))
                {
                    if (pInfo.IsNullable == false)
                    {
                        if (dr[pInfo.DisplayName].IsBlank() || dr[pInfo.DisplayName].C2Str() == "")
                        {
                            GenerateErrorColumn(introw, dr, LegendColor.COMPULSORYDATA, pInfo.DisplayName);
                        }
                    }
                }
            }
        }

        //Genarator error columns
        public void GenerateErrorColumn(int i, DataRow dr, Color color, params string[] errorcolumnlist)
        {
            ErrorLocation.Add(i);
            for (int j = 0; j < errorcolumnlist.Length; j++)
            {
                if ((!dr.Table.Columns.Contains(errorcolumnlist[j] + "_Color")))
                {
                    dr.Table.Columns.Add(errorcolumnlist[j] + "_Color", typeof(Color));
                }
                dr[errorcolumnlist[j] + "_Color"] = color;
            }
        }

        //Data already in database
        public virtual void DataAlreadyInDB(DataRow dr, LiteSet ds, int introw)
        {
            DataRow dr1 = dr;
            for (int i = 0; i < Columns.Count; i++)
            {
                ColumnInfo pInfo = Columns[i];

                if (dr1.Table.Columns.Contains(pInfo.DisplayName)
                    && pInfo.IsUnique)
                {
                    LiteTable dt = ds.Tables[TableName];
                    LiteRow dr1_ = dt.SelectFirst(delegate(LiteRow x)
                                          {
                                              return
                                                  x[pInfo.ColumnName].C2Str().ToLower().Trim() ==
                                                  dr1[pInfo.DisplayName].C2Str().ToLower().Trim();
                                          });
                    if (dr1_ != null && ImportMode == "Insert")
                    {
                        GenerateErrorColumn(introw, dr1, LegendColor.DATAINDATABASE, pInfo.DisplayName);
                    }
                    else if (dr1_ == null && ImportMode == "Update")
                    {
                        GenerateErrorColumn(introw, dr1, LegendColor.DATANOTINDATABASE, pInfo.DisplayName);
                    }
                }
            }
        }
    }
}
