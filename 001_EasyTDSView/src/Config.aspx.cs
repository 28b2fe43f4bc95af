/*
 * Lets an administrator view and change the application's database, proxy and login settings
 * stored in web.config appSettings. Page_Load admits the first request only when posted
 * credentials match AppManager's config user and password, otherwise showing the error panel,
 * where btnLog_Click offers a second way in. LoadConfig copies the current AppManager values into
 * client-side values and the form. btnTest_Click sends the entered database settings through the
 * controller's M_DataBase model to test them, and btnSubmit_Click rewrites the settings and
 * reloads AppManager. Credential entries are written with encrypted keys and values using the
 * shared encode and salt fields.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using HelperLib.Controller;
using HelperLib.Extensions;
using HelperLib.View;
using TdsBAL.Globals;
using TdsBAL.Model;
using Conversion = HelperLib.Conversion;
using System;
using System.Configuration;
using System.Web.Configuration;
// using HelperLib.Constants; (namespace not in the project)
using System.Security.Cryptography;
using System.Collections.Generic;
using HelperLib.Enums;
using HelperLib;
using System.Diagnostics;

namespace EasyTDS.View
{
    public partial class Config : BasePage, IView
    {
        /// <summary>
        /// Every Conversion.C.Encrypt call in btnSubmit_Click uses this pair for both setting names
        /// and values, so a Remove only matches an earlier Add when the same pair is used.
        /// </summary>
        private static string encode = k._808741530;
        private static string salt = k._808741495;

        #region "Form Events and It's Methods"
        /// <summary>
        /// Initializing Controller, Attributes set for Buttons and Initializing Page for insertion and  updation.
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">A System.EventArgs that contains the event data</param>
        /// <remarks>Handles Load event</remarks>
        protected void Page_Load(object sender, EventArgs e)
        {
            // btnTest_Click depends on this model through Ctr.ToValue and
            // Ctr.DataModel.ExceptionMsg.
            Ctr = new Controller(this);
            Ctr.DataModel = new M_DataBase();
            // Both checkboxes get the same attribute value; the two buttons get their own values
            // under the same attribute key.
            btnCancel.Attributes.Add(k._808742176, k._808732865);
            chkDatabaseSetting.Attributes.Add(k._808742176, k._808732846);
            chkLoginSettings.Attributes.Add(k._808742176, k._808732846);
            btnSubmit.Attributes.Add(k._808742176, k._808732815);
            if (!IsPostBack)
            {
                // A blank posted password is refused even when the configured password is blank
                // too. Any mismatch hides the config panel and stops before LoadConfig.
                if (Request.Form[k._808732783].C() != AppManager.ConfigUser || Request.Form[k._808732788].C() != AppManager.ConfigPassword || Request.Form[k._808732788].C().IsBlank())
                {
                    pnlConfig.Visible = false;
                    pnlError.Visible = true;
                    return;
                }
                // Runs only on a first request that passed the check; postbacks keep whatever the
                // controls already hold.
                LoadConfig();
            }

        }
        /// <summary>
        /// Here retrieving config file value and loading the data.
        /// </summary>
        public void LoadConfig()
        {
            Window.SetValue(this, k._808732793, AppManager.ConfigUser);
            Window.SetValue(this, k._808732751, AppManager.ConfigPassword);
            // The database password reaches the client only through QSEncrypt; txtPwd is never
            // filled, so the password box starts empty.
            Window.SetValue(this, k._808732757, QSEncrypt(AppManager.DbPassword));
            Window.SetValue(this, k._808732761, AppManager.DbUserName);
            Window.SetValue(this, k._808732717, AppManager.DatabaseEngine.ToString());
            Window.SetValue(this, k._808732724, AppManager.DatabaseName);
            Window.SetValue(this, k._808732673, AppManager.ServerName);

            txtServer.Text = AppManager.ServerName;
            txtDatabaseName.Text = AppManager.DatabaseName;
            txtUser.Text = AppManager.DbUserName;
            txtLoginUsername.Text = AppManager.ConfigUser;
            ddlDatabase.SelectedValue = AppManager.DatabaseEngine.ToString();

            string proxyAndPort = AppManager.Proxy;
            // Reads back the proxy value that btnSubmit_Click stores as "|host:port". The prefix
            // is stripped, the host is cut at the first separator, and the port is taken after the
            // last separator. The +1 assumes the separator is one character long, and a value with
            // no separator makes Substring get -1 and throw.
            if (proxyAndPort.Contains(k._808732692))
            {
                txtProxy.Text = proxyAndPort.Replace(k._808732697, string.Empty);
                txtProxy.Text = txtProxy.Text.Substring(0, txtProxy.Text.IndexOf(k._808746937));
                txtPort.Text = proxyAndPort.Substring(proxyAndPort.LastIndexOf(k._808746937) + 1);
                // The error panel is hidden here only when a proxy is set; btnLog_Click hides it
                // on its own.
                pnlError.Visible = false;
            }
        }
        /// <summary>
        /// Verify the settings will test the Connection with the database.
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">A System.EventArgs that contains the event data</param>
        /// <remarks>Handles Click event</remarks>
        protected void btnTest_Click(object sender, EventArgs e)
        {
            Hash = new Dictionary<string, object>();
            Hash[k._808742118] = k._808736747;
            Hash[k._808733157] = k._808741656;
            Hash[k._808732717] = ddlDatabase.SelectedValue;
            Hash[k._808732673] = txtServer.Text;
            Hash[k._808736764] = txtDatabaseName.Text;
            Hash[k._808736717] = txtUser.Text;
            // With the checkbox clear, the stored password is used, so a test can run without
            // retyping it.
            if (chkDatabaseSetting.Checked)//If Change will check Database settings.
            {
                Hash[k._808732751] = txtPwd.Text;
            }
            else
            {
                Hash[k._808732751] = AppManager.DbPassword;
            }
            Hash[k._808736723] = chkCreate.Checked;
            // On success the tested values, not the stored ones, are pushed to the client, with
            // the password again passed through QSEncrypt.
            if (Ctr.ToValue(Hash).C2Bool())
            {
                Window.SetValue(this, k._808736676, k._808746867);

                Window.SetValue(this, k._808732757, QSEncrypt(Hash[k._808732751].C()));
                Window.SetValue(this, k._808732761, txtUser.Text);
                Window.SetValue(this, k._808732717, ddlDatabase.SelectedValue);
                Window.SetValue(this, k._808732724, txtDatabaseName.Text);
                Window.SetValue(this, k._808732673, txtServer.Text);

                string msg = k._808736690;
                // The key is checked after ToValue runs, so the extra text appears only when the
                // model added that key to this same dictionary.
                if (Hash.ContainsKey(k._808736661))
                {
                    msg += k._808736613;
                }
                ShowMessage(ActionMessage1, Result.Success, msg, msg, string.Empty);
            }
            else
                ShowMessage(ActionMessage1, Result.Exception, Ctr.DataModel.ExceptionMsg, Ctr.DataModel.ExceptionMsg, string.Empty);
        }
        /// <summary>
        /// Submit button that will save the particular settings on the config file.
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">A System.EventArgs that contains the event data</param>
        /// <remarks>Handles Click event</remarks>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            string servername, databasename, user, pwd;
            string loginid, loginpwd;
            string dbEngine = GetTextData(ddlDatabase);

            //Database Setting
            servername = GetTextData(txtServer);
            databasename = GetTextData(txtDatabaseName);
            user = GetTextData(txtUser);
            pwd = GetTextData(txtPwd);
            //Login Setting
            loginid = GetTextData(txtLoginUsername);
            loginpwd = GetTextData(txtLoginPassword);

            // Each key is removed before it is added because KeyValueConfigurationCollection.Add
            // on an existing key joins the old and new values with a comma instead of replacing
            // them.
            Configuration xmlDoc = WebConfigurationManager.OpenWebConfiguration("~");
            xmlDoc.AppSettings.Settings.Remove(k._808736587);
            xmlDoc.AppSettings.Settings.Remove(k._808736606);
            // With a checkbox clear, its encrypted credential entries are neither removed nor
            // re-added, so the saved ones stay as they were.
            if (GetBoolData(chkDatabaseSetting))
            {
                xmlDoc.AppSettings.Settings.Remove(Conversion.C.Encrypt(k._808736559, encode, salt));
                xmlDoc.AppSettings.Settings.Remove(Conversion.C.Encrypt(k._808736565, encode, salt));
            }
            xmlDoc.AppSettings.Settings.Remove(k._808732717);
            xmlDoc.AppSettings.Settings.Remove(k._808736571);
            if (GetBoolData(chkLoginSettings))
            {
                xmlDoc.AppSettings.Settings.Remove(Conversion.C.Encrypt(k._808732015, encode, salt));
                xmlDoc.AppSettings.Settings.Remove(Conversion.C.Encrypt(k._808732788, encode, salt));
            }

            xmlDoc.AppSettings.Settings.Add(k._808732717, dbEngine);
            xmlDoc.AppSettings.Settings.Add(k._808736587, servername);
            xmlDoc.AppSettings.Settings.Add(k._808736606, databasename);
            if (txtProxy.Text == string.Empty)
            {
                // An empty proxy is still written, so the key always exists after a save.
                xmlDoc.AppSettings.Settings.Add(k._808736571, string.Empty);
            }
            else
            {
                // The format must match the parsing in LoadConfig.
                xmlDoc.AppSettings.Settings.Add(k._808736571, "|" + txtProxy.Text + ":" + txtPort.Text);
            }
            if (GetBoolData(chkDatabaseSetting))
            {
                xmlDoc.AppSettings.Settings.Add(Conversion.C.Encrypt(k._808736559, encode, salt), Conversion.C.Encrypt(user, encode, salt));
                xmlDoc.AppSettings.Settings.Add(Conversion.C.Encrypt(k._808736565, encode, salt), Conversion.C.Encrypt(pwd, encode, salt));
            }
            if (GetBoolData(chkLoginSettings))
            {
                xmlDoc.AppSettings.Settings.Add(Conversion.C.Encrypt(k._808732015, encode, salt), Conversion.C.Encrypt(loginid, encode, salt));
                xmlDoc.AppSettings.Settings.Add(Conversion.C.Encrypt(k._808732788, encode, salt), Conversion.C.Encrypt(loginpwd, encode, salt));
            }
            // Saving web.config normally makes ASP.NET restart the application. LoadConfigFile
            // refreshes AppManager's cached values from the new file.
            xmlDoc.Save();
            TdsBAL.Globals.AppManager.LoadConfigFile();
            ShowMessage(ActionMessage1, Result.Success, "All the Details Saved", string.Empty, string.Empty);

        }
        protected void LinkButton1_Click(object sender, EventArgs e)
        {
            try
            {
                // Starts the setup executable with arguments that name an installer package in the
                // same folder. The Process handle is disposed at once without waiting for the
                // setup to finish, and only a failure to start reaches the catch.
                string path1 = Server.MapPath("~/Web.Config.Bin/MySQLSetup.exe");
                string path2 = "/is /i " + Server.MapPath("~/Web.Config.Bin/mysql-connector-odbc-5.1.6-win32.msi") + " /qn";
                ProcessStartInfo startinfo = new ProcessStartInfo(path1, path2);
                using (Process.Start(startinfo)) { }
            }
            catch (Exception ex)
            {
                ShowMessage(ActionMessage1, Result.Exception, ex.Message, ex.Message, string.Empty);
            }
        }
        protected void btnLog_Click(object sender, EventArgs e)
        {
            // Compares typed text directly with the configured values. A mismatch shows no message
            // and leaves the error panel in place.
            if(txtSysUser.Text  == AppManager.ConfigUser && txtSysPwd.Text == AppManager.ConfigPassword)
            {
                LoadConfig();
                pnlConfig.Visible = true;
                pnlError.Visible = false;
            }
        }
        #endregion
    }
}
