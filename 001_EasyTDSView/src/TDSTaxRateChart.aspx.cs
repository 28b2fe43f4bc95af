/*
 * Shows a tax rate chart in a grid for the section chosen in a combo box, with a threshold value
 * in a label. Each request builds a controller on the M_DeducteeCompute model. The first request
 * fills the section list and loads the chart, and later section changes reload it. LoadData issues
 * one TAXRATE query whose result set carries the rate table as Table1 and the threshold as Table2.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TdsBAL.Core;
using TdsBAL.Model;
// using TdsBAL.View; (namespace not in the project)
using HelperLib.Web;
using HelperLib.Data;
using HelperLib.View;
using HelperLib.Model;
using HelperLib.Controller;
using HelperLib.Extensions;
using HelperLib.WebControls;
using Telerik.Web.UI;

namespace EasyTDS.View
{
    public partial class TDSTaxRateChart : BasePage, IView
    {
        public string PageType
        {
            get { return QS("PageType"); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            Ctr = new Controller(this);
            Ctr.DataModel = new M_DeducteeCompute();

            SetLayout();

            if (!IsPostBack)
            {
                BindCboSection();
                loadDGData();
            }
        }

        private void BindCboSection()
        {
            Hash = new Dictionary<string, object>();
            Hash["Mode"] = "LISTSection";

            var result = Ctr.ToTable(Hash);

            SetListData(CboSection, result, "SectionCode", "SectionCode");
        }

        public void CboSection_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            loadDGData();
        }

        private void loadDGData()
        {
            // No query runs while no section is selected, so the grid and the threshold label keep
            // their earlier contents.
            if (CboSection.SelectedValue.C2Str() == string.Empty)
                return;

            LoadData();
        }

        private void LoadData()
        {
            Hash = new Dictionary<string, object>();
            Hash["Mode"] = "TAXRATE";
            Hash["SectionCode"] = CboSection.SelectedValue;
            Hash["PageType"] = 0;

            var ds = Ctr.ToSet(Hash);

            // A DataSet returns null for a table name it lacks, so a missing or empty Table1 binds
            // an empty DataTable, which clears the rows left from an earlier section.
            var dtTable = ds.Tables["Table1"];

            if (dtTable != null && dtTable.Rows.Count > 0)
            {
                dgData.DataSource = dtTable;
                dgData.DataBind();
            }
            else
            {
                dgData.DataSource = new System.Data.DataTable();
                dgData.DataBind();
            }

            var dtThrashHold = ds.Tables["Table2"];

            // Only the first row's thrashhold column is shown; when there is no threshold data,
            // the label is blanked.
            if (dtThrashHold != null && dtThrashHold.Rows.Count > 0)
                lblThrashhold.Text = dtThrashHold.Rows[0]["thrashhold"].C2Str();
            else
                lblThrashhold.Text = string.Empty;
        }

        void IView.Notify(string Mode, string Module, HelperLib.Enums.Result Result, string Message)
        {
            // Every result, success included, is shown through ActionMessage1.
            ShowMessage(ActionMessage1, Result, Mode, Module, Message);
        }

        public void SetLayout()
        {

        }
    }
}
