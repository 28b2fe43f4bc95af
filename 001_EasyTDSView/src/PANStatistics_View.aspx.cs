/*
 * Shows per-form statistics in a Telerik grid. On every request Page_Load builds a Controller
 * around an M_TDSStatistics model, and on the first request it binds the grid. BindGrid asks the
 * controller for raw rows filtered by the form picked in rcbForms. SumRows then tallies those rows
 * into a template table that comes from a second controller call, and fills in group totals and
 * percentages. OnItemDataBound styles each data row by its ID, and Notify closes the window on
 * success or shows a message otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using HelperLib.Controller;
using HelperLib.Conversion;
using HelperLib.Data;
using HelperLib.Enums;
using HelperLib.Extensions;
using HelperLib.View;
using Telerik.Web.UI;
using TdsBAL.Model;
using IView = HelperLib.View.IView;

namespace EasyTDS.View
{
    public partial class PANStatistics_View : BasePage, IView
    {
        public PANStatistics_View() { }
        #region General
        /// <summary>
        /// Reads the query-string value "ID" and converts it with C2Int on each access.
        /// </summary>
        public int ItemID { get { return QS("ID").C2Int(); } }
        #endregion

        #region Post-Back
        protected void Page_Load(object sender, EventArgs e)
        {
            // Ctr and its DataModel are rebuilt on every request, postbacks included, because the
            // combo and NeedDataSource handlers later in the lifecycle call BindGrid, which needs
            // both.
            Ctr = new Controller(this);
            Ctr.DataModel = new M_TDSStatistics();
            SetLayout();

            // On postbacks the grid gets its data through dgData_NeedDataSource instead.
            if (!IsPostBack)
                BindGrid();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Sends FunctionName "GetStatisticsData" with FormID set to the combo's selected value as
        /// a string. It only sets DataSource and never calls Rebind, so callers decide when the
        /// grid refreshes. If the model reports an error after the call, DataSource is left
        /// unchanged.
        /// </summary>
        public void BindGrid()
        {
            Hash = new Dictionary<string, object>();
            Hash["FunctionName"] = "GetStatisticsData";
            Hash["FormID"] = rcbForms.SelectedValue.C2Str();
            LiteTable result = Ctr.ToTable(Hash);

            if (Ctr.DataModel.ResultType == Result.Error)
                return;

            dgData.DataSource = SumRows(result);
        }
        /// <summary>
        /// Rebind is needed here because BindGrid only assigns DataSource.
        /// </summary>
        protected void rcbForms_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            BindGrid();
            dgData.Rebind();
        }
        /// <summary>
        /// The grid raises this when it needs data. Setting DataSource is enough, so no Rebind is
        /// called.
        /// </summary>
        protected void dgData_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            BindGrid();
        }
        protected void OnItemDataBound(object sender, GridItemEventArgs e)
        {
            // Header, footer and other item types are skipped. Data rows with ID "Brief Note" get
            // BorderStyle, IDs without a 'Q' get ReportTableRowSpace (for example "8"), and any ID
            // containing 'Q' gets ReportTableRowWrap.
            if (e.Item.ItemType == GridItemType.AlternatingItem || e.Item.ItemType == GridItemType.Item)
            {
                if (((LiteRow)e.Item.DataItem)["ID"].C2Str() == "Brief Note")
                    e.Item.CssClass = "BorderStyle";
                else if (!((LiteRow)e.Item.DataItem)["ID"].C2Str().Contains('Q'))
                    e.Item.CssClass = "ReportTableRowSpace";
                else
                    e.Item.CssClass = "ReportTableRowWrap";
            }
        }
        #endregion

        #region IView implementation
        /// <summary>
        /// A Succeeded result closes the window. Every other style is shown through ActionMessage1
        /// with the given title, description and action name.
        /// </summary>
        void IView.Notify(string Title, string Descrip, Result Style, string ActionName)
        {
            if (Style == Result.Succeeded)
                Window.Close(this);
            else
                ShowMessage(ActionMessage1, Style, Title, Descrip, ActionName);
        }
        #endregion

        #region Visualization
        /// <summary>
        /// Has an empty body; Page_Load still calls it on every request.
        /// </summary>
        public void SetLayout() { }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns the table the controller builds for FunctionName "GetTable". SumRows fills this
        /// table in place, with one row per ID.
        /// </summary>
        public LiteTable GetGridTable()
        {
            Hash = new Dictionary<string, object>();
            Hash["FunctionName"] = "GetTable";
            LiteTable result = Ctr.ToTable(Hash);
            return result;
        }
        /// <summary>
        /// Each raw row adds 1 to Intake on the template row with the same ID, plus 1 to exactly
        /// one outcome column; raw rows whose ID has no template row are ignored. For example, two
        /// raw rows with ID "8", one graduated and one with an exit date, give row "8" Intake 2,
        /// Graduate 1 and Transfer 1.
        /// </summary>
        private LiteTable SumRows(LiteTable result)
        {
            LiteTable table = GetGridTable();
            for (int i = 0; i < result.Rows.Count; i++)
            {
                // IDs are compared as strings on both sides, so the match is textual rather than
                // numeric.
                LiteRow row = table.SelectFirst(e => e["ID"].C2Str() == result.Rows[i]["ID"].C2Str());
                if (row != null)
                {
                    row["Intake"] = row["Intake"].C2Int() + 1;
                    // A nonzero ExitWithGraduate counts as Graduate. Otherwise a blank
                    // ExitToJobDate counts as Drop, and any date counts as Transfer.
                    if (result.Rows[i]["ExitWithGraduate"].C2Int() == 0)
                        if (C.IsBlank(result.Rows[i]["ExitToJobDate"].C2Str()))
                            row["Drop"] = row["Drop"].C2Int() + 1;
                        else
                            row["Transfer"] = row["Transfer"].C2Int() + 1;
                    else
                        row["Graduate"] = row["Graduate"].C2Int() + 1;
                }
            }

            //合计
            table.Rows[3]["Intake"] = table.Sum(e => e["Intake"].C2Dbl(), e =>
                                                                           e["ID"].C2Str() == "8" ||
                                                                           e["ID"].C2Str() == "9" ||
                                                                           e["ID"].C2Str() == "10");
            // Rows at fixed positions 3, 7, 11 and 15 take the Intake total of three ID groups:
            // row 3 sums IDs 8, 9 and 10, row 7 sums 4, 5 and 6, row 11 sums 0, 21 and 2, and row
            // 15 sums 11, 13 and 19. The template therefore needs at least 16 rows. These totals
            // must be written before the percentage steps below, which divide by them.
            table.Rows[7]["Intake"] = table.Sum(e => e["Intake"].C2Dbl(), e =>
                                                                           e["ID"].C2Str() == "4" ||
                                                                           e["ID"].C2Str() == "5" ||
                                                                           e["ID"].C2Str() == "6");
            table.Rows[11]["Intake"] = table.Sum(e => e["Intake"].C2Dbl(), e =>
                                                                            e["ID"].C2Str() == "0" ||
                                                                            e["ID"].C2Str() == "21" ||
                                                                            e["ID"].C2Str() == "2");
            table.Rows[15]["Intake"] = table.Sum(e => e["Intake"].C2Dbl(), e =>
                                                                            e["ID"].C2Str() == "11" ||
                                                                            e["ID"].C2Str() == "13" ||
                                                                            e["ID"].C2Str() == "19");
            // Group Graduate sum divided by the group's Intake total, times 100, rounded to 2
            // decimals and stored as a string ending in "%". For example, 3 graduates of 8 intake
            // gives 37.5, so the cell reads "37.5%". Math.Max keeps the divisor at least 1, so a
            // group with no intake shows "0%" instead of dividing by zero.
            table.Rows[3]["Graduate"] = Math.Round((table.Sum(e => e["Graduate"].C2Dbl(), e =>
                                                                            e["ID"].C2Str() == "8" ||
                                                                            e["ID"].C2Str() == "9" ||
                                                                            e["ID"].C2Str() == "10") / Math.Max(1d, table.Rows[3]["Intake"].C2Dbl()) * 100).C2Dbl(), 2) + "%";
            table.Rows[7]["Graduate"] = Math.Round((table.Sum(e => e["Graduate"].C2Dbl(), e =>
                                                                            e["ID"].C2Str() == "4" ||
                                                                            e["ID"].C2Str() == "5" ||
                                                                            e["ID"].C2Str() == "6") / Math.Max(1d, table.Rows[7]["Intake"].C2Dbl()) * 100).C2Dbl(), 2) + "%";
            table.Rows[11]["Graduate"] = Math.Round((table.Sum(e => e["Graduate"].C2Dbl(), e =>
                                                                            e["ID"].C2Str() == "0" ||
                                                                            e["ID"].C2Str() == "21" ||
                                                                            e["ID"].C2Str() == "2") / Math.Max(1d, table.Rows[11]["Intake"].C2Dbl()) * 100).C2Dbl(), 2) + "%";
            table.Rows[15]["Graduate"] = Math.Round((table.Sum(e => e["Graduate"].C2Dbl(), e =>
                                                                            e["ID"].C2Str() == "11" ||
                                                                            e["ID"].C2Str() == "13" ||
                                                                            e["ID"].C2Str() == "19") / Math.Max(1d, table.Rows[15]["Intake"].C2Dbl()) * 100).C2Dbl(), 2) + "%";
            // Transfer uses the same formula and the same groups. The cell in the group row
            // changes from a count to a percentage string.
            table.Rows[3]["Transfer"] = Math.Round((table.Sum(e => e["Transfer"].C2Dbl(), e =>
                                                                            e["ID"].C2Str() == "8" ||
                                                                            e["ID"].C2Str() == "9" ||
                                                                            e["ID"].C2Str() == "10") / Math.Max(1d, table.Rows[3]["Intake"].C2Dbl()) * 100).C2Dbl(), 2) + "%";
            table.Rows[7]["Transfer"] = Math.Round((table.Sum(e => e["Transfer"].C2Dbl(), e =>
                                                                            e["ID"].C2Str() == "4" ||
                                                                            e["ID"].C2Str() == "5" ||
                                                                            e["ID"].C2Str() == "6") / Math.Max(1d, table.Rows[7]["Intake"].C2Dbl()) * 100).C2Dbl(), 2) + "%";
            table.Rows[11]["Transfer"] = Math.Round((table.Sum(e => e["Transfer"].C2Dbl(), e =>
                                                                            e["ID"].C2Str() == "0" ||
                                                                            e["ID"].C2Str() == "21" ||
                                                                            e["ID"].C2Str() == "2") / Math.Max(1d, table.Rows[11]["Intake"].C2Dbl()) * 100).C2Dbl(), 2) + "%";
            table.Rows[15]["Transfer"] = Math.Round((table.Sum(e => e["Transfer"].C2Dbl(), e =>
                                                                            e["ID"].C2Str() == "11" ||
                                                                            e["ID"].C2Str() == "13" ||
                                                                            e["ID"].C2Str() == "19") / Math.Max(1d, table.Rows[15]["Intake"].C2Dbl()) * 100).C2Dbl(), 2) + "%";
            // Drop uses the same formula. The three outcome percentages of a group add up to about
            // 100% when every intake row in it was counted, because each raw row adds to exactly
            // one outcome.
            table.Rows[3]["Drop"] = Math.Round((table.Sum(e => e["Drop"].C2Dbl(), e =>
                                                                            e["ID"].C2Str() == "8" ||
                                                                            e["ID"].C2Str() == "9" ||
                                                                            e["ID"].C2Str() == "10") / Math.Max(1d, table.Rows[3]["Intake"].C2Dbl()) * 100).C2Dbl(), 2) + "%";
            table.Rows[7]["Drop"] = Math.Round((table.Sum(e => e["Drop"].C2Dbl(), e =>
                                                                             e["ID"].C2Str() == "4" ||
                                                                             e["ID"].C2Str() == "5" ||
                                                                             e["ID"].C2Str() == "6") / Math.Max(1d, table.Rows[7]["Intake"].C2Dbl()) * 100).C2Dbl(), 2) + "%";
            table.Rows[11]["Drop"] = Math.Round((table.Sum(e => e["Drop"].C2Dbl(), e =>
                                                                             e["ID"].C2Str() == "0" ||
                                                                             e["ID"].C2Str() == "21" ||
                                                                             e["ID"].C2Str() == "2") / Math.Max(1d, table.Rows[11]["Intake"].C2Dbl()) * 100).C2Dbl(), 2) + "%";
            table.Rows[15]["Drop"] = Math.Round((table.Sum(e => e["Drop"].C2Dbl(), e =>
                                                                            e["ID"].C2Str() == "11" ||
                                                                            e["ID"].C2Str() == "13" ||
                                                                            e["ID"].C2Str() == "19") / Math.Max(1d, table.Rows[15]["Intake"].C2Dbl()) * 100).C2Dbl(), 2) + "%";

            // The returned table holds plain counts in its per-ID rows, and Intake totals plus
            // percentage strings in rows 3, 7, 11 and 15.
            return table;
        }
        #endregion
    }
}
