using System.Data.Common;

namespace HelperLib.Data
{
    public static class DataExtensions
    {
        /// <summary>
        /// The reader's rows as JSON (DataHelper.JsonSerialize). With rows > -1 total is read from
        /// the paging column panelcount, else it is the row count.
        /// </summary>
        public static string ToJSON(this DbDataReader reader, out int total, int rows, string columns, string columnDataFormats, string defaultDateFormat, bool ignoreSysCols, bool ignoreColumnNameCase, bool closeReader)
        {
            string json = DataHelper.JsonSerialize(reader, out total, rows, columns, columnDataFormats, defaultDateFormat, ignoreSysCols, ignoreColumnNameCase);
            if (closeReader && !reader.IsClosed)
                reader.Close();
            return json;
        }
    }
}
