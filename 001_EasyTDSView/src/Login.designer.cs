namespace EasyTDS.View
{
    public partial class Login
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divLoginKey;
        protected global::System.Web.UI.WebControls.Label lblKeyError;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divLoginCtr;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divDb;
        protected global::Telerik.Web.UI.RadComboBox cboDb;
        protected global::Telerik.Web.UI.RadComboBox cboYear;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtCompanyCode;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtUser;
        protected global::System.Web.UI.HtmlControls.HtmlInputPassword txtPassword;
        protected global::Telerik.Web.UI.RadComboBox cboCompany;
        protected global::Telerik.Web.UI.RadTreeView tvComp;
        protected global::System.Web.UI.WebControls.Label lblErrorMain;
    }
}
