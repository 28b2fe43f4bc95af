namespace EasyTDS.View
{
    public partial class InterestPenaltyReport
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::HelperLib.WebControls.ActionMessage ActionMessage1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Panel Panel2;
        protected global::System.Web.UI.WebControls.Label lblSection;
        protected global::Telerik.Web.UI.RadComboBox cboSection;
        protected global::System.Web.UI.WebControls.Panel Panel3;
        protected global::System.Web.UI.WebControls.CheckBox chkIsDate;
        protected global::Telerik.Web.UI.RadDatePicker rdpStartdate;
        protected global::Telerik.Web.UI.RadDatePicker rdpToDate;
        protected global::System.Web.UI.WebControls.Panel pnlButton;
        protected global::HelperLib.WebControls.IconButton btnPrint;
        protected global::HelperLib.WebControls.IconButton btnCancel;
    }
}
