/*
 * Shows payment, tax and balance figures per code class for the section picked in a combo box, in
 * a grid that ends with group subtotal rows. On the first request SetLayout fills the section list
 * and BindGrid runs the statistics query; later, section changes and the grid's NeedDataSource
 * event run it again. GetDataToDisplay lays the queried figures onto a row template from a second
 * query, putting zeros where a class has no data and writing group subtotals into fixed rows.
 * Every query goes through the shared Hash field and the controller that Page_Load builds on each
 * request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using HelperLib.Extensions;
using HelperLib.Web;
using HelperLib.View;
using HelperLib.WebControls;
using HelperLib.Model;
using TdsBAL.Model;
using Telerik.Web.UI;
using TdsBAL.Core;
using HelperLib.Data;

namespace EasyTDS.View
{
    public partial class TDSStatistics_View : BasePage, IView
    {
        public int ItemID
        {
            get { return QS("RecID").C2Int(); }
        }

        /// <summary>
        /// The controller and its M_TDSStatistics model are rebuilt on every request, postbacks
        /// included, because the event handlers below query through Ctr.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            Ctr = new HelperLib.Controller.Controller(this);
            Ctr.DataModel = new M_TDSStatistics();

            // SetLayout runs first so that, on the first request, the section combo is filled
            // before BindGrid reads its selected value.
            SetLayout();

            if (!IsPostBack)
            {
                BindGrid();
            }
        }

        /// <summary>
        /// Only sets the grid's DataSource and never calls DataBind; the grid binds itself through
        /// NeedDataSource or Rebind. When the controller reports an error, the previous DataSource
        /// is left in place.
        /// </summary>
        public void BindGrid()
        {
            Hash = new Dictionary<string, object>();
            Hash["Mode"] = "LISTSTATISTICS";
            Hash["SectionCode"] = rcbSection.SelectedValue.C2Str();

            var Data = Ctr.ToTable(Hash);

            if (Ctr.DataModel.ResultType != HelperLib.Enums.Result.Error)
            {
                var DataToDisplay = GetDataToDisplay(Data);

                dgData.DataSource = DataToDisplay;
            }
        }

        /// <summary>
        /// Builds the grid rows from the LISTATC template rather than from the query result, so
        /// every template class appears even without data. Each template row copies payment and tax
        /// from the first result row with the same CodeClass and sets balance to payment minus tax,
        /// so 5000 and 500 give 4500; template rows with no match get zeros.
        /// </summary>
        private LiteTable GetDataToDisplay(LiteTable table)
        {
            var displayTable = GetGridTable();

            for (int i = 0; i < displayTable.Rows.Count; i++)
            {
                var row = table
                    .SelectFirst(p => p["CodeClass"].C2Str() == displayTable.Rows[i]["CodeClass"].C2Str());

                if (row != null)
                {
                    displayTable.Rows[i]["paymentAmount"] = row["paymentAmount"];
                    displayTable.Rows[i]["taxAmount"] = row["taxAmount"];
                    displayTable.Rows[i]["balance"] = row["paymentAmount"].C2Dbl() - row["taxAmount"].C2Dbl();
                }
                else
                {
                    displayTable.Rows[i]["paymentAmount"] = 0;
                    displayTable.Rows[i]["taxAmount"] = 0;
                    displayTable.Rows[i]["balance"] = 0;
                }
            }
            // Subtotals run after the per-row loop so that they sum the filled values. They assume
            // the template has at least 17 rows, with the group totals at indexes 3, 7, 11 and 15
            // (the E, WC, P and C families) and 16 (Q1 to Q3). For example, E, E2 and E3 payments
            // of 100, 200 and 300 put 600 into row 3.
            displayTable.Rows[3]["paymentAmount"] = displayTable.Sum(r => r["paymentAmount"].C2Dbl(), r => r["CodeClass"].C2Str() == "E" || r["CodeClass"].C2Str() == "E2" || r["CodeClass"].C2Str() == "E3");
            displayTable.Rows[7]["paymentAmount"] = displayTable.Sum(r => r["paymentAmount"].C2Dbl(), r => r["CodeClass"].C2Str() == "WC" || r["CodeClass"].C2Str() == "WC2" || r["CodeClass"].C2Str() == "WC3");
            displayTable.Rows[11]["paymentAmount"] = displayTable.Sum(r => r["paymentAmount"].C2Dbl(), r => r["CodeClass"].C2Str() == "P" || r["CodeClass"].C2Str() == "P2" || r["CodeClass"].C2Str() == "P3");
            displayTable.Rows[15]["paymentAmount"] = displayTable.Sum(r => r["paymentAmount"].C2Dbl(), r => r["CodeClass"].C2Str() == "C" || r["CodeClass"].C2Str() == "C2" || r["CodeClass"].C2Str() == "C3");

            displayTable.Rows[3]["taxAmount"] = displayTable.Sum(r => r["taxAmount"].C2Dbl(), r => r["CodeClass"].C2Str() == "E" || r["CodeClass"].C2Str() == "E2" || r["CodeClass"].C2Str() == "E3");
            displayTable.Rows[7]["taxAmount"] = displayTable.Sum(r => r["taxAmount"].C2Dbl(), r => r["CodeClass"].C2Str() == "WC" || r["CodeClass"].C2Str() == "WC2" || r["CodeClass"].C2Str() == "WC3");
            displayTable.Rows[11]["taxAmount"] = displayTable.Sum(r => r["taxAmount"].C2Dbl(), r => r["CodeClass"].C2Str() == "P" || r["CodeClass"].C2Str() == "P2" || r["CodeClass"].C2Str() == "P3");
            displayTable.Rows[15]["taxAmount"] = displayTable.Sum(r => r["taxAmount"].C2Dbl(), r => r["CodeClass"].C2Str() == "C" || r["CodeClass"].C2Str() == "C2" || r["CodeClass"].C2Str() == "C3");

            // Balance subtotals are summed from the per-row balances, so each equals the group's
            // payment total minus its tax total.
            displayTable.Rows[3]["balance"] = displayTable.Sum(r => r["balance"].C2Dbl(), r => r["CodeClass"].C2Str() == "E" || r["CodeClass"].C2Str() == "E2" || r["CodeClass"].C2Str() == "E3");
            displayTable.Rows[7]["balance"] = displayTable.Sum(r => r["balance"].C2Dbl(), r => r["CodeClass"].C2Str() == "WC" || r["CodeClass"].C2Str() == "WC2" || r["CodeClass"].C2Str() == "WC3");
            displayTable.Rows[11]["balance"] = displayTable.Sum(r => r["balance"].C2Dbl(), r => r["CodeClass"].C2Str() == "P" || r["CodeClass"].C2Str() == "P2" || r["CodeClass"].C2Str() == "P3");
            displayTable.Rows[15]["balance"] = displayTable.Sum(r => r["balance"].C2Dbl(), r => r["CodeClass"].C2Str() == "C" || r["CodeClass"].C2Str() == "C2" || r["CodeClass"].C2Str() == "C3");

            displayTable.Rows[16]["paymentAmount"] = displayTable.Sum(r => r["paymentAmount"].C2Dbl(), r => r["CodeClass"].C2Str() == "Q1" || r["CodeClass"].C2Str() == "Q2" || r["CodeClass"].C2Str() == "Q3");
            displayTable.Rows[16]["taxAmount"] = displayTable.Sum(r => r["taxAmount"].C2Dbl(), r => r["CodeClass"].C2Str() == "Q1" || r["CodeClass"].C2Str() == "Q2" || r["CodeClass"].C2Str() == "Q3");
            displayTable.Rows[16]["balance"] = displayTable.Sum(r => r["balance"].C2Dbl(), r => r["CodeClass"].C2Str() == "Q1" || r["CodeClass"].C2Str() == "Q2" || r["CodeClass"].C2Str() == "Q3");

            return displayTable;
        }

        public LiteTable GetGridTable()
        {
            // Hash is page state shared by all queries; overwriting it here does not affect
            // BindGrid, which has already passed its own Hash to ToTable.
            Hash = new Dictionary<string, object>();
            Hash["Mode"] = "LISTATC";

            var Data = Ctr.ToTable(Hash);
            return Data;
        }

        public void loadSectionList()
        {
            Hash = new Dictionary<string, object>();
            Hash["Mode"] = "LISTSection";

            // SectionCode serves as both the shown text and the value; PreSeedList then adds a
            // SELECT SECTION entry.
            SetListData(rcbSection, TDSHelper.SectionList(Hash), "SectionCode", "SectionCode");
            PreSeedList(rcbSection, true, new string[] { "SELECT SECTION", "SELECT SECTION" });
        }

        protected void rcbSection_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            // BindGrid sets the new DataSource first; Rebind then makes the grid bind again, which
            // also raises NeedDataSource.
            BindGrid();
            dgData.Rebind();
        }

        protected void dgData_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            BindGrid();
        }

        protected void OnItemDataBound(object sender, GridItemEventArgs e)
        {
            // Only data rows are styled; header and footer items keep their default look.
            if (e.Item.ItemType == GridItemType.Item || e.Item.ItemType == GridItemType.AlternatingItem)
            {
                switch (((LiteRow)e.Item.DataItem)["CodeClass"].C2Str())
                {
                    case "Total":
                        ((WebControl)e.Item).CssClass = "summary";
                        break;
                    default:
                        // Any class containing Q, such as Q1, gets evenRow, and all other classes,
                        // such as WC2, get oddRow.
                        if (((LiteRow)e.Item.DataItem)["CodeClass"].C2Str().Contains('Q'))
                            ((WebControl)e.Item).CssClass = "evenRow";
                        else
                            ((WebControl)e.Item).CssClass = "oddRow";
                        break;
                }
            }
        }

        void IView.Notify(string Mode, string Module, HelperLib.Enums.Result Result, string Message)
        {
            // A successful result closes radMessageWindow; every other result is shown through
            // ActionMessage1.
            switch (Result)
            {
                case HelperLib.Enums.Result.Success:
                    BasePage.Window.Close(this, "radMessageWindow");
                    break;
                default:
                    ShowMessage(ActionMessage1, Result, Mode, Module, Message);
                    break;
            }
        }

        public void SetLayout()
        {
            // The section list is filled only on the first request; postbacks keep the items the
            // combo already holds.
            if (!IsPostBack)
            {
                loadSectionList();
            }
        }
    }
}
