// Stand-in for Telerik.Web.UI (Telerik UI for ASP.NET AJAX), written from the project's calls.
// RadListBox: a multiple select, or with CheckBoxes a list of check boxes, that posts its items back.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public class RadListBoxItem : ControlItem
    {
        public RadListBoxItem()
        {
        }

        public RadListBoxItem(string text, string value)
        {
            Text = text;
            Value = value;
        }

        public bool Selected { get; set; }

        public bool Checked { get; set; }

        internal override object SaveMore()
        {
            return new object[] { Selected, Checked };
        }

        internal override void LoadMore(object state)
        {
            var s = (object[])state;
            Selected = (bool)s[0];
            Checked = (bool)s[1];
        }
    }

    public class RadListBoxItemCollection : ControlItemCollection<RadListBoxItem>
    {
        internal RadListBoxItemCollection(RadListBox owner) : base(owner, false, () => new RadListBoxItem())
        {
        }
    }

    [ParseChildren(true)]
    [PersistChildren(false)]
    public class RadListBox : WebControl, IPostBackDataHandler
    {
        private RadListBoxItemCollection items;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [MergableProperty(false)]
        public RadListBoxItemCollection Items
        {
            get { return items ?? (items = new RadListBoxItemCollection(this)); }
        }

        public bool CheckBoxes
        {
            get { return (bool)(ViewState["CheckBoxes"] ?? false); }
            set { ViewState["CheckBoxes"] = value; }
        }

        public object DataSource { get; set; }

        public string DataTextField
        {
            get { return (string)ViewState["DataTextField"] ?? string.Empty; }
            set { ViewState["DataTextField"] = value; }
        }

        public string DataValueField
        {
            get { return (string)ViewState["DataValueField"] ?? string.Empty; }
            set { ViewState["DataValueField"] = value; }
        }

        public IList<RadListBoxItem> SelectedItems
        {
            get
            {
                var list = new List<RadListBoxItem>();
                foreach (RadListBoxItem item in Items)
                {
                    if (item.Selected)
                    {
                        list.Add(item);
                    }
                }
                return list;
            }
        }

        public RadListBoxItem FindItemByValue(string value)
        {
            foreach (RadListBoxItem item in Items)
            {
                if (item.Value == value)
                {
                    return item;
                }
            }
            return null;
        }

        public override void DataBind()
        {
            OnDataBinding(EventArgs.Empty);
            if (DataSource == null)
            {
                return;
            }
            Items.Clear();
            foreach (object row in DataSourceReader.Rows(DataSource))
            {
                string text = DataTextField.Length > 0 ? DataSourceReader.Text(DataSourceReader.Field(row, DataTextField)) : DataSourceReader.Text(row);
                string value = DataValueField.Length > 0 ? DataSourceReader.Text(DataSourceReader.Field(row, DataValueField)) : text;
                Items.Add(new RadListBoxItem(text, value));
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

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            // the hidden field tells that the list was on the page
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, "1");
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();

            if (CheckBoxes)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Ul);
                for (int i = 0; i < Items.Count; i++)
                {
                    RadListBoxItem item = Items[i];
                    if (!item.OwnVisible)
                    {
                        continue;
                    }
                    writer.RenderBeginTag(HtmlTextWriterTag.Li);
                    writer.RenderBeginTag(HtmlTextWriterTag.Label);
                    writer.AddAttribute(HtmlTextWriterAttribute.Type, "checkbox");
                    writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + "$c");
                    writer.AddAttribute(HtmlTextWriterAttribute.Value, i.ToString(CultureInfo.InvariantCulture));
                    if (item.Checked)
                    {
                        writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
                    }
                    if (!IsEnabled || !item.Enabled)
                    {
                        writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
                    }
                    item.AddAttributesTo(writer);
                    writer.RenderBeginTag(HtmlTextWriterTag.Input);
                    writer.RenderEndTag();
                    writer.WriteEncodedText(item.Text);
                    writer.RenderEndTag();
                    writer.RenderEndTag();
                }
                writer.RenderEndTag();
                return;
            }

            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + "$s");
            writer.AddAttribute("multiple", "multiple");
            writer.AddAttribute(HtmlTextWriterAttribute.Size, Math.Max(Items.Count, 2).ToString(CultureInfo.InvariantCulture));
            if (!IsEnabled)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            }
            writer.RenderBeginTag(HtmlTextWriterTag.Select);
            for (int i = 0; i < Items.Count; i++)
            {
                RadListBoxItem item = Items[i];
                if (!item.OwnVisible)
                {
                    continue;
                }
                Option.Write(writer, i.ToString(CultureInfo.InvariantCulture), item.Text, item.Selected, !item.Enabled, item);
            }
            writer.RenderEndTag();
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            if (postCollection[postDataKey] == null || !IsEnabled)
            {
                return false;
            }
            string key = postDataKey + (CheckBoxes ? "$c" : "$s");
            var posted = new HashSet<string>(postCollection.GetValues(key) ?? new string[0]);
            for (int i = 0; i < Items.Count; i++)
            {
                if (!Items[i].OwnVisible || (CheckBoxes && !Items[i].Enabled))
                {
                    continue;
                }
                bool on = posted.Contains(i.ToString(CultureInfo.InvariantCulture));
                if (CheckBoxes)
                {
                    Items[i].Checked = on;
                }
                else
                {
                    Items[i].Selected = on;
                }
            }
            return false;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
        }
    }
}
