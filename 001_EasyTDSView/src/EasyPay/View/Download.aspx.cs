/*
 * Sends a download to the client when the page's button is clicked, choosing between two sources
 * by a query-string flag. In one branch, the text kept in session state under a key taken from the
 * query string becomes the body. In the other, a file path from the query string is streamed if it
 * exists under the application root. Each branch clears earlier output and headers first, then
 * flushes and closes the response so no page markup follows the content.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using HelperLib.Conversion;

namespace EasyPay.View
{
    public class Download : EasyTDS.Web.BasePageDefault
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected Button Button1;

        private void Page_Load(object sender, EventArgs e)
        {
            // Runs on every load, including the postback that then raises the click handler.
            Response.CacheControl = k.bi(808740835);
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            if (Request.QueryString[k.bi(808740852)] == k.bi(808740807))
            {
                // The same query-string value serves both as the session key and as the name
                // placed in the header below.
                string strContent = Session[Request.QueryString[k.bi(808740815)]].ToString();
                Response.ClearContent();
                Response.ClearHeaders();
                Response.ContentType = k.bi(808740816);
                Response.AddHeader(k.bi(808740768), k.bi(808740742) + Request.QueryString[k.bi(808740815)]);
                Response.Write(strContent);
                Response.Flush();
                Response.Close();
            }
            else
            {
                string strFileFullPath = Request.QueryString[k.bi(808740815)];
                string strFileName = System.IO.Path.GetFileName(strFileFullPath);
                C.Bool(Request.QueryString[k.bi(808740763)]);
                // only a file inside the application's folder is sent
                if (System.IO.File.Exists(strFileFullPath) && System.IO.Path.GetFullPath(strFileFullPath).StartsWith(System.IO.Path.GetFullPath(HttpRuntime.AppDomainAppPath), StringComparison.OrdinalIgnoreCase))
                {
                    Response.ClearContent();
                    Response.ClearHeaders();

                    Response.AddHeader(k.bi(808740768), k.bi(808740742) + strFileName);

                    Response.WriteFile(strFileFullPath);
                    Response.Flush();
                    Response.Close();
                }
            }
        }

        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            Button1.Click += new EventHandler(Button1_Click);
            this.Load += new EventHandler(Page_Load);
        }
    }
}
