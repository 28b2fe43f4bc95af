namespace EasyTDS.View
{
    public partial class DataBase_Serialise
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.RadioButton rdoMs;
        protected global::System.Web.UI.WebControls.RadioButton rdoMy;
        protected global::System.Web.UI.WebControls.Label lbl1;
        protected global::System.Web.UI.WebControls.TextBox txtMS_Db;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox txtMY_Db;
        protected global::System.Web.UI.WebControls.Button btnSerializer;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.TextBox txtMS_Menu;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.TextBox txtMY_Menu;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden hdnDB;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden hdnTables;
    }
}
