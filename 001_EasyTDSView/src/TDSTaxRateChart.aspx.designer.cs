namespace EasyTDS.View
{
    public partial class TDSTaxRateChart
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::HelperLib.WebControls.ActionMessage ActionMessage1;

        protected global::System.Web.UI.WebControls.Label lblSection;

        protected global::Telerik.Web.UI.RadComboBox CboSection;

        protected global::System.Web.UI.WebControls.Label lblThrashhold;

        protected global::Telerik.Web.UI.RadGrid dgData;

        protected global::System.Web.UI.WebControls.Button btnClose;
    }
}
