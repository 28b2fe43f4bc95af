namespace EasyTDS.View
{
    public partial class DeleteAllTransaction_View
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::HelperLib.WebControls.ActionMessage ActionMessage1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Panel Panel2;
        protected global::System.Web.UI.WebControls.RadioButton rdoDeleteImportedTransaction;
        protected global::System.Web.UI.WebControls.RadioButton rdoDeleteAllTransaction;
        protected global::System.Web.UI.WebControls.RadioButton rdoDeleteDeductee;
        protected global::System.Web.UI.WebControls.Panel pnlSection;
        protected global::Telerik.Web.UI.RadComboBox cboSection;
        protected global::System.Web.UI.WebControls.Panel Panel4;
        protected global::System.Web.UI.WebControls.Label lblNotes;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.Panel Panel3;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::Telerik.Web.UI.RadDatePicker rdpStartdate;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::Telerik.Web.UI.RadDatePicker rdpToDate;
        protected global::System.Web.UI.WebControls.Panel pnlButton;
        protected global::HelperLib.WebControls.IconButton btnPrint;
        protected global::HelperLib.WebControls.IconButton btnCancel;
    }
}
