/*
 * Runs the sign-in page and its LogIN web method. The first request abandons the session and
 * pre-configures the application. A Key in the query string triggers a PIN lookup that lists the
 * databases to choose from, and query values prefill the database, user and company code. Client
 * script then calls LogIN in LogIn mode, or in VerifyIn mode followed by LogInVerified; the first
 * step marks the session user as administrator and the second requires that mark. Successful
 * logins pass through ConfigureLoginSession, which decides the status, message and redirect
 * returned to the client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using HelperLib;

using Core = TdsBAL.Core;
using M = TdsBAL.Model;
using Globals = TdsBAL.Globals;
using WebControls = HelperLib.WebControls;

using System.Web.Configuration;
using System.IO;
using Telerik.Web.UI;
// using HelperLib.Security; (namespace not in the project)
using HelperLib.Data;
using System.Web.Caching;
using HelperLib.Extensions;
using TdsBAL.Configurator;
using HelperLib.Conversion;
using HelperLib.View;
using System.Web.Services;

namespace EasyTDS.View
{
    public partial class Login : BasePage,IView
    {
        #region Property
        public string Key { get { return QS("Key"); } }
        #endregion

        #region Events
        #region Page
        protected void Page_Init(object sender, EventArgs e)
        {
            Globals.AppDebug.DebugMode = true;
            Globals.AppDebug.DebugRes = true;
            this.Title = Globals.AppManager.AppName + "- Version " + Globals.AppManager.Version;
            // Only the first GET clears the session and runs PreUserConfigure; postbacks keep what
            // is already stored.
            if (!IsPostBack)
            {
                Session.Abandon();
                Session.Clear();
                Session.RemoveAll();
                Configure.PreUserConfigure();
            }
            Globals.AppManager.InDemoMode = true;
            Globals.AppManager.IsLicensed = true;
            if (!Globals.AppManager.IsLicensed && !Globals.AppManager.InDemoMode)
            {
                string MacID = "MAC=001";
                if (this.Request.Url.Query != string.Empty)
                {
                    MacID = Request.Url.Query + "&Status=Demo";
                }
                Response.Redirect("~/LoginLicence.aspx?" + MacID);
            }
            // When Application.lic exists in the application root, a startup script passes the
            // encrypted MAC ID to the client function ML, registered under the application's
            // unique key.
            if (System.IO.File.Exists(System.Web.HttpRuntime.AppDomainAppPath + "\\Application.lic"))
            {
                ClientScript.RegisterClientScriptBlock(this.GetType(), Globals.AppManager.UniqueString, "ML('" + Globals.AppManager.GetMACID().Encrypt() + "');", true);
                
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            Globals.AppDebug.DebugMode = true;
            Globals.AppDebug.DebugRes = true;
            SetLayout();
        }
        #endregion
        #endregion
        #region Core
        #region Layout & Utility
        public void SetLayout()
        {
            // With an access key, LogIN runs in PIN mode on this same dictionary and returns it
            // with Status, Message and a Databases list.
            if (this.Key != string.Empty)
            {
                Hash = new Dictionary<string, object>();
                Hash["Mode"] = "PIN";
                Hash["Key"] = this.Key;
                Hash = Login.LogIN(Hash);
                if (Hash["Status"].C2Str() == HelperLib.Enums.Result.Success.C2Str())
                {
                    // Databases is comma-separated, with each entry either 'text|value' or a
                    // single name used for both: 'Main|db1,Archive' yields the items Main (db1)
                    // and Archive (Archive).
                    string[] dbs = Hash["Databases"].C2Str().Split(',');

                    foreach (string db in dbs)
                    {
                        string[] val = db.Split('|');
                        cboDb.Items.Add(new RadComboBoxItem(val[0], val.Length > 1 ? val[1] : val[0]));
                    }

                    // A successful key lookup hides the key panel and reveals the login controls
                    // by dropping their display style.
                    divLoginKey.Visible = false;
                    divLoginCtr.Style.Remove("display");

                    if (!QS("DB").IsBlank())
                    {
                        RadComboBoxItem item = cboDb.FindItemByValue(QS("DB"));
                        if (item != null) item.Selected = true;
                        txtUser.Value = QS("USR");
                    }
                }
            }
            // In single-database mode the key step and database picker are hidden whatever the key
            // lookup did.
            if (!Globals.AppManager.MultiDatabase)
            {
                divLoginKey.Visible = false;
                divLoginCtr.Style.Remove("display");
                divDb.Visible = false;
            }
            if (!QS("USR").IsBlank())
            {
                txtUser.Value = QS("USR");
            }
            if (!QS("ID").IsBlank())
            {
                txtCompanyCode.Value = QS("ID");
            }
        }

        /// <summary>
        /// Sets up the user globals from the login data set and writes the outcome into args; the
        /// checks run in order and the first match wins.
        /// </summary>
        static void ConfigureLoginSession(LiteSet set, Dictionary<string, object> args)
        {
            var dic = args;

            // PostUserConfigure runs before the checks, so the Globals.Users values tested below
            // come from this data set.
            Configure.PostUserConfigure(set);

            // Fails when UserInfo is empty or the requested AssessmentYear is not in YearList; a
            // blank year also fails, since a null from FirstOrDefault and an empty match both
            // count as missing.
            if (set.Tables["UserInfo"].Rows.Count <= 0 || String.IsNullOrEmpty(TdsBAL.Globals.AppManager.YearList.ToList().FirstOrDefault(by => by == dic["AssessmentYear"].C2Str())) )
            {
                dic["Status"] = HelperLib.Enums.Result.Information.C2Str();
                dic["Message"] = "Financial Year is not Opened";
            }
            else if (set.Tables["UserCompany"].Rows.Count <= 0 || set.Tables["Parameters"].Rows.Count <= 0)
            {
                dic["Status"] = HelperLib.Enums.Result.Information.C2Str();
                dic["Message"] = "No Companies found for User";
            }

            else if (Globals.Users.IsCompanyRegistered && set.Tables["UserInfo"].Rows.Count > 0 && set.Tables["UserInfo"].Rows[0]["Address"].IsBlank())
            {
                // A registered company whose first UserInfo row has a blank Address is reported as
                // not functioning.
                dic["Status"] = HelperLib.Enums.Result.Information.C2Str();
                dic["Message"] = "Company is not functioning";

                // An administrator still gets the first UserCompany row as the current company,
                // plus DefaultView 1.
                if (Globals.Users.UserRoleCode == Core.Role.Administrator)
                {
                    Globals.Users.CompanyID = set.Tables["UserCompany"].Rows[0]["CompanyID"].C2Int();
                    Globals.Users.CompanyName = set.Tables["UserCompany"].Rows[0]["CompanyName"].C2Str();
                    Globals.Users.CompanyCode = set.Tables["UserCompany"].Rows[0]["CompanyCode"].C2Str();
                    dic["DefaultView"] = 1;
                }
            }
            else
            {
                string rString = string.Empty;
                // Unregistered companies outside demo mode get the AdminUser status and the
                // current company's ID, code and name as Prev* values; otherwise the client gets
                // rUrl pointing to Default.aspx.
                if (!Globals.Users.IsCompanyRegistered && !Globals.AppManager.InDemoMode)
                {
                    dic["Status"] = Core.StatusID.AdminUser;
                    dic["Message"] = "Please Update Your Company Registration";
                    dic["DefaultView"] = 1;
                    dic["PrevCompanyID"] = Globals.Users.CompanyID;
                    dic["PrevCompanyCode"] = Globals.Users.CompanyCode;
                    dic["PrevCompanyName"] = Globals.Users.CompanyName;
                }
                else
                {
                    dic["rUrl"] = "Default.aspx" + rString;
                }
            }
        }
        #endregion
        #endregion
        #region Misc
        /// <summary>
        /// Page web method with session access; every branch returns the same args dictionary,
        /// updated in place, and a missing Mode key makes the indexer throw.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static Dictionary<string, object> LogIN(Dictionary<string, object> args)
        {
            string mode = C2Str(args["Mode"]);
            if (mode == "PIN")
            {
                M.M_Login model = new M.M_Login();
                args["Databases"] = model.ToString(args);
                args["Status"] = C2Str(model.ResultType);
                args["Message"] = model.Message;
            }
            else if (mode == "LogIn")
            {
                M.M_Login model = new M.M_Login();

                // The database is switched before the model queries, so the login runs against the
                // chosen database.
                if (Globals.AppManager.MultiDatabase)
                {
                    Globals.AppManager.CurrentDatabase = C2Str(args["DB"]);
                }
                // VerifyIn replaces Mode for the model query, while LoginMode keeps the original
                // choice for the success branch below.
                if (C2Str(args["LoginMode"]) == "VerifyIn") { args["Mode"] = "VerifyIn"; }
                LiteSet set = model.ToSet(args);
                args["Status"] = C2Str(model.ResultType);
                args["Message"] = model.Message;
                if (model.ResultType == HelperLib.Enums.Result.Success)
                {
                    if (C2Str(args["LoginMode"]) == "VerifyIn")
                    {
                        // Marks the session user as administrator and returns the company list as
                        // JSON; a later LogInVerified call depends on this mark.
                        Globals.Users.UserRoleCode = Core.Role.Administrator;
                        args["CompanyListJSON"] = set.Tables["UserCompany"].ToJSON("One");
                    }
                    else
                    {
                        Login.ConfigureLoginSession(set, args);
                    }
                }
            }
            else if (mode == "LogInVerified")
            {
                // Refuses unless an earlier VerifyIn succeeded in this session; the Alert status
                // is sent as its integer value.
                if (Globals.Users.UserRoleCode != Core.Role.Administrator) { args["Status"] = ((int)HelperLib.Enums.Result.Alert).C2Str(); args["Message"] = "Verify Your self as a Admin User"; return args; }
                M.M_Login model = new M.M_Login();
                LiteSet set = model.ToSet(args);
                args["Status"] = C2Str(model.ResultType);
                args["Message"] = model.Message;
                if (model.ResultType == HelperLib.Enums.Result.Success)
                {
                    Login.ConfigureLoginSession(set, args);
                }
            }
            else if (mode == "GLO")
            {
                // GLO, like any unrecognised mode, gets args back unchanged.
                return args;
            }
            return args;
        
}

        
        #endregion

    }
}
