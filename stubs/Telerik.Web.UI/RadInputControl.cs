// Stand-in for Telerik.Web.UI (Telerik UI for ASP.NET AJAX), written from the project's calls.
// RadInputControl (RadTextBox, RadNumericTextBox): a plain input that posts its text back.
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public abstract class RadInputControl : WebControl, IPostBackDataHandler
    {
        public virtual string Text
        {
            get { return (string)ViewState["Text"] ?? string.Empty; }
            set { ViewState["Text"] = value; }
        }

        protected virtual TextBoxMode Mode
        {
            get { return TextBoxMode.SingleLine; }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return Mode == TextBoxMode.MultiLine ? HtmlTextWriterTag.Textarea : HtmlTextWriterTag.Input; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            if (Mode != TextBoxMode.MultiLine)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Type, Mode == TextBoxMode.Password ? "password" : "text");
                if (Mode != TextBoxMode.Password && Text.Length > 0)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Value, Text);
                }
            }
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (Mode == TextBoxMode.MultiLine)
            {
                writer.WriteEncodedText(Text);
            }
        }

        // the posted text, as this kind of input takes it
        protected virtual string TakePosted(string posted)
        {
            return posted;
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            if (posted == null || !IsEnabled)
            {
                return false;
            }
            Text = TakePosted(posted);
            return false;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
        }
    }

    public class RadTextBox : RadInputControl
    {
        public TextBoxMode TextMode
        {
            get { return (TextBoxMode)(ViewState["TextMode"] ?? TextBoxMode.SingleLine); }
            set { ViewState["TextMode"] = value; }
        }

        protected override TextBoxMode Mode
        {
            get { return TextMode; }
        }
    }

    public class RadNumericTextBox : RadInputControl
    {
        // a number box keeps numbers only
        protected override string TakePosted(string posted)
        {
            posted = posted.Trim();
            double number;
            if (posted.Length == 0 || !double.TryParse(posted, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
            {
                return string.Empty;
            }
            return number.ToString(CultureInfo.InvariantCulture);
        }
    }
}
