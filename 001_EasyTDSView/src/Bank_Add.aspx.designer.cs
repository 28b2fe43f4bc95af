namespace EasyTDS.View
{
    public partial class Bank_Add
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::HelperLib.WebControls.ActionMessage ActionMessage1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Label lblBankCode;
        protected global::Telerik.Web.UI.RadTextBox txtCode;
        protected global::System.Web.UI.WebControls.Label lblBankName;
        protected global::Telerik.Web.UI.RadTextBox txtName;
        protected global::System.Web.UI.WebControls.Label lblHOAddress;
        protected global::Telerik.Web.UI.RadTextBox txtAddress;
        protected global::System.Web.UI.WebControls.Label lblAcNoLength;
        protected global::Telerik.Web.UI.RadTextBox txtACLength;
        protected global::System.Web.UI.WebControls.Panel gridpanel;
        protected global::Telerik.Web.UI.RadGrid dgData;
        protected global::Telerik.Web.UI.RadToolBar RadToolBar1;
        protected global::System.Web.UI.WebControls.Panel pnlButton;
        protected global::HelperLib.WebControls.IconButton btnSubmit;
        protected global::HelperLib.WebControls.IconButton btnCancel;
    }
}
