/*
 * One table column as read by UserTable.GatherData. Length carries the type text used by the
 * table scripts, Status the identity/extra clause, Primary the key flag.
 */
using System;

namespace HelperLib.DatabaseCompare
{
    [Serializable]
    public class Column
    {
        public Column(string name, string dataType, string length, string isNull, string status, string primary, string defaultVal, int columnId)
        {
            Name = name;
            DataType = dataType;
            Length = length;
            IsNull = isNull;
            Status = status;
            Primary = primary;
            DefaultVal = defaultVal;
            ColumnId = columnId;
        }

        public string Name { get; set; }
        public string DataType { get; set; }
        public string Length { get; set; }
        public string IsNull { get; set; }
        public string Status { get; set; }
        public string Primary { get; set; }
        public string DefaultVal { get; set; }
        public int ColumnId { get; set; }

        /// <summary>
        /// Equal when name (ignoring case), type, length, nullability, status, key flag and default match.
        /// </summary>
        public bool CompareTo(Column clm)
        {
            if (clm == null)
                return false;
            return string.Equals(Name, clm.Name, StringComparison.OrdinalIgnoreCase)
                && string.Equals(DataType, clm.DataType, StringComparison.OrdinalIgnoreCase)
                && string.Equals(Length, clm.Length, StringComparison.OrdinalIgnoreCase)
                && string.Equals(IsNull, clm.IsNull, StringComparison.OrdinalIgnoreCase)
                && string.Equals(Status, clm.Status, StringComparison.OrdinalIgnoreCase)
                && string.Equals(Primary, clm.Primary, StringComparison.OrdinalIgnoreCase)
                && string.Equals(DefaultVal, clm.DefaultVal, StringComparison.Ordinal);
        }
    }
}
