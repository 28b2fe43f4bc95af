/*
 * Shows the error and script logs that the verify page left in session and lets setup users
 * download them as one text file.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
// using HelperLib.DataTools; (namespace not in the project)
using HelperLib.Conversion;

namespace EasyTDS.View
{
    public partial class DataBase_Verify_Result : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        
            this.lblError.Text = C.Str(Session["SessionErrorLog"]);
            this.lblScript.Text = C.Str(Session["SessionScriptLog"]);
            // The save button appears only when the FromSetup query value is exactly "Y".
            this.btnSave.Visible = C.Str(Request.QueryString["FromSetup"]) == "Y";

        }


        protected void btnSave_Click(object sender, EventArgs e)
        {
            // The file holds the error log, script log and log folder path, separated by CRLF.
            string txtFile = this.lblError.Text  +
                          "\r\n" + this.lblScript.Text +
                          "\r\n" + C.Str(Session["SessionLogFolder"]);
            Response.ClearContent();
            Response.ClearHeaders();
            Response.ContentType = "text/plain";
            Response.AddHeader("Content-Disposition", @"attachment;filename=EasyTDS.txt");
            Response.Write(txtFile);
            Response.Flush();
            // Closing after the flush makes the client receive only the text, not the page markup.
            Response.Close();

        }
    }
}
