namespace EasyTDS.View
{
    public partial class BankBranch_Add
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::HelperLib.WebControls.ActionMessage ActionMessage1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.Label lblBranchCode;
        protected global::Telerik.Web.UI.RadTextBox txtCode;
        protected global::System.Web.UI.WebControls.Label lblBranchName;
        protected global::Telerik.Web.UI.RadTextBox txtName;
        protected global::System.Web.UI.WebControls.Label lblAddress;
        protected global::Telerik.Web.UI.RadTextBox txtAddress;
        protected global::System.Web.UI.WebControls.Label lblTelephone;
        protected global::Telerik.Web.UI.RadTextBox txtTelephone;
        protected global::System.Web.UI.WebControls.Label lblMICRCode;
        protected global::Telerik.Web.UI.RadTextBox txtMICRCode;
        protected global::System.Web.UI.WebControls.Label lblBSRCode;
        protected global::Telerik.Web.UI.RadTextBox txtBSRCode;
        protected global::System.Web.UI.WebControls.Label lblUserNo;
        protected global::Telerik.Web.UI.RadTextBox txtUserNo;
        protected global::System.Web.UI.WebControls.Label lblIFSCode;
        protected global::Telerik.Web.UI.RadTextBox txtIFSCode;
        protected global::System.Web.UI.WebControls.Label lblForeignBranch;
        protected global::System.Web.UI.WebControls.CheckBox chkForeignBranch;
        protected global::System.Web.UI.WebControls.Label lblSwiftCode;
        protected global::Telerik.Web.UI.RadTextBox txtSwiftCode;
        protected global::System.Web.UI.WebControls.Label lblBSBCode;
        protected global::Telerik.Web.UI.RadTextBox txtBSBCode;
        protected global::System.Web.UI.WebControls.Panel pnlButton;
        protected global::HelperLib.WebControls.IconButton btnSubmit;
        protected global::HelperLib.WebControls.IconButton btnCancel;
    }
}
