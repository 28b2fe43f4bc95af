// Stand-in for Telerik.Web.UI (Telerik UI for ASP.NET AJAX), written from the project's calls.
// RadDatePicker / RadDateTimePicker: a date input that posts yyyy-MM-dd (yyyy-MM-ddTHH:mm) back.
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public class RadDatePicker : WebControl, IPostBackDataHandler
    {
        public DateTime? SelectedDate
        {
            get { return (DateTime?)ViewState["SelectedDate"]; }
            set { ViewState["SelectedDate"] = value; }
        }

        protected virtual string InputType
        {
            get { return "date"; }
        }

        protected virtual string[] Formats
        {
            get { return new[] { "yyyy-MM-dd" }; }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Input; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, InputType);
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            if (SelectedDate.HasValue)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Value, SelectedDate.Value.ToString(Formats[0], CultureInfo.InvariantCulture));
            }
            base.AddAttributesToRender(writer);
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            if (posted == null || !IsEnabled)
            {
                return false;
            }
            DateTime date;
            if (DateTime.TryParseExact(posted.Trim(), Formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                SelectedDate = date;
            }
            else
            {
                SelectedDate = null;
            }
            return false;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
        }
    }

    public class RadDateTimePicker : RadDatePicker
    {
        protected override string InputType
        {
            get { return "datetime-local"; }
        }

        protected override string[] Formats
        {
            get { return new[] { "yyyy-MM-ddTHH:mm", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-dd" }; }
        }
    }
}
