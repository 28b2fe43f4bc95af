// Stand-in for Telerik.Web.UI (Telerik UI for ASP.NET AJAX), written from the project's calls.
// ControlItem: base of the items of combo boxes, list boxes, menus, tool bars, tab strips and tree views.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public abstract class ControlItem : WebControl
    {
        private string text = string.Empty;
        private string value = string.Empty;
        private bool visible = true;

        public virtual string Text
        {
            get { return text; }
            set { text = value ?? string.Empty; }
        }

        public virtual string Value
        {
            get { return value; }
            set { this.value = value ?? string.Empty; }
        }

        public override bool Visible
        {
            get { return visible && (Parent == null || Parent.Visible); }
            set { visible = value; base.Visible = value; }
        }

        // the owner draws the item; an item only draws the content of its template
        protected override void Render(HtmlTextWriter writer)
        {
        }

        internal void RenderTemplate(HtmlTextWriter writer)
        {
            RenderChildren(writer);
        }

        internal bool OwnVisible
        {
            get { return visible; }
        }

        // the owner keeps the state of its items (see ItemState)
        protected override object SaveViewState()
        {
            return null;
        }

        internal object[] SaveItem()
        {
            var attrs = new List<string>();
            foreach (string key in Attributes.Keys)
            {
                attrs.Add(key);
                attrs.Add(Attributes[key]);
            }
            return new object[] { text, value, Enabled, visible, attrs.ToArray(), SaveMore() };
        }

        internal void LoadItem(object[] state)
        {
            Text = (string)state[0];
            Value = (string)state[1];
            Enabled = (bool)state[2];
            Visible = (bool)state[3];
            Attributes.Clear();
            var attrs = (string[])state[4];
            for (int i = 0; i + 1 < attrs.Length; i += 2)
            {
                Attributes[attrs[i]] = attrs[i + 1];
            }
            LoadMore(state[5]);
        }

        internal virtual object SaveMore()
        {
            return null;
        }

        internal virtual void LoadMore(object state)
        {
        }

        internal void AddAttributesTo(HtmlTextWriter writer)
        {
            foreach (string key in Attributes.Keys)
            {
                writer.AddAttribute(key, Attributes[key]);
            }
        }
    }

    // Items of an owner. When the owner is a control in the page (menus, tool bars), the items become
    // its child controls so that their templates take part in the page.
    public class ControlItemCollection<T> : Collection<T> where T : ControlItem
    {
        private readonly Control owner;
        private readonly bool asChildControls;
        internal readonly Func<T> NewItem;

        internal ControlItemCollection(Control owner, bool asChildControls, Func<T> newItem)
        {
            this.owner = owner;
            this.asChildControls = asChildControls;
            NewItem = newItem;
        }

        internal Control Owner
        {
            get { return owner; }
        }

        internal Action<T> Added;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            if (asChildControls)
            {
                owner.Controls.Add(item);
            }
            Added?.Invoke(item);
        }

        protected override void SetItem(int index, T item)
        {
            if (asChildControls)
            {
                owner.Controls.Remove(this[index]);
                owner.Controls.Add(item);
            }
            base.SetItem(index, item);
            Added?.Invoke(item);
        }

        protected override void RemoveItem(int index)
        {
            if (asChildControls)
            {
                owner.Controls.Remove(this[index]);
            }
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            if (asChildControls)
            {
                foreach (T item in this)
                {
                    owner.Controls.Remove(item);
                }
            }
            base.ClearItems();
        }
    }

    // Saves the items of an owner in its view state and puts them back on postback. Items declared in
    // the markup are already there: they take the saved state in order; items added by code are re-created.
    internal static class ItemState
    {
        public static object Save<T>(Collection<T> items) where T : ControlItem
        {
            var state = new object[items.Count];
            for (int i = 0; i < items.Count; i++)
            {
                state[i] = items[i].SaveItem();
            }
            return state;
        }

        public static void Load<T>(ControlItemCollection<T> items, object state) where T : ControlItem
        {
            var saved = state as object[];
            if (saved == null)
            {
                return;
            }
            for (int i = 0; i < saved.Length; i++)
            {
                if (i >= items.Count)
                {
                    items.Add(items.NewItem());
                }
                items[i].LoadItem((object[])saved[i]);
            }
            while (items.Count > saved.Length)
            {
                items.RemoveAt(items.Count - 1);
            }
        }
    }

    // an option written on one line, its text as it is
    internal static class Option
    {
        public static void Write(HtmlTextWriter writer, string value, string text, bool selected, bool disabled, ControlItem item)
        {
            writer.WriteBeginTag("option");
            writer.WriteAttribute("value", value, true);
            if (selected)
            {
                writer.WriteAttribute("selected", "selected");
            }
            if (disabled)
            {
                writer.WriteAttribute("disabled", "disabled");
            }
            foreach (string key in item.Attributes.Keys)
            {
                writer.WriteAttribute(key, item.Attributes[key], true);
            }
            writer.Write(HtmlTextWriter.TagRightChar);
            writer.WriteEncodedText(text);
            writer.WriteEndTag("option");
            writer.WriteLine();
        }
    }
}
