/*
 * Exposes each LiteColumn as a bindable property of a LiteRow: reads and writes go through the
 * row's GetColumnValue and SetColumnValue by column name, and the property type is the column's
 * DataType. Every component passed in is cast to LiteRow, so any other object throws
 * InvalidCastException.
 */
namespace HelperLib.Data
{
    using System;
    using System.Collections;
    using System.ComponentModel;

    internal sealed class LiteColumnPropertyDescriptor : PropertyDescriptor
    {
        private LiteColumn column;

        /// <summary>
        /// The property name is the column name, and no attributes are supplied.
        /// </summary>
        internal LiteColumnPropertyDescriptor(LiteColumn dataColumn) : base(dataColumn.ColumnName, null)
        {
            this.column = dataColumn;
        }

        public override bool CanResetValue(object component)
        {
            return true;
        }

        public override bool Equals(object other)
        {
            if (other is LiteColumnPropertyDescriptor)
            {
                LiteColumnPropertyDescriptor descriptor = (LiteColumnPropertyDescriptor) other;
                // Equality is by reference to the same LiteColumn, and GetHashCode uses that
                // column's hash to match.
                return ((object) descriptor.Column == (object) this.Column);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return this.Column.GetHashCode();
        }

        public override object GetValue(object component)
        {
            LiteRow row = (LiteRow) component;
            return row.GetColumnValue(this.column.ColumnName);
        }

        /// <summary>
        /// Reset writes DBNull.Value into the row rather than removing the value.
        /// </summary>
        public override void ResetValue(object component)
        {
            ((LiteRow) component).SetColumnValue(this.column.ColumnName, DBNull.Value);
        }

        public override void SetValue(object component, object value)
        {
            ((LiteRow) component).SetColumnValue(this.column.ColumnName, value);
        }

        /// <summary>
        /// Always false, so no value is reported as needing serialization.
        /// </summary>
        public override bool ShouldSerializeValue(object component)
        {
            return false;
        }

        public override AttributeCollection Attributes
        {
            get
            {
                // List-typed columns get ListBindableAttribute(false) added so the value is not
                // bound as a child list. For example, three base attributes are copied into an
                // array of four, and the new attribute goes at index 3.
                if (typeof(IList).IsAssignableFrom(this.PropertyType))
                {
                    Attribute[] attributeArray = new Attribute[base.Attributes.Count + 1];
                    base.Attributes.CopyTo(attributeArray, 0);
                    attributeArray[attributeArray.Length - 1] = new ListBindableAttribute(false);
                    return new AttributeCollection(attributeArray);
                }
                return base.Attributes;
            }
        }

        internal LiteColumn Column
        {
            get
            {
                return this.column;
            }
        }

        public override Type ComponentType
        {
            get
            {
                return typeof(LiteRow);
            }
        }

        public override bool IsBrowsable
        {
            get
            {
                return true;
            }
        }

        public override bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        public override Type PropertyType
        {
            get
            {
                return this.column.DataType;
            }
        }
    }
}
