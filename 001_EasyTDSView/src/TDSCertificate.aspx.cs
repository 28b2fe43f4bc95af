/*
 * Shows and saves the signatory and numbering details for one TDS certificate, chosen by query
 * string values. On the first request, LoadData asks the controller for two result tables. It
 * fills the signatory fields from the first table and proposes the next certificate number from
 * the second. On submit, btnSubmit_Click gathers the fields, strips the prefix and suffix off the
 * number and sends a create or update through the same controller. The controller reports back
 * through IView.Notify.
 */
using System;
using HelperLib.Controller;
using HelperLib.Data;
using HelperLib.Enums;
using HelperLib.Model;
using HelperLib.View;
using TdsBAL.Model;
using TdsBAL.Core;
using HelperLib.Extensions;
using System.Data;
using System.Collections.Generic;
using Telerik.Web.UI;
using HelperLib.WebControls;
using System.Web;
using System.Web.UI.WebControls;
using TdsBAL.Globals;

namespace EasyTDS.View
{
    public partial class TDSCertificate : BasePage, IView
    {
        #region Querystring Parameters
        
        /// <summary>
        /// Each getter calls QS again on every access; no value is stored on the page.
        /// </summary>
        public string ItemID
        {
            get { return QS(Params.ItemID).C2Str(); }
        }
        public int SectionID
        {
            get { return QS(Params.SectionID).C2Int(); }
        }
        public int DeducteeID
        {
            get { return QS(Params.DeducteeID).C2Int(); }
        }
        public string QuarterID
        {
            get { return QS(Params.QuarterID).C2Str(); }
        }
        public string PageType
        {
            get { return QS(Params.TDSPageType); }
        }
        public string CertificateType
        {
            get { return QS(Params.CertificateType); }
        }
        #endregion

        #region Page Events
        protected void Page_Load(object sender, EventArgs e)
        {
            // The controller is rebuilt on every request, postbacks included, because
            // btnSubmit_Click uses Ctr after this runs and LoadData needs it on the first request.
            Ctr = new Controller(this);
            Ctr.DataModel = new M_TDSCertifiacate();
            SetLayout();
            if (!IsPostBack)
            {
                // Loading only on the first request keeps the user's postback edits from being
                // overwritten by stored values.
                LoadData();
            }
        }
        #endregion

        #region UserDefined Methods
        public void LoadData()
        {
            Hash = new Dictionary<string, object>();
            Hash[Params.Actions] = Constants.GetCertificateRelevantData;
            Hash[Params.ItemID] = ItemID;
            // TanRegID is derived from DeducteeID through TDSHelper rather than read from the
            // query string; btnSubmit_Click repeats the same lookup.
            Hash[Params.TanRegID] = TDSHelper.GetLatestTanRegID(DeducteeID);
            Hash[Params.CertificateType] = CertificateType;
            Hash[Params.QuarterID] = QuarterID;
            Hash[Params.DeducteeID] = DeducteeID;
            Hash[Params.SectionID] = SectionID;


            // The code below reads two tables from the set, signatory details at index 0 and
            // numbering at index 1. On failure the method returns before any label or field is
            // touched.
            LiteSet set = Ctr.ToSet(Hash);
            if (Ctr.DataModel.ResultType == Result.Failure)
            {
                return;
            }
            // The text is appended to, not replaced, so any markup text stays in front; since
            // LoadData runs only on the first request, it is appended once.
            lblQuarterName.Text += HttpUtility.HtmlEncode(CertificateType);
            string quarterName = string.Empty;

            // An unmatched QuarterID leaves quarterName empty, so lblForm ends with the hyphen and
            // no quarter name.
            if (QuarterID == FilterQuarterID.Q1)
            {
                quarterName = Constants.Q1;
            }
            else if (QuarterID == FilterQuarterID.Q2)
            {
                quarterName = Constants.Q2;
            }
            else if (QuarterID == FilterQuarterID.Q3)
            {
                quarterName = Constants.Q3;
            }
            else if (QuarterID == FilterQuarterID.Q4)
            {
                quarterName = Constants.Q4;
            }

            lblForm.Text += HttpUtility.HtmlEncode(CertificateType) + Constants.Hypen + quarterName;
            
            LiteTable table = set.Tables[0];
            // With no row, the five fields keep their markup values.
            if (table.Rows.Count > 0)
            {
                SetTextData(txtFatherName, table.Rows[0]["FatherName"]);
                SetTextData(txtPlaceofIssue, table.Rows[0]["PlaceofIssue"]);
                SetTextData(txtDesignation, table.Rows[0]["Designation"]);
                SetTextData(txtAckNo, table.Rows[0]["AckNo"].C2Str());
                SetTextData(txtName, table.Rows[0]["SignatoryName"]);
                
            }
            LiteTable table2 = set.Tables[1];
            if (table2.Rows.Count > 0)
            {
                // The proposed number is the stored CertificateNumber plus one, wrapped in prefix
                // and suffix: stored 41, prefix "A" and suffix "/X" give "A42/X". The prefix and
                // suffix are kept in labels so btnSubmit_Click can strip them again.
                int num = table2.Rows[0]["CertificateNumber"].C2Int() + 1;
                this.lblPreffix.Text = table2.Rows[0]["Preffix"].C2Str();
                this.lblSuffix.Text = table2.Rows[0]["Suffix"].C2Str();
                string number = lblPreffix.Text + num + lblSuffix.Text;
                SetTextData(txtCertificateNo, number);
            }
            // The issue date defaults to the current server time even when no data rows came back.
            txtDateofIssue.SelectedDate = DateTime.Now;
        }

        /// <summary>
        /// Only the Insert and Details page types change the button: Insert renames it to Save,
        /// which btnSubmit_Click turns into an update, and Details hides it. Any other type keeps
        /// the markup text.
        /// </summary>
        public void SetLayout()
        {
            if (!IsPostBack)
            {
                if (PageType == Pages.Insert)
                {
                    SetTextData(btnSubmit, Constants.ButtonNames.Save);
                }
                else if (PageType == Pages.Details)
                {
                    RenderCtl(btnSubmit, false);
                }
            }
        }

        #endregion

        #region Control Events
        protected void btnSubmit_Click(object sender, EventArgs e)
        {

            // A fresh Hash is built from the edited controls and the query string; the certificate
            // number is sent without its prefix and suffix, which go as separate entries.
            Hash = new Dictionary<string, object>();
            Hash[Params.TanRegID] = TDSHelper.GetLatestTanRegID(DeducteeID);
            Hash[Params.DateofIssue] = this.txtDateofIssue.SelectedDate;
            Hash[Params.Name] = GetTextData(txtName);
            string cerText = txtCertificateNo.Text;
            Hash[Params.FatherName] = GetTextData(txtFatherName);
            Hash[Params.PlaceofIssue] = GetTextData(txtPlaceofIssue);
            Hash[Params.Designation] = GetTextData(txtDesignation);
            Hash[Params.CertificateType] = CertificateType;
            Hash[Params.QuarterID] = QuarterID;
            Hash[Params.AckNo] = GetTextData(txtAckNo);
            Hash[Params.DeducteeID] = DeducteeID;
            Hash[Params.ItemID] = ItemID;
            Hash[Params.SectionID] = SectionID;
            Hash[Params.CheckBoxstatus] = txtCertificateNo.Text;
            // Each part is stripped only when it is non-empty and matches exactly at that end:
            // "A42/X" with prefix "A" and suffix "/X" gives "42". A number retyped without the
            // prefix keeps its leading text.
            if (lblPreffix.Text != string.Empty && cerText.StartsWith(lblPreffix.Text, StringComparison.Ordinal))
            {
                cerText = cerText.Substring(lblPreffix.Text.Length);
            }
            if (lblSuffix.Text != string.Empty && cerText.EndsWith(lblSuffix.Text, StringComparison.Ordinal))
            {
                cerText = cerText.Substring(0, cerText.Length - lblSuffix.Text.Length);
            }
            Hash[Params.CertificateNumber] = cerText;
            Hash[Params.CertificateNumberSeries] = GetTextData(txtAckNo);
            Hash[Params.Preffix] = lblPreffix.Text;
            Hash[Params.Suffix] = lblSuffix.Text;
            Hash[Params.Signatory] = txtName.Text;
            // An integer output parameter is passed for the controller to fill.
            Hash[Params.OutParameters] = new OuputParameter(SqlDbType.Int);
            // The action is chosen by the button's current text: Submit creates, Save updates, and
            // any other text sends nothing.
            if (GetTextData(btnSubmit) == Constants.ButtonNames.Submit)
            {
                Hash[Params.Actions] = Constants.Create;
                Ctr.Create(Hash);
            }
            else if (GetTextData(btnSubmit) == Constants.ButtonNames.Save)
            {
                Hash[Params.Actions] = Constants.Update;
                Ctr.Update(Hash);
            }
        }
        #endregion

        #region IView Members
        void IView.Notify(string msg, string action, Result result, string url)
        {
            bool isAnnex = chkAnnexure.Checked;
            bool isMonthwise = chkMonthwise.Checked;

            // The window is closed and the message shown whatever the result.
            Window.Close(this);
            ShowMessage(ActionMessage1, result, msg, action, url);
        }
        #endregion


    }
}
