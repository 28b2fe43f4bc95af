using System;
using System.Data;

namespace HelperLib.Data
{
    /// <summary>
    /// Column metadata and value holder of the O/R table classes, and the column descriptor of
    /// the Excel import (ColumnName, DisplayName, foreign-table lookup, Tag = the mapped sheet column).
    /// </summary>
    [Serializable]
    public class ColumnInfo
    {
        public ColumnInfo() { }

        public ColumnInfo(string columnName, bool isPrimary, bool isForeign, bool isAuto, bool isNullable, SqlDbType dataType, int length)
        {
            ColumnName = columnName;
            IsPrimary = isPrimary;
            IsForeign = isForeign;
            IsAuto = isAuto;
            IsNullable = isNullable;
            DataType = dataType;
            Length = length;
        }

        public string ColumnName { get; set; }

        public string DisplayName { get; set; }

        public SqlDbType DataType { get; set; }

        public int Length { get; set; }

        public bool IsPrimary { get; set; }

        public bool IsAuto { get; set; }

        public bool IsForeign { get; set; }

        public bool IsNullable { get; set; }

        public bool IsUnique { get; set; }

        public string ForeignTable { get; set; }

        public string ForeignTableID { get; set; }

        public string ForeignTableTag { get; set; }

        public string[] UniqueConstraints { get; set; }

        /// <summary>
        /// Tables whose rows refer to this column and so block a delete.
        /// </summary>
        public string[] DeleteConstraints { get; set; }

        public string Tag { get; set; }

        public object Value { get; set; }

        public bool ValueSet { get; set; }

        public void SetUniqueConstraints(params string[] constraints)
        {
            IsUnique = true;
            UniqueConstraints = constraints;
        }

        public void SetDeleteConstraints(string[] tables)
        {
            DeleteConstraints = tables;
        }
    }
}
