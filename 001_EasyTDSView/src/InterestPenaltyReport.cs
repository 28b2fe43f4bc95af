/*
 * Builds a request for an interest and penalty report on deposits. The first request fills the
 * section list and the date range. The print button packs the chosen section, dates, basis and
 * rate into a parameter string that opens the report viewer. Page_Load must create the controller
 * and data model before SetLayout, because LoadData queries through them. Notify closes the form
 * window on success and shows any other result in the page's message control.
 */
namespace EasyTDS.View
{
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using HelperLib;

    using Core = TdsBAL.Core;
    using M = TdsBAL.Model;
    using Globals = TdsBAL.Globals;
    using WebControls = HelperLib.WebControls;

    using HelperLib.WebControls.Validator;
    using HelperLib.Data;
    using TdsBAL.Core;
    using HelperLib.Extensions;
    using Telerik.Web.UI;
    using HelperLib.View;

    public partial class InterestPenaltyReport : BasePage, IView
    {

        #region Property
        /// <summary>
        /// Read from the query string on every access; ItemID is converted with C2Int.
        /// </summary>
        public int ItemID { get { return C2Int(QS("ItemID")); } }
        public string PageType { get { return QS("PageType"); } }
        public string PageCall { get { return QS("PageCall"); } }
        #endregion

        #region Event

        #region Page

        protected void Page_Load(object sender, EventArgs e)
        {
            // The controller must exist before SetLayout runs, since LoadData sends its query
            // through Ctr and its DataModel.
            Ctr = new HelperLib.Controller.Controller(this);
            Ctr.DataModel = new M.M_TDSRegister();

            SetLayout();


            // Registers client validation on the section combo with an index of 1 and its message,
            // and ties the print button to submit validation.
            InputValidatorHelper.Validate_Index(cboSection, 1, "Select a Section");
            InputValidatorHelper.Validate_Submit(btnPrint);
        }
        #endregion

        #region Button

        public void LoadData()
        {
            Hash = new Dictionary<string, object>();
            Hash["Mode"] = "One";
            // Mode 'One' selects the query; an Information result returns early and leaves the
            // combo and dates unfilled.
            Ctr.ToTable(Hash);
            if (Ctr.DataModel.ResultType == HelperLib.Enums.Result.Information) return;
            SetListData(cboSection, Core.TDSHelper.SectionList(Hash), "Description", "ID");

            // Adds an 'All' entry whose value is an empty string ahead of the loaded sections.
            PreSeedList(cboSection, true, "All", "");
            rdpStartdate.SelectedDate = TDSHelper.GetStartDate();
            rdpToDate.SelectedDate = TDSHelper.GetEndDate();
        }
        #endregion

        #region Layout & Utility

        public void SetLayout()
        {
            if (!IsPostBack)
            {
                LoadData();
            }
        }

        #endregion

        #endregion

        #region Misc

        void IView.Notify(string title, string message, HelperLib.Enums.Result type, string path)
        {
            if (type == HelperLib.Enums.Result.Success)
            {
                Window.Close(this, "pnlForm");
                return;
            }
            ShowMessage(ActionMessage1, type, title, message, path);
        }

        #endregion


        protected void btnPrint_Click(object sender, EventArgs e)
        {
            // Stops before any parameter is built when the registered validators fail.
            if (this.Validations.ValidationFailed()) return;
            Hash = new Dictionary<string, object>();
            Hash["DateFrom"] = rdpStartdate.SelectedDate;
            Hash["DateTo"] = rdpToDate.SelectedDate;
            Hash["SectionID"] = cboSection.SelectedValue.C2StrID();
            // A blank converted section ID ends the click with an alert, and no report is opened.
            if (Hash["SectionID"].C2Str() == string.Empty)
            {
                ShowMessage(ActionMessage1, HelperLib.Enums.Result.Alert, "Select at least one Section", string.Empty, string.Empty);
                return;
            }

            Hash["ReportName"] = "Deposit_Consolidated_Wise.rpt";
            Hash["CompanyID"] = Globals.Users.CompanyID;
            // The same dates go in again under FromDt and ToDt alongside DateFrom and DateTo, so
            // both key sets reach SetReportParams.
            Hash["FromDt"] = rdpStartdate.SelectedDate;
            Hash["ToDt"] = rdpToDate.SelectedDate;
            Hash["isPreview"] = true;

            string asmtYear = string.Empty;
            Hash["userid"] = Globals.Users.UserID;
            asmtYear = "(Financial Year:" + Globals.Users.AssessmentYear + ")";
            // The check box picks the basis passed as actualBy: 'Tax Challan' when ticked, the
            // other label otherwise.
            if (chkIsDate.Checked)
            {
                Hash["actualBy"] = "Tax Challan";
            }
            else
            {
                Hash["actualBy"] = "Depoist";
            }
            Hash["intrestRate"] = C2Int(Globals.AppManager.IntrestRate);

            // The financial-year caption travels as PageName and the encoded parameters as URL in
            // the viewer's query string.
            string paramString = Core.ReportParameters.SetReportParams(Hash);
            Window.Execute(this, "~/TDSReport/ReportViewer.aspx?PageName=" + asmtYear + "&URL=" + paramString);
        }

    }
}
