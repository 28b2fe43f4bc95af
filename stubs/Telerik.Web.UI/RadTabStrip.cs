// Stand-in for Telerik.Web.UI (Telerik UI for ASP.NET AJAX), written from the project's calls.
// RadTabStrip: ul/li of tabs; a click posts back and shows the page view of the same index in the
// RadMultiPage named by MultiPageID. RadMultiPage renders every RadPageView and hides the others,
// so that the inputs of all views are posted.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public class RadTab : ControlItem
    {
    }

    public class RadTabCollection : ControlItemCollection<RadTab>
    {
        internal RadTabCollection(RadTabStrip owner) : base(owner, false, () => new RadTab())
        {
        }
    }

    [ParseChildren(true)]
    [PersistChildren(false)]
    public class RadTabStrip : WebControl, IPostBackEventHandler
    {
        private RadTabCollection tabs;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [MergableProperty(false)]
        public RadTabCollection Tabs
        {
            get { return tabs ?? (tabs = new RadTabCollection(this)); }
        }

        public string MultiPageID
        {
            get { return (string)ViewState["MultiPageID"] ?? string.Empty; }
            set { ViewState["MultiPageID"] = value; }
        }

        public int SelectedIndex
        {
            get { return (int)(ViewState["SelectedIndex"] ?? 0); }
            set { ViewState["SelectedIndex"] = value; }
        }

        public RadTab FindTabByValue(string value)
        {
            foreach (RadTab tab in Tabs)
            {
                if (tab.Value == value)
                {
                    return tab;
                }
            }
            return null;
        }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            int index;
            if (!int.TryParse(eventArgument, NumberStyles.Integer, CultureInfo.InvariantCulture, out index) || index < 0 || index >= Tabs.Count)
            {
                return;
            }
            SelectedIndex = index;
            RadMultiPage multiPage = MultiPageID.Length == 0 ? null : NamingContainer.FindControl(MultiPageID) as RadMultiPage;
            if (multiPage != null)
            {
                multiPage.SelectedIndex = index;
            }
        }

        protected override object SaveViewState()
        {
            return new Pair(base.SaveViewState(), ItemState.Save(Tabs));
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
            ItemState.Load(Tabs, pair.Second);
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
            get { return HtmlTextWriterTag.Ul; }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            for (int i = 0; i < Tabs.Count; i++)
            {
                RadTab tab = Tabs[i];
                if (!tab.OwnVisible)
                {
                    continue;
                }
                if (i == SelectedIndex)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, "selected");
                }
                tab.AddAttributesTo(writer);
                writer.RenderBeginTag(HtmlTextWriterTag.Li);
                if (tab.Enabled && IsEnabled)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Href, Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString(CultureInfo.InvariantCulture)));
                }
                writer.RenderBeginTag(tab.Enabled && IsEnabled ? HtmlTextWriterTag.A : HtmlTextWriterTag.Span);
                writer.WriteEncodedText(tab.Text);
                writer.RenderEndTag();
                writer.RenderEndTag();
            }
        }
    }

    [ParseChildren(false)]
    [PersistChildren(true)]
    public class RadMultiPage : WebControl
    {
        public int SelectedIndex
        {
            get { return (int)(ViewState["SelectedIndex"] ?? 0); }
            set { ViewState["SelectedIndex"] = value; }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            int index = 0;
            foreach (Control child in Controls)
            {
                var view = child as RadPageView;
                if (view != null)
                {
                    view.Shown = index++ == SelectedIndex;
                }
                child.RenderControl(writer);
            }
        }
    }

    [ParseChildren(false)]
    [PersistChildren(true)]
    public class RadPageView : WebControl
    {
        internal bool Shown = true;

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (!Shown)
            {
                writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            }
            base.AddAttributesToRender(writer);
        }
    }
}
