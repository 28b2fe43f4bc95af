using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using ExcelDataReader;
using HelperLib.Data;

namespace HelperLib.DAL
{
    /// <summary>
    /// Reads Excel workbooks (.xls, .xlsx; .csv by extension) for the import wizard. The first row
    /// of a sheet holds the column headers.
    /// </summary>
    public class XLDataTier
    {
        public XLDataTier() { }

        /// <summary>
        /// One row per sheet, in column TABLE_NAME.
        /// </summary>
        public DataTable GetSheetNames(string file)
        {
            DataTable dt = new DataTable("Sheets");
            dt.Columns.Add("TABLE_NAME", typeof(string));
            foreach (DataTable sheet in ReadWorkbook(file).Tables)
                dt.Rows.Add(sheet.TableName);
            return dt;
        }

        /// <summary>
        /// One row per header of the sheet, in column FORALIASNAME.
        /// </summary>
        public DataTable GetColumnNames(string file, string sheet)
        {
            DataTable dt = new DataTable("Columns");
            dt.Columns.Add("FORALIASNAME", typeof(string));
            foreach (DataColumn col in GetSheet(ReadWorkbook(file), sheet).Columns)
                dt.Rows.Add(col.ColumnName);
            return dt;
        }

        /// <summary>
        /// The sheet's rows with one column per ColumnInfo, in order, named by its DisplayName and
        /// filled from the sheet column named by its Tag (DBNull where Tag is blank or not found).
        /// </summary>
        public DataTable GetDataTable(List<ColumnInfo> columns, string file, string sheet)
        {
            DataTable source = GetSheet(ReadWorkbook(file), sheet);
            DataTable dt = new DataTable(source.TableName);
            int[] map = new int[columns.Count];
            for (int i = 0; i < columns.Count; i++)
            {
                string tag = columns[i].Tag == null ? string.Empty : columns[i].Tag.Trim();
                map[i] = tag.Length > 0 && source.Columns.Contains(tag) ? source.Columns[tag].Ordinal : -1;
                dt.Columns.Add(columns[i].DisplayName, typeof(object));
            }

            foreach (DataRow src in source.Rows)
            {
                DataRow row = dt.NewRow();
                for (int i = 0; i < map.Length; i++)
                    row[i] = map[i] < 0 ? DBNull.Value : src[map[i]];
                dt.Rows.Add(row);
            }
            return dt;
        }

        private static DataTable GetSheet(DataSet ds, string sheet)
        {
            DataTable dt = ds.Tables[sheet];
            if (dt == null)
                throw new ArgumentException("Sheet not found: " + sheet);
            return dt;
        }

        /// <summary>
        /// Every sheet as a table named after it; the first row gives the column names (blank or
        /// repeated headers get "Column" + position).
        /// </summary>
        private static DataSet ReadWorkbook(string file)
        {
            DataSet ds = new DataSet();
            using (FileStream stream = File.Open(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = Path.GetExtension(file).Equals(".csv", StringComparison.OrdinalIgnoreCase)
                ? ExcelReaderFactory.CreateCsvReader(stream)
                : ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    DataTable dt = new DataTable(reader.Name);
                    bool header = true;
                    while (reader.Read())
                    {
                        if (header)
                        {
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                string name = Convert.ToString(reader.GetValue(i)).Trim();
                                if (name.Length == 0 || dt.Columns.Contains(name))
                                    name = "Column" + (i + 1);
                                dt.Columns.Add(name, typeof(object));
                            }
                            header = false;
                            continue;
                        }

                        DataRow row = dt.NewRow();
                        for (int i = 0; i < reader.FieldCount && i < dt.Columns.Count; i++)
                            row[i] = reader.GetValue(i) ?? DBNull.Value;
                        dt.Rows.Add(row);
                    }
                    ds.Tables.Add(dt);
                } while (reader.NextResult());
            }
            return ds;
        }
    }
}
