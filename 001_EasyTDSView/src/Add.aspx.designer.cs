namespace EasyTDS.View
{
    public partial class Company_ManageUsers_Add
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::HelperLib.WebControls.ActionMessage ActionMessage1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trName;
        protected global::System.Web.UI.WebControls.Label Label23;
        protected global::Telerik.Web.UI.RadTextBox txtName;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trMail;
        protected global::System.Web.UI.WebControls.Label Label33;
        protected global::Telerik.Web.UI.RadTextBox txtMail;
        protected global::System.Web.UI.WebControls.Label lblLoginUserName;
        protected global::Telerik.Web.UI.RadTextBox txtLoginUserName;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell trPwd;
        protected global::System.Web.UI.WebControls.CheckBox chkChangePassword;
        protected global::System.Web.UI.WebControls.Label lblLoginUserPassword;
        protected global::Telerik.Web.UI.RadTextBox txtLoginUserPassword;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trTA;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::Telerik.Web.UI.RadComboBox cboNewRole;
        protected global::System.Web.UI.WebControls.CheckBox chkIsUserDisabled;
        protected global::System.Web.UI.WebControls.Label lblApplicableDate;
        protected global::Telerik.Web.UI.RadDatePicker txtApplicableDate;
        protected global::System.Web.UI.WebControls.Panel Panel2;
        protected global::System.Web.UI.WebControls.CheckBox chkAllBranches;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::Telerik.Web.UI.RadListBox cboBranches;
        protected global::System.Web.UI.WebControls.Panel pnlButton;
        protected global::HelperLib.WebControls.IconButton btnSubmit;
        protected global::HelperLib.WebControls.IconButton btnCancel;
    }
}
