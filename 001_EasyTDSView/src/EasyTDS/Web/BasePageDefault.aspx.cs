/*
 * After the page finishes loading, walks the header controls and appends the value
 * WebResources.GetVersion returns for the link's file name to the href of each HtmlLink not on the
 * Google Fonts host, then data-binds the header.
 */
using System;
using System.IO;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using HelperLib.Web;

namespace EasyTDS.Web
{
    public class BasePageDefault : System.Web.UI.Page
    {
        public BasePageDefault()
            : base()
        {
        }

        protected override void OnLoadComplete(EventArgs e)
        {
            for (var i = 0; i < Header.Controls.Count; i++)
            {
                if (Header.Controls[i] is HtmlLink)
                {
                    var link = (HtmlLink)Header.Controls[i];
                    if (!link.Href.Contains("http://fonts.googleapis.com"))
                        link.Href += WebResources.GetVersion(Path.GetFileName(link.Href));
                }
            }
            Header.DataBind();
        }
    }
}
