/*
 * Checks spreadsheet rows of payment transactions and writes them into a per-year transaction
 * table. The ImportTable overrides work as stages. InValidData checks PAN format and challan
 * numbers against the payment mode. MasterEntryNotFound matches foreign values against the master
 * tables that GetDataSet loads. DataAlreadyInDB flags rows that clash with stored data, and, when
 * deductees are imported too, deductees already on file. Insert builds one SQL batch that resolves
 * the deductee id and then inserts, and hands it to Dtr.BulkExecute with FillValues, which fills
 * the parameters for row x from DtExcel. The public properties are shared state that steer
 * lookups, SQL text and parameters, so set them before these stages run.
 */
using System;
using System.Collections.Generic;
using HelperLib.Data;
using System.Data;
using TdsBAL.Globals;
using HelperLib.Extensions;
using HelperLib.DAL;
// using TdsBAL.DataEntity; (namespace not in the project)
// using TdsBAL.DailyTransaction; (namespace not in the project)
using System.Text.RegularExpressions;
using HelperLib.Conversion;

namespace TdsBAL.DataImport
{
    /// <summary>
    /// Import definition for payment transactions. Each ColumnInfo links a spreadsheet header
    /// (DisplayName) to a parameter or table column (ColumnName), and the per-row checks below mark
    /// failing cells through GenerateErrorColumn.
    /// </summary>
    public class TblTransactionNew : ImportTable
    {
        #region Constructor
        public TblTransactionNew()
        {
            // TableName takes TDSYear's value at the moment of construction. Insert builds its own
            // table name from TDSYear when it runs, so the two can differ if TDSYear is set after
            // construction.
            TableName = "Transaction" + this.TDSYear.C2Str();


            // Foreign columns name their master table (ForeignTable), the key column
            // (ForeignTableID) and the column read back or compared (ForeignTableTag). The generic
            // master check in MasterEntryNotFound compares the cell against ForeignTableTag.
            Columns.Add(new ColumnInfo() { DisplayName = "Payment Year", ColumnName = "YearID", IsForeign = true, ForeignTable = "yr", ForeignTableID = "TDSYear", ForeignTableTag = "YearMasterID", IsNullable = false, DataType = SqlDbType.VarChar });
            Columns.Add(new ColumnInfo() { DisplayName = "Payment Date", ColumnName = "TransactionDate", IsNullable = false, DataType = SqlDbType.DateTime });
            Columns.Add(new ColumnInfo() { DisplayName = "Gross", ColumnName = "GrossAmount", IsNullable = false, DataType = SqlDbType.Float });
            Columns.Add(new ColumnInfo() { DisplayName = "Exempted", ColumnName = "ExemptedAmount", IsNullable = true, DataType = SqlDbType.Float });
            Columns.Add(new ColumnInfo() { DisplayName = "Reduced", ColumnName = "ReducedAmount", IsNullable = true, DataType = SqlDbType.Float });
            Columns.Add(new ColumnInfo() { DisplayName = "Higher Ded", ColumnName = "HigherRateAmount", IsNullable = true, DataType = SqlDbType.Float });
            // The three deductee columns below all point at the Deductee table, each through a
            // different tag: DeducteeCode, DeducteePAN or TotalPANNo. MasterEntryNotFound handles
            // them together and leaves them out of the generic path when ImportDeductee is set.
            Columns.Add(new ColumnInfo() { DisplayName = "Deductee (PAN/Deductee Code/TRN No)", ColumnName = "DeducteeMasterID", IsNullable = false, IsForeign = true, ForeignTable = "Deductee", ForeignTableID = "DeducteePAN", ForeignTableTag = "DeducteeCode", UniqueConstraints = new string[] { "CompanyID" }, DataType = SqlDbType.VarChar });
            Columns.Add(new ColumnInfo() { DisplayName = "Deductee PAN", ColumnName = "DeducteePAN", IsNullable = true, IsForeign = true, ForeignTable = "Deductee", ForeignTableID = "DeducteePAN", ForeignTableTag = "DeducteePAN", UniqueConstraints = new string[] { "CompanyID" }, DataType = SqlDbType.VarChar });
            Columns.Add(new ColumnInfo() { DisplayName = "Gross Total Income PAN", ColumnName = "TotalPANNo", IsNullable = true, IsForeign = true, ForeignTable = "Deductee", ForeignTableID = "DeducteePAN", ForeignTableTag = "TotalPANNo", UniqueConstraints = new string[] { "CompanyID" }, DataType = SqlDbType.VarChar });
            Columns.Add(new ColumnInfo() { DisplayName = "BranchName", ColumnName = "BranchMasterID", IsForeign = true, ForeignTable = "branch", ForeignTableID = "BranchName", ForeignTableTag = "BranchName", IsNullable = true, DataType = SqlDbType.VarChar });
            // ColumnName ModeofPayment becomes the @ModeofPayment parameter, which the INSERT
            // writes into ModeOfPaymentMasterID. The comparison in MasterEntryNotFound is against
            // the ModeTitle text.
            Columns.Add(new ColumnInfo() { DisplayName = "Mode of Payment", ColumnName = "ModeofPayment", IsForeign = true, ForeignTable = "ModeOfPayment", ForeignTableID = "ModeOfPaymentMasterID", ForeignTableTag = "ModeTitle", IsNullable = true, DataType = SqlDbType.VarChar });
            // Challan No feeds @ChallanRefNo and Challan Ref No feeds @ChallanReferenceNo. Challan
            // Ref No is also the value matched against the CompanyTAN Branch column in the master
            // and duplicate checks.
            Columns.Add(new ColumnInfo() { DisplayName = "Challan No", ColumnName = "ChallanRefNo", IsNullable = true, DataType = SqlDbType.VarChar });
            Columns.Add(new ColumnInfo() { DisplayName = "Challan Ref No", ColumnName = "ChallanReferenceNo", IsNullable = true, DataType = SqlDbType.VarChar });
            Columns.Add(new ColumnInfo() { DisplayName = "BSR Code", ColumnName = "BSRCode", IsNullable = true, DataType = SqlDbType.VarChar });
            Columns.Add(new ColumnInfo() { DisplayName = "Narration", ColumnName = "Narration", IsNullable = true, DataType = SqlDbType.VarChar });
            // Stored as @CreditDepositionDate. FillValues copies it to @DepositionDt, the name the
            // INSERT uses for DepositionDate.
            Columns.Add(new ColumnInfo() { DisplayName = "Deposition Date", ColumnName = "CreditDepositionDate", IsNullable = true, DataType = SqlDbType.DateTime });
            Columns.Add(new ColumnInfo() { DisplayName = "Remarks", ColumnName = "Remarks", IsNullable = true, DataType = SqlDbType.VarChar });
        }
        #endregion

        #region Properties

        /// <summary>
        /// Appended as-is to "Transaction" to form the target table name in the INSERT text, so it
        /// must hold the suffix of an existing table.
        /// </summary>
        public string TDSYear { get; set; }
        public int TDSYearID { get; set; }
        public int TdSTANRegistration { get; set; }
        public int TDSSection { get; set; }
        /// <summary>
        /// Text key that picks which Deductee columns Insert's lookup SQL filters on and which
        /// deductee checks MasterEntryNotFound applies.
        /// </summary>
        public string Deductee { get; set; }
        /// <summary>
        /// When set, deductee columns get the extra branch and code matching, FormatDataRow skips
        /// base formatting, and DataAlreadyInDB runs the deductee checks chosen by the template.
        /// </summary>
        public bool ImportDeductee { get; set; }
        public int BranchID { get; set; }

        #endregion

        #region Overrided Methods
        /// <summary>
        /// Validates one spreadsheet row. The loop visits every column, but only the Deductee PAN
        /// and Challan No entries trigger checks, so each check runs once per row. Rule failures
        /// are recorded through GenerateErrorColumn and do not stop the loop.
        /// </summary>
        public override void InValidData(LiteSet ds, DataRow dr, int introw)
        {

            for (int i = 0; i < Columns.Count; i++)
            {
                ColumnInfo c = Columns[i];

                if (c.DisplayName == "Deductee PAN")
                {
                    // A blank PAN is allowed here. The format check runs only when a value is
                    // present.
                    if (!dr["Deductee PAN"].C2Str().IsBlank())
                    {
                        Regex regEx = new Regex(@"^[A-Z]{5}[0-9]{4}[A-Z]{1}$");


                        Match m = regEx.Match(dr["Deductee PAN"].C2Str());

                        if (!m.Success)
                        {
                            GenerateErrorColumn(introw, dr, LegendColor.INVALIDDATA, "Deductee PAN");
                        }
                        else
                        {
                            string s = dr["Deductee PAN"].C2Str();
                            string str = "CPEQFARBALMNJGHKSTYUIOPDZXW";
                            if (!str.Contains(s.ToCharArray()[3].ToString().ToUpper()))
                            {
                                GenerateErrorColumn(introw, dr, LegendColor.INVALIDDATA, "Deductee PAN");
                            }

                        }
                    }
                }

                // Challan rules depend on the Mode of Payment text, compared exactly and
                // case-sensitively. "New" and "TRANS" require a challan, and any other value,
                // blank included, requires the challan to be empty.
                if (c.DisplayName == "Challan No")
                {
                    if (dr["Mode of Payment"].C2Str() == "New" || dr["Mode of Payment"].C2Str() == "TRANS")
                    {
                        if (dr["Challan No"].IsBlank())
                        {

                            GenerateErrorColumn(introw, dr, LegendColor.COMPULSORYDATA, "Challan No");
                        }
                        else if (dr["Mode of Payment"].C2Str() == "New")
                        {
                            // For "New" the value must be exactly ten characters. Because the
                            // length is already ten, the ten-digit regex then matches only when
                            // every character is a digit. For example, "0123456789" passes and
                            // "01234A6789" fails.
                            if (dr["Challan No"].C2Str().Length != 10)
                            {
                                GenerateErrorColumn(introw, dr, LegendColor.INVALIDDATA, "Challan No");
                            }
                            else
                            {
                                Regex regEx = new Regex(@"[0-9]{10}");
                                Match m = regEx.Match(dr["Challan No"].C2Str());

                                if (!m.Success)
                                {
                                    GenerateErrorColumn(introw, dr, LegendColor.INVALIDDATA, "Challan No");
                                }
                            }
                        }
                        else
                        {
                            // For "TRANS" only the length is checked, so any ten characters pass.
                            // For example, "AB12345678" is accepted.
                            if (dr["Challan No"].C2Str().Length != 10)
                            {
                                GenerateErrorColumn(introw, dr, LegendColor.INVALIDDATA, "Challan No");
                            }

                        }
                    }
                    else
                    {
                        // Payment modes other than New or TRANS must not carry a challan number.
                        // Any value at all is marked invalid.
                        if (!dr["Challan No"].IsBlank())
                        {
                            GenerateErrorColumn(introw, dr, LegendColor.INVALIDDATA, "Challan No");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When ImportDeductee is set, this only rewrites the BranchName cell and then returns, so
        /// base.FormatDataRow runs only when ImportDeductee is off.
        /// </summary>
        protected override void FormatDataRow(DataRow dr, LiteSet ds)
        {
            var row = dr;
            if (ImportDeductee)
            {
                for (int i = 0; i < Columns.Count; i++)
                {
                    ColumnInfo cl = Columns[i];

                    if (cl.DisplayName == "BranchName")
                    {
                        LiteTable tbl = ds.Tables[cl.ForeignTable];
                        // The lookup runs only when the cell converts to a positive integer. If no
                        // branch row has a matching ForeignTableID value (compared
                        // case-insensitively and trimmed), the cell stays as it was.
                        if (row[cl.DisplayName].C2Int() > 0)
                        {
                            LiteRow r = tbl.SelectFirst(i1 => i1[cl.ForeignTableID].C2Str().ToLower().Trim() == row[cl.DisplayName].C2Str().ToLower().Trim());
                            if (r != null)
                            {
                                // Replaces the cell with the matched row's ForeignTableTag value.
                                // Each return leaves the whole method, not just the loop.
                                row[cl.DisplayName] = r[cl.ForeignTableTag];
                                return;
                            }
                        }
                        return;
                    }
                }
                return;
            }

            base.FormatDataRow(row, ds);
        }

        /// <summary>
        /// Flags cells whose value has no matching row in the master tables loaded by GetDataSet.
        /// Each column kind has its own lookup, and every comparison is lowercased and trimmed on
        /// both sides.
        /// </summary>
        public override void MasterEntryNotFound(LiteSet ds, DataRow dr, int introw)
        {
            for (int i = 0; i < Columns.Count; i++)
            {
                ColumnInfo cl = Columns[i];
                // Since && binds tighter than ||, this reads as (the column is present, foreign
                // and not one of the three deductee columns) or ImportDeductee is off. With
                // ImportDeductee off, every column enters the body.
                if (dr.Table.Columns.Contains(cl.DisplayName) &&
                    cl.IsForeign
                    && (cl.DisplayName != "Deductee (PAN/Deductee Code/TRN No)"
                    && cl.DisplayName != "Deductee PAN"
                    && cl.DisplayName != "Gross Total Income PAN" || !ImportDeductee))
                {

                    if (cl.DisplayName == "Deductee (PAN/Deductee Code/TRN No)" || cl.DisplayName == "Deductee PAN" || cl.DisplayName == "Gross Total Income PAN")
                    {
                        LiteTable tblc = ds.Tables[cl.ForeignTable];
                        // An empty Deductee table skips all deductee checks, so no row is flagged.
                        // The same holds for the CompanyTAN, branch and ModeOfPayment checks
                        // below.
                        if (((List<LiteRow>)ds.Tables[cl.ForeignTable].Rows).Count > 0)
                        {
                            // The branches that follow compare Deductee, lowercased, with a fixed
                            // text. When ImportDeductee is set, the match also needs the branch
                            // and code cells, and BranchID above zero also pins BranchMasterID to
                            // that branch.
                            if (DtExcel.Columns.Contains("Deductee PAN") && Deductee.ToLower() == "deducteecode")
                            {
                                if (ImportDeductee)
                                {
                                    if (BranchID > 0)
                                    {
                                        // The master row must agree with this row's BranchName,
                                        // Deductee PAN and deductee code, and must also belong to
                                        // BranchID. A miss marks both Deductee PAN and BranchName.
                                        LiteRow r = tblc.SelectFirst(i1 => i1["BranchMasterID"].C2Str().ToLower().Trim() == dr["BranchName"].C2Str().ToLower().Trim() && i1["DeducteePAN"].C2Str().ToLower().Trim() == dr["Deductee PAN"].C2Str().ToLower().Trim() && i1["DeducteeCode"].C2Str().ToLower().Trim() == dr["Deductee (PAN/Deductee Code/TRN No)"].C2Str().ToLower().Trim() && i1["BranchMasterID"].C2Int() == BranchID);
                                        if (r == null)
                                        {
                                            GenerateErrorColumn(introw, dr, LegendColor.MASTERENTRYNOTFOUND, "Deductee PAN", "BranchName");
                                        }

                                    }
                                    else
                                    {
                                        LiteRow r = tblc.SelectFirst(i1 => i1["BranchMasterID"].C2Str().ToLower().Trim() == dr["BranchName"].C2Str().ToLower().Trim() && i1["DeducteePAN"].C2Str().ToLower().Trim() == dr["Deductee PAN"].C2Str().ToLower().Trim() && i1["DeducteeCode"].C2Str().ToLower().Trim() == dr["Deductee (PAN/Deductee Code/TRN No)"].C2Str().ToLower().Trim());
                                        if (r == null)
                                        {
                                            GenerateErrorColumn(introw, dr, LegendColor.MASTERENTRYNOTFOUND, "Deductee PAN", "BranchName");
                                        }

                                    }
                                }
                                else if (BranchID > 0)
                                {
                                    // Without deductee import, only the PAN is matched, within
                                    // BranchID's branch.
                                    LiteRow r = tblc.SelectFirst(i1 => i1["DeducteePAN"].C2Str().ToLower().Trim() == dr["Deductee PAN"].C2Str().ToLower().Trim() && i1["BranchMasterID"].C2Int() == BranchID);
                                    if (r == null)
                                    {
                                        GenerateErrorColumn(introw, dr, LegendColor.MASTERENTRYNOTFOUND, "Deductee PAN");
                                    }
                                }
                                else
                                {
                                    LiteRow r = tblc.SelectFirst(i1 => i1["DeducteePAN"].C2Str().ToLower().Trim() == dr["Deductee PAN"].C2Str().ToLower().Trim());
                                    if (r == null)
                                    {
                                        GenerateErrorColumn(introw, dr, LegendColor.MASTERENTRYNOTFOUND, "Deductee PAN");
                                    }
                                }

                            }

                            // Same pattern as the PAN checks, with the match made on TotalPANNo
                            // against the Gross Total Income PAN cell.
                            if (DtExcel.Columns.Contains("Gross Total Income PAN") && Deductee.ToLower() == "gross total income pan")
                            {
                                if (ImportDeductee)
                                {
                                    if (BranchID > 0)
                                    {
                                        LiteRow r = tblc.SelectFirst(i1 => i1["TotalPANNo"].C2Str().ToLower().Trim() == dr["Gross Total Income PAN"].C2Str().ToLower().Trim() && i1["BranchMasterID"].C2Str().ToLower().Trim() == dr["BranchName"].C2Str().ToLower().Trim() && i1["DeducteeCode"].C2Str().ToLower().Trim() == dr["Deductee (PAN/Deductee Code/TRN No)"].C2Str().ToLower().Trim() && i1["BranchMasterID"].C2Int() == BranchID);
                                        if (r == null)
                                        {
                                            GenerateErrorColumn(introw, dr, LegendColor.MASTERENTRYNOTFOUND, "Gross Total Income PAN", "BranchName");
                                        }

                                    }
                                    else
                                    {
                                        LiteRow r = tblc.SelectFirst(i1 => i1["TotalPANNo"].C2Str().ToLower().Trim() == dr["Gross Total Income PAN"].C2Str().ToLower().Trim() && i1["BranchMasterID"].C2Str().ToLower().Trim() == dr["BranchName"].C2Str().ToLower().Trim() && i1["DeducteeCode"].C2Str().ToLower().Trim() == dr["Deductee (PAN/Deductee Code/TRN No)"].C2Str().ToLower().Trim());
                                        if (r == null)
                                        {
                                            GenerateErrorColumn(introw, dr, LegendColor.MASTERENTRYNOTFOUND, "Gross Total Income PAN", "BranchName");
                                        }

                                    }
                                }
                                else if (BranchID > 0)
                                {
                                    LiteRow r = tblc.SelectFirst(i1 => i1["TotalPANNo"].C2Str().ToLower().Trim() == dr["Gross Total Income PAN"].C2Str().ToLower().Trim() && i1["BranchMasterID"].C2Int() == BranchID);
                                    if (r == null)
                                    {
                                        GenerateErrorColumn(introw, dr, LegendColor.MASTERENTRYNOTFOUND, "Gross Total Income PAN");
                                    }
                                }
                                else
                                {
                                    LiteRow r = tblc.SelectFirst(i1 => i1["TotalPANNo"].C2Str().ToLower().Trim() == dr["Gross Total Income PAN"].C2Str().ToLower().Trim());
                                    if (r == null)
                                    {
                                        GenerateErrorColumn(introw, dr, LegendColor.MASTERENTRYNOTFOUND, "Gross Total Income PAN");
                                    }
                                }
                            }

                            // Same pattern, with the match made on DeducteeCode against the
                            // combined Deductee (PAN/Deductee Code/TRN No) cell.
                            if (DtExcel.Columns.Contains("Deductee (PAN/Deductee Code/TRN No)") && Deductee.ToLower() == "deducteepan")
                            {
                                if (ImportDeductee)
                                {
                                    if (BranchID > 0)
                                    {
                                        LiteRow r = tblc.SelectFirst(i1 => i1["BranchMasterID"].C2Str().ToLower().Trim() == dr["BranchName"].C2Str().ToLower().Trim() && i1["DeducteeCode"].C2Str().ToLower().Trim() == dr["Deductee (PAN/Deductee Code/TRN No)"].C2Str().ToLower().Trim() && i1["BranchMasterID"].C2Int() == BranchID);
                                        if (r == null)
                                        {
                                            GenerateErrorColumn(introw, dr, LegendColor.MASTERENTRYNOTFOUND, "Deductee (PAN/Deductee Code/TRN No)", "BranchName");
                                        }

                                    }
                                    else
                                    {
                                        LiteRow r = tblc.SelectFirst(i1 => i1["BranchMasterID"].C2Str().ToLower().Trim() == dr["BranchName"].C2Str().ToLower().Trim() && i1["DeducteeCode"].C2Str().ToLower().Trim() == dr["Deductee (PAN/Deductee Code/TRN No)"].C2Str().ToLower().Trim());
                                        if (r == null)
                                        {
                                            GenerateErrorColumn(introw, dr, LegendColor.MASTERENTRYNOTFOUND, "Deductee (PAN/Deductee Code/TRN No)", "BranchName");
                                        }

                                    }
                                }
                                else if (BranchID > 0)
                                {
                                    LiteRow r = tblc.SelectFirst(i1 => i1["DeducteeCode"].C2Str().ToLower().Trim() == dr["Deductee (PAN/Deductee Code/TRN No)"].C2Str().ToLower().Trim() && i1["BranchMasterID"].C2Int() == BranchID);
                                    if (r == null)
                                    {
                                        GenerateErrorColumn(introw, dr, LegendColor.MASTERENTRYNOTFOUND, "Deductee (PAN/Deductee Code/TRN No)");
                                    }
                                }
                                else
                                {
                                    LiteRow r = tblc.SelectFirst(i1 => i1["DeducteeCode"].C2Str().ToLower().Trim() == dr["Deductee (PAN/Deductee Code/TRN No)"].C2Str().ToLower().Trim());
                                    if (r == null)
                                    {
                                        GenerateErrorColumn(introw, dr, LegendColor.MASTERENTRYNOTFOUND, "Deductee (PAN/Deductee Code/TRN No)");
                                    }
                                }
                            }
                        }
                    }
                    else if (cl.DisplayName == "Challan Ref No")
                    {
                        LiteTable tblc = ds.Tables["CompanyTAN"];
                        if (((List<LiteRow>)ds.Tables["CompanyTAN"].Rows).Count > 0)
                        {
                            // A challan reference is valid only if some CompanyTAN row has it in
                            // its Branch column. GetDataSet loads just the current company's TAN
                            // rows for the applicable branch.
                            LiteRow r = tblc.SelectFirst(i1 => i1["Branch"].C2Str().ToLower().Trim() == dr["Challan Ref No"].C2Str().ToLower().Trim());
                            if (r == null)
                            {
                                GenerateErrorColumn(introw, dr, LegendColor.MASTERENTRYNOTFOUND, cl.DisplayName);
                            }
                        }
                    }
                    else if (cl.DisplayName == "BranchName")
                    {
                        LiteTable tblbranch = ds.Tables["branch"];
                        if (((List<LiteRow>)ds.Tables["branch"].Rows).Count > 0)
                        {
                            LiteRow r = tblbranch.SelectFirst(i1 => i1["BranchName"].C2Str().ToLower().Trim() == dr["BranchName"].C2Str().ToLower().Trim());
                            if (r == null)
                            {
                                GenerateErrorColumn(introw, dr, LegendColor.MASTERENTRYNOTFOUND, cl.DisplayName);
                            }
                        }
                    }
                    else if (cl.DisplayName == "Mode of Payment")
                    {
                        LiteTable tblmdp = ds.Tables["ModeOfPayment"];
                        // A blank mode of payment is accepted. InValidData has already decided
                        // whether a challan is allowed for it.
                        if (!ValueConverter.IsBlank(dr[cl.DisplayName]))
                        {
                            if (((List<LiteRow>)ds.Tables["ModeOfPayment"].Rows).Count > 0)
                            {
                                // Matches the cell against ModeTitle, the ForeignTableTag of this
                                // column.
                                LiteRow r = tblmdp.SelectFirst(i1 => i1[cl.ForeignTableTag].C2Str().ToLower().Trim() == dr[cl.DisplayName].C2Str().ToLower().Trim());
                                if (r == null)
                                {
                                    GenerateErrorColumn(introw, dr, LegendColor.MASTERENTRYNOTFOUND, cl.DisplayName);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Generic path for any other column that reaches here: the cell must equal
                        // some row's ForeignTableTag value in the column's ForeignTable.
                        var tbl = ds.Tables[cl.ForeignTable];
                        LiteRow r = tbl.SelectFirst(i1 => i1[cl.ForeignTableTag].C2Str().ToLower().Trim() == dr[cl.DisplayName].C2Str().ToLower().Trim());
                        if (r == null)
                        {
                            GenerateErrorColumn(introw, dr, LegendColor.MASTERENTRYNOTFOUND, cl.DisplayName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// First pass: unique columns are checked against the loaded TableName rows
        /// (case-insensitive, not trimmed). In "New" mode an existing value is flagged, and in
        /// "Update" mode a missing value is flagged. A second pass then runs the deductee checks.
        /// </summary>
        public override void DataAlreadyInDB(DataRow dr, LiteSet ds, int introw)
        {
            for (int i = 0; i < Columns.Count; i++)
            {
                ColumnInfo cl = Columns[i];
                if (dr.Table.Columns.Contains(cl.DisplayName) && cl.IsUnique)
                {
                    var tbl = ds.Tables[TableName];
                    var r = tbl.SelectFirst(i1 => i1[cl.ColumnName].C2Str().ToLower() == dr[cl.DisplayName].C2Str().ToLower());
                    if (r != null && ImportMode == "New")
                    {
                        GenerateErrorColumn(introw, dr, LegendColor.DATAINDATABASE, cl.DisplayName);
                    }
                    else if (r == null && ImportMode == "Update")
                    {
                        GenerateErrorColumn(introw, dr, LegendColor.DATANOTINDATABASE, cl.DisplayName);
                    }

                }
            }

            if (ImportDeductee)
            {
                string deducteemasterid = string.Empty;
                string branchCode = string.Empty;
                string registrationNo = string.Empty;
                // Works out the registration context. Without TdSTANRegistration it comes from the
                // CompanyTAN row whose Branch equals the row's Challan Ref No, and stays empty if
                // none matches. Otherwise it comes from BranchID and TdSTANRegistration, and
                // deducteemasterid stays empty.
                if (TdSTANRegistration <= 0)
                {
                    var tblcmp = ds.Tables["CompanyTAN"];
                    var rowcompany = tblcmp.SelectFirst(i1 => i1["Branch"].C2Str().ToLower().Trim() == dr["Challan Ref No"].C2Str().ToLower().Trim());

                    if (rowcompany != null)
                    {
                        // A match fills all three values. deducteemasterid then holds the Branch
                        // value, which later selects the challan-reference form of the Deductee
                        // lookup.
                        branchCode = rowcompany["channo"].C2Str();
                        registrationNo = rowcompany["TAN"].C2Str();
                        deducteemasterid = rowcompany["Branch"].C2Str();
                    }

                }
                else
                {
                    branchCode = BranchID.C2Str();
                    registrationNo = TdSTANRegistration.C2Str();
                    deducteemasterid = string.Empty;
                }

                var tbl2 = ds.Tables["TemplateImportFields"];
                // Only the first TemplateImportFields row is read, so that table must hold at
                // least one row. Its Fields text picks which deductee keys are compared.
                if (((List<LiteRow>)tbl2.Rows)[0]["Fields"].C2Str().ToLower().Trim() == "deductee pan + deductee code")
                {
                    // An empty registrationNo skips this check, for example when no CompanyTAN row
                    // matched the challan reference.
                    if (registrationNo != string.Empty && DtExcel.Columns.Contains("Deductee PAN") && dr["Deductee PAN"].C2Str() != string.Empty)
                    {
                        var tblcust = ds.Tables["Deductee"];
                        var r = tblcust.SelectFirst(i1 => i1["DeducteePAN"].C2Str().ToLower().Trim() == dr["Deductee PAN"].C2Str().ToLower().Trim()
                            && i1["TAN"].C2Str().Trim() == registrationNo.Trim());
                        // Each deductee check flags only in "Update" mode when the deductee is
                        // found. The return stops further checks for this row once one is flagged.
                        if (r != null && ImportMode == "Update")
                        {
                            GenerateErrorColumn(introw, dr, LegendColor.DATAINDATABASE, "Deductee PAN");
                            return;
                        }
                    }
                }
                else if (((List<LiteRow>)tbl2.Rows)[0]["Fields"].C2Str().ToLower() == "trn combined")
                {

                    if (DtExcel.Columns.Contains("Deductee PAN") && dr["Deductee PAN"].C2Str() != string.Empty)
                    {
                        var tblcust = ds.Tables["Deductee"];
                        LiteRow r = null;
                        // With a CompanyTAN match, the Deductee row is looked up by the same
                        // challan reference. Otherwise it is looked up by branchCode against
                        // BranchMasterID.
                        if (deducteemasterid != string.Empty)
                        {
                            r = tblcust.SelectFirst(i1 => i1["Branch"].C2Str().ToLower().Trim() == dr["Challan Ref No"].C2Str().ToLower().Trim()
                                     && i1["DeducteePAN"].C2Str().ToLower().Trim() == dr["Deductee PAN"].C2Str().ToLower().Trim());
                        }
                        else
                        {
                            r = tblcust.SelectFirst(i1 => i1["BranchMasterID"].C2Str().ToLower().Trim() == branchCode.ToLower().Trim()
                                   && i1["DeducteePAN"].C2Str().ToLower().Trim() == dr["Deductee PAN"].C2Str().ToLower().Trim());
                        }
                        if (r != null && ImportMode == "Update")
                        {
                            GenerateErrorColumn(introw, dr, LegendColor.DATAINDATABASE, "Deductee PAN");
                            return;
                        }
                    }
                }
                else if (((List<LiteRow>)tbl2.Rows)[0]["Fields"].C2Str().ToLower().Trim() == "deductee code + trn/ddo pan")
                {
                    if (DtExcel.Columns.Contains("Gross Total Income PAN") && dr["Gross Total Income PAN"].C2Str() != string.Empty)
                    {
                        var tblcust = ds.Tables["Deductee"];
                        LiteRow r = null;
                        if (deducteemasterid != string.Empty)
                        {
                            r = tblcust.SelectFirst(i1 => i1["Branch"].C2Str().ToLower().Trim() == dr["Challan Ref No"].C2Str().ToLower().Trim()
                            && i1["TotalPANNo"].C2Str().ToLower().Trim() == dr["Gross Total Income PAN"].C2Str().ToLower().Trim());
                        }
                        else
                        {
                            r = tblcust.SelectFirst(i1 => i1["BranchMasterID"].C2Str().ToLower().Trim() == branchCode.ToLower().Trim()
                            && i1["TotalPANNo"].C2Str().ToLower().Trim() == dr["Gross Total Income PAN"].C2Str().ToLower().Trim());
                        }
                        if (r != null && ImportMode == "Update")
                        {
                            GenerateErrorColumn(introw, dr, LegendColor.DATAINDATABASE, "Challan Ref No", "Gross Total Income PAN");
                            return;
                        }
                    }
                }
                else if (((List<LiteRow>)tbl2.Rows)[0]["Fields"].C2Str().ToLower().Trim() == "gross total income pan")
                {
                    if (registrationNo != string.Empty && DtExcel.Columns.Contains("Gross Total Income PAN") && dr["Gross Total Income PAN"].C2Str() != string.Empty && dr["Gross Total Income PAN"].C2Str() != string.Empty)
                    {
                        var tblcust = ds.Tables["Deductee"];
                        var r = tblcust.SelectFirst(i1 => i1["TotalPANNo"].C2Str().ToLower().Trim() == dr["Gross Total Income PAN"].C2Str().ToLower().Trim()
                            && i1["TAN"].C2Str().Trim() == registrationNo.Trim());
                        if (r != null && ImportMode == "Update")
                        {
                            GenerateErrorColumn(introw, dr, LegendColor.DATAINDATABASE, "Gross Total Income PAN");
                            return;
                        }
                    }
                }
                else if (((List<LiteRow>)tbl2.Rows)[0]["Fields"].C2Str().ToLower().Trim() == "pan + code")
                {
                    if (registrationNo != string.Empty && DtExcel.Columns.Contains("Gross Total Income PAN") && DtExcel.Columns.Contains("Deductee PAN") && dr["Gross Total Income PAN"].C2Str() != string.Empty
                        && dr["Deductee PAN"].C2Str().Trim() != string.Empty)
                    {
                        var tblcust = ds.Tables["Deductee"];
                        // The TAN is compared trimmed on the master side only, while
                        // registrationNo is used as given.
                        LiteRow r = tblcust.SelectFirst(i1 => i1["TAN"].C2Str().Trim() == registrationNo
                            && i1["TotalPANNo"].C2Str().ToLower().Trim() == dr["Gross Total Income PAN"].C2Str().ToLower().Trim()
                            && i1["DeducteePAN"].C2Str().ToLower().Trim() == dr["Deductee PAN"].C2Str().ToLower().Trim());
                        if (r != null && ImportMode == "Update")
                        {
                            GenerateErrorColumn(introw, dr, LegendColor.DATAINDATABASE, "Gross Total Income PAN", "Deductee PAN");
                            return;
                        }
                    }
                }
                else if (((List<LiteRow>)tbl2.Rows)[0]["Fields"].C2Str().ToLower() == "gross total income pan + pan+code")
                {
                    if (DtExcel.Columns.Contains("Gross Total Income PAN") && DtExcel.Columns.Contains("Deductee PAN") && dr["Gross Total Income PAN"].C2Str() != string.Empty
                         && dr["Deductee PAN"].C2Str() != string.Empty
                        )
                    {
                        var tblcust = ds.Tables["Deductee"];
                        LiteRow r = null;
                        if (deducteemasterid != string.Empty)
                        {
                            r = tblcust.SelectFirst(i1 => i1["Branch"].C2Str().ToLower().Trim() == dr["Challan Ref No"].C2Str().ToLower().Trim()
                            && i1["TotalPANNo"].C2Str().ToLower().Trim() == dr["Gross Total Income PAN"].C2Str().ToLower().Trim()
                                && i1["DeducteePAN"].C2Str().ToLower().Trim() == dr["Deductee PAN"].C2Str().ToLower().Trim());
                        }
                        else
                        {
                            r = tblcust.SelectFirst(i1 => i1["BranchMasterID"].C2Str().ToLower().Trim() == branchCode.ToLower().Trim()
                            && i1["TotalPANNo"].C2Str().ToLower().Trim() == dr["Gross Total Income PAN"].C2Str().ToLower().Trim()
                                && i1["DeducteePAN"].C2Str().ToLower().Trim() == dr["Deductee PAN"].C2Str().ToLower().Trim());
                        }
                        if (r != null && ImportMode == "Update")
                        {
                            GenerateErrorColumn(introw, dr, LegendColor.DATAINDATABASE, "Challan Ref No", "Gross Total Income PAN", "Deductee PAN + Deductee Code");
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Loads the masters for the checks in one batch of seven SELECTs: Deductee, CompanyTAN,
        /// ModeOfPayment and TemplateImportFields filtered to the user's company, plus all YEAR,
        /// yr and branch rows.
        /// </summary>
        public override LiteSet GetDataSet()
        {
            string sql = string.Empty;

            Dictionary<string, object> hshin = new Dictionary<string, object>();
            hshin["@CompanyID"] = Users.CompanyID;
            hshin["@ApplicableBranch"] = Users.ApplicableBranch;

            sql = "Select * From Deductee Where CompanyID = @CompanyID";
            // Aliases give the CompanyTAN rows extra columns named BranchMasterID, DeptPAN,
            // BranchCode and BranchPAN beside their own columns. The Branch, channo and TAN
            // columns used in DataAlreadyInDB come from CompanyTAN.*.
            sql += " SELECT CompanyTAN.*,TANMasterID as BranchMasterID,TAN as DeptPAN,BranchID as BranchCode,TAN as BranchPAN";
            sql += " FROM CompanyTAN Where CompanyID = @CompanyID";
            // Only TAN rows of the user's applicable branch are loaded, so challan references of
            // other branches fail the master check.
            sql += " AND CompanyBranchMasterID = @ApplicableBranch";
            sql += " SELECT * FROM ModeOfPayment WHERE CompanyID = @CompanyID";
            sql += " SELECT * FROM TemplateImportFields WHERE CompanyID = @CompanyID";
            sql += " SELECT * FROM YEAR";
            sql += " SELECT * FROM yr";
            sql += " SELECT * FROM branch";
            return Dtr.GetLiteSet(sql, hshin);
        }

        public override string Insert(out bool result)
        {
            string uid = GetUniqueID();
            EntityProgStatus ent = new EntityProgStatus();
            ent.Count = 0;
            ent.CurrentPosition = 0;
            ent.Name = "Validating Data";
            ent.Status = 0;


            string sql = string.Empty;



            // The date variables are declared only when no TAN registration is set, and are filled
            // from the YEAR row chosen by @TDSYearID.
            if (this.TdSTANRegistration <= 0)
            {
                sql = " DECLARE @TDSStartDate DATETIME";
                sql += " DECLARE @TDSEndDate DATETIME";
                sql += " SELECT @TDSStartDate = StartDate,@TDSEndDate = EndDate FROM YEAR Where YearMasterID = @TDSYearID";
            }


            if (this.ImportDeductee)
            {
                // Each deductee lookup first searches within @BranchID. T-SQL IF without BEGIN
                // governs only the next statement, so the company-wide SELECT runs only when the
                // branch search left @DeducteeMasterID null or zero.
                if (this.Deductee == "Gross Total Income PAN + PAN+Code")
                {
                    // SELECT @var = column assigns only when a row matches. With no match,
                    // @DeducteeMasterID keeps the value FillValues gave it from the Deductee
                    // column.
                    sql += " SELECT @DeducteeMasterID=DeducteeMasterID FROM Deductee WHERE BranchMasterID = @BranchID";
                    sql += " AND DeducteePAN = @PAN AND DeducteeCode = @DeducteeCode AND TotalPANNo = @GrossTotalIncomePAN";
                    sql += " IF ISNULL(@DeducteeMasterID,0)=0";
                    sql += " SELECT @DeducteeMasterID=DeducteeMasterID FROM Deductee WHERE DeducteePAN = @PAN AND DeducteeCode = @DeducteeCode AND TotalPANNo = @GrossTotalIncomePAN";
                    sql += " AND CompanyID = @CompanyID";
                }
                else if (this.Deductee == "Deductee PAN + Deductee Code")
                {
                    sql += " SELECT @DeducteeMasterID=DeducteeMasterID FROM Deductee WHERE BranchMasterID = @BranchID";
                    sql += " AND DeducteePAN = @PAN";
                    sql += " IF ISNULL(@DeducteeMasterID,0)=0";
                    sql += " SELECT @DeducteeMasterID=DeducteeMasterID FROM Deductee WHERE DeducteePAN = @PAN AND DeducteeCode = @DeducteeCode";
                    sql += " AND CompanyID = @CompanyID";
                }
                else
                {
                    // Any other Deductee value uses the PAN, TRN and DDO PAN columns (TANPAN and
                    // DeptPAN) for the lookup.
                    sql += " SELECT @DeducteeMasterID=DeducteeMasterID FROM Deductee WHERE BranchMasterID = @BranchID";
                    sql += " AND DeducteePAN = @PAN AND TANPAN = @TRNNumber AND DeptPAN = @DDOPAN";
                    sql += " IF ISNULL(@DeducteeMasterID,0)=0";
                    sql += " SELECT @DeducteeMasterID =DeducteeMasterID FROM Deductee WHERE DeducteePAN = @PAN AND TANPAN = @TRNNumber AND DeptPAN = @DDOPAN";
                    sql += " AND CompanyID = @CompanyID";
                }


            }
            else
            {
                // Without deductee import there is one branch-scoped lookup, with a filter chosen
                // by the lowercased, trimmed Deductee text. If no case matches, only
                // BranchMasterID filters the lookup.
                sql += " SELECT @DeducteeMasterID=DeducteeMasterID FROM Deductee WHERE BranchMasterID = @BranchID";
                if (this.Deductee.ToLower().Trim() == "deducteepan")
                    sql += " AND DeducteePAN = @PAN";
                else if (this.Deductee.ToLower().Trim() == "deducteecode")
                    sql += " AND DeducteeCode = @DeducteeCode";
                else if (this.Deductee.ToLower().Trim() == "gross total income pan")
                    sql += " AND TotalPANNo = @GrossTotalIncomePAN";
            }
            // Every fragment starts with a space, so the pieces join into one valid batch. The
            // INSERT stamps CreatedDate and ModifiedDate with GETDATE().
            sql += " INSERT INTO";
            sql = sql + " Transaction" + this.TDSYear + "(YearID,TransactionDate,GrossAmount,ExemptedAmount,ReducedAmount,HigherRateAmount,DeducteeMasterID,BranchMasterID,ModeOfPaymentMasterID,ChallanRefNo,ChallanReferenceNo,BSRCode,DepositionDate,TDSExemptedPercentage,TDSReducedPercentage,TDSHigherPercentage,TotalAmount,FormattedBillNo,CreatedDate,ModifiedDate) VALUES(@YearID,@TransactionDate,@GrossAmount,@ExemptedAmount,@ReducedAmount,@HigherRateAmount,@DeducteeMasterID,@BranchMasterID,@ModeofPayment,@ChallanRefNo,@ChallanReferenceNo,@BSRCode,@DepositionDt,@TDSExemptedPercentage,@TDSReducedPercentage,@TDSHigherPercentage,@TotalAmount,@FormattedBillNo,GETDATE(),GETDATE())";

            // Starts empty, and FillValues fills it for each row before the batch runs.
            Dictionary<string, object> hsh = new Dictionary<string, object>();

            result = Dtr.BulkExecute(sql, hsh, FillValues);
            // Progress is set to complete only after BulkExecute returns, whether it succeeded or
            // not.
            ent.Status = 100;
            ent.CurrentPosition = ent.Count = 100;
            ProgressInfo.SetEntityStatus(uid, ent);
            return Dtr.ErrorMessage;
        }


        /// <summary>
        /// Fills hsh with the parameters for spreadsheet row x and returns true. It returns false,
        /// filling nothing, once x reaches DtExcel.Rows.Count. It also posts progress under this
        /// instance's unique id.
        /// </summary>
        public override bool FillValues(int x, Dictionary<string, object> hsh)
        {
            string uid = GetUniqueID();
            EntityProgStatus p = new EntityProgStatus();
            p.Count = DtExcel.Rows.Count;
            p.CurrentPosition = x;
            p.Description = "UID";
            p.CodeTitle = "UID";
            p.Code = "UID";
            p.NameTitle = "UID";

            // Keeps the reported position below Count. Insert posts the full 100 itself after the
            // batch finishes.
            if (p.CurrentPosition == p.Count)
            {
                p.CurrentPosition = p.Count - 1;
            }
            ProgressInfo.SetEntityStatus(uid, p);

            if (x >= DtExcel.Rows.Count)
            {
                return false;
            }

            var row = DtExcel.Rows[x];

            for (int i = 0; i < Columns.Count; i++)
            {
                ColumnInfo cl = Columns[i];
                // Every declared column gets a parameter, named "@" plus ColumnName. Columns
                // missing from the sheet become DBNull, so the SQL always finds every name it
                // uses.
                if (row.Table.Columns.Contains(cl.DisplayName))
                {
                    hsh["@" + cl.ColumnName] = GetFormattedData(cl, row[cl.DisplayName]);
                }
                else
                {
                    hsh["@" + cl.ColumnName] = DBNull.Value;
                }

            }

            // The percentages are shares of GrossAmount, rounded to two places. For example, gross
            // 10000 with exempted 2500 gives 25.00, and reduced 1000 gives 10.00. The exempted
            // check tests the C2Int value for zero, while the other two test for a positive
            // double.
            if (hsh["@ExemptedAmount"].C2Int() == 0)
            {
                hsh["@TDSExemptedPercentage"] = 0d;
            }
            else
            {
                hsh["@TDSExemptedPercentage"] = Math.Round(hsh["@ExemptedAmount"].C2Dbl() / hsh["@GrossAmount"].C2Dbl() * 100, 2);
            }

            if (hsh["@ReducedAmount"].C2Dbl() > 0)
            {
                hsh["@TDSReducedPercentage"] = Math.Round(hsh["@ReducedAmount"].C2Dbl() / hsh["@GrossAmount"].C2Dbl() * 100, 2);
            }
            else
            {
                hsh["@TDSReducedPercentage"] = 0d;

            }

            if (hsh["@HigherRateAmount"].C2Dbl() > 0)
            {
                hsh["@TDSHigherPercentage"] = Math.Round(hsh["@HigherRateAmount"].C2Dbl() / hsh["@GrossAmount"].C2Dbl() * 100, 2);
            }
            else
            {
                hsh["@TDSHigherPercentage"] = 0d;

            }

            // TotalAmount is the sum of the three deduction parts, not GrossAmount. For example,
            // 2500 + 1000 + 0 gives 3500. @GrossAmt gets the same sum.
            hsh["@TotalAmount"] = (hsh["@ExemptedAmount"].C2Dbl() + hsh["@ReducedAmount"].C2Dbl() + hsh["@HigherRateAmount"].C2Dbl());
            hsh["@GrossAmt"] = hsh["@TotalAmount"];
            // The aliases supply the parameter names the SQL text expects: the INSERT reads
            // @DepositionDt rather than @CreditDepositionDate, and the deductee lookups read @PAN,
            // @DeducteeCode, @GrossTotalIncomePAN and @BranchID.
            hsh["@DepositionDt"] = hsh["@CreditDepositionDate"];
            hsh["@ChallanType"] = hsh["@ChallanRefNo"];
            hsh["@TDSYearID"] = TDSYearID;
            hsh["@FormattedBillNo"] = "000";
            hsh["@PAN"] = hsh["@DeducteePAN"];
            hsh["@DeducteeCode"] = hsh["@DeducteeMasterID"];
            hsh["@GrossTotalIncomePAN"] = hsh["@TotalPANNo"];
            hsh["@BranchID"] = BranchID;

            // These parameters are added only when their properties are above zero. Otherwise the
            // key is absent from hsh for this call.
            if (this.TdSTANRegistration > 0) { hsh["@TDSDetailMasterID"] = TdSTANRegistration; }
            if (this.BranchID > 0) { hsh["@HomeBranchID"] = BranchID; }
            // A blank mode of payment is sent as null, so ModeOfPaymentMasterID receives no value.
            if (hsh["@ModeofPayment"].IsBlank()) { hsh["@ModeofPayment"] = null; }

            hsh["@UserMasterID"] = Users.YearMasterID;
            hsh["@CompanyID"] = Users.CompanyID;
            return true;
        }
    }
}
