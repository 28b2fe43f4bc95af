/*
 * Ends the session and, unless the Close query value is 1, sends the browser to Login.aspx with
 * the same query string, so values such as USR, ID, DB and Key reach the login page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


using Core = TdsBAL.Core;
using M = TdsBAL.Model;
using Globals = TdsBAL.Globals;
using WebControls = HelperLib.WebControls;

using HelperLib.Conversion;

namespace EasyTDS.View
{
    using HelperLib.Controller;
    using HelperLib.Data;
    using HelperLib.Extensions;

    // using HelperLib.Security; (namespace not in the project)
    using HelperLib.View;

    public partial class Logout : BasePage
    {
        #region Events

        #region Page
        protected void Page_Load(object sender, EventArgs e)
        {
         
            Session.Abandon();
            Session.Clear();
            Session.RemoveAll();

            if (C.Int(Request.QueryString["Close"]) == 1)
            {
                // For Close=1 the page stays and marks its hidden field instead of redirecting.
                hdnClose.Value = "Close";
            }
            else
            {
                Response.Redirect("Login.aspx" + Request.Url.Query);
            }
        }
        #endregion
        #endregion
    }
}
