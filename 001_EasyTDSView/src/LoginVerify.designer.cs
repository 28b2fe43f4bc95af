namespace EasyTDS.View
{
    public partial class LoginVerify
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Panel pnlLoginMain;
        protected global::System.Web.UI.WebControls.Panel pnlLoginDE;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.WebControls.Label lblLoginUsername;
        protected global::System.Web.UI.WebControls.TextBox txtLoginUsername;
        protected global::System.Web.UI.WebControls.Label lblLoginPassword;
        protected global::System.Web.UI.WebControls.TextBox txtLoginPassword;
        protected global::System.Web.UI.WebControls.Button btnLoginSubmit;
        protected global::System.Web.UI.WebControls.HiddenField hdnCompanyID;
        protected global::System.Web.UI.WebControls.HiddenField hdnRoleCode;
        protected global::System.Web.UI.WebControls.HiddenField hdnDB;
        protected global::System.Web.UI.WebControls.HiddenField hdnUsr;
        protected global::System.Web.UI.WebControls.HiddenField hdnYearID;
    }
}
