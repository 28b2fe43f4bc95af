namespace EasyTDS.View
{
    public partial class TallyImportMasterUtility
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::HelperLib.WebControls.ActionMessage ActionMessage1;

        protected global::System.Web.UI.WebControls.Label lblSelectFile;

        protected global::Telerik.Web.UI.RadAsyncUpload uplFile;

        protected global::System.Web.UI.WebControls.Button btnUpload;

        protected global::System.Web.UI.WebControls.Label lblStatus;

        protected global::System.Web.UI.WebControls.Label lblTDSYear;

        protected global::Telerik.Web.UI.RadComboBox ddlTDSYear;

        protected global::System.Web.UI.WebControls.Label lblTAN;

        protected global::Telerik.Web.UI.RadComboBox ddlTan;

        protected global::System.Web.UI.WebControls.Panel pnlButton;

        protected global::HelperLib.WebControls.IconButton btnSubmit;

        protected global::System.Web.UI.WebControls.Button btnSubmit2;

        protected global::HelperLib.WebControls.IconButton btnCancel;

        protected global::Telerik.Web.UI.RadComboBox rcbDeducteeType;
    }
}
