namespace EasyTDS.View
{
    public partial class ChallanBranchWise_View
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::HelperLib.WebControls.ActionMessage ActionMessage1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Panel pnlSection;
        protected global::Telerik.Web.UI.RadComboBox cboQuarter;
        protected global::System.Web.UI.WebControls.Panel pnlButton;
        protected global::HelperLib.WebControls.IconButton btnPrint;
        protected global::HelperLib.WebControls.IconButton btnCancel;
    }
}
