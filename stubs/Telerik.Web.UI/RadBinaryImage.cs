// Stand-in for Telerik.Web.UI (Telerik UI for ASP.NET AJAX), written from the project's calls.
// RadBinaryImage: an img whose source is DataValue, written inline as a data: URL.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public class RadBinaryImage : WebControl
    {
        public byte[] DataValue
        {
            get { return (byte[])ViewState["DataValue"]; }
            set { ViewState["DataValue"] = value; }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Img; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            byte[] data = DataValue;
            if (data != null && data.Length > 0)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Src, "data:" + MimeType(data) + ";base64," + Convert.ToBase64String(data));
            }
            writer.AddAttribute(HtmlTextWriterAttribute.Alt, string.Empty);
            base.AddAttributesToRender(writer);
        }

        private static string MimeType(byte[] data)
        {
            if (data.Length > 3 && data[0] == 0x89 && data[1] == 0x50 && data[2] == 0x4E && data[3] == 0x47)
            {
                return "image/png";
            }
            if (data.Length > 2 && data[0] == 0xFF && data[1] == 0xD8)
            {
                return "image/jpeg";
            }
            if (data.Length > 3 && data[0] == 0x47 && data[1] == 0x49 && data[2] == 0x46)
            {
                return "image/gif";
            }
            if (data.Length > 1 && data[0] == 0x42 && data[1] == 0x4D)
            {
                return "image/bmp";
            }
            return "application/octet-stream";
        }
    }
}
