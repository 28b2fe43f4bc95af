namespace EasyTDS.View
{
    public partial class DeducteeComputation_Delete
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::HelperLib.WebControls.ActionMessage ActionMessage1;

        protected global::System.Web.UI.WebControls.Label lblBranch;

        protected global::Telerik.Web.UI.RadComboBox CboBranch;

        protected global::System.Web.UI.WebControls.CheckBox chkShowDeductee;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::Telerik.Web.UI.RadComboBox cboSection;

        protected global::Telerik.Web.UI.RadGrid dgData;

        protected global::Telerik.Web.UI.RadToolBar RadToolBar1;

        protected global::System.Web.UI.WebControls.HiddenField hdnDeducteeID;

        protected global::System.Web.UI.WebControls.HiddenField hdnTanRegID;

        protected global::System.Web.UI.WebControls.Button btnDelete;
    }
}
