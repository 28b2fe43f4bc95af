// Stand-in for Telerik.Web.UI (Telerik UI for ASP.NET AJAX), written from the project's calls.
// RadMenu: nested ul/li of items; a click posts back through __doPostBack and raises ItemClick.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public delegate void RadMenuEventHandler(object sender, RadMenuEventArgs e);

    public class RadMenuEventArgs : EventArgs
    {
        public RadMenuEventArgs(RadMenuItem item)
        {
            Item = item;
        }

        public RadMenuItem Item { get; private set; }
    }

    // what holds menu items: the menu or an item
    public interface IRadMenuItemContainer
    {
        RadMenuItemCollection Items { get; }
    }

    [ParseChildren(true)]
    [PersistChildren(false)]
    public class RadMenuItem : ControlItem, INamingContainer, IRadMenuItemContainer
    {
        private RadMenuItemCollection items;

        public RadMenuItem()
        {
        }

        public RadMenuItem(string text)
        {
            Text = text;
        }

        public string ImageUrl { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [MergableProperty(false)]
        public RadMenuItemCollection Items
        {
            get { return items ?? (items = new RadMenuItemCollection(this)); }
        }

        // the menu or the item that holds this item
        public IRadMenuItemContainer Owner
        {
            get { return Parent as IRadMenuItemContainer; }
        }

        // content shown in place of the item (e.g. date pickers and a button); found through FindControl
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateContainer(typeof(RadMenuItem))]
        [Browsable(false)]
        public ITemplate ItemTemplate { get; set; }

        protected override void CreateChildControls()
        {
            if (ItemTemplate != null)
            {
                ItemTemplate.InstantiateIn(this);
            }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            EnsureChildControls();
        }

        internal override object SaveMore()
        {
            return new object[] { ImageUrl, ItemState.Save(Items) };
        }

        internal override void LoadMore(object state)
        {
            var s = (object[])state;
            ImageUrl = (string)s[0];
            ItemState.Load(Items, s[1]);
        }
    }

    public class RadMenuItemCollection : ControlItemCollection<RadMenuItem>
    {
        internal RadMenuItemCollection(Control owner) : base(owner, true, () => new RadMenuItem())
        {
        }
    }

    [ParseChildren(true)]
    [PersistChildren(false)]
    public class RadMenu : WebControl, INamingContainer, IPostBackEventHandler, IRadMenuItemContainer
    {
        private RadMenuItemCollection items;

        public event RadMenuEventHandler ItemClick;

        // raised for items made from a data source; this menu takes its items from markup and code only
        public event RadMenuEventHandler ItemDataBound;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [MergableProperty(false)]
        public RadMenuItemCollection Items
        {
            get { return items ?? (items = new RadMenuItemCollection(this)); }
        }

        protected virtual void OnItemClick(RadMenuEventArgs e)
        {
            ItemClick?.Invoke(this, e);
        }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            RadMenuItem item = null;
            RadMenuItemCollection list = Items;
            foreach (string part in (eventArgument ?? string.Empty).Split(':'))
            {
                int index;
                if (list == null || !int.TryParse(part, NumberStyles.Integer, CultureInfo.InvariantCulture, out index) || index < 0 || index >= list.Count)
                {
                    return;
                }
                item = list[index];
                list = item.Items;
            }
            if (item != null && item.Visible && item.Enabled && IsEnabled)
            {
                OnItemClick(new RadMenuEventArgs(item));
            }
        }

        protected override object SaveViewState()
        {
            return new Pair(base.SaveViewState(), ItemState.Save(Items));
        }

        protected override void LoadViewState(object savedState)
        {
            var pair = savedState as Pair;
            if (pair == null)
            {
                base.LoadViewState(savedState);
                return;
            }
            base.LoadViewState(pair.First);
            ItemState.Load(Items, pair.Second);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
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
            RenderItems(writer, Items, string.Empty);
        }

        private void RenderItems(HtmlTextWriter writer, RadMenuItemCollection list, string path)
        {
            if (list.Count == 0)
            {
                return;
            }
            writer.RenderBeginTag(HtmlTextWriterTag.Ul);
            for (int i = 0; i < list.Count; i++)
            {
                RadMenuItem item = list[i];
                if (!item.OwnVisible)
                {
                    continue;
                }
                string itemPath = path + i.ToString(CultureInfo.InvariantCulture);
                item.AddAttributesTo(writer);
                writer.RenderBeginTag(HtmlTextWriterTag.Li);
                if (item.ItemTemplate != null)
                {
                    item.RenderTemplate(writer);
                }
                else
                {
                    bool enabled = item.Enabled && IsEnabled;
                    if (enabled)
                    {
                        writer.AddAttribute(HtmlTextWriterAttribute.Href, Page.ClientScript.GetPostBackClientHyperlink(this, itemPath));
                    }
                    writer.RenderBeginTag(enabled ? HtmlTextWriterTag.A : HtmlTextWriterTag.Span);
                    if (!string.IsNullOrEmpty(item.ImageUrl))
                    {
                        writer.AddAttribute(HtmlTextWriterAttribute.Src, ResolveClientUrl(item.ImageUrl));
                        writer.AddAttribute(HtmlTextWriterAttribute.Alt, string.Empty);
                        writer.RenderBeginTag(HtmlTextWriterTag.Img);
                        writer.RenderEndTag();
                    }
                    writer.Write(item.Text);
                    writer.RenderEndTag();
                }
                RenderItems(writer, item.Items, itemPath + ":");
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }
    }
}
