namespace EasyTDS.View
{
    public partial class ChangePassword
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::HelperLib.WebControls.ActionMessage ActionMessage1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.WebControls.Label lblOld;
        protected global::Telerik.Web.UI.RadTextBox txtOld;
        protected global::System.Web.UI.WebControls.Label lblNew;
        protected global::Telerik.Web.UI.RadTextBox txtNew;
        protected global::System.Web.UI.WebControls.Label lblConf;
        protected global::Telerik.Web.UI.RadTextBox txtConfirm;
        protected global::System.Web.UI.WebControls.HiddenField hdnPwd;
        protected global::System.Web.UI.WebControls.Panel pnlButton;
        protected global::HelperLib.WebControls.IconButton btnSubmit;
        protected global::HelperLib.WebControls.IconButton btnCancel;
    }
}
