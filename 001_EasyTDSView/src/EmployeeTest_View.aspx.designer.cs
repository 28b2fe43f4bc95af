namespace EasyTDS.View
{
    public partial class EmployeeTest_View
    {
        protected global::Telerik.Web.UI.RadGrid dgData;
    }
}
