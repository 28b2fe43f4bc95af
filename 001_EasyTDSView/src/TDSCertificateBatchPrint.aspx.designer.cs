namespace EasyTDS.View
{
    public partial class TDSCertificateBatchPrint
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::HelperLib.WebControls.ActionMessage ActionMessage1;
        protected global::System.Web.UI.WebControls.Label lblSection;
        protected global::Telerik.Web.UI.RadComboBox cboSection;
        protected global::Telerik.Web.UI.RadGrid dgData;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.RadioButton rdoQuarter1;
        protected global::System.Web.UI.WebControls.RadioButton rdoQuarter2;
        protected global::System.Web.UI.WebControls.RadioButton rdoQuarter3;
        protected global::System.Web.UI.WebControls.RadioButton rdoQuarter4;
        protected global::System.Web.UI.WebControls.Panel Panel2;
        protected global::System.Web.UI.WebControls.Label lblStartDate;
        protected global::Telerik.Web.UI.RadDatePicker rdpStartDate;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::Telerik.Web.UI.RadDatePicker rdpEndDate;
        protected global::System.Web.UI.WebControls.CheckBox chkAnnexure;
        protected global::System.Web.UI.WebControls.CheckBox chkSeperateForm;
        protected global::System.Web.UI.WebControls.Panel Panel3;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::Telerik.Web.UI.RadDatePicker txtDateofIssue;
        protected global::System.Web.UI.WebControls.Label Label7;
        protected global::System.Web.UI.WebControls.TextBox txtDesignation;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.TextBox txtPlaceofIssue;
        protected global::System.Web.UI.WebControls.Label Label8;
        protected global::Telerik.Web.UI.RadDatePicker rdpFromDate;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.TextBox txtSignatory;
        protected global::System.Web.UI.WebControls.Label Label9;
        protected global::Telerik.Web.UI.RadDatePicker rdpToDate;
        protected global::System.Web.UI.WebControls.RadioButton rdoMale;
        protected global::System.Web.UI.WebControls.RadioButton rdoFemale;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.TextBox txtFatherName;
        protected global::System.Web.UI.WebControls.CheckBox chkInvoice;
        protected global::System.Web.UI.WebControls.Panel pnlButton;
        protected global::HelperLib.WebControls.IconButton btnPreviewForm;
        protected global::HelperLib.WebControls.IconButton btnSaveAndPrev;
        protected global::HelperLib.WebControls.IconButton btnCancel;
        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
