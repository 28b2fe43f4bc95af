namespace EasyTDS.View
{
    public partial class TDSSectionNumber_Add
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::HelperLib.WebControls.ActionMessage ActionMessage1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Label lblPreffix;
        protected global::Telerik.Web.UI.RadTextBox txtPreffix;
        protected global::System.Web.UI.WebControls.Label lblSuffix;
        protected global::Telerik.Web.UI.RadTextBox txtSuffix;
        protected global::System.Web.UI.WebControls.Panel pnlButton;
        protected global::HelperLib.WebControls.IconButton btnSubmit;
        protected global::HelperLib.WebControls.IconButton btnCancel;
    }
}
