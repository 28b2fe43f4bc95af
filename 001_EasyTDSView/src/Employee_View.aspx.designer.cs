namespace EasyTDS.View
{
    public partial class Employee_View
    {
        protected global::HelperLib.WebControls.ActionMessage ActionMessage1;
        protected global::Telerik.Web.UI.RadGrid dgData;
        protected global::Telerik.Web.UI.RadToolBar RadToolBar1;
    }
}
