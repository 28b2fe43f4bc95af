namespace EasyTDS.View
{
    public partial class Bank_View
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::HelperLib.WebControls.ActionMessage ActionMessage1;
        protected global::Telerik.Web.UI.RadGrid dgData;
        protected global::Telerik.Web.UI.RadToolBar RadToolBar1;
    }
}
