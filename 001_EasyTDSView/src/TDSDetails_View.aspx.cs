/*
 * Shows employee-wise TDS details for the section and quarter taken from the query string, with
 * date filtering and totals for gross amount, TDS deposited and TDS depositing. The totals are
 * fetched server side into three hidden fields, both on the first request and whenever the date
 * filter is applied. Grid rows come through the static GridCommand web method, which accepts a
 * filter of the form "DATE$from$to" and splits it into two dates. A passed notification closes the
 * window, and other states show a message.
 */
using System;
using System.Linq;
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
using HelperLib.Enums;




namespace EasyTDS.View
{
    public partial class TDSDetails_View : BasePage, IView
    {
        double GrossAmt, TDSDeposited, TDSDepositing;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The controller is rebuilt on every request because btnFilter_OnClick also queries
            // through Ctr.
            Ctr = new Controller(this);
            Ctr.DataModel = new M_TDSStatistics();

            SetLayout();
            if (!IsPostBack)
            {
                // A local Hash is used here, so the base page's Hash is left untouched.
                Dictionary<string, object> Hash = new Dictionary<string, object>();
                Hash["method"] = "GetTDSDetailsEmpWiseTotal2";
                Hash["Section_Id"] = QS("SectionID").C2Str();
                Hash["Quarter_Id"] = QS("QuarterID").C2Str();
                // schart takes whatever hdnFilter holds at this point, which on a first request is
                // its markup value.
                Hash["schart"] = hdnFilter.Value;
                var dt = Ctr.ToTable(Hash);
                // The hidden fields are updated only when the table is non-null and has rows;
                // otherwise they keep their earlier values. Only the first row is read.
                if (dt != null && dt.Rows.Count > 0)
                {
                    hdnGrossAmt.Value = dt.Rows[0]["GrossAmount"].C2Str();
                    hdnTDSDeposited.Value = dt.Rows[0]["TDSDeposited"].C2Str();
                    hdnTDSDepositing.Value = dt.Rows[0]["TDSDepositing"].C2Str();
                }


            }
        }
        /// <summary>
        /// Returns the same query-string value that is sent as Quarter_Id.
        /// </summary>
        public string QuarterID
        {
            get
            {
                return QS("QuarterID").C2Str();
            }
        }

        /// <summary>
        /// Returns the same query-string value that is sent as Section_Id.
        /// </summary>
        public string SectionID
        {
            get
            {
                return QS("SectionID").C2Str();
            }
        }

        [WebMethod(EnableSession = true)]
        public static Dictionary<string, object> GridCommand(string command, string gridId, Dictionary<string, object> args)
        {
            M_TDSStatistics model = new M_TDSStatistics();
            Dictionary<string, object> response = new Dictionary<string, object>();

            response[_Model._Command] = gridId;
            response[_Model._Action] = command;
            response[_Model._Data] = null;

            if (command == _Model._GetList)
            {
                args[_Model._Method] = _Model.GetTDSDetailsEmpWise2;
                // A filter containing "$" is read as KIND$from$to. Parts 1 and 2 are parsed with
                // Date and reformatted in the SQL date format, so "DATE$a$b" sets FromDate from a
                // and ToDate from b. With only one "$", Split yields two parts and index 2 throws.
                if (args[_Model._Filter].C2Str().Contains('$'))
                {
                    args["FromDate"] = Date(args[_Model._Filter].C2Str().Split('$')[1]).ToString(_Model._DateStringFormatSQLQry);
                    args["ToDate"] = Date(args[_Model._Filter].C2Str().Split('$')[2]).ToString(_Model._DateStringFormatSQLQry); ;
                    // Once the dates are extracted, the model sees only the plain DATE kind
                    // alongside the separate FromDate and ToDate values.
                    args[_Model._Filter] = "DATE";
                }

                response[_Model._Data] = model.ToValue(args);
                response[_Model.Result] = model.ResultType.C2Str();
                response[_Model.Message] = model.Message;
                response[_Model._Total] = args[_Model._Total].C2Int();
            }

            return response;
        }
        /// <summary>
        /// A Passed state closes the window with the _Refresh signal and returns. Any other state
        /// shows the result and message in ActionMessage1.
        /// </summary>
        void IView.Notify(string Result, string Message, Result State, string EventName)
        {
            if (State == HelperLib.Enums.Result.Passed)
            {
                Window.Close(this, _Model._Refresh);
                return;
            }

            ShowMessage(ActionMessage1, State, Result, Message, EventName);
        }
        public void SetLayout()
        {
        }

        protected void rmFilter_ItemClick(object sender, RadMenuEventArgs e)
        {

            Dictionary<string, object> Hash = new Dictionary<string, object>();

            // Clears the tick image from every item one and two levels below the first root item,
            // then ticks the clicked item, so only one filter choice appears marked.
            for (int i = 0; i < rmFilter.Items[0].Items.Count; i++)
            {
                var parent = rmFilter.Items[0].Items[i];
                parent.ImageUrl = string.Empty;

                for (int sub = 0; sub < parent.Items.Count; sub++)
                {
                    var item = parent.Items[sub];
                    item.ImageUrl = string.Empty;
                }
            }

            e.Item.ImageUrl = "~/Images/tbr_greenTick.gif";

            // The clicked item is matched by Value against the designer items rmBetween and
            // rmFinancialYear.
            if (e.Item.Value == rmBetween.Value)
            {
                Hash["schart"] = "BETWEEN";
            }
            else if (e.Item.Value == rmFinancialYear.Value)
            {
                Hash["schart"] = "FINANCIAL_YEAR";
            }
            
        }

        protected void btnFilter_OnClick(object sender, EventArgs e)
        {
            Dictionary<string, object> Hash = new Dictionary<string, object>();
            // The pickers are found by ID in the sender's parent, so the button must share a
            // naming container with txtFilterFrom and txtFilterTo.
            Hash["FromDate"] = ((RadDatePicker)((WebControl)sender).Parent.FindControl("txtFilterFrom")).SelectedDate;
            Hash["ToDate"] = ((RadDatePicker)((WebControl)sender).Parent.FindControl("txtFilterTo")).SelectedDate;
            // SelectedDate is a nullable DateTime. An unset picker turns into an empty part,
            // giving for example "DATE$$" followed by the other date.
            hdnFilter.Value = "DATE$" + Hash["FromDate"] + "$" + Hash["ToDate"];

            // Totals are requested again with schart set to DATE and the raw picker values, so the
            // hidden totals follow the newly chosen range.
            var Hash1 = new Dictionary<string, object>();
            Hash1["method"] = "GetTDSDetailsEmpWiseTotal2";
            Hash1["Section_Id"] = QS("SectionID").C2Str();
            Hash1["Quarter_Id"] = QS("QuarterID").C2Str();
            Hash1["schart"] = "DATE";
            Hash1["FromDate"] = Hash["FromDate"];
            Hash1["ToDate"] = Hash["ToDate"];
            var dt = Ctr.ToTable(Hash1);
            // As in Page_Load, only a non-empty result overwrites the three hidden totals, and
            // only its first row is used.
            if (dt != null && dt.Rows.Count > 0)
            {
                hdnGrossAmt.Value = dt.Rows[0]["GrossAmount"].C2Str();
                hdnTDSDeposited.Value = dt.Rows[0]["TDSDeposited"].C2Str();
                hdnTDSDepositing.Value = dt.Rows[0]["TDSDepositing"].C2Str();
            }
        }
    }
}
