namespace EasyTDS.View
{
    public partial class DataBase_Verify
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::HelperLib.WebControls.ActionMessage ActionMessage1;
        protected global::System.Web.UI.WebControls.Panel pnlBackupMain;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.Panel pnlAdv;
        protected global::System.Web.UI.WebControls.RadioButton rdoDef;
        protected global::System.Web.UI.WebControls.RadioButton rdoAdv;
        protected global::System.Web.UI.WebControls.CheckBox chkDB;
        protected global::System.Web.UI.WebControls.CheckBox chkMenu;
        protected global::System.Web.UI.WebControls.CheckBox chkMaster;
        protected global::System.Web.UI.WebControls.CheckBox chkInd;
        protected global::System.Web.UI.WebControls.Button btnVerify;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.Button btnClose;
    }
}
