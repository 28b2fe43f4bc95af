using HelperLib.Conversion;
using HelperLib.Data;
using Telerik.Web.UI;

namespace EasyTDS.Utils
{
    /// <summary>
    /// Fills a combo from a table and copies named columns of each row into the item's attributes.
    /// </summary>
    public static class DynamicCombo
    {
        public static void SetComboAttribute(this RadComboBox cbo, LiteTable tbl, string valueField, string textField, params string[] attributes)
        {
            cbo.Items.Clear();

            foreach (LiteRow row in tbl.Rows)
            {
                RadComboBoxItem item = new RadComboBoxItem(C.Str(row[textField]), C.Str(row[valueField]));
                foreach (string attribute in attributes)
                {
                    // only columns that the table has
                    if (tbl.Columns.Contains(attribute))
                    {
                        item.Attributes[attribute] = C.Str(row[attribute]);
                    }
                }
                cbo.Items.Add(item);
            }
        }
    }
}
