/*
 * Lists the deductees of a chosen section in a grid for batch certificate printing and presets
 * period dates by quarter. On the first request, SetLayout fills the section list for the
 * query-string certificate type and binds the grid. Section changes, FilterDeductee and Button1
 * rebuild the grid's data source and rebind it. The quarter radio handlers derive start and end
 * dates from the user's assessment year and write them to four date pickers.
 */
using System;
using HelperLib.Controller;
using HelperLib.Data;
using HelperLib.Enums;
using HelperLib.Model;
using HelperLib.View;
using TdsBAL.Model;
using HelperLib.Extensions;
using System.Collections.Generic;
using Telerik.Web.UI;
using TdsBAL.Globals;

namespace EasyTDS.View
{
    public partial class TDSCertificateBatchPrint : BasePage, IView
    {
        #region Querystring Parameters
        public int SectionID
        {
            get { return QS(Params.SectionID).C2Int(); }
        }

        public string CertificateType
        {
            get { return QS(Params.CertificateType).C2Str(); }
        }

        public string PageType
        {
            get { return QS(Params.TDSPageType); }
        }
        #endregion

        #region Page Events
        protected void Page_Load(object sender, EventArgs e)
        {
            // The controller is created on every request so that grid rebinds on postbacks can
            // query through it.
            Ctr = new Controller(this);
            Ctr.DataModel = new M_TDSCertifiacate();
            SetLayout();
        }
        #endregion

        #region Control Events
        protected void FilterDeductee(object sender, EventArgs e)
        {
            // BindGrid only sets the data source; Rebind makes the grid redraw, and its
            // NeedDataSource event calls BindGrid once more.
            BindGrid();
            dgData.Rebind();
        }
        protected void cboSection_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            BindGrid();
            dgData.Rebind();
        }
        protected void rdoQuarter1_CheckedChanged(object sender, EventArgs e)
        {
        }
        protected void rdoQuarter2_CheckedChanged(object sender, EventArgs e)
        {
            // The first four characters of the assessment year are used as the year. The end day
            // comes from DateTime.DaysInMonth for September, which is 30, placed before the
            // September text. Both pairs of pickers get the same dates.
            string currentYear = Users.AssessmentYear.C2Str().Substring(0, 4);
            string startDate = Constants.July1 + currentYear;
            string endDate = DateTime.DaysInMonth(currentYear.C2Int(), 9) + Constants.September + currentYear;
            rdpStartDate.SelectedDate = startDate.C2Date();
            rdpFromDate.SelectedDate = startDate.C2Date();
            rdpEndDate.SelectedDate = endDate.C2Date();
            rdpToDate.SelectedDate = endDate.C2Date();
        }
        protected void rdoQuarter3_CheckedChanged(object sender, EventArgs e)
        {
            string currentYear = Users.AssessmentYear.C2Str().Substring(0, 4);
            string startDate = Constants.October1 + currentYear;
            // DaysInMonth for December is always 31, so the end date is 31 followed by the
            // December text and the year.
            string endDate = DateTime.DaysInMonth(currentYear.C2Int(), 12) + Constants.December + currentYear;
            rdpStartDate.SelectedDate = startDate.C2Date();
            rdpFromDate.SelectedDate = startDate.C2Date();
            rdpEndDate.SelectedDate = endDate.C2Date();
            rdpToDate.SelectedDate = endDate.C2Date();
        }
        protected void rdoQuarter4_CheckedChanged(object sender, EventArgs e)
        {
            // The fourth quarter takes characters five to eight of the assessment year instead,
            // and its end day is the day count of March, 31.
            string currentYear = Users.AssessmentYear.C2Str().Substring(4, 4);
            string startDate = Constants.January1 + currentYear;
            string endDate = DateTime.DaysInMonth(currentYear.C2Int(), 3) + Constants.March + currentYear;
            rdpStartDate.SelectedDate = startDate.C2Date();
            rdpFromDate.SelectedDate = startDate.C2Date();
            rdpEndDate.SelectedDate = endDate.C2Date();
            rdpToDate.SelectedDate = endDate.C2Date();
        }
        #endregion

        #region UserDefined Methods
        /// <summary>
        /// On failure the method returns without assigning a data source. The selected section
        /// value is sent as a string.
        /// </summary>
        public void BindGrid()
        {
            Hash = new Dictionary<string, object>();
            Hash[Params.SectionID] = cboSection.SelectedValue.C2Str();
            Hash[Params.Actions] = Constants.GetDeductee;
            LiteTable table = Ctr.ToTable(Hash);
            if (Ctr.DataModel.ResultType == Result.Failure)
            {
                return;
            }
            dgData.DataSource = table;
        }

        /// <summary>
        /// The grid raises this whenever it needs data, such as on Rebind, so BindGrid reruns the
        /// lookup each time.
        /// </summary>
        protected void dgData_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            BindGrid();
        }

        public void LoadData()
        {
            Hash = new Dictionary<string, object>();
            Hash[Params.Actions] = Constants.GetSectionId;
            Hash[Params.CertificateType] = CertificateType;
            LiteTable table = Ctr.ToTable(Hash);
            if (Ctr.DataModel.ResultType == Result.Failure)
            {
                return;
            }
            // The SectionID column gives each item's value and Section gives its text; BindGrid
            // reads that value back.
            SetListData(cboSection, table, Params.SectionID, Params.Section);
        }
        #endregion

        # region IView Members
        void IView.Notify(string msg, string action, Result result, string url)
        {
            // Success closes the window and passes the template id; only other results show a
            // message.
            if (result == Result.Success)
            {
                Window.Close(this, Constants.Template.TemplateId);
                return;
            }
            ShowMessage(ActionMessage1, result, msg, action, url);
        }
        #endregion

        public void SetLayout()
        {
            // LoadData must run before BindGrid because the grid query uses the section list's
            // selected value, which only exists once the list is filled.
            if (!IsPostBack)
            {
                LoadData();
                BindGrid();
            }
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            BindGrid();
            dgData.Rebind();
        }
    }
}
