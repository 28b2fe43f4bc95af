using System;
using System.Collections.Generic;
using System.ComponentModel;
using HelperLib.Conversion;

namespace HelperLib.Data
{
    /// <summary>
    /// The rows of a LiteTable. Find looks a row up by the table's PrimaryKey; as a typed list it
    /// gives the table's columns to data binding.
    /// </summary>
    [Serializable]
    public class LiteRowCollection : List<LiteRow>, ITypedList
    {
        private readonly LiteTable table;

        internal LiteRowCollection(LiteTable table)
        {
            this.table = table;
        }

        /// <summary>
        /// The row whose primary key equals key (an object[] for a key of several columns), or null.
        /// </summary>
        public LiteRow Find(object key)
        {
            LiteColumn[] pk = table.PrimaryKey;
            if (pk == null || pk.Length == 0)
                throw new InvalidOperationException("Table doesn't have a primary key.");

            object[] keys = pk.Length > 1 && key is object[] ? (object[])key : new object[] { key };
            int[] ordinals = new int[pk.Length];
            for (int i = 0; i < pk.Length; i++)
                ordinals[i] = table.Columns.GetOrdinal(pk[i].ColumnName);

            foreach (LiteRow row in this)
            {
                bool match = true;
                for (int i = 0; i < ordinals.Length && match; i++)
                    match = KeyEquals(row[ordinals[i]], i < keys.Length ? keys[i] : null);
                if (match)
                    return row;
            }
            return null;
        }

        // DataTable compares keys case-insensitively by default; numbers compare by value.
        internal static bool KeyEquals(object a, object b)
        {
            bool aNull = a == null || a == DBNull.Value;
            bool bNull = b == null || b == DBNull.Value;
            if (aNull || bNull)
                return aNull && bNull;
            if (a is string || b is string)
                return string.Equals(C.Str(a), C.Str(b), StringComparison.OrdinalIgnoreCase);
            if (IsNumber(a) && IsNumber(b))
                return Convert.ToDecimal(a) == Convert.ToDecimal(b);
            return a.Equals(b);
        }

        private static bool IsNumber(object o)
        {
            return o is int || o is long || o is short || o is byte || o is decimal || o is double
                || o is float || o is uint || o is ulong || o is ushort || o is sbyte;
        }

        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            return table.GetPropertyDescriptors();
        }

        string ITypedList.GetListName(PropertyDescriptor[] listAccessors)
        {
            return table.TableName;
        }
    }
}
