// Stand-in for Telerik.Web.UI (Telerik UI for ASP.NET AJAX), written from the project's calls.
// Reads the DataSource given to combo boxes, list boxes and grids.
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Web;

namespace Telerik.Web.UI
{
    internal static class DataSourceReader
    {
        // a DataTable gives its DataRowViews; any other IListSource its list; an IEnumerable itself
        public static IEnumerable Rows(object dataSource)
        {
            if (dataSource == null)
            {
                return new object[0];
            }
            if (dataSource is IListSource listSource)
            {
                return listSource.GetList();
            }
            if (dataSource is IEnumerable list && !(dataSource is string))
            {
                return list;
            }
            throw new HttpException("DataSource of type " + dataSource.GetType().FullName + " is neither an IListSource nor an IEnumerable.");
        }

        // the fields of the rows, for generated columns
        public static PropertyDescriptorCollection Fields(IEnumerable rows, object firstRow)
        {
            if (rows is ITypedList typed)
            {
                return typed.GetItemProperties(null);
            }
            return firstRow == null ? PropertyDescriptorCollection.Empty : TypeDescriptor.GetProperties(firstRow);
        }

        public static object Field(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field))
            {
                return null;
            }
            PropertyDescriptor pd = TypeDescriptor.GetProperties(row).Find(field, true);
            if (pd != null)
            {
                return pd.GetValue(row);
            }
            // rows that are read by name through an indexer
            PropertyInfo indexer = row.GetType().GetProperty("Item", new[] { typeof(string) });
            if (indexer != null)
            {
                return indexer.GetValue(row, new object[] { field });
            }
            throw new HttpException("'" + field + "' is not a field of " + row.GetType().FullName + ".");
        }

        public static string Text(object value)
        {
            if (value == null || value is DBNull)
            {
                return string.Empty;
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }
}
