// Stand-in for Telerik.Web.UI (Telerik UI for ASP.NET AJAX), written from the project's calls.
// Rows of a RadGrid. Each row starts with two hidden cells, so the cell of column n is Cells[n + 2]
// (the code reads Cells[2] as the first column).
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public enum GridItemType
    {
        Header,
        Item,
        AlternatingItem,
        Footer
    }

    public class GridItem : TableRow, INamingContainer, IDataItemContainer
    {
        internal const int LeadingCells = 2;

        internal GridItem(GridTableView owner, GridItemType itemType, int itemIndex)
        {
            OwnerTableView = owner;
            ItemType = itemType;
            ItemIndex = itemIndex;
        }

        public GridItemType ItemType { get; private set; }

        public int ItemIndex { get; private set; }

        public object DataItem { get; set; }

        public GridTableView OwnerTableView { get; private set; }

        public bool Selected { get; set; }

        int IDataItemContainer.DataItemIndex
        {
            get { return ItemIndex; }
        }

        int IDataItemContainer.DisplayIndex
        {
            get { return ItemIndex; }
        }

        internal TableCell CellOf(string uniqueName)
        {
            int index = OwnerTableView.ColumnIndex(uniqueName);
            if (index < 0)
            {
                throw new ArgumentException("There is no column named '" + uniqueName + "'.");
            }
            return Cells[index + LeadingCells];
        }
    }

    public class GridEditableItem : GridItem
    {
        internal GridEditableItem(GridTableView owner, GridItemType itemType, int itemIndex) : base(owner, itemType, itemIndex)
        {
        }

        internal bool EditMode;
    }

    public class GridDataItem : GridEditableItem
    {
        internal GridDataItem(GridTableView owner, GridItemType itemType, int itemIndex) : base(owner, itemType, itemIndex)
        {
        }
    }

    internal class GridHeaderItem : GridItem
    {
        internal GridHeaderItem(GridTableView owner) : base(owner, GridItemType.Header, -1)
        {
        }
    }

    public class GridFooterItem : GridItem
    {
        internal GridFooterItem(GridTableView owner) : base(owner, GridItemType.Footer, -1)
        {
        }

        public TableCell this[string uniqueName]
        {
            get { return CellOf(uniqueName); }
        }
    }

    public class GridItemCollection : List<GridItem>
    {
    }

    public class GridDataItemCollection : List<GridDataItem>
    {
    }

    public delegate void GridNeedDataSourceEventHandler(object sender, GridNeedDataSourceEventArgs e);

    public delegate void GridItemEventHandler(object sender, GridItemEventArgs e);

    public delegate void GridCommandEventHandler(object sender, GridCommandEventArgs e);

    public class GridNeedDataSourceEventArgs : EventArgs
    {
    }

    public class GridItemEventArgs : EventArgs
    {
        public GridItemEventArgs(GridItem item)
        {
            Item = item;
        }

        public GridItem Item { get; private set; }
    }

    public class GridCommandEventArgs : EventArgs
    {
        public GridCommandEventArgs(GridItem item)
        {
            Item = item;
        }

        public GridItem Item { get; private set; }

        public bool Canceled { get; set; }
    }
}
