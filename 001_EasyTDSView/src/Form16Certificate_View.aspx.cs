/*
 * Lists certificate rows for one deductee, filtered by section and quarter, and issues
 * certificates for the rows the user selects. Query-string properties carry the deductee,
 * certificate type and calling context. Page_Load rebuilds the controller with the certificate
 * model on every request, fills the section list on the first request and stores the latest TAN
 * registration ID through Window.SetValue. The grid loads data only on postbacks. Issuing posts
 * the selected keys as an update and, on success, opens a report page in a new window using
 * parameters from hidden fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using HelperLib.Enums;
using HelperLib.View;
using HelperLib.Extensions;
using HelperLib.Data;
using Telerik.Web.UI;

using TdsBAL.Globals;
using TdsBAL.Core;
using TdsBAL.Utils;
using TdsBAL.Model;
using HelperLib.Controller;




namespace EasyTDS.View
{
    public partial class Form16Certificate_View : BasePage, IView
    {


        #region Properties

        public int ItemID
        {
            get
            {
                return QS("ItemID").C2Int();
            }
        }


        public int DeducteeID
        {
            get
            {
                return QS("DeducteeID").C2Int();
            }
        }

        public string PageType
        {
            get
            {
                return QS("From");
            }
        }

        public string DeducteeName
        {
            get
            {
                return QS("DeducteeName");
            }
        }

        public string PageCall
        {
            get
            {
                return QS("Pagecall");
            }
        }

        

        public string CertificateType
        {
            get
            {
                return QS("CertTYPE");
            }
        }
        public bool IsView
        {
            get
            {
                return QS("IsView").C2Bool();
            }
        }



        #endregion

        #region PageLoad

        protected void Page_Load(object sender, EventArgs e)
        {
            Ctr = new Controller(this);
            Ctr.DataModel = new TdsBAL.Model.M_TDSCertifiacate();
            SetLayout();
            SetPermissions(RadToolBar1);

            string strTANregID = TDSHelper.GetLatestTanRegID(DeducteeID);
            Window.SetValue(this, "TANRegID", strTANregID);


        }

        #endregion
        #region LoadData

        private void loadData()
        {
            // A local dictionary shadows the page's Hash field, so that field is left as it was.
            Dictionary<string, object> Hash = new Dictionary<string, object>();

            Hash["Method"] = "View";
            Hash["nDeducteeID"] = DeducteeID;
            Hash["sectionID"] = CboSection.SelectedValue.C2Str();

            Hash["TANRegID"] = TDSHelper.GetLatestTanRegID(DeducteeID);
            Hash["PageType"] = PageType;
            Hash["PageCall"] = PageCall;
            Hash["IsView"] = IsView;
            Hash["quarterID"] = cboQuarter.SelectedValue.C2Str();
            Hash["CertType"] = CertificateType;

            LiteTable ds = Ctr.ToTable(Hash);

            if (Ctr.DataModel.ResultType == Result.Failed)
            {
                return;
            }

            // Only assigns the data source; binding happens through the grid's rebind or its
            // NeedDataSource event.
            dgData.DataSource = ds;
        }

        public void loadSectionList()
        {

            Hash = new Dictionary<string, object>();

            Hash["Method"] = "SectionList";
            Hash["Value"] = string.Empty;
            Hash["CertType"] = CertificateType; ;
            Hash["TDS_分圭"] = QS("QuerterID").C2Str();


            // Sections come from the shared helper rather than the controller, and the list is
            // then preceded by an **NA** entry whose text and value are the same.
            LiteTable ds = TDSHelper.SectionList(Hash);

            if (Ctr.DataModel.ResultType == Result.Failed)
            {
                return;
            }

            SetListData(CboSection, ds, "nSectionID", "sSectionName");
            PreSeedList(CboSection, true, "**NA**", "**NA**");


        }

        #endregion

        #region Events

        protected void btnFilter_Click(object sender, EventArgs e)
        {
        loadData();
            dgData.Rebind();
        }

        #endregion

        #region IView Members

        void IView.Notify(string Message, string Args, Result result, string SourceCtrl)
        {
            ShowMessage(ActionMessage1, result, Message, Args, SourceCtrl);
        }

        public void SetLayout()
        {
            if (!IsPostBack)
            {
                this.loadSectionList();
                // The query-string deductee name is HTML-encoded before being appended, and only
                // on the first request, so it is added once.
                this.lblDeducteeName.Text = this.lblDeducteeName.Text+ " " +  HttpUtility.HtmlEncode(DeducteeName);
            }
        }

        #endregion

        #region Overriden Methods

        protected void dgData_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            // On the first request the grid gets no data; rows appear only after a postback such
            // as the filter button.
            if (IsPostBack )
            {
                loadData();
            }
        }

        #endregion

        #region Events

        protected void btnAddRecord_OnClick(object sender, EventArgs e)
        {
            
            Hash = new Dictionary<string, object>();
            string strId = string.Empty;
            
            // TANRegID here carries the certificate ID hidden field's value, converted to int.
            Hash["TANRegID"] = hdnCertificateID.Value.C2Int();

            // Each selected row's key is read from the grid's key values by its item index, under
            // the first client key name. For keys 12 and 15 the string becomes "12,15," and is
            // trimmed to "12,15".
            for (int i = 0; i < dgData.SelectedItems.Count; i++)
            {
                strId += ((Hashtable)dgData.MasterTableView.DataKeyValues[dgData.SelectedItems[i].ItemIndex])[dgData.MasterTableView.ClientDataKeyNames[0]] + ",";
            }

            Hash["DeducteeID"] = strId.Trim(',');

            Hash["Method"] = "Post";
            Ctr.Update(Hash);

            // A failed update stops here without reloading the grid. Any result other than Success
            // skips the report but still reloads below.
            if (Ctr.DataModel.ResultType == Result.Failed)
            {
                return;
            }
            else if (Ctr.DataModel.ResultType == Result.Success)
            {
                Hash = new Dictionary<string, object>();

                string strQuarterID = hdnQuarterID.Value.ToString();
                Hash["CompanyID"] = Users.CompanyID;
                Hash["YearID"] = Users.YearID;
                Hash["nTANID"] = TDSHelper.GetLatestTanRegID(DeducteeID);
                Hash["QuaterNumber"] = strQuarterID;
                Hash["AssesmentYear"] = TDSUtils.SplitAssessmentYear();

                // Both date bounds come from the quarter held in the hidden field, not from the
                // quarter combo.
                Hash["FromDate"] = TDSUtils.GetStartingDateOfQuarter(strQuarterID);
                Hash["ToDate"] = TDSUtils.GetEndingDateOfQuarter(strQuarterID);



                // The hidden annexure flag becomes 1 or 0 for the report.
                if (hdnAnnexure.Value.C2Bool())
                {
                    Hash["Annexure"] = 1;
                }
                else
                {
                    Hash["Annexure"] = 0;
                }


                Hash["CertificateType"] = CertificateType;
                Hash["nDeducteeID"] = DeducteeID;
                Hash["CertificateNo"] = hdnCertificateID.Value.C2Int();
                Hash["AckNo"] = hdnAckNo.Value.C2Str();


                Hash["CertificatePdf"] = true;

                string strReportViewer = string.Empty;

                // The report page depends on the consolidate flag and the certificate type, with
                // the assessment year appended to the page name. For example, 26Q without
                // consolidation gives ../Report/Form_16Q/Form_16Q_1 plus the year plus .aspx.
                // Other certificate types leave the path empty.
                if (hdnConsolidate.Value.C2Bool())
                {
                    if (CertificateType == "26Q")
                    {
                        strReportViewer = "../Report/Form_16Q/Form_16Q_ALL" + Users.AssessmentYear + ".aspx";
                    }
                    else if (CertificateType == "27Q")
                    {
                        strReportViewer = "../Report/Form_27Q/Form_27Q_ALL_" + Users.AssessmentYear + ".aspx";
                    }
                }
                else
                {
                    if (CertificateType == "26Q")
                    {
                        strReportViewer = "../Report/Form_16Q/Form_16Q_1" + Users.AssessmentYear + ".aspx";
                    }
                    else if (CertificateType == "27Q")
                    {
                        strReportViewer = "../Report/Form_27Q/Form_27Q_1_" + Users.AssessmentYear + ".aspx";
                    }
                }

                string qs = ReportParameters.SetReportParams(Hash);

                // ReportParameters turns the collected values into a query string, and client
                // script opens the report in a new window.
                Window.Execute(this, "window.open('" + strReportViewer +  "?"  + qs + "','_blank')");
            }

            // The grid is reloaded and rebound after the update, whether or not a report was
            // opened.
            loadData();
            dgData.Rebind();
        }

        #endregion
    }
}
