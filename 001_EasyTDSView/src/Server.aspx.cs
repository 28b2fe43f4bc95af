/*
 * Serves an administrative page and a page web method that share session state. Page_Load
 * dispatches on the mode query value: after btnLog_Click sets the ServerSignedIn session flag, it
 * can return an encrypted connection string, show or clear the application and SQL logs, switch
 * SQL profiling on or off, or unload the application. The showpendingbills mode sets a flag with
 * no sign-in, and any other mode only removes the named session keys. ComboMasterEntry takes a
 * client dictionary and checks rights letters decrypted from it. It builds an insert, update or
 * delete statement whose names pass SqlName, runs it, and audits success, reporting errors under
 * ##ERROR## in the same dictionary.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using HelperLib.Configurator;
using HelperLib.Logging;

using EasyTDS.Web;
// using HelperLib.Caching; (namespace not in the project)
using HelperLib.Conversion;
using HelperLib.Extensions;
using TdsBAL;
using Globals = TdsBAL.Globals;


namespace EasyTDS.View
{
    public partial class Server : BasePageDefault
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            // Marks the response as not cacheable, so log views and the connection string are
            // fetched fresh on each request.
            Response.CacheControl = "no-cache";
            // The connection string is returned only when the session is signed in; an unsigned
            // configure request falls through to the login-panel branch below.
            if (Request.QueryString["mode"] == "configure" && C.Bool(Session["ServerSignedIn"]))
            {
                string configStr = string.Empty;
                string database = Globals.AppManager.DatabaseName;
                // With MultiDatabase set, the connection targets the guest catalog instead of the
                // configured database name.
                if (Globals.AppManager.MultiDatabase)
                    database = "guest";
                if (Globals.AppManager.IntegratedSecurity)
                {

                    configStr = @"Data Source=" + Globals.AppManager.ServerName + ";Initial Catalog=" + database + ";Integrated Security=True;";

                }
                else if (Globals.AppManager.AltConnString == string.Empty)
                {
                    // This branch runs only when AltConnString is empty; if it is set, neither
                    // branch assigns configStr and its empty initial value is what gets encrypted.
                    configStr = @"Data Source=" + Globals.AppManager.ServerName + ";Initial Catalog=" + database + ";User Id=" + Globals.AppManager.DbUserName + ";Password=" + Globals.AppManager.DbPassword;
                }

                // Headers and any buffered content are cleared first, so the response starts with
                // only the encrypted text written next.
                Response.ClearContent();
                Response.ClearHeaders();
                Response.Clear();

                Response.Write(HelperLib.Conversion.C.Encrypt(configStr, "YOUR_APP_ID", "YOUR_APP_SECRET"));
                return;
            }

            else if (new[] { "configure", "viewlog", "viewlogsql", "clearsqlprofiler", "startprofiling", "stopprofiling", "refreshsession" }.Contains(C.Str(Request.QueryString["mode"])))
            {
                // Every mode in the list above needs the session flag; without it the login panel
                // is shown and the request stops here, so none of the mode branches below run.
                if (!C.Bool(Session["ServerSignedIn"]))
                {

                    pnlLogin.Visible = true;
                    return;

                }
                else
                {

                    pnlLogin.Visible = false;
                }

            }
            else if (Request.QueryString["mode"] == "showpendingbills")
            {
                // Handled before the sign-in check, so this mode needs no login; it only sets the
                // flag and returns.
                Globals.AppManager.PendingBillsShown = true;
                return;
            }

            if (Request.QueryString["mode"] == "viewlog")
            {

                Response.Write(Logger.Read());
                this.Title = Globals.AppManager.AppName + " Log";
                return;
            }
            else if (Request.QueryString["mode"] == "viewlogsql")
            {

                string log = Logger.ReadSql();
                // An empty or whitespace-only SQL log is replaced by a heading message, and a
                // non-empty log gets a SQL heading prefixed.
                if (log.Trim() == string.Empty)
                    log = "<h1>No Log Recorded!</h1>";
                else
                    log = "<h1>SQL</h1><br />" + log;

                Response.Write(log);
                this.Title = Globals.AppManager.AppName + " SQL Log";
                return;

            }
            else if (Request.QueryString["mode"] == "clearsqlprofiler")
            {

                Logger.ClearProfiler();
                // The redirect sends the browser back to the viewlogsql mode, which shows the
                // now-cleared SQL log.
                Response.Redirect("Server.aspx?mode=viewlogsql");
                return;
            }
            else if (Request.QueryString["mode"] == "startprofiling")
            {
                Logger.SQLProfilerEnabled = true;
                // Profiling is switched on as application-wide state, and the script closes the
                // window that opened this mode.
                Response.Write("<script>window.close();</script>");
                this.Title = Globals.AppManager.AppName + " SQL Log";
                return;
            }
            else if (Request.QueryString["mode"] == "stopprofiling")
            {
                Response.Write("<img src=../../Images/profilinig_stopped.png>");
                Logger.SQLProfilerEnabled = false;
                this.Title = Globals.AppManager.AppName + " SQL Log";
                return;
            }
            else if (Request.QueryString["mode"] == "refreshsession")
            {

                // Unloading the application domain makes ASP.NET restart the application on a
                // later request, discarding in-memory application state.
                System.Web.HttpRuntime.UnloadAppDomain();
                Response.Write("<script>window.close();</script>");
                // The registered script reloads the page at its path without the query string, so
                // the refreshsession mode is not repeated.
                ClientScript.RegisterClientScriptBlock(this.GetType(), Globals.AppManager.UniqueString, "<script>window.location = window.location.pathname;</script>", false);
                this.Title = Globals.AppManager.AppName;
                return;

            }
            else
            {

                //dont call below routine in the above mentioned cases
                //for efficiency purposes
                try
                {

                    // The removesessions query value is a comma-separated list of session keys;
                    // for example "a,,b" removes keys a and b, skipping the empty entry, and any
                    // exception is swallowed.
                    string[] sessions = C.Str(Request.QueryString["removesessions"]).Split(','); foreach (String key in sessions)
                    {
                        if (C.IsEmpty(key)== false)
                            Session.Remove(key);
                    }
                }
                catch { }


            }
            return;
        }

        protected void btnLog_Click(object sender, EventArgs e)
        {
            // A plain string comparison against the configured user and password; on success
            // Response.Redirect ends the response, so the error label below is set only on
            // failure.
            if (txtSysUser.Text == Globals.AppManager.ConfigUser && txtSysPwd.Text == Globals.AppManager.ConfigPassword)
            {
                Session["ServerSignedIn"] = true;
                // Redirects to the same mode, so Page_Load runs again with the session flag set.
                Response.Redirect("Server.aspx?mode=" + C.Str(Request.QueryString["mode"]));
            }
            lblTitle.Text = "Enter Valid Username or Password";
            lblTitle.ForeColor = System.Drawing.Color.Red;

        }

        /// <summary>
        /// Static page method with session enabled; it reads and writes the client dictionary and
        /// returns it as the result, with errors under ##ERROR##.
        /// </summary>
        [System.Web.Services.WebMethod(EnableSession = true)]
        public static object ComboMasterEntry(Dictionary<string, object> data)
        {
            try
            {


                // Without the _combo_rights key the request is refused before anything is parsed.
                if (!data.ContainsKey("_combo_rights"))
                {
                    data["##ERROR##"] = "No Authorisation";
                    return data;

                }

                var querybase = string.Empty;
                var primaryKey = string.Empty;
                var primaryKeyBase = string.Empty;
                string _Connection = HelperLib.Conversion.C.Decrypt(HelperLib.Conversion.C.Str(data["_combo_rights"]));

                if (data["_crudmode"].C2Str() == "I")
                {

                    if (_Connection.Contains("I") == false)
                    {
                        data["##ERROR##"] = "No Authorisation";
                        return data;

                    }

                    ///This is in comma seperated , has an = in between [Table.Column]=Value
                    string value = data["_columnvalues"].C2Str();

                    // Each entry is split on '=' and its right side is kept as the column name;
                    // for example "[unit.name]=name" loses "[" and becomes "name". An entry marked
                    // ##AUTOID## is treated the same and also stored in valueField.
                    var values = value.Split(',');
                    var columns = string.Empty;
                    var columnsBase = string.Empty;

                    var valueField = string.Empty;

                    var executeBase = data["_executeWith"].C2Str();

                    for (int i = 0; i < values.Length; i++)
                    {
                        var autoId = false;

                        if (values[i].Contains("##AUTOID##"))
                        {
                            autoId = true;
                            valueField = values[i].Replace("##AUTOID##", string.Empty).Replace("[", string.Empty).Trim();

                            if (valueField.Contains("="))
                                valueField = valueField.Split('=')[1].Trim();
                        }

                        values[i] = values[i].Replace("##AUTOID##", string.Empty).Replace("[", string.Empty).Trim();

                        if (values[i].Contains("="))
                            values[i] = values[i].Split('=')[1].Trim();

                        // The last non-"null" unmarked entry becomes primaryKey and the last
                        // marked one becomes primaryKeyBase; both are later used as "@" parameter
                        // names when the audit is written.
                        if (values[i] != "null")
                        {
                            if (autoId == false)
                            {
                                primaryKey = values[i];
                            }
                            else
                            {
                                primaryKeyBase = values[i];
                            }
                        }


                        // SqlName throws on any name that is not a plain identifier, and the catch
                        // below turns that into ##ERROR##; for example "name,code" yields columns
                        // "name,code" and parameters "@name,@code".
                        columns += SqlName(values[i]) + ",";

                        columnsBase += "@" + values[i] + ",";
                    }


                    columns = columns.Trim(',');
                    columnsBase = columnsBase.Trim(',');
                    // If every unmarked entry was "null", the marked auto-id column name is used
                    // as primaryKey instead.
                    primaryKey = HelperLib.Conversion.C.IsBlank(primaryKey) ? primaryKeyBase : primaryKey;
                    executeBase = !executeBase.IsBlank() ? "executewith=" + SqlName(executeBase) : string.Empty;
                    // Adds an integer output parameter under "@" plus the auto-id column name; the
                    // insert below sets it to scope_identity(), and the audit reads it from the
                    // same key.
                    data["@" + data["_autoidcolumn"].C2Str()] = new HelperLib.Data.OuputParameter(SqlDbType.Int);

                    if (valueField != string.Empty)
                    {
                        querybase = querybase + "insert " + SqlName(data["_tablename"]) + " where " + SqlName(valueField) + "=@" + valueField + executeBase + ");set @" + valueField + ";";


                    }
                    querybase = querybase + "insert " + SqlName(data["_tablename"]) + "(" + columns + ") values (" + columnsBase + ");set @" + SqlName(data["_autoidcolumn"]) + " = scope_identity()";



                }
                else if (data["_crudmode"].C2Str() == "U")
                {
                    if (_Connection.Contains("U") == false)
                    {
                        data["##ERROR##"] = "No Authorisation";
                        return data;

                    }

                    string value = data["_columnvalues"].C2Str();

                    var values = value.Split(',');
                    var columns = string.Empty;

                    string valueField = string.Empty;
                    string executeBase = data["_executeWith"].C2Str();

                    // Parses the entries the same way as the insert branch, but each one becomes a
                    // "col=@col" pair for the SET clause.
                    for (int i = 0; i < values.Length; i++)
                    {
                        var autoId = false;

                        if (values[i].Contains("##AUTOID##"))
                        {
                            autoId = true;
                            valueField = values[i].Replace("##AUTOID##", string.Empty).Replace("[", string.Empty).Trim();

                            if (valueField.Contains("="))
                                valueField = valueField.Split('=')[1].Trim();

                        }

                        values[i] = values[i].Replace("##AUTOID##", string.Empty).Replace("[", string.Empty).Trim();

                        if (values[i].Contains("="))
                            values[i] = values[i].Split('=')[1].Trim();

                        if (values[i] != "null")
                        {
                            if (autoId == false)
                            {
                                primaryKey = values[i];
                            }
                            else
                            {
                                primaryKeyBase = values[i];
                            }


                        }
                        columns = columns + SqlName(values[i]) + "=@" + values[i] + ",";

                    }

                    columns = columns.Trim(',');
                    primaryKey = HelperLib.Conversion.C.IsBlank(primaryKey) ? primaryKeyBase : primaryKey;
                    executeBase = !executeBase.IsBlank() ? "executewith=" + SqlName(executeBase) : string.Empty;



                    if (valueField != string.Empty)
                    {
                        querybase = querybase + "insert " + SqlName(data["_tablename"]) + " where " + SqlName(valueField) + "=@" + valueField + executeBase + "executewith=" + data["_autoidcolumn"].C2Str() + "]=@" + data["_autoidcolumn"].C2Str() + ");set @" + valueField + " ";
                    }
                    // The row is chosen by the auto-id column, compared with the parameter of the
                    // same name that the client must supply in data.
                    querybase = querybase + "update " + SqlName(data["_tablename"]) + " set " + columns + " where "
                    + SqlName(data["_autoidcolumn"]) + "=@" + data["_autoidcolumn"].C2Str();

                }
                else if (data["_crudmode"].C2Str() == "D")
                {
                    if (_Connection.Contains("D") == false)
                    {
                        data["##ERROR##"] = "No Authorisation";
                        return data;

                    }

                    //AutoDefault handling
                    string autoDefaultHandling = data["_AutoDefaultHandling"].C2Str();
                    string[] autoDefaultPairs = autoDefaultHandling.Split(',');

                    // Each _AutoDefaultHandling entry is split on '>', and entries with fewer than
                    // two parts are skipped.
                    foreach (string pair in autoDefaultPairs)
                    {
                        string[] keyValue = pair.Split('>');
                        if (keyValue.Length < 2)
                            continue;
                        string columnKey = keyValue[0].Contains("=") ? keyValue[0].Substring(0, keyValue[0].IndexOf("=")) : keyValue[0];
                        string columnValue = keyValue[0].Contains("=") ? keyValue[0].Replace(columnKey, string.Empty).Trim(' ', '[', ']') : keyValue[0];

                        querybase = querybase + "update " + SqlName(columnKey) + " where " + SqlName(keyValue[1]) + "=@" + data["_autoidcolumn"].C2Str() + " ";
                        querybase = querybase + " set [" + SqlName(columnValue) + "]";
                    }

                    // Deletes the row whose auto-id column equals the "@" parameter of the same
                    // name; any other _crudmode value leaves querybase empty.
                    querybase = querybase + "delete from " + SqlName(data["_tablename"]) + " where "
                   + SqlName(data["_autoidcolumn"]) + "=@" + data["_autoidcolumn"].C2Str();



                }


                // A new datatier is taken for each call and given the whole dictionary, so the
                // "@"-prefixed keys set above travel with the statement.
                var datatier = HelperLib.Configurator.HCfg.NewDatatier;
                datatier.Execute(querybase, data);

                // The datatier error is always copied back, and the audit below runs only when it
                // is blank.
                data["##ERROR##"] = datatier.ErrorMessage;

                //log Audit trail
                if (HelperLib.Extensions.BaseExtensions.IsBlank(datatier.ErrorMessage))
                {
                    if (HelperLib.Extensions.BaseExtensions.C2Str(data[("_crudmode")]) == ("I"))
                    {
                        // The insert audit passes the new auto id, the value of the marked column
                        // if its parameter exists, and the value of primaryKey.
                        TdsBAL.Core.AuditController.WriteAudit(HelperLib.Extensions.BaseExtensions.C2Str(data["@" + data[("_autoidcolumn")]]), HelperLib.Extensions.BaseExtensions.C2Str(data.ContainsKey("@" + primaryKeyBase) ? data["@" + primaryKeyBase] : null), HelperLib.Extensions.BaseExtensions.C2Str(data["@" + primaryKey]), null, HelperLib.Enums.CRUDMode.NEW, ReturnAuditType(HelperLib.Extensions.BaseExtensions.C2Str(data[("_tablename")])));
                    }
                    else if (HelperLib.Extensions.BaseExtensions.C2Str(data[("_crudmode")]) == ("U"))
                    {
                        TdsBAL.Core.AuditController.WriteAudit(HelperLib.Extensions.BaseExtensions.C2Str(data["@" + data[("_autoidcolumn")]]), HelperLib.Extensions.BaseExtensions.C2Str(data["@" + primaryKeyBase]), HelperLib.Extensions.BaseExtensions.C2Str(data["@" + primaryKey]), null, HelperLib.Enums.CRUDMode.EDIT, ReturnAuditType(HelperLib.Extensions.BaseExtensions.C2Str(data[("_tablename")])));
                    }
                    else if (HelperLib.Extensions.BaseExtensions.C2Str(data[("_crudmode")]) == ("D"))
                    {
                        // A delete audit records only the auto id, with empty strings for both key
                        // values.
                        TdsBAL.Core.AuditController.WriteAudit(HelperLib.Extensions.BaseExtensions.C2Str(data["@" + data[("_autoidcolumn")]]), string.Empty, string.Empty, null, HelperLib.Enums.CRUDMode.DELETE, ReturnAuditType(HelperLib.Extensions.BaseExtensions.C2Str(data[("_tablename")])));
                    }
                }

                return data;
            }
            catch (Exception ex)
            {
                // Any exception, including a missing dictionary key or a name rejected by SqlName,
                // is returned as the error message rather than thrown to the client.
                data["##ERROR##"] = ex.Message;
                return data;
            }
        }

        /// <summary>
        /// Returns a table or column name that the client sent when it is a plain SQL name; any other text throws,
        /// and the caller reports the message as its ##ERROR##.
        /// </summary>
        private static string SqlName(object name)
        {
            // The name must start with a letter or underscore, followed only by letters, digits or
            // underscores; for example "md_unitmaster" passes, while "1abc" or "a.b" throws.
            if (!System.Text.RegularExpressions.Regex.IsMatch(name.C2Str(), @"^[A-Za-z_][A-Za-z0-9_]*$"))
                throw new ArgumentException("Invalid name: " + name.C2Str());
            return name.C2Str();
        }

        private static TdsBAL.Core.AuditController.AuditTypes ReturnAuditType(string value)
        {
            // Maps a table name to its audit category with exact, case-sensitive matches; the
            // challan table name carries the current user's assessment year as a suffix, and any
            // unlisted name maps to NONE.
            if (value == "md_buildingmaster")
                return TdsBAL.Core.AuditController.AuditTypes.BUILDING_MASTER;
            else if (value == "md_industrymaster")
                return TdsBAL.Core.AuditController.AuditTypes.INDUSTRY_MASTER;
            else if (value == "md_paymentsmaster")
                return TdsBAL.Core.AuditController.AuditTypes.MAKE_PAYMENT;
            else if (value == "md_sga")
                return TdsBAL.Core.AuditController.AuditTypes.STANDARD_GOVERNING_AGREEMENT;
            else if (value == "md_approvermaster")
                return TdsBAL.Core.AuditController.AuditTypes.APPROVER;
            else if (value == "md_schememaster")
                return TdsBAL.Core.AuditController.AuditTypes.SCHEME_MASTER;
            else if (value == "md_ddomaster")
                return TdsBAL.Core.AuditController.AuditTypes.DRAWING_DISBURSING_MASTER;
            else if (value == "md_unitmaster")
                return TdsBAL.Core.AuditController.AuditTypes.UNIT_MASTER;
            else if (value == "md_challanelements" + TdsBAL.Globals.Users.AssessmentYear)
                return TdsBAL.Core.AuditController.AuditTypes.CHALLAN_MASTER;
            else if (value == "md_assessmentyears")
                return TdsBAL.Core.AuditController.AuditTypes.ASSESSMENT_YEARS;
            else if (value == "md_modelbillsmaster")
                return TdsBAL.Core.AuditController.AuditTypes.MODEL_BILLS;
            else
                return TdsBAL.Core.AuditController.AuditTypes.NONE;
        }
    }
}
