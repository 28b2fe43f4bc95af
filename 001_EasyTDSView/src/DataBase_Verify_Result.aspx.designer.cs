namespace EasyTDS.View
{
    public partial class DataBase_Verify_Result
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Button btnError;
        protected global::System.Web.UI.WebControls.Button btnScript;
        protected global::System.Web.UI.WebControls.Button btnSchema;
        protected global::System.Web.UI.WebControls.Panel pnlError;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.Panel pnlScript;
        protected global::System.Web.UI.WebControls.Label lblScript;
        protected global::System.Web.UI.WebControls.Panel pnlSchema;
        protected global::System.Web.UI.WebControls.Label lblSchema;
        protected global::System.Web.UI.WebControls.Button btnSave;
    }
}
