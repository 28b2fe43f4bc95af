using System;

namespace HelperLib.Data
{
    /// <summary>
    /// A column of a LiteTable: name and CLR type (string unless given, as in DataColumn).
    /// </summary>
    [Serializable]
    public class LiteColumn
    {
        public LiteColumn(string columnName)
        {
            ColumnName = columnName;
            DataType = typeof(string);
        }

        public string ColumnName { get; set; }

        public Type DataType { get; set; }

        public override string ToString()
        {
            return ColumnName;
        }
    }
}
