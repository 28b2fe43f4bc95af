namespace EasyTDS.View
{
    public partial class DeducteeGroup_Add
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::HelperLib.WebControls.ActionMessage ActionMessage1;

        protected global::System.Web.UI.WebControls.Label lblGroupName;

        protected global::Telerik.Web.UI.RadTextBox txtGroupName;

        protected global::System.Web.UI.WebControls.Panel pnlButton;

        protected global::HelperLib.WebControls.IconButton btnSubmit;

        protected global::HelperLib.WebControls.IconButton btnCancel;
    }
}
