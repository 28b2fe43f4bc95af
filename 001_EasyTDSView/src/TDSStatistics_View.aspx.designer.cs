namespace EasyTDS.View
{
    public partial class TDSStatistics_View
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::HelperLib.WebControls.ActionMessage ActionMessage1;

        protected global::System.Web.UI.WebControls.Label lblHead;

        protected global::Telerik.Web.UI.RadComboBox rcbSection;

        protected global::Telerik.Web.UI.RadGrid dgData;

        protected global::System.Web.UI.WebControls.Panel pnlButton;

        protected global::HelperLib.WebControls.IconButton btnCancel;
    }
}
