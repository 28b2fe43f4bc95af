namespace EasyTDS.View
{
    public partial class Config
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::HelperLib.WebControls.ActionMessage ActionMessage1;
        protected global::System.Web.UI.WebControls.Panel pnlConfig;
        protected global::System.Web.UI.WebControls.Panel pnlAdmin;
        protected global::System.Web.UI.WebControls.Label lblProxyAddress;
        protected global::System.Web.UI.WebControls.TextBox txtProxy;
        protected global::System.Web.UI.WebControls.Label lblPort;
        protected global::System.Web.UI.WebControls.TextBox txtPort;
        protected global::System.Web.UI.WebControls.CheckBox chkLoginSettings;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trLoginUName;
        protected global::System.Web.UI.WebControls.Label lblLoginUsername;
        protected global::System.Web.UI.WebControls.TextBox txtLoginUsername;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trLoginPWD;
        protected global::System.Web.UI.WebControls.Label lblLoginPassword;
        protected global::System.Web.UI.WebControls.TextBox txtLoginPassword;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trLoginConfirmPWD;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox txtConfirmLoginPassword;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
        protected global::System.Web.UI.WebControls.Panel pnlDB;
        protected global::System.Web.UI.WebControls.Label lblSelectDB;
        protected global::System.Web.UI.WebControls.DropDownList ddlDatabase;
        protected global::System.Web.UI.WebControls.Label lblServerName;
        protected global::System.Web.UI.WebControls.TextBox txtServer;
        protected global::System.Web.UI.WebControls.Label lblDBName;
        protected global::System.Web.UI.WebControls.TextBox txtDatabaseName;
        protected global::System.Web.UI.WebControls.CheckBox chkDatabaseSetting;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trDatabaseUName;
        protected global::System.Web.UI.WebControls.Label lblDBUsername;
        protected global::System.Web.UI.WebControls.TextBox txtUser;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trDatabasePWD;
        protected global::System.Web.UI.WebControls.Label lblDBPwd;
        protected global::System.Web.UI.WebControls.TextBox txtPwd;
        protected global::System.Web.UI.WebControls.CheckBox chkCreate;
        protected global::System.Web.UI.WebControls.Button btnVerify;
        protected global::System.Web.UI.WebControls.Button btnTest;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.WebControls.Button btnCancel;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden hdnClose;
        protected global::System.Web.UI.WebControls.Panel pnlError;
        protected global::System.Web.UI.WebControls.Label Label10;
        protected global::System.Web.UI.WebControls.Label Label8;
        protected global::System.Web.UI.WebControls.TextBox txtSysUser;
        protected global::System.Web.UI.WebControls.Label Label9;
        protected global::System.Web.UI.WebControls.TextBox txtSysPwd;
        protected global::System.Web.UI.WebControls.Button btnLog;
    }
}
