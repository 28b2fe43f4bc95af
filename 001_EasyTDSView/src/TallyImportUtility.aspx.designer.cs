namespace EasyTDS.View
{
    public partial class TallyImportUtility
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::HelperLib.WebControls.ActionMessage ActionMessage1;

        protected global::System.Web.UI.WebControls.CheckBox chkGrossAmt;

        protected global::Telerik.Web.UI.RadTextBox txtGrossAmt;

        protected global::System.Web.UI.WebControls.CheckBox chkDuplicates;

        protected global::System.Web.UI.WebControls.DropDownList ddlDuplicates;

        protected global::System.Web.UI.WebControls.Label lblSelectFile;

        protected global::Telerik.Web.UI.RadAsyncUpload uplFile;

        protected global::System.Web.UI.WebControls.Button btnUpload;

        protected global::System.Web.UI.WebControls.Label lblStatus;

        protected global::System.Web.UI.WebControls.Label lblTDSYear;

        protected global::Telerik.Web.UI.RadComboBox ddlTDSYear;

        protected global::System.Web.UI.WebControls.Label lblTAN;

        protected global::Telerik.Web.UI.RadComboBox ddlTan;

        protected global::Telerik.Web.UI.RadComboBox rcbSections;

        protected global::System.Web.UI.WebControls.DropDownList ddlSection;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divSectn;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divBnk;

        protected global::Telerik.Web.UI.RadComboBox rcbLedgerNames1;

        protected global::System.Web.UI.WebControls.Button btnAdd;

        protected global::System.Web.UI.WebControls.Label lblTdsSectionName;

        protected global::System.Web.UI.WebControls.Button btnSubmitMapping;

        protected global::System.Web.UI.WebControls.Button btnCancelMapping;

        protected global::Telerik.Web.UI.RadComboBox rcbLedgerNames2;

        protected global::System.Web.UI.WebControls.Button btnAddBank;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.Button btnBankOk;

        protected global::System.Web.UI.WebControls.Button btnBankCancel;

        protected global::System.Web.UI.WebControls.Panel pnlButton;

        protected global::HelperLib.WebControls.IconButton btnSubmit;

        protected global::System.Web.UI.WebControls.Button btnSubmit2;

        protected global::HelperLib.WebControls.IconButton btnCancel;
    }
}
