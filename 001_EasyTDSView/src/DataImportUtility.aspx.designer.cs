namespace EasyTDS.View
{
    public partial class DataImportUtility
    {
        protected global::System.Web.UI.WebControls.Wizard ImportWizard;
        protected global::System.Web.UI.WebControls.WizardStep WizardStep_UploadSheet;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.Panel pnlStep1;
        protected global::System.Web.UI.WebControls.Label Label123;
        protected global::System.Web.UI.WebControls.Panel pnlFields;
        protected global::System.Web.UI.WebControls.RadioButton rdoMasters;
        protected global::System.Web.UI.WebControls.RadioButton rdoComputation;
        protected global::System.Web.UI.WebControls.Panel pnlMasters;
        protected global::System.Web.UI.WebControls.Label lblEntityDefinition;
        protected global::Telerik.Web.UI.RadComboBox cboEntityDefinition;
        protected global::System.Web.UI.WebControls.Panel pnlComputation;
        protected global::System.Web.UI.WebControls.Label lblComputation;
        protected global::Telerik.Web.UI.RadComboBox cboComputation;
        protected global::System.Web.UI.WebControls.Panel pnlMode;
        protected global::System.Web.UI.WebControls.Label lblMode;
        protected global::Telerik.Web.UI.RadComboBox ddlMode;
        protected global::System.Web.UI.WebControls.Panel pnlTransField;
        protected global::System.Web.UI.WebControls.Label lblTDSYear;
        protected global::Telerik.Web.UI.RadComboBox ddlTDSYear;
        protected global::System.Web.UI.WebControls.Label lblTAN;
        protected global::Telerik.Web.UI.RadComboBox ddlTan;
        protected global::System.Web.UI.WebControls.Label lblTDSSection;
        protected global::Telerik.Web.UI.RadComboBox ddlTDSSection;
        protected global::System.Web.UI.WebControls.Label lblImportBasis;
        protected global::Telerik.Web.UI.RadComboBox ddlDeductee;
        protected global::System.Web.UI.WebControls.CheckBox ChkDeductee;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Label lblSelectFile;
        protected global::Telerik.Web.UI.RadAsyncUpload uplFile;
        protected global::System.Web.UI.WebControls.Button btnUpload;
        protected global::System.Web.UI.WebControls.Label lblUploadStatus;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trSheetNames;
        protected global::System.Web.UI.WebControls.Label lblSheetNames;
        protected global::Telerik.Web.UI.RadComboBox cboSheetNames;
        protected global::System.Web.UI.WebControls.Label lblErrorWiz0;
        protected global::System.Web.UI.WebControls.WizardStep WizardStep_MapFields;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.CheckBox chkFirstRowIsHeader;
        protected global::System.Web.UI.WebControls.Panel pnlGrid;
        protected global::Telerik.Web.UI.RadGrid dgMapFields;
        protected global::System.Web.UI.WebControls.Label lblErrorWiz2;
        protected global::System.Web.UI.WebControls.WizardStep WizardStep2;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Iframe1;
    }
}
