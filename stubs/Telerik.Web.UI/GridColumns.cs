// Stand-in for Telerik.Web.UI (Telerik UI for ASP.NET AJAX), written from the project's calls.
// Columns of a RadGrid, declared in markup under <MasterTableView><Columns> or added by code.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public abstract class GridColumn
    {
        private string uniqueName;
        private readonly TableItemStyle headerStyle = new TableItemStyle();

        public string UniqueName
        {
            get { return string.IsNullOrEmpty(uniqueName) ? (DataField ?? string.Empty) : uniqueName; }
            set { uniqueName = value; }
        }

        public string HeaderText { get; set; }

        public virtual string DataField { get; set; }

        public bool Visible { get; set; } = true;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TableItemStyle HeaderStyle
        {
            get { return headerStyle; }
        }

        // puts the controls of a new cell in place (a row of data, in edit mode or not)
        internal virtual void InitializeCell(TableCell cell, GridItem item)
        {
        }

        // fills the cell from the row's DataItem
        internal virtual void BindCell(TableCell cell, GridItem item)
        {
        }

        // content that depends on the grid's state when it is drawn
        internal virtual void PrepareCell(TableCell cell, GridItem item, RadGrid grid)
        {
        }
    }

    public class GridBoundColumn : GridColumn
    {
        internal const string EditBoxPrefix = "TB_";

        public bool ReadOnly { get; set; }

        internal override void InitializeCell(TableCell cell, GridItem item)
        {
            var editable = item as GridEditableItem;
            if (editable != null && editable.EditMode && !ReadOnly)
            {
                cell.Controls.Add(new TextBox { ID = EditBoxPrefix + UniqueName });
            }
        }

        internal override void BindCell(TableCell cell, GridItem item)
        {
            string text = DataSourceReader.Text(DataSourceReader.Field(item.DataItem, DataField));
            TextBox box = EditBox(cell);
            if (box != null)
            {
                box.Text = text;
            }
            else
            {
                cell.Text = text;
            }
        }

        internal TextBox EditBox(TableCell cell)
        {
            return cell.HasControls() ? cell.Controls[0] as TextBox : null;
        }
    }

    public class GridTemplateColumn : GridColumn
    {
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateContainer(typeof(GridItem))]
        [Browsable(false)]
        public ITemplate ItemTemplate { get; set; }

        internal override void InitializeCell(TableCell cell, GridItem item)
        {
            if (ItemTemplate != null)
            {
                ItemTemplate.InstantiateIn(cell);
            }
        }
    }

    // a check box per row; the checked rows are the grid's SelectedItems after postback
    public class GridClientSelectColumn : GridColumn
    {
        internal override void PrepareCell(TableCell cell, GridItem item, RadGrid grid)
        {
            cell.Text = "<input type=\"checkbox\" name=\"" + grid.UniqueID + RadGrid.SelectKey + "\" value=\""
                + item.ItemIndex.ToString(CultureInfo.InvariantCulture) + "\"" + (item.Selected ? " checked=\"checked\"" : string.Empty) + " />";
        }
    }

    // Edit / Update / Cancel links; Update raises the grid's UpdateCommand
    public class GridEditCommandColumn : GridColumn
    {
        internal override void PrepareCell(TableCell cell, GridItem item, RadGrid grid)
        {
            string index = item.ItemIndex.ToString(CultureInfo.InvariantCulture);
            var editable = item as GridEditableItem;
            if (editable != null && editable.EditMode)
            {
                cell.Text = Link(grid, "Update$" + index, "Update") + " " + Link(grid, "Cancel$" + index, "Cancel");
            }
            else
            {
                cell.Text = Link(grid, "Edit$" + index, "Edit");
            }
        }

        private static string Link(RadGrid grid, string argument, string text)
        {
            return "<a href=\"" + System.Web.HttpUtility.HtmlAttributeEncode(grid.Page.ClientScript.GetPostBackClientHyperlink(grid, argument)) + "\">" + text + "</a>";
        }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
    }
}
