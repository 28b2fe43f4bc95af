/*
 * Shows challan statistics in a grid with a section filter and a row of footer totals. On the
 * first request the page fills the section combo and computes the footer totals, and changing the
 * section computes the totals again. Grid rows are fetched separately: client script calls the
 * static GridCommand web method, which builds its own model and uses no page state. The footer
 * totals reach the client as one "@"-joined string in a hidden field.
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
    public partial class TDSChallanStatistics_View : BasePage, IView
    {

        /// <summary>
        /// Column sums set by LoadFooterTotal, each rounded to two places. As instance fields they
        /// last only for the request that computed them.
        /// </summary>
        double TaxAmount, InterestAmount, Penalty, Interest30Amount, FeesAmount, Certificates, TamperingPrice, PaperReturnPrice, PhysicalReturn, Total, TotalPending;
        protected void Page_Load(object sender, EventArgs e)
        {
            // The controller and model are built on every request, postbacks included, because
            // every handler below goes through Ctr.
            Ctr = new Controller(this);
            Ctr.DataModel = new M_TDSStatistics();
            SetLayout();
            SetPermissions(RadToolBar1);

            // The combo is filled and the totals computed only on the first request. On a postback
            // the combo keeps its items and selection through view state, and
            // CboSection_SelectedIndexChanged refreshes the totals.
            if (!IsPostBack)
            {
                loadDDlData();
                LoadFooterTotal();
            }
        }

        /// <summary>
        /// EnableSession gives this call session access. Being static, it cannot see the page's
        /// controls or fields and works only from args. The response echoes the grid id and
        /// command, and _Data stays null for any command other than _GetList.
        /// </summary>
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
                // The query name is forced here, overwriting any method value the client sent in
                // args.
                args[_Model._Method] = _Model.GetTDSChallanStat;

                response[_Model._Data] = model.ToValue(args);
                response[_Model.Result] = model.ResultType.C2Str();
                response[_Model.Message] = model.Message;
                // _Total is read back from args after ToValue runs, so the key must be present by
                // then or the dictionary indexer throws.
                response[_Model._Total] = args[_Model._Total].C2Int();

            }
            return response;
        }

        public void loadDDlData()
        {
            Hash = new Dictionary<string, object>();
            Hash["method"] = "SectionStatList";

            var dtSectionList = Ctr.ToTable(Hash);
            // A failed query returns early, leaving the combo without items and without the ALL
            // entry.
            if (Ctr.DataModel.ResultType == Result.Failed) { return; }

            // Items come from TDSHelper.SectionList using the same Hash, with Id bound as the
            // value and Name as the text.
            SetListData(CboSection, TDSHelper.SectionList(Hash), "Id", "Name");

            // Adds an entry whose text and value are both ALL, so choosing it sends the literal
            // ALL as Section_Id in LoadFooterTotal.
            PreSeedList(CboSection, true, "ALL", "ALL");
        }



        public void CboSection_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            // Only the footer totals are recomputed server side, because grid rows come through
            // GridCommand.
            LoadFooterTotal();
        }

        public void LoadFooterTotal()
        {
            Hash = new Dictionary<string, object>();
            // The selected section, or ALL, filters the totals query.
            Hash["Section_Id"] = CboSection.SelectedValue.C2Str();
            Hash[_Model._Method] = _Model.GetTDSChallanStatFooterTotal;

            var dt = Ctr.ToTable(Hash);
            // On failure the fields keep their defaults and hdnFooterTotals keeps the value it
            // already had.
            if (Ctr.DataModel.ResultType == Result.Failed) { return; }

            // Each column is summed over every returned row and rounded half away from zero. For
            // example, rows of 10.125 and 5.000 give 15.125, which becomes 15.13 rather than the
            // 15.12 that banker's rounding would give.
            TaxAmount = Math.Round(dt.Sum(e => e["TaxAmount"].C2Dbl()), 2, MidpointRounding.AwayFromZero);
            InterestAmount = Math.Round(dt.Sum(e => e["InterestAmount"].C2Dbl()), 2, MidpointRounding.AwayFromZero);
            Penalty = Math.Round(dt.Sum(e => e["Penalty"].C2Dbl()), 2, MidpointRounding.AwayFromZero);
            Interest30Amount = Math.Round(dt.Sum(e => e["Interest30Amount"].C2Dbl()), 2, MidpointRounding.AwayFromZero);
            FeesAmount = Math.Round(dt.Sum(e => e["FeesAmount"].C2Dbl()), 2, MidpointRounding.AwayFromZero);
            TamperingPrice = Math.Round(dt.Sum(e => e["TamperingPrice"].C2Dbl()), 2, MidpointRounding.AwayFromZero);
            PaperReturnPrice = Math.Round(dt.Sum(e => e["PaperReturnPrice"].C2Dbl()), 2, MidpointRounding.AwayFromZero);
            PhysicalReturn = Math.Round(dt.Sum(e => e["PhysicalReturn"].C2Dbl()), 2, MidpointRounding.AwayFromZero);
            Total = Math.Round(dt.Sum(e => e["Total"].C2Dbl()), 2, MidpointRounding.AwayFromZero);
            TotalPending = Math.Round(dt.Sum(e => e["TotalPending"].C2Dbl()), 2, MidpointRounding.AwayFromZero);

            // Ten values are joined with "@" in a fixed order: TaxAmount, InterestAmount, Penalty,
            // Interest30Amount, FeesAmount, TamperingPrice, PaperReturnPrice, PhysicalReturn,
            // Total, TotalPending. Whatever splits this string must use the same order.
            hdnFooterTotals.Value = TaxAmount + "@" + InterestAmount + "@" + Penalty + "@" + Interest30Amount + "@"
                                + FeesAmount + "@" + TamperingPrice + "@"
                                + PaperReturnPrice + "@" + PhysicalReturn + "@" + Total + "@" + TotalPending;
        }

        protected void dgData_ItemDataBound(object sender, GridItemEventArgs e)
        {
            switch (e.Item.ItemType)
            {
                case GridItemType.Footer:

                    break;
            }
        }
        public void SetLayout()
        {
        }
    }
}
