/*
 * Builds the parameters for a branch-wise challan PDF report for one chosen quarter and opens it
 * in a report window. Page_Load attaches a controller with a statistics model to the page.
 * btnPrint_Click fills the page's Hash with the quarter's three month numbers and the user's
 * company, year and user IDs. It encodes them with ReportParameters.SetReportParams into the query
 * string that BasePage.Window.Execute opens. Notify closes the window with a refresh on success
 * and shows the message otherwise.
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
    public partial class ChallanBranchWise_View : BasePage, HelperLib.View.IView
    {

		#region FIELD DECLARATION

        #endregion


        #region Properties

        public int ItemID
        {
            get { return QS(QueryString.ID).C2Int(); }
        }

        #endregion

        #region Page Events

        protected void Page_Load(object sender, EventArgs e)
        {
            Ctr = new Controller(this);
            Ctr.DataModel = new M_TDSStatistics();

            SetLayout();
        }


        protected void btnPrint_Click(object sender, EventArgs e)
        {
            if (Validations.ValidationFailed())
            {
                return;
            }
            Hash = new Dictionary<string, object>();
            // Quarters are counted from April: q1 gives months 4–6, q2 7–9, q3 10–12 and q4 1–3.
            // The value is lower-cased, so "Q1" also matches. Any other value leaves all three
            // month keys unset.
            string sQtr = cboQuarter.SelectedValue.C2StrID().ToLower();
            if (sQtr == "q1")
            {
                Hash["Start_Month"] = 4;
                Hash["Middle_Month"] = 5;
                Hash["End_Month"] = 6;
            }
            else if (sQtr == "q2")
            {
                Hash["Start_Month"] = 7;
                Hash["Middle_Month"] = 8;
                Hash["End_Month"] = 9;
            }
            else if (sQtr == "q3")
            {
                Hash["Start_Month"] = 10;
                Hash["Middle_Month"] = 11;
                Hash["End_Month"] = 12;
            }
            else if (sQtr == "q4")
            {
                Hash["Start_Month"] = 1; 
                Hash["Middle_Month"] = 2; 
                Hash["End_Month"] = 3;
            }
            // The report gets the quarter's visible text, not its value, as its label.
            Hash["Payment_Quarter"] = cboQuarter.SelectedItem.Text;
            Hash["ReportFormat"] = "PDF";
            Hash["CompanyID"] = Globals.Users.CompanyID;
            Hash["YearID"] = Globals.Users.YearID;
            Hash["SQF"] = true;
            string reportFileName = string.Empty;
            
            Hash["UserID"] = Globals.Users.UserID;

            // The file name carries the user's assessment year, so each year's report is named
            // apart.
            reportFileName = "Branch_WiseChallan_AY_" + Globals.Users.AssessmentYear + ".pdf";
            string sReport = ReportParameters.SetReportParams(Hash);
            // The file name, the encoded parameters and the report folder are joined into one
            // query string for the report window.
            BasePage.Window.Execute(this, "reportname=" + reportFileName + "&" + "reportParams=" + sReport + "&" + "reportPath=~/Report/");
        }

        #endregion

        #region User-Specific Methods

        /// <summary>
        /// The controller calls this after an operation. Success closes this window and asks its
        /// opener to refresh. Any other result is shown in ActionMessage1.
        /// </summary>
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
        {
        }
    }
}
