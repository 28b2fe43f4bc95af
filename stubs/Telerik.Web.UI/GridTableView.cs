// Stand-in for Telerik.Web.UI (Telerik UI for ASP.NET AJAX), written from the project's calls.
// GridTableView: the grid's table (MasterTableView): its columns, data keys and edit values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    [ParseChildren(true)]
    public class GridTableView
    {
        private readonly RadGrid grid;
        private readonly GridColumnCollection columns = new GridColumnCollection();
        private string[] dataKeyNames = new string[0];
        private string[] clientDataKeyNames = new string[0];

        internal GridTableView(RadGrid grid)
        {
            this.grid = grid;
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [MergableProperty(false)]
        public GridColumnCollection Columns
        {
            get { return columns; }
        }

        [TypeConverter(typeof(StringArrayConverter))]
        public string[] DataKeyNames
        {
            get { return dataKeyNames; }
            set { dataKeyNames = value ?? new string[0]; }
        }

        [TypeConverter(typeof(StringArrayConverter))]
        public string[] ClientDataKeyNames
        {
            get { return clientDataKeyNames; }
            set { clientDataKeyNames = value ?? new string[0]; }
        }

        // the key values of the rows, by ItemIndex
        public GridDataKeyArray DataKeyValues
        {
            get { return new GridDataKeyArray(grid.KeyValues); }
        }

        public GridColumn GetColumn(string uniqueName)
        {
            foreach (GridColumn column in RenderColumns)
            {
                if (column.UniqueName == uniqueName)
                {
                    return column;
                }
            }
            throw new ArgumentException("There is no column named '" + uniqueName + "'.");
        }

        // the values typed in the edit boxes of an item in edit mode, by DataField
        public void ExtractValuesFromItem(IDictionary newValues, GridEditableItem editedItem)
        {
            IList<GridColumn> list = RenderColumns;
            for (int i = 0; i < list.Count; i++)
            {
                var bound = list[i] as GridBoundColumn;
                if (bound == null || bound.ReadOnly || i + GridItem.LeadingCells >= editedItem.Cells.Count)
                {
                    continue;
                }
                TextBox box = bound.EditBox(editedItem.Cells[i + GridItem.LeadingCells]);
                if (box != null)
                {
                    newValues[bound.DataField] = box.Text;
                }
            }
        }

        // declared columns, then the generated ones
        internal IList<GridColumn> RenderColumns
        {
            get
            {
                var list = new List<GridColumn>(columns);
                list.AddRange(grid.GeneratedColumns);
                return list;
            }
        }

        internal int ColumnIndex(string uniqueName)
        {
            IList<GridColumn> list = RenderColumns;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].UniqueName == uniqueName)
                {
                    return i;
                }
            }
            return -1;
        }

        // names whose values each row keeps
        internal IEnumerable<string> KeyNames
        {
            get
            {
                var names = new List<string>(dataKeyNames);
                foreach (string name in clientDataKeyNames)
                {
                    if (!names.Contains(name))
                    {
                        names.Add(name);
                    }
                }
                return names;
            }
        }
    }

    public class GridDataKeyArray
    {
        private readonly ArrayList keys;

        internal GridDataKeyArray(ArrayList keys)
        {
            this.keys = keys;
        }

        public Hashtable this[int index]
        {
            get { return (Hashtable)keys[index]; }
        }

        public int Count
        {
            get { return keys.Count; }
        }
    }
}
