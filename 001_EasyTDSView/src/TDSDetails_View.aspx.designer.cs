namespace EasyTDS.View
{
    public partial class TDSDetails_View
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::HelperLib.WebControls.ActionMessage ActionMessage1;
        protected global::Telerik.Web.UI.RadMenu rmFilter;
        protected global::Telerik.Web.UI.RadMenuItem rmFilterItem;
        protected global::Telerik.Web.UI.RadMenuItem rmBetween;
        protected global::Telerik.Web.UI.RadMenuItem rmSubItem;
        protected global::Telerik.Web.UI.RadMenuItem rmAllCategory;
        protected global::Telerik.Web.UI.RadMenuItem rmFinancialYear;
        protected global::Telerik.Web.UI.RadGrid dgData;
        protected global::Telerik.Web.UI.RadToolBar RadToolBar2;
        protected global::System.Web.UI.WebControls.HiddenField hdnGrossAmt;
        protected global::System.Web.UI.WebControls.HiddenField hdnTDSDeposited;
        protected global::System.Web.UI.WebControls.HiddenField hdnTDSDepositing;
        protected global::System.Web.UI.WebControls.HiddenField hdnFilter;
    }
}
