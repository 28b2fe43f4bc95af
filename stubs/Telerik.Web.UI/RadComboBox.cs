// Stand-in for Telerik.Web.UI (Telerik UI for ASP.NET AJAX), written from the project's calls.
// RadComboBox: a select (or, with CheckBoxes, a list of check boxes) that posts its selection back.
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
    public delegate void RadComboBoxSelectedIndexChangedEventHandler(object sender, RadComboBoxSelectedIndexChangedEventArgs e);

    public class RadComboBoxSelectedIndexChangedEventArgs : EventArgs
    {
    }

    public class RadComboBoxItem : ControlItem
    {
        private bool selected;
        private bool isChecked;

        public RadComboBoxItem()
        {
        }

        public RadComboBoxItem(string text, string value)
        {
            Text = text;
            Value = value;
        }

        internal RadComboBox Owner;

        public bool Selected
        {
            get { return selected; }
            set
            {
                // a combo box holds one selected item
                if (value && Owner != null)
                {
                    Owner.ClearSelection();
                }
                selected = value;
            }
        }

        public bool Checked
        {
            get { return isChecked; }
            set { isChecked = value; }
        }

        internal void LoadSelected(bool value)
        {
            selected = value;
        }

        internal override object SaveMore()
        {
            return new object[] { selected, isChecked };
        }

        internal override void LoadMore(object state)
        {
            var s = (object[])state;
            selected = (bool)s[0];
            isChecked = (bool)s[1];
        }
    }

    public class RadComboBoxItemCollection : ControlItemCollection<RadComboBoxItem>
    {
        internal RadComboBoxItemCollection(RadComboBox owner) : base(owner, false, () => new RadComboBoxItem())
        {
            Added = item => item.Owner = owner;
        }
    }

    [ParseChildren(true)]
    [PersistChildren(false)]
    public class RadComboBox : WebControl, IPostBackDataHandler
    {
        private RadComboBoxItemCollection items;
        private string pendingValue;

        public event RadComboBoxSelectedIndexChangedEventHandler SelectedIndexChanged;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [MergableProperty(false)]
        public RadComboBoxItemCollection Items
        {
            get { return items ?? (items = new RadComboBoxItemCollection(this)); }
        }

        public bool AutoPostBack
        {
            get { return (bool)(ViewState["AutoPostBack"] ?? false); }
            set { ViewState["AutoPostBack"] = value; }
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

        // like a select box: with no item marked, the first item is the one shown and posted
        public int SelectedIndex
        {
            get
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Items[i].Selected)
                    {
                        return i;
                    }
                }
                return (!CheckBoxes && Items.Count > 0) ? 0 : -1;
            }
            set
            {
                ClearSelection();
                if (value >= 0 && value < Items.Count)
                {
                    Items[value].Selected = true;
                }
            }
        }

        public RadComboBoxItem SelectedItem
        {
            get
            {
                int index = SelectedIndex;
                return index < 0 ? null : Items[index];
            }
        }

        public string SelectedValue
        {
            get
            {
                RadComboBoxItem item = SelectedItem;
                return item == null ? string.Empty : item.Value;
            }
            set
            {
                RadComboBoxItem item = FindItemByValue(value);
                if (item != null)
                {
                    item.Selected = true;
                    pendingValue = null;
                }
                else
                {
                    // kept for the items that a later DataBind brings
                    pendingValue = value;
                }
            }
        }

        public IList<RadComboBoxItem> CheckedItems
        {
            get
            {
                var list = new List<RadComboBoxItem>();
                foreach (RadComboBoxItem item in Items)
                {
                    if (item.Checked)
                    {
                        list.Add(item);
                    }
                }
                return list;
            }
        }

        public RadComboBoxItem FindItemByText(string text)
        {
            foreach (RadComboBoxItem item in Items)
            {
                if (item.Text == text)
                {
                    return item;
                }
            }
            return null;
        }

        public RadComboBoxItem FindItemByValue(string value)
        {
            foreach (RadComboBoxItem item in Items)
            {
                if (item.Value == value)
                {
                    return item;
                }
            }
            return null;
        }

        internal void ClearSelection()
        {
            foreach (RadComboBoxItem item in Items)
            {
                item.LoadSelected(false);
            }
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
                Items.Add(new RadComboBoxItem(text, value));
            }
            if (pendingValue != null)
            {
                SelectedValue = pendingValue;
            }
        }

        protected virtual void OnSelectedIndexChanged(RadComboBoxSelectedIndexChangedEventArgs e)
        {
            SelectedIndexChanged?.Invoke(this, e);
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
            if (Page != null && AutoPostBack)
            {
                Page.ClientScript.GetPostBackEventReference(this, string.Empty);
            }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return CheckBoxes ? HtmlTextWriterTag.Div : HtmlTextWriterTag.Select; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (!CheckBoxes)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
                if (AutoPostBack && Page != null)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Onchange, Page.ClientScript.GetPostBackEventReference(this, string.Empty));
                }
            }
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            int selected = SelectedIndex;
            if (CheckBoxes)
            {
                // the hidden field tells that the list was on the page
                writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
                writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
                writer.AddAttribute(HtmlTextWriterAttribute.Value, "1");
                writer.RenderBeginTag(HtmlTextWriterTag.Input);
                writer.RenderEndTag();
            }
            for (int i = 0; i < Items.Count; i++)
            {
                RadComboBoxItem item = Items[i];
                if (!item.OwnVisible)
                {
                    continue;
                }
                if (CheckBoxes)
                {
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
                }
                else
                {
                    Option.Write(writer, item.Value, item.Text, i == selected, !item.Enabled, item);
                }
            }
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            if (posted == null || !IsEnabled)
            {
                return false;
            }
            if (CheckBoxes)
            {
                var checkedIndexes = new HashSet<string>(postCollection.GetValues(postDataKey + "$c") ?? new string[0]);
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Items[i].Enabled && Items[i].OwnVisible)
                    {
                        Items[i].Checked = checkedIndexes.Contains(i.ToString(CultureInfo.InvariantCulture));
                    }
                }
                return false;
            }
            int old = SelectedIndex;
            int index = -1;
            if (old >= 0 && Items[old].Value == posted)
            {
                index = old;
            }
            else
            {
                for (int i = 0; i < Items.Count && index < 0; i++)
                {
                    if (Items[i].Value == posted)
                    {
                        index = i;
                    }
                }
            }
            if (index < 0)
            {
                return false;
            }
            SelectedIndex = index;
            return index != old;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
            if (AutoPostBack)
            {
                OnSelectedIndexChanged(new RadComboBoxSelectedIndexChangedEventArgs());
            }
        }
    }
}
