/*
 * Serves a page for deleting deductee computation records and for opening their reports. On every
 * request, Page_Load builds a Controller around an M_DeducteeCompute model, applies toolbar
 * permissions and then SetLayout, so data loading and layout depend on Ctr already existing. The
 * "Call" and "Type" values switch the page between a DELETE_DRATANO mode and a normal delete mode.
 * Grid paging and deletes go through the static GridCommand web method, which works on a fresh
 * M_Deductee per call rather than on page state. Toolbar and menu handlers collect report
 * parameters in a dictionary, encode them, and open a report page in a new window by script.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using HelperLib.Controller;
using HelperLib.Conversion;
using HelperLib.Enums;
using HelperLib.Extensions;
// using HelperLib.Globals; (namespace not in the project)
using HelperLib.Model;
using HelperLib.MySql;
// using HelperLib.Sql; (namespace not in the project)
using HelperLib.View;
using HelperLib.WebControls;
using TdsBAL.Core;
using TdsBAL.Globals;
using TdsBAL.Model;
using TdsBAL.Utils;
using Telerik.Web.UI;

namespace EasyTDS.View
{
    public partial class DeducteeComputation_Delete : BasePage, IView
    {
        #region Property

        /// <summary>
        /// The "Call" value passed through QS. SetLayout compares it with "DeductInterest" and
        /// "DELETE_DRATANO" to pick the mode.
        /// </summary>
        public string PageCall
        {
            get { return QS("Call"); }
        }

        /// <summary>
        /// The "Type" value passed through QS. It is only read in DeductInterest mode to label the
        /// abhilogs button for FORM16 or FORM16A.
        /// </summary>
        public string CertificateType
        {
            get { return QS("Type"); }
        }



        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on postbacks too, because the handlers below and loadBranchList call Ctr.
            Ctr = new Controller(this);
            Ctr.DataModel = new M_DeducteeCompute();
            
            SetPermissions(RadToolBar1);
            SetLayout();

            // The permissions are stored as a client-side window value so that client script can
            // read them.
            Window.SetValue(this, "PERMISSIONS", GetPermissions(QS("RolesControlID").C2Str()));
        }

        public void btnDelete_Click(object sender, EventArgs e)
        {
            var SendParams = new Dictionary<string, object>();

            var id = string.Empty;

            foreach (GridItem item in dgData.SelectedItems)
            {
                var dataKeyValue = (Hashtable)dgData.MasterTableView.DataKeyValues[item.ItemIndex];
                id += dataKeyValue[dgData.MasterTableView.ClientDataKeyNames[0]];
            }
        }

        public void loadBranchList()
        {
            Hash = new Dictionary<string, object>();
            Hash["Flag"] = "5070";
            Hash["AdditionalText"] = string.Empty;
            
            // A single call with flag 5070 returns both lists: "table" fills the branch combo and
            // "Table1" fills the section combo.
            var dataSet = Ctr.ToSet(Hash);

            var dtBranch = dataSet.Tables["table"];
            var dtSection = dataSet.Tables["Table1"];

            // When no rows come back, it returns before binding, so neither combo gets data or an
            // "All" entry.
            if (Ctr.DataModel.ResultType == Result.NoRowAffected) return;

            SetListData(CboBranch, dtBranch, "Description", "PgCompassControlID");
            // Passes "All" with value "0" as the first entry, so 0 can mean no branch filter.
            PreSeedList(CboBranch, true, new[] { "All", "0" });

            SetListData(cboSection, dtSection, "Description", "PgCompassControlID");
            PreSeedList(cboSection, true, new[] { "All", "0" });
        }

        public void LoadFilterItem()
        {
            
        }

        /// <summary>
        /// Static and session-enabled, so it has no access to page controls. It answers client grid
        /// commands with a dictionary holding GridId, CommandName, Data, ResultType and Message. An
        /// unmatched command returns only the first three, with Data left null.
        /// </summary>
        [System.Web.Services.WebMethod(EnableSession = true)]
        public static Dictionary<string, object> GridCommand(string command, string gridId, Dictionary<string, object> args)
        {
            var M = new M_Deductee();
            var sendParams = new Dictionary<string, object>();

            sendParams["GridId"] = gridId;
            sendParams["CommandName"] = command;
            sendParams["Data"] = null;


            if (command == GridCommands.PageIndexChanged)
            {
                args["Flag"] = "6007";
                sendParams["Data"] = M.ToValue(args);
                sendParams["ResultType"] = M.ResultType.C2Str();
                sendParams["Message"] = M.Message;
                // args must contain "CurrentIndex", because the Dictionary indexer throws if the
                // key is missing. The value is echoed so the client can restore the page.
                sendParams["CurrentIndex"] = args["CurrentIndex"].C2Int();
            }

            else if (command == "Delete")
            {
                args["Flag"] = "6008";
                M.Delete(args);
                sendParams["ResultType"] = M.ResultType.C2Str();
                sendParams["Message"] = M.Message;
            }
            else if (command == GridCommands.Custom)
            {
                // args must contain "Custom". "DELETE_DRATANO" sends flag 6009, and any other
                // value sends 6013.
                if (args["Custom"].C2Str() == "DELETE_DRATANO")
                {
                    args["Flag"] = "6009";
                }
                else
                {
                    args["Flag"] = "6013";
                }

                M.Delete(args);
                sendParams["ResultType"] = M.ResultType.C2Str();
                sendParams["Message"] = M.Message;
            }

            return sendParams;
        }

        #endregion

        #region Methods

        public void SetLayout()
        {
            // Lists and button labels are set only on the first request. Appending to the abhilogs
            // text on every postback would repeat " of Form16".
            if (!IsPostBack)
            {
                LoadFilterItem();
                loadBranchList();

                if (PageCall == "DeductInterest")
                {
                    switch (CertificateType)
                    {
                        case "FORM16":
                            RadToolBar1.FindButtonByCommandName("abhilogs").Text += " of Form16";
                            break;
                        case "FORM16A":
                            RadToolBar1.FindButtonByCommandName("abhilogs").Text += " of Form16A";
                            break;
                    }
                }
            }

            // Both buttons are hidden first and permissions are applied again, and only then the
            // mode decides which button shows.
            RadToolBar1.FindItemByText("Delete").Visible = false;
            RadToolBar1.FindItemByText("Dratano Logs").Visible = false;

            SetPermissions(RadToolBar1);

            if (PageCall == "DELETE_DRATANO")
            {
                Label1.Visible = true;
                cboSection.Visible = true;
                RadToolBar1.FindItemByText("Dratano Logs").Visible = true;
                // The Select column is hidden in DELETE_DRATANO mode. The other mode uses grid
                // selection for Delete.
                dgData.MasterTableView.GetColumn("Select").Visible = false;
            }
            else
            {
                RadToolBar1.FindItemByText("Delete").Visible = true;
                Label1.Visible = false;
                cboSection.Visible = false;
            }
        }

        #endregion

        protected void RadToolBar1_ButtonClick(object sender, RadToolBarEventArgs e)
        {
            if (((RadToolBarButton)e.Item).CommandName == "abhilogs")
            {
                var reportParams = new Dictionary<string, object>();
                var formType = "Form3BA";

                reportParams["DED_ID"] = hdnDeducteeID.Value.C2Int();
                reportParams["COMPANY_ID"] = Users.CompanyID;
                reportParams["YEAR"] = TDSUtils.SplitAssessmentYear();
                // For example, if the year reads "2023-24", year is "2023" and DaysInMonth(2023,
                // 3) is 31, giving "31/3/2023". The result is formatted as "03/31/2023".
                var year = reportParams["YEAR"].C2Str().Split('-')[0];
                reportParams["TO_DATE"] = C.Date(DateTime.DaysInMonth(year.C2Int(), 3) + "/3/" + year).ToString("MM/dd/yyyy");

                var paramString = ReportParameters.SetReportParams(reportParams);

                // Opens Form3BA.aspx in a new window with the encoded parameters.
                Window.Execute(this, "window.open('" + formType + ".aspx?" + paramString + "')");
            }
        }

        protected void rmFilter_ItemClick(object sender, RadMenuEventArgs e)
        {
            var reportParams = new Dictionary<string, object>();

            var NavigationItem = e.Item;

            var toolbarDropdown = (RadToolBarButton)RadToolBar1.FindButtonByCommandName("rbReports");
            var RadMenu = (RadMenu)toolbarDropdown.FindControl("rmFilter");

            var fromDate = string.Empty;
            var toDate = string.Empty;

            var currentAy = Users.AssessmentYear.C2Str();

            // Clears the image of every item and sub-item under the first top-level menu item.
            for (var i = 0; i < RadMenu.Items[0].Items.Count; i++)
            {
                var dropItem = RadMenu.Items[0].Items[i];
                dropItem.ImageUrl = string.Empty;

                for (var j = 0; j < dropItem.Items.Count; j++)
                {
                    dropItem.Items[j].ImageUrl = string.Empty;
                }
            }

            // Substring needs at least four characters in AssessmentYear. For example, "2024-25"
            // gives 2024, and subtracting 1 gives yrInt 2023, the calendar year in which April of
            // that period falls.
            var yrInt = currentAy.Substring(0, 4).C2Int() - 1;
            if (((RadMenuItem)e.Item.Owner).Text == "Month")
            {
                // Only the month whose number equals the item value sets dates. A value outside 1
                // to 12 leaves both dates empty.
                for (var a = 1; a <= 12; a++)
                {
                    if (NavigationItem.Value.C2Int() == a)
                    {
                        // April to December use yrInt, and January to March use the next year. For
                        // example, value 2 with yrInt 2023 gives 2024/2/01 to 2024/2/29.
                        if (a >= 4 && a <= 12)
                        {
                            fromDate = yrInt + "/" + a + "/01";
                            toDate = yrInt + "/" + a + "/" + DateTime.DaysInMonth(yrInt, a);
                        }
                        else
                        {
                            fromDate = (yrInt + 1) + "/" + a + "/01";
                            toDate = (yrInt + 1) + "/" + a + "/" + DateTime.DaysInMonth(yrInt + 1, a);
                        }
                    }
                }
            }
            else if (((RadMenuItem)e.Item.Owner).Text == "Quarter")
            {
                fromDate = TDSUtils.GetStartingDateOfQuarter(e.Item.Value);
                toDate = TDSUtils.GetEndingDateOfQuarter(e.Item.Value);
            }

            reportParams["DED_ID"] = hdnDeducteeID.Value.C2Int();
            reportParams["TANREG_ID"] = TDSHelper.GetLatestTanRegID(hdnDeducteeID.Value.C2Int()).C2Int();
            reportParams["COMPANY_ID"] = Users.CompanyID;
            reportParams["FROM_DATE"] = fromDate.C2Date();
            reportParams["TO_DATE"] = toDate.C2Date();
            reportParams["CUSTOM"] = true;

            // For example, an AssessmentYear of "2024-25" opens Form16_2024-25_Report.aspx.
            var ay = "Form16_" + Users.AssessmentYear + "_Report";
            var paramString = ReportParameters.SetReportParams(reportParams);

            Window.Execute(this, "window.open('" + ay + ".aspx?" + paramString + "');");
        }

        protected void btnFilter_OnClick(object sender, EventArgs e)
        {
            var reportParams = new Dictionary<string, object>();

            // The date pickers are found beside the clicked control, under the same parent.
            // SelectedDate is nullable, so an empty picker passes null.
            reportParams["FROM_DATE"] = ((RadDatePicker)((System.Web.UI.WebControls.WebControl)sender).Parent.FindControl("txtFromDate")).SelectedDate;
            reportParams["TO_DATE"] = ((RadDatePicker)((System.Web.UI.WebControls.WebControl)sender).Parent.FindControl("txtToDate")).SelectedDate;

            var ay = "Form16_" + Users.AssessmentYear + "_Report";

            reportParams["DED_ID"] = hdnDeducteeID.Value.C2Int();
            reportParams["TANREG_ID"] = TDSHelper.GetLatestTanRegID(hdnDeducteeID.Value.C2Int()).C2Int();
            reportParams["COMPANY_ID"] = Users.CompanyID;
            
            var paramString = ReportParameters.SetReportParams(reportParams);

            Window.Execute(this, "window.open('" + ay + ".aspx?" + paramString + "');");
        }
    }
}
