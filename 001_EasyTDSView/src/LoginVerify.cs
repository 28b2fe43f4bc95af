/*
 * Confirms a user's password on a second login step. Hidden fields carry the database, user,
 * company, role and year chosen earlier, and the submit button sends them with the password to the
 * login model in Verify mode. On success, CompleteLogin checks the returned tables, configures the
 * user globals and redirects to a Default.aspx path built by UrlPath. Failures appear through
 * Notify in the red message label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using HelperLib;
using System.Data.SqlClient;

using Core = TdsBAL.Core;
using M = TdsBAL.Model;
using Globals = TdsBAL.Globals;
using WebControls = HelperLib.WebControls;

using HelperLib.Data;
using System.Configuration;
using System.Web.Configuration;
using TdsBAL.Configurator;
using Telerik.Web.UI;
using System.Net.Mail;
using System.Drawing;
using System.Web.Caching;
using HelperLib.View;
using HelperLib.Extensions;
using HelperLib.Conversion;

namespace EasyTDS.View
{
    using HelperLib.Controller;
    

    using HelperLib.Enums;

    public partial class LoginVerify : BasePage,IView
    {
        System.Configuration.Configuration webConfigObj = WebConfigurationManager.OpenWebConfiguration("~");

        #region Property

        public string UrlPath
        {
            get
            {
                // Falls back to the application path without its trailing slash when RUrl is empty
                // or not local, then appends /Default.aspx: an application path of '/' gives
                // '/Default.aspx', and '/EasyTDS/' gives '/EasyTDS/Default.aspx'.
                string finalUrl = HttpUtility.UrlDecode(QS("RUrl"));
                if (string.IsNullOrEmpty(finalUrl) || !IsLocalUrl(finalUrl))
                    finalUrl = Request.ApplicationPath.TrimEnd('/');

                if (finalUrl.Contains("EasyTDS"))
                    finalUrl += "/Default.aspx";
                else
                    finalUrl += "/Default.aspx";
                return finalUrl;

            }
        }

        /// <summary>
        /// Accepts relative URLs unless they start with '//', '/\' or '\', which browsers can read
        /// as another host; absolute URLs must be http or https on the request's own host.
        /// </summary>
        private bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url)) return true;
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.RelativeOrAbsolute, out uri)) return false;
            if (!uri.IsAbsoluteUri)
                return !url.StartsWith("//") && !url.StartsWith("/\\") && !url.StartsWith("\\");
            return (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
                && string.Equals(uri.Host, Request.Url.Host, StringComparison.OrdinalIgnoreCase);
        }
        #endregion

        #region Events

        #region Page
        protected void Page_Init(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                Configure.PreUserConfigure();
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Unlicensed installations outside demo mode go to the licence page before anything
            // else runs.
            if (!Globals.AppManager.IsLicensed && !Globals.AppManager.InDemoMode)
            {
                Response.Redirect("~/LoginLicence.aspx");
            }
            // No-cache keeps the password page from being served from cache.
            Response.Cache.SetCacheability(HttpCacheability.NoCache);
            Ctr = new Controller(this);
            Ctr.DataModel = new M.M_Login();
            SetLayout();
        }
        #endregion

        #region Button

        protected void btnLoginSubmit_Click(object sender, EventArgs e)
        {
            if (Globals.AppManager.MultiDatabase)
            {
                // Switching the database before Ctr.ToSet makes the verification query run against
                // it.
                Globals.AppManager.CurrentDatabase = hdnDB.Value;
            }

            Hash = new Dictionary<string, object>();
            Hash["Mode"] = "Verify";
            Hash["UserN"] = hdnUsr.Value;
            Hash["Password"] = this.GetTextData(txtLoginPassword);
            Hash["CompanyID"] = hdnCompanyID.Value;
            Hash["UserRoleCode"] = hdnRoleCode.Value;
            Hash["AssessmentYear"] = hdnYearID.Value;
            Hash["isLoginVerify"] = true;
            // Only a Success result continues to CompleteLogin; other results end the click here.
            LiteSet set = Ctr.ToSet(Hash);
            if (Ctr.DataModel.ResultType == HelperLib.Enums.Result.Success)
            {
                this.CompleteLogin(set);
            }
        }
        #endregion
        #endregion
        #region Core
        #region Utility
        void IView.Notify(string title, string message, HelperLib.Enums.Result type, string path)
        {
            // Only Information results are shown; other types are ignored.
            if (type == HelperLib.Enums.Result.Information)
            {
                lblMessage.Text = message;
                lblMessage.ForeColor = Color.Red;
            }
        }
        #endregion

        #region Redirect
        private void CompleteLogin(LiteSet set)
        {
          
            // Unlike Login.ConfigureLoginSession, the rows are checked before PostUserConfigure,
            // so an empty result leaves the user globals unconfigured.
            if (set.Tables["UserInfo"].Rows.Count <= 0 || set.Tables["Parameters"].Rows.Count <= 0)
            {
                ShowMessage(lblMessage, HelperLib.Enums.Result.Information, "No Companies found for User", string.Empty, string.Empty);
                return;
            }

            Configure.PostUserConfigure(set);
            if (!Globals.Users.IsCompanyRegistered && !Globals.AppManager.InDemoMode)
            {
                ShowMessage(lblMessage, HelperLib.Enums.Result.Information, "Please Update Your Company Registration", string.Empty, string.Empty);
                return;
            }
            else
            {
                Response.Redirect(this.UrlPath);

            }
        }
        #endregion
        #endregion
    }
}
