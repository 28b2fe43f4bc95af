/*
 * A shared launch page for certificate and audit reports, where PageCall chooses which option
 * block is shown and which report file opens. Unlike CertificateNotIssuedRegister, LoadData runs
 * from SetLayout on the first request, and it also seeds the interest box from
 * AppManager.IntrestRate. Choosing a section or pressing the load button refills the deductee
 * combo for the chosen section and dates. Printing packs the section, dates, interest and deductee
 * choice into a dictionary and converts it with ReportParameters.SetReportParams. The resulting
 * report URL goes to BasePage.Window.Execute.
 */
namespace EasyTDS.View
{
    using System;
    using System.Collections.Generic;
    
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    using Telerik.Web.UI;

    using TdsBAL.Globals;
    using TdsBAL.Core;
    using TdsBAL.Model;

    using HelperLib.View;
    using HelperLib.Conversion;
    using HelperLib.Controller;
    using HelperLib.Enums;
    using HelperLib.Data;
    // using HelperLib.Page; (namespace not in the project)
    // using HelperLib.Util; (namespace not in the project)
    using HelperLib.Model;
    // using HelperLib.Permissions; (namespace not in the project)
    using HelperLib.WebControls;
    using HelperLib.WebControls.Validator;
    using HelperLib.Extensions;

    using EasyTDS.Utils;

    public class CertificateRegister : BasePage, IView
    {
        #region Controls

        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected HelperLib.WebControls.ActionMessage ActionMessage1;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected System.Web.UI.WebControls.Panel pnlSection;
        protected Telerik.Web.UI.RadComboBox cboSection;
        protected System.Web.UI.WebControls.Panel Panel3;
        protected System.Web.UI.WebControls.Label Label2;
        protected Telerik.Web.UI.RadDatePicker rdpStartdate;
        protected System.Web.UI.WebControls.Label Label4;
        protected Telerik.Web.UI.RadDatePicker rdpToDate;
        protected System.Web.UI.WebControls.Panel Panel4;
        protected System.Web.UI.WebControls.RadioButton rdoAll;
        protected System.Web.UI.WebControls.RadioButton rdoSelect;
        protected Telerik.Web.UI.RadComboBox cboDeductee;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divCertificate;
        protected System.Web.UI.WebControls.Label lblSummary;
        protected System.Web.UI.WebControls.CheckBox chkSummary;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divAudit;
        protected System.Web.UI.WebControls.Label Label1;
        protected Telerik.Web.UI.RadNumericTextBox txtInterest;
        protected System.Web.UI.WebControls.Label lblPartyWise;
        protected System.Web.UI.WebControls.CheckBox chkPartyWise;
        protected System.Web.UI.WebControls.Panel pnlButton;
        protected HelperLib.WebControls.IconButton btnPrint;
        protected HelperLib.WebControls.IconButton btnCancel;
        protected System.Web.UI.WebControls.Button btnLoadDeductee;

        #endregion

        #region Property

        public int ItemID
        {
            get { return this.QS(Constants.ITEMCODE).C2Int(); }
        }

        public string PageType
        {
            get { return this.QS(Constants.INIT); }
        }

        /// <summary>
        /// The caller value, compared with Constants.AUDIT and Constants.REGISTER in both SetLayout
        /// and btnPrint_Click.
        /// </summary>
        public string PageCall
        {
            get { return this.QS(Constants._CALLER); }
        }

        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            // The controller over M_TDSRegister is created on every request and before SetLayout,
            // because SetLayout's LoadData call and both handlers go through it.
            this.Ctr = new Controller(this as IView);
            this.Ctr.DataModel = new M_TDSRegister() as ModelBase;

            this.SetLayout();

            InputValidatorHelper.Validate_Index(this.cboSection, 1, Constants._SECTION);
            InputValidatorHelper.Validate_Submit(this.btnPrint);
        }

        /// <summary>
        /// The same deductee request as on the not-issued page: mode _DEDUCTEE, the section and the
        /// dates formatted with _DATE. A FAIL result leaves the combo as it was.
        /// </summary>
        public void LoadDedutees()
        {
            this.Hash = new Dictionary<string, object>();
            this.Hash[Constants.MODE] = Constants._DEDUCTEE;
            this.Hash[Constants._SECTION] = this.cboSection.SelectedValue.C2StrID();
            this.Hash[Constants._STARTDATE] = this.rdpStartdate.SelectedDate.C2Date().ToString(Constants._DATE);
            this.Hash[Constants._TODATE] = this.rdpToDate.SelectedDate.C2Date().ToString(Constants._DATE);

            LiteTable dt = this.Ctr.ToTable(this.Hash);

            if (this.Ctr.DataModel.ResultType == Result.FAIL)
            {
                return;
            }

            this.SetListData(this.cboDeductee, dt, Constants.TXTGRIDDATA, Constants.VALGRIDDATA);
            this.PreSeedList(this.cboDeductee, true, new string[] { Constants.SELECT, string.Empty });
        }

        /// <summary>
        /// The LIST table is discarded and only its ResultType gates the rest; the same dictionary
        /// is then passed to TDSHelper.SectionList. On FAIL, the sections, default dates and
        /// interest rate all stay unset.
        /// </summary>
        public void LoadData()
        {
            this.Hash = new Dictionary<string, object>();
            this.Hash[Constants.MODE] = Constants.LIST;
            this.Ctr.ToTable(this.Hash);

            if (this.Ctr.DataModel.ResultType == Result.FAIL)
            {
                return;
            }

            this.SetListData(this.cboSection, TDSHelper.SectionList(this.Hash), Constants.ANAME, Constants.ACODE);
            this.PreSeedList(this.cboSection, true, new string[] { Constants.SELECT, string.Empty });

            this.rdpStartdate.SelectedDate = TDSHelper.GetStartDate();
            this.rdpToDate.SelectedDate = TDSHelper.GetEndDate();
            this.txtInterest.Text = AppManager.IntrestRate.C2Str();
        }

        protected void cboSection_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            this.LoadDedutees();
        }

        #endregion

        #region IView

        /// <summary>
        /// SUCCESS closes the window with Constants._CERTIFICATE; any other result is shown in
        /// ActionMessage1.
        /// </summary>
        void IView.Notify(string command, string message, Result result, string id)
        {
            if (result == Result.SUCCESS)
            {
                BasePage.Window.Close(this, Constants._CERTIFICATE);
                return;
            }

            this.ShowMessage(this.ActionMessage1, result, command, message, id);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Runs on the first request only. It loads data, then shows divAudit for an AUDIT caller
        /// or divCertificate for a REGISTER caller. Any other caller value shows neither block.
        /// </summary>
        public void SetLayout()
        {
            if (!IsPostBack)
            {
                this.LoadData();

                if (this.PageCall == Constants.AUDIT)
                {
                    this.divAudit.Visible = true;
                }
                else if (this.PageCall == Constants.REGISTER)
                {
                    this.divCertificate.Visible = true;
                }
            }
        }

        #endregion

        #region Actions

        protected void btnPrint_Click(object sender, EventArgs e)
        {
            if (this.Validations.ValidationFailed())
            {
                return;
            }

            this.Hash = new Dictionary<string, object>();
            // Dates are sent as SelectedDate values, while LoadDedutees sends formatted strings.
            this.Hash[Constants._STARTDATE] = this.rdpStartdate.SelectedDate;
            this.Hash[Constants._TODATE] = this.rdpToDate.SelectedDate;
            this.Hash[Constants._SECTION] = this.cboSection.SelectedValue.C2StrID();

            // Even after the validators pass, an empty section stops printing with a
            // _SECTION_SELECT error.
            if (this.Hash[Constants._SECTION].C2Str() == string.Empty)
            {
                this.ShowMessage(this.ActionMessage1, Result.ERROR, Constants._SECTION_SELECT, string.Empty, string.Empty);
                return;
            }

            this.Hash[Constants.COMPANYID] = TdsBAL.Globals.Users.CompanyID;
            // The interest text is converted with C2Dbl, so the value sent is a double parsed from
            // the box, not the raw text.
            this.Hash[Constants._INTEREST] = this.txtInterest.Text.C2Dbl();

            if (this.rdoAll.Checked)
            {
                this.Hash[Constants._DEDUCTEE] = Constants.ALL;
                this.Hash[Constants.CODE] = 0;
            }
            else
            {
                this.Hash[Constants._DEDUCTEE] = Constants.COLLECTION;
                this.Hash[Constants.CODE] = this.cboDeductee.SelectedValue.C2IntID();
            }

            // MODE and the _CERTIFICATENOTISSUED flag take the same values the not-issued page
            // sends.
            this.Hash[Constants.MODE] = Constants._PRINT_CERTIFICATE;
            this.Hash[Constants._CERTIFICATENOTISSUED] = true;
            this.Hash[Constants.USER] = TdsBAL.Globals.Users.UserID;

            // Get the Report
            string reportFile = string.Empty;

            // REGISTER uses _REPORT_CERTIFICATE, or _REPORT_CERTIFICATE_SUMMARY when chkSummary is
            // checked. AUDIT uses _REPORT_AUDIT when chkPartyWise is checked, otherwise
            // _REPORT_AUDIT_DEDUCTEE. Each name is prefix, then AssessmentYear, then REPORT_EXT.
            // With any other caller value, reportFile stays empty.
            if (this.PageCall == Constants.REGISTER)
            {
                if (!this.chkSummary.Checked)
                {
                    reportFile = Constants._REPORT_CERTIFICATE + TdsBAL.Globals.Users.AssessmentYear + Constants.REPORT_EXT;
                }
                else
                {
                    reportFile = Constants._REPORT_CERTIFICATE_SUMMARY + TdsBAL.Globals.Users.AssessmentYear + Constants.REPORT_EXT;
                }
            }
            else if (this.PageCall == Constants.AUDIT)
            {
                if (chkPartyWise.Checked)
                {
                    reportFile = Constants._REPORT_AUDIT + TdsBAL.Globals.Users.AssessmentYear + Constants.REPORT_EXT;
                }
                else
                {
                    reportFile = Constants._REPORT_AUDIT_DEDUCTEE + TdsBAL.Globals.Users.AssessmentYear + Constants.REPORT_EXT;
                }
            }

            string queryString = ReportParameters.SetReportParams(this.Hash);
            BasePage.Window.Execute(this, Constants.REPORT_PATH + reportFile + Constants.REPORT_PARAMETERS + queryString + Constants._TARGETWINDOW);

        }

        /// <summary>
        /// Enables the deductee combo after the load attempt, whether or not the load succeeded.
        /// </summary>
        protected void btnLoadDeductee_Click(object sender, EventArgs e)
        {
            this.LoadDedutees();
            this.cboDeductee.Enabled = true;
        }

        #endregion
    }
}
