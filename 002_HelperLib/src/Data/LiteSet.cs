/*
 * Keeps a table's columns in an ordered list plus a case-insensitive map from name to position, so
 * a column can be found by name or by ordinal. Each Add updates the map and the list together,
 * while LiteSet just holds a collection of tables.
 */
using System;
using System.Collections.Generic;

namespace HelperLib.Data
{
    [Serializable]
    public class LiteColumnCollection
    {
        private LiteTable owner;
        private List<LiteColumn> columns;
        /// <summary>
        /// Case-insensitive, so "Id" and "ID" give the same ordinal.
        /// </summary>
        private Dictionary<string, int> colIndices = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        internal LiteColumnCollection(LiteTable table, List<LiteColumn> columnList)
        {
            owner = table;
            // The list is stored by reference, not copied, so the table and this collection share
            // the same columns.
            columns = columnList;
        }

        public void Add(string columnName)
        {
            // The ordinal is the count before adding, so the first column gets 0 and the second 1;
            // a repeated name redirects the map to the new column while the old one stays in the
            // list.
            colIndices[columnName] = columns.Count;
            columns.Add(new LiteColumn(columnName));
        }

        public void Add(string columnName, Type t)
        {
            colIndices[columnName] = columns.Count;
            columns.Add(new LiteColumn(columnName) { DataType = t });
        }

        public void Add(LiteColumn liteColumn)
        {
            colIndices[liteColumn.ColumnName] = columns.Count;
            columns.Add(liteColumn);
        }

        public int GetOrdinal(string columnName)
        {
            // An unknown name throws KeyNotFoundException, so call Contains first when unsure.
            return colIndices[columnName];
        }

        public LiteColumn this[string columnName]
        {
            get
            {
                return columns[GetOrdinal(columnName)];
            }
        }

        public LiteColumn this[int index]
        {
            get
            {
                return columns[index];
            }
        }

        public bool Contains(string columnName)
        {
            return colIndices.ContainsKey(columnName);
        }

        public int Count
        {
            get
            {
                return columns.Count;
            }
        }
    }

    [Serializable]
    public class LiteSet
    {
        public LiteTableCollection Tables = new LiteTableCollection();
    }
}
