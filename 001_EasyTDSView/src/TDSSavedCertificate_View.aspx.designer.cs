namespace EasyTDS.View
{
    public partial class TDSSavedCertificate_View
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::HelperLib.WebControls.ActionMessage ActionMessage1;
        protected global::System.Web.UI.WebControls.Label lblSection;
        protected global::Telerik.Web.UI.RadComboBox CboSection;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::Telerik.Web.UI.RadComboBox cboQuarter;
        protected global::System.Web.UI.WebControls.Button btnFilter;
        protected global::Telerik.Web.UI.RadGrid dgData;
        protected global::Telerik.Web.UI.RadToolBar RadToolBar1;
        protected global::System.Web.UI.WebControls.Panel pnlPrint;
        protected global::System.Web.UI.WebControls.RadioButton rdoCertificateNo;
        protected global::System.Web.UI.WebControls.Label lblFrom;
        protected global::Telerik.Web.UI.RadNumericTextBox txtFromNo;
        protected global::System.Web.UI.WebControls.Label lblTo;
        protected global::Telerik.Web.UI.RadNumericTextBox txtToNo;
        protected global::System.Web.UI.WebControls.RadioButton rdoAllCertificate;
        protected global::System.Web.UI.WebControls.CheckBox chkAnnexure;
        protected global::System.Web.UI.WebControls.Button btnOK;
        protected global::System.Web.UI.WebControls.Button btnCancel;
        protected global::System.Web.UI.WebControls.HiddenField hdnSectionID;
    }
}
