/*
 * Collects a section, a date range and a summary-or-detailed choice, then opens a challan register
 * PDF built from them. On the first request LoadData asks the controller for the section list,
 * binds it to cboSection with a "Select" entry and presets both dates from TDSHelper.
 * btnPrint_Click packs the choices and the user's company, year and user IDs into Hash. It encodes
 * them with ReportParameters.SetReportParams and opens the report window. Notify closes the window
 * on success and shows errors otherwise.
 */
using System;

using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using TdsBAL;
using Globals = TdsBAL.Globals;
using TdsBAL.Core;
using TdsBAL.Model;
using HelperLib;
using HelperLib.Enums;
// using HelperLib.Timers; (namespace not in the project)
using HelperLib.Controller;
using HelperLib.WebControls;
using HelperLib.Extensions;


using Validations = HelperLib.WebControls.Validator.InputValidatorHelper;

namespace EasyTDS.View
{
    public partial class ChallanRegister : BasePage, HelperLib.View.IView
    {

		#region FIELD DECLARATION

		#endregion


        #region Properties

        public int ItemID
        {
            get { return QS(QueryString.ID).C2Int(); }
        }

        public string PageType
        {
            get { return QS(QueryString.PageTypeKey); }
        }

        #endregion

        #region Page Events

        protected void Page_Load(object sender, EventArgs e)
        {
            Ctr = new Controller(this);
            Ctr.DataModel = new M_TDSRegister();
            SetLayout();

            // Runs only on the first request, so a postback keeps the user's chosen section and
            // dates instead of resetting them.
            if (!IsPostBack)
            {
                LoadData();
            }

            // These rules are registered outside the IsPostBack check, so they apply on every
            // request. The section must be at index 1 or later.
            Validations.Validate_Index(cboSection, 1, "Section");
            Validations.Validate_Submit(btnPrint);
        }

        public void LoadData()
        {
            Hash = new Dictionary<string, object>();
            // The controller is run with the SECTION_LIST type, and the same Hash is then handed
            // to TDSHelper.SectionList to build the bound list.
            Hash[ParamKeys.Type] = "SECTION_LIST";
            Ctr.ToTable(Hash);
            // On failure the method stops here, leaving the section list and both dates unset.
            if (Ctr.DataModel.ResultType == Result.Fail) return;
            this.SetListData(cboSection, TDSHelper.SectionList(Hash), "name", "section_id");


            // Adds a "Select" item with an empty value. btnPrint_Click rejects an empty value.
            PreSeedList(cboSection, true, new string[] { "Select", string.Empty });
            rdpStartdate.SelectedDate = TDSHelper.GetStartDate();
            rdpToDate.SelectedDate = TDSHelper.GetEndDate();
        }

        #endregion

        #region User-Specific Methods

        void HelperLib.View.IView.Notify(string _CtrName, string _Command, Result _Result, string _Message)
        {
            if (_Result == Result.Success)
            {
                BasePage.Window.Close(this, RadWindow.REFRESH);
                return;
            }
            this.ShowMessage(ActionMessage1, _Result, _CtrName, _Command, _Message);
        }

        #endregion

        public void SetLayout()
        { }

        protected void btnPrint_Click(object sender, EventArgs e)
        {
            if (Validations.ValidationFailed())
            {
                return;
            }
            Hash = new Dictionary<string, object>();
            Hash["Startdate_Display"] = rdpStartdate.SelectedDate;
            Hash["Todate_Display"] = rdpToDate.SelectedDate;
            // The section ID is sent under the key Challanstatus. An empty value, as from the
            // "Select" item, stops here with a message and opens no report.
            Hash["Challanstatus"] = cboSection.SelectedValue.C2StrID();
            if (Hash["Challanstatus"].C2Str() == string.Empty)
            {
                ShowMessage(ActionMessage1, HelperLib.Enums.Result.Failed, "Please select Section", string.Empty, string.Empty);
                return;
            }
            Hash["ReportFormat"] = "PDF";
            Hash["CompanyID"] = Globals.Users.CompanyID;
            Hash["YearID"] = Globals.Users.YearID;
            Hash["SQF"] = true;
            string reportFileName = string.Empty;
            
            Hash["UserID"] = Globals.Users.UserID;
            // Only the exact text "Summary" picks the summary file name. Any other choice, or
            // none, gives the detailed name.
            if (this.GetSelectedText(cboReportType).C2Str() == "Summary")
            {
                reportFileName = "Challan_Register_AY_" + Globals.Users.AssessmentYear + ".pdf";
            }
            else
            {
                reportFileName = "Detailed_Challan_Register_AY_" + Globals.Users.AssessmentYear + ".pdf";
            }
           
            string sReport = ReportParameters.SetReportParams(Hash);
            BasePage.Window.Execute(this, "reportname=" + reportFileName + "&" + "reportParams=" + sReport + "&" + "reportPath=~/Report/");


        }

    
    }
}
