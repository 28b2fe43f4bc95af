/*
 * Collects database connection details from the query string and option checkboxes, then hands
 * them to a Controller as a dictionary keyed by M_DataBase.HashProp, in either Verify or Populate
 * mode. Page_Load creates the controller and its M_DataBase model on every request, before any
 * click handler runs, so each handler can call Ctr.Update. After a verify, the handler reads log
 * paths back out of the dictionary and stores them in session for the result page. The controller
 * reports messages back through IView.Notify, which shows them in ActionMessage1.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TdsBAL.Model;
using HelperLib.Controller;
using HelperLib.Model;
using HelperLib.View;
using System.Collections.Generic;
// using TdsBAL.Controller; (namespace not in the project)
using HelperLib.Conversion;
// using HelperLib.DataTools; (namespace not in the project)
using HelperLib.WebControls;
using HelperLib.Enums;
// using TdsBAL._Validator; (namespace not in the project)

namespace EasyTDS.View
{
    public partial class DataBase_Verify : BasePage, IView
    {
        /// <summary>
        /// Each of these properties reads a query-string value through QS on every access, so the
        /// values come from the page URL rather than from form controls.
        /// </summary>
        public string PageType
        {
            get { return QS("PageType"); }
        }

        public bool FromConfig
        {
            get { return C.Bool(QS("FromConfig")); }
        }

        public bool HasConn
        {
            get { return C.Bool(QS("HasConn")); }
        }

        public string DB
        {
            get { return QS("DbType"); }
        }


        public string ServerName
        {
            get { return QS("ServerName"); }
        }

        public string Database
        {
            get { return QS("Database"); }
        }

        public string Uid
        {
            get { return QS("Uid"); }
        }

        public string Pwd
        {
            // The password is read with QSDecrypt rather than QS, unlike the other connection
            // values.
            get { return QSDecrypt("Pwd"); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {

            // Page objects do not persist between requests, so the controller and model are
            // rebuilt on postbacks too.
            Ctr = new Controller(this);
            Ctr.DataModel = new M_DataBase();

            // Only the first load ticks the three main options, leaving chkInd unticked, and a
            // "CONFIG" page type changes the heading.
            if (!IsPostBack)
            {
                this.chkDB.Checked = true;
                this.chkMenu.Checked = true;
                this.chkMaster.Checked = true;
                if (this.PageType == "CONFIG")
                {
                    this.lblMsg.Text = "EasyTDS Config";
                }
            }
            this.btnClose.Attributes.Add("onclick", "__doPostBack();");

            // With the default option chosen, the three boxes are forced on during every load,
            // which runs before click handlers read them, so unticking them has no effect.
            if (this.rdoDef.Checked)
            {
                this.chkDB.Checked = true;
                this.chkMenu.Checked = true;
                this.chkMaster.Checked = true;
            }

        }



        void IView.Notify(string tag, string msg, Result r, string pop)
        {
            this.ShowMessage(ActionMessage1, r, tag, msg, pop);
        }

        protected void btnVerify_Click(object sender, EventArgs e)
        {
            Hash = new Dictionary<string, object>();
            Hash[M_DataBase.HashProp.mode] = M_DataBase.HashAction.Verify ;
            Hash["Source"] = "Web";
            // The FromConfig entry is taken from PageType equalling "CONFIG", not from the
            // FromConfig query value.
            Hash[M_DataBase.HashProp.FromConfig] = this.PageType == "CONFIG";
            // MapPath of an empty string gives the physical folder of the current request path.
            Hash[M_DataBase.HashProp.RootPath] = this.Server.MapPath(string.Empty);
            Hash[M_DataBase.HashProp.HasConn] = this.HasConn;
            Hash[M_DataBase.HashProp.DbType] = this.DB;
            Hash[M_DataBase.HashProp.ServerName] = this.ServerName;
            Hash[M_DataBase.HashProp.Database] = this.Database;
            Hash[M_DataBase.HashProp.Uid] = this.Uid;
            Hash[M_DataBase.HashProp.Pwd] = this.Pwd;
            // The four checkboxes decide which parts Verify covers; chkInd is sent as well,
            // although only the other three are forced on.
            Hash[M_DataBase.HashProp.IsDb] = this.chkDB.Checked;
            Hash[M_DataBase.HashProp.IsMenu] = this.chkMenu.Checked;
            Hash[M_DataBase.HashProp.IsMaster] = this.chkMaster.Checked;
            Hash[M_DataBase.HashProp.IsInd] = this.chkInd.Checked;

            this.Ctr.Update(Hash);
            // These keys are never set by this handler, so their values come from the dictionary
            // after Update; the result page reads them from session.
            this.Session["SessionScriptLog"] = C.Str(Hash[M_DataBase.HashProp.DbScriptPath]);
            this.Session["SessionErrorLog"] = C.Str( Hash[M_DataBase.HashProp.DbErrLogPath]);
            this.Session["SessionLogFolder"] = C.Str(Hash[M_DataBase.HashProp.LogFolder]);
            Window.SetValue(this, "NewElement", true);
            Window.SetValue(this, "NewElementPrompt", "Y");

        }

        

        protected void btnFTS_Click(object sender, EventArgs e)
        {
        }

        
        protected void btnPopulate_Click(object sender, EventArgs e)
        {
            // Populate sends only connection details, without FromConfig, RootPath or checkbox
            // flags, stores no session logs and sets NewElement to false.
            Hash = new Dictionary<string, object>();
            Hash[M_DataBase.HashProp.mode] = M_DataBase.HashAction.Populate ;
            Hash["Source"] = "Web";
            Hash[M_DataBase.HashProp.HasConn] = this.HasConn;
            Hash[M_DataBase.HashProp.DbType] = this.DB;
            Hash[M_DataBase.HashProp.ServerName] = this.ServerName;
            Hash[M_DataBase.HashProp.Database] = this.Database;
            Hash[M_DataBase.HashProp.Uid] = this.Uid;
            Hash[M_DataBase.HashProp.Pwd] = this.Pwd;
            this.Ctr.Update(Hash);
            Window.SetValue(this, "NewElement", false);
        }
    }
}
