namespace EasyTDS.View
{
    public partial class Form16Certificate_View
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::HelperLib.WebControls.ActionMessage ActionMessage1;
        protected global::System.Web.UI.WebControls.Label lblDeducteeName;
        protected global::System.Web.UI.WebControls.Label lblSection;
        protected global::Telerik.Web.UI.RadComboBox CboSection;
        protected global::System.Web.UI.WebControls.Label lblQuarter;
        protected global::Telerik.Web.UI.RadComboBox cboQuarter;
        protected global::System.Web.UI.WebControls.Button btnFilter;
        protected global::Telerik.Web.UI.RadGrid dgData;
        protected global::Telerik.Web.UI.RadToolBar RadToolBar1;
        protected global::System.Web.UI.WebControls.Button btnAddRecord;
        protected global::System.Web.UI.WebControls.HiddenField hdnQuarterID;
        protected global::System.Web.UI.WebControls.HiddenField hdnAnnexure;
        protected global::System.Web.UI.WebControls.HiddenField hdnConsolidate;
        protected global::System.Web.UI.WebControls.HiddenField hdnCertificateID;
        protected global::System.Web.UI.WebControls.HiddenField hdnCertificateNo;
        protected global::System.Web.UI.WebControls.HiddenField hdnAckNo;
    }
}
