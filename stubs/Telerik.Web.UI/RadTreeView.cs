// Stand-in for Telerik.Web.UI (Telerik UI for ASP.NET AJAX), written from the project's calls.
// RadTreeView: nested ul/li; with CheckBoxes each node has a check box that posts back.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    [ParseChildren(true)]
    [PersistChildren(false)]
    public class RadTreeNode : ControlItem
    {
        private RadTreeNodeCollection nodes;

        public RadTreeNode()
        {
        }

        public bool Checked { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [MergableProperty(false)]
        public RadTreeNodeCollection Nodes
        {
            get { return nodes ?? (nodes = new RadTreeNodeCollection(this)); }
        }

        internal override object SaveMore()
        {
            return new object[] { Checked, ItemState.Save(Nodes) };
        }

        internal override void LoadMore(object state)
        {
            var s = (object[])state;
            Checked = (bool)s[0];
            ItemState.Load(Nodes, s[1]);
        }
    }

    public class RadTreeNodeCollection : ControlItemCollection<RadTreeNode>
    {
        internal RadTreeNodeCollection(Control owner) : base(owner, false, () => new RadTreeNode())
        {
        }
    }

    [ParseChildren(true)]
    [PersistChildren(false)]
    public class RadTreeView : WebControl, IPostBackDataHandler
    {
        private RadTreeNodeCollection nodes;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [MergableProperty(false)]
        public RadTreeNodeCollection Nodes
        {
            get { return nodes ?? (nodes = new RadTreeNodeCollection(this)); }
        }

        public bool CheckBoxes
        {
            get { return (bool)(ViewState["CheckBoxes"] ?? false); }
            set { ViewState["CheckBoxes"] = value; }
        }

        protected override object SaveViewState()
        {
            return new Pair(base.SaveViewState(), ItemState.Save(Nodes));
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
            ItemState.Load(Nodes, pair.Second);
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, "1");
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
            RenderNodes(writer, Nodes, string.Empty);
        }

        private void RenderNodes(HtmlTextWriter writer, RadTreeNodeCollection list, string path)
        {
            if (list.Count == 0)
            {
                return;
            }
            writer.RenderBeginTag(HtmlTextWriterTag.Ul);
            for (int i = 0; i < list.Count; i++)
            {
                RadTreeNode node = list[i];
                if (!node.OwnVisible)
                {
                    continue;
                }
                string nodePath = path + i;
                writer.RenderBeginTag(HtmlTextWriterTag.Li);
                writer.RenderBeginTag(HtmlTextWriterTag.Label);
                if (CheckBoxes)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Type, "checkbox");
                    writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + "$c");
                    writer.AddAttribute(HtmlTextWriterAttribute.Value, nodePath);
                    if (node.Checked)
                    {
                        writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
                    }
                    if (!IsEnabled || !node.Enabled)
                    {
                        writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
                    }
                    writer.RenderBeginTag(HtmlTextWriterTag.Input);
                    writer.RenderEndTag();
                }
                writer.WriteEncodedText(node.Text);
                writer.RenderEndTag();
                RenderNodes(writer, node.Nodes, nodePath + ":");
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            if (postCollection[postDataKey] == null || !IsEnabled || !CheckBoxes)
            {
                return false;
            }
            var posted = new HashSet<string>(postCollection.GetValues(postDataKey + "$c") ?? new string[0]);
            TakeChecks(Nodes, string.Empty, posted);
            return false;
        }

        private static void TakeChecks(RadTreeNodeCollection list, string path, HashSet<string> posted)
        {
            for (int i = 0; i < list.Count; i++)
            {
                RadTreeNode node = list[i];
                if (!node.OwnVisible)
                {
                    continue;
                }
                string nodePath = path + i;
                if (node.Enabled)
                {
                    node.Checked = posted.Contains(nodePath);
                }
                TakeChecks(node.Nodes, nodePath + ":", posted);
            }
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
        }
    }
}
