namespace EasyTDS.View
{
    public partial class Company_ManageRoles_Add
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::HelperLib.WebControls.ActionMessage ActionMessage1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Label lblUserRoleCode;
        protected global::Telerik.Web.UI.RadTextBox txtUserRoleCode;
        protected global::System.Web.UI.WebControls.Label lblUserRoleName;
        protected global::Telerik.Web.UI.RadTextBox txtUserRoleName;
        protected global::System.Web.UI.WebControls.CheckBox chkIsDeactive;
        protected global::Telerik.Web.UI.RadDatePicker txtDeactivationDate;
        protected global::System.Web.UI.WebControls.Label lblComments;
        protected global::Telerik.Web.UI.RadTextBox txtComments;
        protected global::System.Web.UI.WebControls.Panel pnlButton;
        protected global::HelperLib.WebControls.IconButton btnSubmit;
        protected global::HelperLib.WebControls.IconButton btnCancel;
    }
}
