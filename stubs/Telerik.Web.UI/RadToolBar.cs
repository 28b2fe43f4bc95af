// Stand-in for Telerik.Web.UI (Telerik UI for ASP.NET AJAX), written from the project's calls.
// RadToolBar: ul/li of buttons; a click posts back through __doPostBack and raises ButtonClick.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public delegate void RadToolBarEventHandler(object sender, RadToolBarEventArgs e);

    public class RadToolBarEventArgs : EventArgs
    {
        public RadToolBarEventArgs(RadToolBarItem item)
        {
            Item = item;
        }

        public RadToolBarItem Item { get; private set; }
    }

    [ParseChildren(true)]
    [PersistChildren(false)]
    public abstract class RadToolBarItem : ControlItem, INamingContainer
    {
    }

    public class RadToolBarButton : RadToolBarItem
    {
        public string CommandName { get; set; }

        // content shown in place of the button (e.g. a RadMenu); found through FindControl
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateContainer(typeof(RadToolBarButton))]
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
            return CommandName;
        }

        internal override void LoadMore(object state)
        {
            CommandName = (string)state;
        }
    }

    public class RadToolBarItemCollection : ControlItemCollection<RadToolBarItem>
    {
        internal RadToolBarItemCollection(RadToolBar owner) : base(owner, true, () => new RadToolBarButton())
        {
        }
    }

    [ParseChildren(true)]
    [PersistChildren(false)]
    public class RadToolBar : WebControl, INamingContainer, IPostBackEventHandler
    {
        private RadToolBarItemCollection items;

        public event RadToolBarEventHandler ButtonClick;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [MergableProperty(false)]
        public RadToolBarItemCollection Items
        {
            get { return items ?? (items = new RadToolBarItemCollection(this)); }
        }

        public RadToolBarButton FindButtonByCommandName(string commandName)
        {
            foreach (RadToolBarItem item in Items)
            {
                var button = item as RadToolBarButton;
                if (button != null && button.CommandName == commandName)
                {
                    return button;
                }
            }
            return null;
        }

        public RadToolBarItem FindItemByText(string text)
        {
            foreach (RadToolBarItem item in Items)
            {
                if (item.Text == text)
                {
                    return item;
                }
            }
            return null;
        }

        protected virtual void OnButtonClick(RadToolBarEventArgs e)
        {
            ButtonClick?.Invoke(this, e);
        }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            int index;
            if (!int.TryParse(eventArgument, NumberStyles.Integer, CultureInfo.InvariantCulture, out index) || index < 0 || index >= Items.Count)
            {
                return;
            }
            RadToolBarItem item = Items[index];
            if (item.Visible && item.Enabled && IsEnabled)
            {
                OnButtonClick(new RadToolBarEventArgs(item));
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
            get { return HtmlTextWriterTag.Ul; }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                RadToolBarItem button = Items[i];
                if (!button.OwnVisible)
                {
                    continue;
                }
                var commandButton = button as RadToolBarButton;
                if (commandButton != null && !string.IsNullOrEmpty(commandButton.CommandName))
                {
                    writer.AddAttribute("data-command", commandButton.CommandName);
                }
                button.AddAttributesTo(writer);
                writer.RenderBeginTag(HtmlTextWriterTag.Li);
                if (commandButton != null && commandButton.ItemTemplate != null)
                {
                    button.RenderTemplate(writer);
                }
                else if (button.Enabled && IsEnabled)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Href, Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString(CultureInfo.InvariantCulture)));
                    writer.RenderBeginTag(HtmlTextWriterTag.A);
                    writer.Write(button.Text);
                    writer.RenderEndTag();
                }
                else
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, "disabled");
                    writer.RenderBeginTag(HtmlTextWriterTag.Span);
                    writer.Write(button.Text);
                    writer.RenderEndTag();
                }
                writer.RenderEndTag();
            }
        }
    }
}
