using System;
using System.ComponentModel;

namespace HelperLib.Data
{
    /// <summary>
    /// A row of a LiteTable. Values are kept by column ordinal; a cell never set reads DBNull.
    /// Exposes the table's columns as properties for data binding.
    /// </summary>
    [Serializable]
    public class LiteRow : ICustomTypeDescriptor
    {
        private readonly LiteTable table;
        private object[] values;

        internal LiteRow(LiteTable table)
        {
            this.table = table;
            values = new object[table.Columns.Count];
            for (int i = 0; i < values.Length; i++)
                values[i] = DBNull.Value;
        }

        public LiteTable Table
        {
            get { return table; }
        }

        public object this[int index]
        {
            get
            {
                if (index >= table.Columns.Count)
                    throw new IndexOutOfRangeException("Cannot find column " + index + ".");
                return index < values.Length ? values[index] : DBNull.Value;
            }
            set
            {
                if (index >= table.Columns.Count)
                    throw new IndexOutOfRangeException("Cannot find column " + index + ".");
                if (index >= values.Length)
                {
                    // columns added after the row was made
                    int old = values.Length;
                    Array.Resize(ref values, table.Columns.Count);
                    for (int i = old; i < values.Length; i++)
                        values[i] = DBNull.Value;
                }
                values[index] = value;
            }
        }

        public object this[string columnName]
        {
            get { return this[Ordinal(columnName)]; }
            set { this[Ordinal(columnName)] = value; }
        }

        public object GetColumnValue(string columnName)
        {
            return this[columnName];
        }

        public void SetColumnValue(string columnName, object value)
        {
            this[columnName] = value;
        }

        private int Ordinal(string columnName)
        {
            if (!table.Columns.Contains(columnName))
                throw new ArgumentException("Column '" + columnName + "' does not belong to table " + table.TableName + ".");
            return table.Columns.GetOrdinal(columnName);
        }

        #region ICustomTypeDescriptor

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
        {
            return table.GetPropertyDescriptors();
        }

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
        {
            return table.GetPropertyDescriptors();
        }

        AttributeCollection ICustomTypeDescriptor.GetAttributes()
        {
            return new AttributeCollection(null);
        }

        string ICustomTypeDescriptor.GetClassName()
        {
            return null;
        }

        string ICustomTypeDescriptor.GetComponentName()
        {
            return null;
        }

        TypeConverter ICustomTypeDescriptor.GetConverter()
        {
            return null;
        }

        EventDescriptor ICustomTypeDescriptor.GetDefaultEvent()
        {
            return null;
        }

        PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty()
        {
            return null;
        }

        object ICustomTypeDescriptor.GetEditor(Type editorBaseType)
        {
            return null;
        }

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
        {
            return new EventDescriptorCollection(null);
        }

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes)
        {
            return new EventDescriptorCollection(null);
        }

        object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        #endregion
    }
}
