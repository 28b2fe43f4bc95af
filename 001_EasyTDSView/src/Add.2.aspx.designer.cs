namespace EasyTDS.View
{
    public partial class CompanyDetails_Add
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::HelperLib.WebControls.ActionMessage ActionMessage1;
        protected global::System.Web.UI.WebControls.Panel Panel3;
        protected global::Telerik.Web.UI.RadTabStrip TabCompanyInformation;
        protected global::Telerik.Web.UI.RadMultiPage RadMultiPageCompanyInformation;
        protected global::Telerik.Web.UI.RadPageView pvCompanyGeneralInformation;
        protected global::System.Web.UI.WebControls.Panel pnlCompanyGeneralInformation;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Label lblCompanyGroup;
        protected global::Telerik.Web.UI.RadComboBox rcbompanyGroup;
        protected global::System.Web.UI.WebControls.Label lblCompanyCode;
        protected global::Telerik.Web.UI.RadTextBox txtCompanyCode;
        protected global::System.Web.UI.WebControls.Label lblState;
        protected global::Telerik.Web.UI.RadComboBox txtState;
        protected global::System.Web.UI.WebControls.Label lblCompanyName;
        protected global::Telerik.Web.UI.RadTextBox txtCompanyName;
        protected global::System.Web.UI.WebControls.Label lblCountry;
        protected global::Telerik.Web.UI.RadTextBox txtCountry;
        protected global::System.Web.UI.WebControls.Label lblCompanyAddress1;
        protected global::Telerik.Web.UI.RadTextBox txtCompanyAddress1;
        protected global::System.Web.UI.WebControls.Label lblPan;
        protected global::Telerik.Web.UI.RadTextBox txtPan;
        protected global::System.Web.UI.WebControls.Label lblCompanyAddress2;
        protected global::Telerik.Web.UI.RadTextBox txtCompanyAddress2;
        protected global::System.Web.UI.WebControls.Label lblStdCode;
        protected global::Telerik.Web.UI.RadTextBox txtStdCode;
        protected global::System.Web.UI.WebControls.Label lblCompanyAddress3;
        protected global::Telerik.Web.UI.RadTextBox txtCompanyAddress3;
        protected global::System.Web.UI.WebControls.Label lblTelephone;
        protected global::Telerik.Web.UI.RadTextBox txtTelephone;
        protected global::System.Web.UI.WebControls.Label lblCompanyAddress4;
        protected global::Telerik.Web.UI.RadTextBox txtCompanyAddress4;
        protected global::System.Web.UI.WebControls.Label lblFax;
        protected global::Telerik.Web.UI.RadTextBox txtFax;
        protected global::System.Web.UI.WebControls.Label lblCompanyCity;
        protected global::Telerik.Web.UI.RadTextBox txtCompanyCity;
        protected global::System.Web.UI.WebControls.Label lblEmail;
        protected global::Telerik.Web.UI.RadTextBox txtEmail;
        protected global::System.Web.UI.WebControls.Label lblPinCode;
        protected global::Telerik.Web.UI.RadTextBox txtPinCode;
        protected global::System.Web.UI.WebControls.Label lblWebsite;
        protected global::Telerik.Web.UI.RadTextBox txtWebsite;
        protected global::System.Web.UI.WebControls.RadioButton rbtnHeadOffice;
        protected global::System.Web.UI.WebControls.RadioButton rbtnBranchOffice;
        protected global::System.Web.UI.WebControls.Label lblCombination;
        protected global::Telerik.Web.UI.RadComboBox rcbDedDuplication;
        protected global::Telerik.Web.UI.RadPageView pvCompanyMisInfo;
        protected global::System.Web.UI.WebControls.Label lblCompanyTitle;
        protected global::Telerik.Web.UI.RadTextBox txtCompanyTitle;
        protected global::Telerik.Web.UI.RadBinaryImage imgLogo;
        protected global::Telerik.Web.UI.RadAsyncUpload uplImage;
        protected global::System.Web.UI.WebControls.Panel Panel2;
        protected global::System.Web.UI.WebControls.Button btnImage;
        protected global::System.Web.UI.WebControls.Panel pnlButton;
        protected global::HelperLib.WebControls.IconButton btnSubmit;
        protected global::HelperLib.WebControls.IconButton btnCancel;
    }
}
