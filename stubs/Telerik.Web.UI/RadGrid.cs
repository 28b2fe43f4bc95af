// Stand-in for Telerik.Web.UI (Telerik UI for ASP.NET AJAX), written from the project's calls.
// RadGrid: a table with the declared columns. Rows come from DataSource on DataBind()/Rebind()
// (Rebind raises NeedDataSource first; a grid never bound is bound that way before it is drawn) and are
// kept in view state like a DataGrid's. A grid that gets no data draws its header row and an empty
// tbody, for rows that the page's script loads (th data-field = column, table data-keys = ClientDataKeyNames).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    [ParseChildren(true)]
    [PersistChildren(false)]
    public class RadGrid : WebControl, INamingContainer, IPostBackDataHandler, IPostBackEventHandler
    {
        internal const string SelectKey = "$sel";

        private readonly GridTableView masterTableView;
        private readonly GridDataItemCollection items = new GridDataItemCollection();
        private GridItem header;
        private GridItem footer;
        private List<GridColumn> generatedColumns;
        private bool boundInThisRequest;

        public RadGrid()
        {
            masterTableView = new GridTableView(this);
        }

        public event GridNeedDataSourceEventHandler NeedDataSource;

        public event GridItemEventHandler ItemDataBound;

        public event EventHandler DataBound;

        public event GridCommandEventHandler UpdateCommand;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridTableView MasterTableView
        {
            get { return masterTableView; }
        }

        [Browsable(false)]
        public GridColumnCollection Columns
        {
            get { return masterTableView.Columns; }
        }

        public object DataSource { get; set; }

        public bool AutoGenerateColumns
        {
            get { return (bool)(ViewState["AutoGenerateColumns"] ?? true); }
            set { ViewState["AutoGenerateColumns"] = value; }
        }

        public bool AllowPaging
        {
            get { return (bool)(ViewState["AllowPaging"] ?? false); }
            set { ViewState["AllowPaging"] = value; }
        }

        public int PageSize
        {
            get { return (int)(ViewState["PageSize"] ?? 10); }
            set { ViewState["PageSize"] = value; }
        }

        public int CurrentPageIndex
        {
            get { return (int)(ViewState["CurrentPageIndex"] ?? 0); }
            set { ViewState["CurrentPageIndex"] = value; }
        }

        public bool ShowFooter
        {
            get { return (bool)(ViewState["ShowFooter"] ?? false); }
            set { ViewState["ShowFooter"] = value; }
        }

        public GridDataItemCollection Items
        {
            get
            {
                EnsureChildControls();
                return items;
            }
        }

        public GridItemCollection SelectedItems
        {
            get
            {
                var selected = new GridItemCollection();
                foreach (GridDataItem item in Items)
                {
                    if (item.Selected)
                    {
                        selected.Add(item);
                    }
                }
                return selected;
            }
        }

        private int EditIndex
        {
            get { return (int)(ViewState["_edit"] ?? -1); }
            set { ViewState["_edit"] = value; }
        }

        internal ArrayList KeyValues
        {
            get { return (ArrayList)ViewState["_keys"] ?? new ArrayList(); }
        }

        internal List<GridColumn> GeneratedColumns
        {
            get
            {
                if (generatedColumns == null)
                {
                    generatedColumns = new List<GridColumn>();
                    foreach (string name in (string[])ViewState["_gen"] ?? new string[0])
                    {
                        generatedColumns.Add(new GridBoundColumn { DataField = name, HeaderText = name });
                    }
                }
                return generatedColumns;
            }
        }

        public void Rebind()
        {
            OnNeedDataSource(new GridNeedDataSourceEventArgs());
            DataBind();
        }

        public override void DataBind()
        {
            OnDataBinding(EventArgs.Empty);
            Build(true);
            OnDataBound(EventArgs.Empty);
        }

        protected virtual void OnNeedDataSource(GridNeedDataSourceEventArgs e)
        {
            NeedDataSource?.Invoke(this, e);
        }

        protected virtual void OnItemDataBound(GridItemEventArgs e)
        {
            ItemDataBound?.Invoke(this, e);
        }

        protected virtual void OnDataBound(EventArgs e)
        {
            DataBound?.Invoke(this, e);
        }

        protected virtual void OnUpdateCommand(GridCommandEventArgs e)
        {
            UpdateCommand?.Invoke(this, e);
        }

        // on postback the rows come back from view state
        protected override void CreateChildControls()
        {
            Controls.Clear();
            items.Clear();
            header = null;
            footer = null;
            if (ViewState["_ic"] != null)
            {
                Build(false);
            }
        }

        private void Build(bool binding)
        {
            Controls.Clear();
            items.Clear();
            header = null;
            footer = null;

            var rows = new List<object>();
            if (binding)
            {
                ClearChildViewState();
                IEnumerable data = DataSourceReader.Rows(DataSource);
                foreach (object row in data)
                {
                    rows.Add(row);
                }
                ViewState["_gen"] = AutoGenerateColumns && DataSource != null ? GeneratedFields(data, rows.Count > 0 ? rows[0] : null) : new string[0];
                generatedColumns = null;
                ViewState["_rc"] = rows.Count;
                if (AllowPaging)
                {
                    int pageCount = Math.Max(1, (rows.Count + PageSize - 1) / PageSize);
                    CurrentPageIndex = Math.Max(0, Math.Min(CurrentPageIndex, pageCount - 1));
                    int first = CurrentPageIndex * PageSize;
                    rows = rows.GetRange(first, Math.Min(PageSize, rows.Count - first));
                }
                ViewState["_ic"] = rows.Count;
            }
            int count = binding ? rows.Count : (int)ViewState["_ic"];

            IList<GridColumn> columns = masterTableView.RenderColumns;
            var keys = new ArrayList();

            header = new GridHeaderItem(masterTableView);
            AddCells(header, columns);
            Controls.Add(header);
            if (binding)
            {
                OnItemDataBound(new GridItemEventArgs(header));
            }

            int editIndex = EditIndex;
            for (int i = 0; i < count; i++)
            {
                var item = new GridDataItem(masterTableView, i % 2 == 0 ? GridItemType.Item : GridItemType.AlternatingItem, i);
                item.EditMode = i == editIndex;
                item.CssClass = i % 2 == 0 ? "rgRow" : "rgAltRow";
                AddCells(item, columns);
                Controls.Add(item);
                items.Add(item);
                if (binding)
                {
                    item.DataItem = rows[i];
                    for (int c = 0; c < columns.Count; c++)
                    {
                        columns[c].BindCell(item.Cells[c + GridItem.LeadingCells], item);
                    }
                    var keyValues = new Hashtable();
                    foreach (string name in masterTableView.KeyNames)
                    {
                        keyValues[name] = DataSourceReader.Field(rows[i], name);
                    }
                    keys.Add(keyValues);
                    item.DataBind();
                    OnItemDataBound(new GridItemEventArgs(item));
                }
            }

            if (ShowFooter)
            {
                footer = new GridFooterItem(masterTableView);
                AddCells(footer, columns);
                Controls.Add(footer);
                if (binding)
                {
                    OnItemDataBound(new GridItemEventArgs(footer));
                }
            }

            if (binding)
            {
                ViewState["_keys"] = keys;
                boundInThisRequest = true;
                ChildControlsCreated = true;
            }
        }

        private static string[] GeneratedFields(IEnumerable data, object firstRow)
        {
            var fields = new List<string>();
            foreach (PropertyDescriptor field in DataSourceReader.Fields(data, firstRow))
            {
                Type type = Nullable.GetUnderlyingType(field.PropertyType) ?? field.PropertyType;
                if (type.IsPrimitive || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime)
                    || type == typeof(Guid) || type == typeof(TimeSpan) || type == typeof(object))
                {
                    fields.Add(field.Name);
                }
            }
            return fields.ToArray();
        }

        private static void AddCells(GridItem item, IList<GridColumn> columns)
        {
            for (int i = 0; i < GridItem.LeadingCells; i++)
            {
                item.Cells.Add(item.ItemType == GridItemType.Header ? new TableHeaderCell() : new TableCell());
            }
            foreach (GridColumn column in columns)
            {
                if (item.ItemType == GridItemType.Header)
                {
                    var cell = new TableHeaderCell { Text = column.HeaderText ?? string.Empty };
                    cell.Attributes["scope"] = "col";
                    if (!string.IsNullOrEmpty(column.DataField))
                    {
                        cell.Attributes["data-field"] = column.DataField;
                    }
                    cell.ApplyStyle(column.HeaderStyle);
                    item.Cells.Add(cell);
                }
                else
                {
                    var cell = new TableCell();
                    item.Cells.Add(cell);
                    if (item.ItemType != GridItemType.Footer)
                    {
                        column.InitializeCell(cell, item);
                    }
                }
            }
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            if (postCollection[postDataKey] == null)
            {
                return false;
            }
            EnsureChildControls();
            var selected = new HashSet<string>(postCollection.GetValues(postDataKey + SelectKey) ?? new string[0]);
            foreach (GridDataItem item in items)
            {
                item.Selected = selected.Contains(item.ItemIndex.ToString(CultureInfo.InvariantCulture));
            }
            return false;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
        }

        // Page$n, Edit$n, Update$n, Cancel$n
        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            string[] parts = (eventArgument ?? string.Empty).Split('$');
            int index;
            if (parts.Length != 2 || !int.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out index))
            {
                return;
            }
            EnsureChildControls();
            switch (parts[0])
            {
                case "Page":
                    if (AllowPaging)
                    {
                        CurrentPageIndex = index;
                        Rebind();
                    }
                    break;
                case "Edit":
                    EditIndex = index;
                    Rebind();
                    break;
                case "Cancel":
                    EditIndex = -1;
                    Rebind();
                    break;
                case "Update":
                    if (index >= 0 && index < items.Count)
                    {
                        var args = new GridCommandEventArgs(items[index]);
                        OnUpdateCommand(args);
                        if (!args.Canceled)
                        {
                            EditIndex = -1;
                            Rebind();
                        }
                    }
                    break;
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (!boundInThisRequest && ViewState["_ic"] == null)
            {
                Rebind();
            }
            if (Page != null)
            {
                Page.ClientScript.GetPostBackEventReference(this, string.Empty);
            }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            EnsureChildControls();
            IList<GridColumn> columns = masterTableView.RenderColumns;

            // the hidden field tells that the grid was on the page (for the selected rows)
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, string.Empty);
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();

            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_table");
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "rgMasterTable");
            if (masterTableView.ClientDataKeyNames.Length > 0)
            {
                writer.AddAttribute("data-keys", string.Join(",", masterTableView.ClientDataKeyNames));
            }
            writer.RenderBeginTag(HtmlTextWriterTag.Table);

            writer.RenderBeginTag(HtmlTextWriterTag.Thead);
            RenderItem(writer, header, columns);
            writer.RenderEndTag();

            writer.RenderBeginTag(HtmlTextWriterTag.Tbody);
            foreach (GridDataItem item in items)
            {
                RenderItem(writer, item, columns);
            }
            writer.RenderEndTag();

            if (footer != null)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Tfoot);
                RenderItem(writer, footer, columns);
                writer.RenderEndTag();
            }
            writer.RenderEndTag();

            RenderPager(writer);
        }

        private void RenderItem(HtmlTextWriter writer, GridItem item, IList<GridColumn> columns)
        {
            if (item == null)
            {
                return;
            }
            for (int i = 0; i < item.Cells.Count; i++)
            {
                int c = i - GridItem.LeadingCells;
                item.Cells[i].Visible = c >= 0 && c < columns.Count && columns[c].Visible;
                if (item.Cells[i].Visible && item is GridDataItem)
                {
                    columns[c].PrepareCell(item.Cells[i], item, this);
                }
            }
            item.RenderControl(writer);
        }

        private void RenderPager(HtmlTextWriter writer)
        {
            if (!AllowPaging)
            {
                return;
            }
            int total = (int)(ViewState["_rc"] ?? 0);
            int pageCount = (total + PageSize - 1) / PageSize;
            if (pageCount < 2)
            {
                return;
            }
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "rgPager");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            for (int p = 0; p < pageCount; p++)
            {
                string number = (p + 1).ToString(CultureInfo.InvariantCulture);
                if (p == CurrentPageIndex)
                {
                    writer.RenderBeginTag(HtmlTextWriterTag.Span);
                    writer.Write(number);
                    writer.RenderEndTag();
                }
                else
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Href, Page.ClientScript.GetPostBackClientHyperlink(this, "Page$" + p.ToString(CultureInfo.InvariantCulture)));
                    writer.RenderBeginTag(HtmlTextWriterTag.A);
                    writer.Write(number);
                    writer.RenderEndTag();
                }
                writer.Write(" ");
            }
            writer.RenderEndTag();
        }
    }
}
