namespace EasyTDS.View
{
    public partial class TDSChallan_View
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::HelperLib.WebControls.ActionMessage ActionMessage1;
        protected global::System.Web.UI.WebControls.Label lblSection;
        protected global::Telerik.Web.UI.RadComboBox CboSection;
        protected global::Telerik.Web.UI.RadGrid dgData;
        protected global::Telerik.Web.UI.RadToolBar RadToolBar1;
        protected global::System.Web.UI.WebControls.HiddenField hdnDepositeID;
        protected global::System.Web.UI.WebControls.HiddenField hdnSectionID;
        protected global::System.Web.UI.WebControls.HiddenField hdnTanRegID;
        protected global::System.Web.UI.WebControls.HiddenField hdnMode;
        protected global::System.Web.UI.WebControls.Button btnPrint;
    }
}
