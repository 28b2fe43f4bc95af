/*
 * Lists challans in a grid filtered by section, with toolbar actions and a print button that opens
 * a PDF report. The section combo is filled on the first request, while grid data and deletes go
 * through the static GridCommand web method called from client script. The query-string action
 * decides which toolbar buttons are shown. Printing reads the deposit, section and mode from
 * hidden fields and passes a report name and an encoded parameter string to the client function
 * OpenPDFReport.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml.Linq;
using System.Collections.Generic;
using Telerik.Web.UI;
using HelperLib.Model;
using HelperLib.View;
using HelperLib.Data;
using HelperLib.Controller;
using TdsBAL.Model;
using System.Web.UI;
using System.Web.Services;
using System.Security.Cryptography;
using TdsBAL.Shortcode;
using HelperLib;
using HelperLib.Extensions;
using static HelperLib.Extensions.DynamicGetExtensions;
using System.Web.Services.Description;
using static HelperLib.Conversion.C;
using TdsBAL.Utils;
using TdsBAL.Globals;
using TdsBAL.Core;
using System.Web.Security;
using HelperLib.Enums;



namespace EasyTDS.View
{
    public partial class TDSChallan_View : BasePage, IView
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The controller and model are rebuilt on every request, before SetLayout and any
            // handler run.
            Ctr = new Controller(this);
            Ctr.DataModel = new M_TDSChallan();

            // SetLayout's visibility choices are made first, and SetPermissions is then applied to
            // the same toolbar.
            SetLayout();
            SetPermissions(RadToolBar1);


            if (!IsPostBack)
            {
                loadDDlData();
            }
        }

        public void loadDDlData()
        {
            Hash = new Dictionary<string, object>();
            Hash["method"] = "SectionList";
            Hash["schart"] = string.Empty;

            // The query returns a set of tables, and only the one named tblSection feeds the
            // combo.
            var ds = Ctr.ToSet(Hash);
            if (Ctr.DataModel.ResultType == Result.Failed) { return; }

            LiteTable dtSectionList = ds.Tables["tblSection"];
            SetListData(CboSection, dtSectionList, "Id", "Name");

            // The leading entry shows ALL but carries an empty value. GridCommand turns an empty
            // Section_Id into "ALL" before querying.
            PreSeedList(CboSection, true, String.Empty, "ALL");
        }

        /// <summary>
        /// A static entry point for client script, with session enabled. It has no access to the
        /// page instance, so everything it needs comes in args.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static Dictionary<string, object> GridCommand(string command, string gridId, Dictionary<string, object> args)
        {
            M_TDSChallan model = new M_TDSChallan();
            Dictionary<string, object> response = new Dictionary<string, object>();

            response[_Model._Command] = gridId;
            response[_Model._Action] = command;
            response[_Model._Data] = null;

            if (command == _Model._GetList)
            {

                args[_Model._Method] = _Model.GetTDSChallanList;
                // Section_Id must be present in args, since the indexer throws on a missing key.
                // An empty value, as sent by the leading combo entry, is replaced with ALL.
                if (args["Section_Id"].C2Str() == string.Empty)
                {
                    args["Section_Id"] = "ALL";
                }


                response[_Model._Data] = model.ToValue(args);
                response[_Model.Result] = model.ResultType.C2Str();
                response[_Model.Message] = model.Message;
                // _Total is read from args after ToValue, so it must be there by then.
                response[_Model._Total] = args[_Model._Total].C2Int();

            }
            else if (command == _Model._Delete)
            {
                // The delete runs under the DeleteTanRegistration method name. Its response
                // carries only the result and message, with _Data left null.
                args[_Model._Method] = _Model.DeleteTanRegistration;

                model.Delete(args);

                response[_Model.Result] = model.ResultType.C2Str();
                response[_Model.Message] = model.Message;
            }

            return response;
        }

        public void SetLayout()
        {
            // When the query-string action is _View the page is read-only: Close is relabelled
            // Cancel and the five editing buttons are hidden. Any other action shows all five.
            // Every command name used here must exist on RadToolBar1, because a missing one yields
            // null and the property set throws.
            if (QS(_Model._Action) == _Model._View)
            {
                ((RadToolBarButton)RadToolBar1.FindButtonByCommandName("Close")).Text = "Cancel";

                ((RadToolBarButton)RadToolBar1.FindButtonByCommandName("Add")).Visible = false;
                ((RadToolBarButton)RadToolBar1.FindButtonByCommandName("Edit")).Visible = false;
                ((RadToolBarButton)RadToolBar1.FindButtonByCommandName("Delete")).Visible = false;
                ((RadToolBarButton)RadToolBar1.FindButtonByCommandName("Refresh")).Visible = false;
                ((RadToolBarButton)RadToolBar1.FindButtonByCommandName("SelectChallan")).Visible = false;

            }
            else
            {
                ((RadToolBarButton)RadToolBar1.FindButtonByCommandName("Add")).Visible = true;
                ((RadToolBarButton)RadToolBar1.FindButtonByCommandName("Edit")).Visible = true;
                ((RadToolBarButton)RadToolBar1.FindButtonByCommandName("Delete")).Visible = true;
                ((RadToolBarButton)RadToolBar1.FindButtonByCommandName("Refresh")).Visible = true;
                ((RadToolBarButton)RadToolBar1.FindButtonByCommandName("SelectChallan")).Visible = true;
            } 
       
        }

        /// <summary>
        /// Builds the report parameters from the hidden fields and the logged-in user, then asks
        /// the browser to open the PDF.
        /// </summary>
        protected void btnPrint_Click(object sender, System.EventArgs e)
        {
            Hash = new Dictionary<string, object>();
            // The deposit and section ids go through C2Int, so the report receives them as
            // integers.
            Hash["Deposit_Id"] = hdnDepositeID.Value.C2Int();
            Hash[_Model.CompanyIdCurr] = Users.CompanyID;

            Hash[_Model.AssessmentYearCurr] = TDSUtils.SplitAssessmentYear();
            Hash["MasterTable"] = true;
            Hash["Section_Id"] = hdnSectionID.Value.C2Int();

            Hash["EmployeeLoginTypeCode"] = Users.UserRoleCode.C2Str();

            // The default name has no year and no .rpt suffix, and it is kept for any mode other
            // than SelectChallan or Add. For Add with an assessment year Y, the name becomes
            // EasyTDS.Reports.TDSChallanPrintY.rpt.
            string ReportName = "EasyTDS.Reports.TDSChallanPrint";
            if (hdnMode.Value.C2Str() == "SelectChallan")
            {
                ReportName = "EasyTDS.Reports.DividendChallan"+Users.AssessmentYear + ".rpt";
            }
            else if (hdnMode.Value.C2Str() == "Add")
            {
                ReportName = "EasyTDS.Reports.TDSChallanPrint"+ Users.AssessmentYear + ".rpt";
            }

            // The whole Hash is encoded into one string, which the client passes along with the
            // report name.
            string strsubreport = ReportParameters.SetReportParams(Hash);

            // Both values are placed inside single-quoted script arguments.
            Window.Execute(this, "OpenPDFReport('" + ReportName + "' , '" + strsubreport + "')");
        }
    }
}
