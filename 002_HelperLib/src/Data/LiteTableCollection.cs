using System;
using System.Collections;
using System.Collections.Generic;

namespace HelperLib.Data
{
    /// <summary>
    /// The tables of a LiteSet, by position or by TableName (case-insensitive; null if none).
    /// </summary>
    [Serializable]
    public class LiteTableCollection : IEnumerable<LiteTable>
    {
        private readonly List<LiteTable> tables = new List<LiteTable>();

        public LiteTableCollection() { }

        /// <summary>
        /// Adds an empty table named Table, Table1, Table2, ... as a DataAdapter names them.
        /// </summary>
        public LiteTable Add()
        {
            LiteTable table = new LiteTable("Table" + (tables.Count == 0 ? string.Empty : tables.Count.ToString()));
            tables.Add(table);
            return table;
        }

        public int Count
        {
            get { return tables.Count; }
        }

        public LiteTable this[int index]
        {
            get { return tables[index]; }
        }

        public LiteTable this[string tableName]
        {
            get
            {
                foreach (LiteTable t in tables)
                    if (string.Equals(t.TableName, tableName, StringComparison.OrdinalIgnoreCase))
                        return t;
                return null;
            }
        }

        public IEnumerator<LiteTable> GetEnumerator()
        {
            return tables.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return tables.GetEnumerator();
        }
    }
}
