/*
 * Drives a web form that adds, edits or shows one deductee payment, built on a HelperLib
 * controller that takes a dictionary of named values with an "action" key and returns a set of
 * named tables. On the first request Page_Load builds the controller and model, then SetLayout
 * runs LoadData to fill the lists and fields and InitComputation to fetch the rates for the chosen
 * section. Query-string values give the payment, deductee, section and page mode, and the mode
 * changes what the submit button does. On submit, btnSubmit_Click checks locked months and
 * certificate rules, then sends either an insert or an update, and IView.Notify closes the window
 * on success or shows the error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using EasyTDS.Utils;

// using HelperLib.Core; (namespace not in the project)
using HelperLib.Data;
using HelperLib.Enums;
using HelperLib.Extensions;
using HelperLib.View;
using HelperLib.WebControls.Validator;

using Telerik.Web.UI;

using TdsBAL.Globals;
using TdsBAL.Core;

namespace EasyTDS.View
{
    public partial class DeducteePayment_Add : BasePage, IView
    {

        #region Properties

        /// <summary>
        /// Payment being edited, read from the query string through C2Int; submit treats values of
        /// zero or less as a new payment and inserts it.
        /// </summary>
        public int ItemID { get { return QS("ID").C2Int(); } }

        public string SectionID { get { return QS("SID").C2Str(); } }

        public int DeducteeID { get { return QS("DID").C2Int(); } }

        /// <summary>
        /// Page mode from the query string: "M" labels the button "Update" and loads stored reason
        /// fields, and "I" hides the submit button; other values leave the form in add mode.
        /// </summary>
        public string PageType { get { return QS("PageType"); } }

        public string ParentPageCall { get { return QS("PCall"); } }
        #endregion

        #region Page Load

        /// <summary>
        /// Runs on every request, so the controller is rebuilt each time, but SetLayout loads data
        /// only on the first request and view state carries the form on postbacks.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

            // The controller must exist before SetLayout, because LoadData and ShowallRate both
            // call Ctr.ToSet.
            this.Ctr = new HelperLib.Controller.Controller(this);
            this.Ctr.DataModel = new TdsBAL.Model.M_DeducteeCompute();
            SetLayout();
            int ayear = Users.AssessmentYear;
            int finYear = ayear.ToString().Substring(4, 4).C2Int() - 1;
            Window.SetValue(this, "MaxDate", finYear);
            int finYearStart = Users.AssessmentYear.ToString().Substring(0, 4).C2Int() - 1;
            Window.SetValue(this, "MinDate", finYearStart);
            InputValidatorHelper.Validate_Index(this.CboSection, 1, "Section");
            InputValidatorHelper.Validate_Date(this.txtPaymentdate, "Payment Date", "Payment Date");
            InputValidatorHelper.Validate(this.txtAmonutPaid, "Amount Paid");
            InputValidatorHelper.Validate_Submit(this.btnSubmit, "Submit", false);
        }

        /// <summary>
        /// Fetches every table for the form in one controller call and fills the lists before the
        /// fields, so stored values can then be selected in them.
        /// </summary>
        public void LoadData()
        {
            this.Hash = new Dictionary<string, object>();
            this.Hash["action"] = "Models.Dedutee.Payment.Controller";
            this.Hash["ID"] = this.ItemID;
            this.Hash["DID"] = this.DeducteeID;
            this.Hash["tanRegID"] = TDSHelper.GetLatestTanRegID(this.DeducteeID);
            // Sends whatever the section combo holds at the time of the call, since the section
            // list is only filled further down.
            this.Hash["SectionID"] = CboSection.SelectedValue.C2Str();

            var Set = this.Ctr.ToSet(this.Hash);

            // On an error result the form stays empty; the failure is reported through the view,
            // not here.
            if (Ctr.DataModel.ResultType == Result.ERROR) { return; }
            SetListData(this.cboReason, Set.Tables["DeducteeReasons"], "ReasonID", "ReasonText");
            this.PreSeedList(this.cboReason, false, new[] { "0", string.Empty });

            // Copies the Is27Q27EQAmount and Type columns onto each combo item as attributes,
            // which is27QSection, InitComputation and btnSubmit_Click later read from the selected
            // item.
            DynamicCombo.SetComboAttribute(
                   this.CboSection,
                   Set.Tables["SectionList"],
                   "SectionID",
                   "SectionFullName",
                   new string[] {
                        "Key",
                        "Is27Q27EQAmount",
                        "Type"});
            this.PreSeedList(this.CboSection, true, new[] { "0", string.Empty });
            if (!SectionID.IsBlank())
            {
                CboSection.SelectedValue = SectionID;
            }
            this.SetListData(this.ddlCountry, Set.Tables["Countries"], "CountryCode", "CountryName");
            this.PreSeedList(this.ddlCountry, false, new[] { "0", "--Select--" });

            this.SetListData(this.ddlRemittance, Set.Tables["Remittance"], "RemitanceID", "RemitanceDescription");
            this.PreSeedList(this.ddlRemittance, false, new[] { "0", "--Select--" });
            // The payment and rate tables are named with the assessment year as a suffix, so both
            // sides must agree on that year.
            LiteTable DeducteePayment = Set.Tables["DeducteePayment_ID_" + Users.AssessmentYear];
            LiteTable TANDeducteeRate = Set.Tables["TANDeducteeRate_" + Users.AssessmentYear];
            LiteTable DeducteeData = Set.Tables["DeducteeRegistration"];
            LiteTable DeducteeDetails = Set.Tables["DeducteeDetails"];
            hdnPan.Value = DeducteeData.Rows[0]["PAN"].C2Str();
            if (DeducteeDetails != null && DeducteeDetails.Rows.Count > 0)
            {
                SetTextData(this.lblDeducteeCode, "Code : " + DeducteeDetails.Rows[0]["DeducteeCode"]);
                SetTextData(this.lblDeducteeName, "Name : " + DeducteeDetails.Rows[0]["DeducteeName"]);
                // In "M" mode the reason and certificate number come from the deductee details
                // first; a stored payment row below overwrites them.
                if (PageType == "M")
                {
                    SetTextData(this.cboReason, DeducteeDetails.Rows[0]["LDCReason"]);
                    SetTextData(this.txtCertificateNo, DeducteeDetails.Rows[0]["CertificateNo"]);
                }
                // Stored in hidden fields so ShowallRate can use the deductee type and reason flag
                // on this and later requests.
                SetTextData(hdnTypeID, DeducteeDetails.Rows[0]["TypeID"]);
                SetTextData(hdnIsReason, DeducteeDetails.Rows[0]["IsReason"]);
            }
            if (DeducteePayment != null && DeducteePayment.Rows.Count > 0)
            {
                SetTextData(this.txtPaymentdate, DeducteePayment.Rows[0]["PaymentDate"]);
                // Keeps the month number of the stored payment date, e.g. "5" for any day in May,
                // so submit can refuse edits to a payment whose original month is locked.
                hdnPrevDate.Value = DeducteePayment.Rows[0]["PaymentDate"].C2Date().Month.C2Str();
                ViewState["PrevPaymentMonth"] = hdnPrevDate.Value;
                SetTextData(this.txtAmonutPaid, DeducteePayment.Rows[0]["AmountPaid"]);
                hdnAmountPaid.Value = DeducteePayment.Rows[0]["AmountPaid"].C2Str();
                SetTextData(this.txtTaxRate, DeducteePayment.Rows[0]["TaxRate"]);
                hdnTaxRate.Value = DeducteePayment.Rows[0]["TaxRate"].C2Str();
                SetTextData(this.txtSurchargeRate, DeducteePayment.Rows[0]["SurchargeRate"]);
                hdnSurchargeRate.Value = DeducteePayment.Rows[0]["SurchargeRate"].C2Str();
                SetTextData(this.txtEduCessRate, DeducteePayment.Rows[0]["EducationCessRate"]);
                hdnEduCessRate.Value = DeducteePayment.Rows[0]["EducationCessRate"].C2Str();
                SetTextData(txtTDSDeductible, DeducteePayment.Rows[0]["TDSDeductIbilityManual"]);
                SetTextData(txtTDSDeducted, DeducteePayment.Rows[0]["TDSDeductedManual"]);
                hdnTDSDeducted.Value = DeducteePayment.Rows[0]["TDSDeductedManual"].C2Str();
                SetTextData(this.txtEduDedAmt, DeducteePayment.Rows[0]["EducationCessAmountManual"]);
                SetTextData(this.txtSurRateDedAmt, DeducteePayment.Rows[0]["SurchargeAmountManual"]);
                SetTextData(this.txtTaxDeductedAmt, DeducteePayment.Rows[0]["TaxAmountManual"]);
                if (GetBoolData(chkGrossingUp))
                {
                    chkGrossingUp.Visible = true;
                }
                if (GetBoolData(chkPaymentCredited))
                {
                    chkPaymentCredited.Visible = true;
                }
                SetBoolData(chkGrossingUp, DeducteePayment.Rows[0]["GrossingUp"]);
                SetBoolData(chkPaymentCredited, DeducteePayment.Rows[0]["IsCreditedINBook"]);
                // The reason combo is enabled only when the deductible and deducted amounts
                // differ, e.g. 10000 against 2000.
                if (DeducteePayment.Rows[0]["TDSDeductIbilityManual"].C2Dbl() != DeducteePayment.Rows[0]["TDSDeductedManual"].C2Dbl())
                {
                    cboReason.Enabled = true;
                }
                SetTextData(this.cboReason, DeducteePayment.Rows[0]["ReasonForLDC"]);
                SetTextData(this.txtCertificateNo, DeducteePayment.Rows[0]["CertificateNo"]);
                this.CboSection.SelectedValue = DeducteePayment.Rows[0]["SectionID"].C2Str();
                SetTextData(this.txtDateOfDeduction, DeducteePayment.Rows[0]["DateOfDeduction"]);
                SetTextData(this.chkGrossingUp, DeducteePayment.Rows[0]["GrossingUp"]);
                SetTextData(this.chkPaymentCredited, DeducteePayment.Rows[0]["IsCreditedINBook"]);
                // When the deduction date equals the payment date the checkbox is ticked and the
                // date box disabled; otherwise the box is editable only if no deduction date was
                // stored.
                if (DeducteePayment.Rows[0]["DateOfDeduction"].C2Date() == DeducteePayment.Rows[0]["PaymentDate"].C2Date())
                {
                    SetBoolData(isSameDate, true);
                    txtDateOfDeduction.Enabled = false;
                }
                else
                {
                    SetBoolData(isSameDate, false);
                    if (DeducteePayment.Rows[0]["DateOfDeduction"].C2IsBlank())
                    {
                        txtDateOfDeduction.Enabled = true;
                    }
                    else {
                        txtDateOfDeduction.Enabled = false;
                    }
                } 

                // Net amount is shown, not stored: amount paid minus TDS deducted, e.g. 100000 -
                // 10000 gives 90000.
                Double NetAmt = DeducteePayment.Rows[0]["AmountPaid"].C2Dbl() - DeducteePayment.Rows[0]["TDSDeductedManual"].C2Dbl();

                SetTextData(this.txtNetAmt, NetAmt);
                SetTextData(this.txtRefNo, DeducteePayment.Rows[0]["RefNo"]);
                SetTextData(this.txtInvoiceNo, DeducteePayment.Rows[0]["InvoiceNo"]);
                SetTextData(this.txtInvoicedate, DeducteePayment.Rows[0]["InvoiceDate"]);
                SetTextData(this.txtNarration, DeducteePayment.Rows[0]["Narration"]);
                this.lblCertificateNo.Text += " " + DeducteePayment.Rows[0]["Certificate_no"];
                ddlTdsRate.SelectedValue = DeducteePayment.Rows[0]["BasisOfRate"].C2Str();
                ddlRemittance.SelectedValue = DeducteePayment.Rows[0]["ReasonforLowerRemmitance"].C2Str();
                ddlCountry.SelectedValue = DeducteePayment.Rows[0]["CountryCode"].C2Str();
                SetTextData(this.txtAck, DeducteePayment.Rows[0]["FormPayAckChallanNo"]);
                SetTextData(this.txtPurchaseNumber, DeducteePayment.Rows[0]["PONumber"]);
                SetTextData(this.txtCashWidrawInExcess, DeducteePayment.Rows[0]["AmountofCashWithdrawalinExcess"]);
            }
            // Rows here mean rate data already exists for this payment, so the deposit details are
            // listed and the amount, rate and date controls are passed to RenderCtl with false.
            if (TANDeducteeRate.Rows.Count > 0)
            {
                string DateofDeposit = string.Empty;
                string serialNo = string.Empty;
                for (int i = 0; i < TANDeducteeRate.Rows.Count; i++)
                {
                    // Each value gets a trailing comma and Trim removes the last one, so two rows
                    // give "01-05-2023,07-06-2023".
                    DateofDeposit += TANDeducteeRate.Rows[i]["DateofDeposit"].C2Date().ToString("dd-MM-yyyy") + ",";
                    serialNo += TANDeducteeRate.Rows[i]["ChallanSerialNo"].C2Str() + ",";
                }
                this.lblDateOfDeposite.Text += DateofDeposit.Trim(',');
                this.lblChallanSerialNo.Text += serialNo.Trim(',');
                this.Panel1.Visible = true;
                RenderCtl(this.txtAmonutPaid, false);
                RenderCtl(this.txtEduCessRate, false);
                RenderCtl(this.txtSurchargeRate, false);
                RenderCtl(this.txtTaxRate, false);
                RenderCtl(this.txtTDSDeducted, false);
                RenderCtl(this.txtDateOfDeduction, false);
                RenderCtl(this.txtPaymentdate, false);
                RenderCtl(this.isSameDate, false);
                // TDYearType goes to the client window as 1 when rate rows exist and 0 otherwise.
                Window.SetValue(this, "TDYearType", 1);

            }
            else
            {
                this.Panel1.Visible = false;
                Window.SetValue(this, "TDYearType", 0);

            }

            LiteTable LockedMonths = Set.Tables["LockedMonths"];
            if (LockedMonths != null && LockedMonths.Rows.Count > 0)
            {
                string months = string.Empty;
                for (int i = 0; i < LockedMonths.Rows.Count; i++)
                {
                    // Wraps every month in commas, giving e.g. ",4,,5,", so a search for ",1,"
                    // cannot match inside ",11,".
                    months += "," + LockedMonths.Rows[i]["LockedMonth"] + ",";
                }
                this.hdnLockMonths.Value = months;
                // Saved to view state because LoadData does not run on postbacks, and
                // btnSubmit_Click reads the list from there.
                ViewState["LockMonths"] = months;
            }
            is27QSection();
        }

        /// <summary>
        /// Shows or hides section-specific controls from the selected item's attributes: "Y" shows
        /// grossing-up and remittance, "E" shows trPA, and a type of "p" or "pm", in any case,
        /// shows the cash-withdrawal-in-excess row.
        /// </summary>
        public void is27QSection()
        {
            string Is27EqviSection = this.CboSection.SelectedItem.Attributes["Is27Q27EQAmount"].C2Str();
            string SectionType = this.CboSection.SelectedItem.Attributes["Type"].C2Str();
            if (Is27EqviSection == "Y")
            {
                this.chkGrossingUp.Visible = true;
                this.pnlRemittance.Visible = true;
            }
            else
            {
                this.chkGrossingUp.Visible = false;
                this.pnlRemittance.Visible = false;
            }
            if (Is27EqviSection == "E")
            {
                this.trPA.Visible = true;
            }
            else
            {
                this.trPA.Visible = false;
            }
            if (SectionType.ToLower() == "p" || SectionType.ToLower() == "pm")
            {
                this.excessAmt.Visible = true;
            }
            else
            {
                this.excessAmt.Visible = false;
            }
        }
        #endregion

        #region  CboSection_SelectedIndexChanged
        /// <summary>
        /// Visibility is updated before rates are fetched again, so a section change gives both the
        /// right controls and the new section's rates.
        /// </summary>
        public void CboSection_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            is27QSection();
            InitComputation();
        }
        #endregion

        #region IView members

        /// <summary>
        /// Receives the outcome of a controller call; success closes the window with "REFRESH", and
        /// any other result keeps the page open with the message, second message and SQL error
        /// text.
        /// </summary>
        void IView.Notify(string Msg, string Msg2, Result Res, string SQLErr)
        {
            if (Res == Result.SUCCESS)
            {
                Window.Close(this, "REFRESH");
                return;
            }

            ShowMessage(this.ActionMessage1, Res, Msg, Msg2, SQLErr);
        }
        #endregion
        #region "methods"

        /// <summary>
        /// Runs only on the first request; on postbacks the controls keep their values through view
        /// state.
        /// </summary>
        public void SetLayout()
        {
            if (!IsPostBack)
            {
                LoadData();
                InitComputation();
                // The mode checks run after InitComputation, so hiding the button in "I" mode is
                // not undone by InitComputation setting it visible.
                if (PageType == "M")
                    SetTextData(btnSubmit, "Update");
                else if (PageType == "I")
                {
                    btnSubmit.Visible = false;
                }     
            }
        }
        /// <summary>
        /// Returns with no effect when no section is chosen; otherwise it may block submit and then
        /// loads the section rates.
        /// </summary>
        private void InitComputation()
        {
            if (this.CboSection.SelectedValue.C2Str() == string.Empty)
            {
                return;
            }
            string SectionType = this.CboSection.SelectedItem.Attributes["Type"].C2Str().ToLower();
            // For a "br" section type with YearMasterID at or above 20212022, in "M" or "I" mode,
            // submit is hidden and a warning is shown; every other case shows the button again.
            if (SectionType == "br" && Users.YearMasterID >= 20212022 && (PageType == "M" || PageType == "I"))
            {
                btnSubmit.Visible = false;
                ShowMessage(this.ActionMessage1, Result.WARNING,
                    "TDS on " + (PageType == "M" ? "Update" : "Addition")  + " of Brought forward LDC from FY 2021-22 will be calculated while generating certificate U/S 203 for the second half of FY "  +  Users.AssessmentYear);
            }
            else
            {
                btnSubmit.Visible = true;
            }
            ShowallRate();
        }

        /// <summary>
        /// Loads the rate options for the deductee and section, fills the grid and the threshold
        /// label, and may set the tax rate box.
        /// </summary>
        private void ShowallRate()
        {
            this.Hash = new Dictionary<string, object>();
            this.Hash["action"] = "TDS.Deductee.Section.Option";
            this.Hash["DID"] = this.DeducteeID;
            this.Hash["SectionID"] = this.CboSection.SelectedValue;

            var Set = this.Ctr.ToSet(this.Hash);
            DataTable AllRate = Set.Tables["GetAllRates"].ToDataTable();
            DataTable AllRate2 = Set.Tables["GetAllRates2"].ToDataTable();
            DataRow[] drow = null;
            if (AllRate != null && AllRate.Rows.Count > 0)
            {
                if (PageType == "M")
                {
                    // In "M" mode, deductee types "pmfs" and "pme" take the first rate row with
                    // AmountPaid above zero, and all other types take the first row with no
                    // AmountPaid; the rate is written only when a row matches.
                    if (hdnTypeID.Value.C2Str().ToLower() == "pmfs" || hdnTypeID.Value.C2Str().ToLower() == "pme")
                    {
                        drow = AllRate.Select("AmountPaid > 0" );
                    }
                    else
                    {
                        drow = AllRate.Select("AmountPaid IS NULL");
                    }
                    if (drow != null && drow.Length > 0)
                    {
                        SetTextData(this.txtTaxRate, drow[0]["AllRate"]);

                    }
                }
                // The chart button and grid appear only when rate rows exist; with none, the grid
                // keeps whatever it was last bound to.
                btnShowChart.Visible = true;
                this.dgData.DataSource = AllRate;
                this.dgData.DataBind();
            }
            else
            {
                btnShowChart.Visible = false;
            }

            LiteTable condition = Set.Tables["condition"];
            if (condition != null && condition.Rows.Count > 0 )
            {
                // Shows the first row's Condition text as the threshold note, and clears the label
                // when the table is missing or empty, so a section change leaves no old text.
                lblThrashhold.Text = condition.Rows[0]["Condition"].C2Str();
            }
            else
            {
                lblThrashhold.Text = string.Empty;
            }
            // Runs last, so when the reason flag is not set this rate replaces any rate set above
            // from GetAllRates.
            if (!hdnIsReason.Value.C2Bool() && AllRate2 != null && AllRate2.Rows.Count > 0)
            {
                SetTextData(this.txtTaxRate, AllRate2.Rows[0]["TaxRate"]);
            }
        }


        /// <summary>
        /// Checks run in order and each failure returns with a warning before the controller is
        /// called: validators, locked months, blank amount, then certificate rules for
        /// lower-deduction reasons.
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            if (Validations.ValidationFailed())
            {
                return;
            }
            string lockMonths = ViewState["LockMonths"].C2Str();
            string prevMonth = ViewState["PrevPaymentMonth"].C2Str();
            // Locked months are checked only when the list is not blank; the original month of an
            // edited payment is checked first, so moving its date out of a locked month is also
            // refused.
            if (!lockMonths.IsBlank())
            {
                if (!prevMonth.IsBlank() && lockMonths.Contains("," + prevMonth + ","))
                {
                    ShowMessage(this.ActionMessage1, Result.WARNING,
                        "Unable to add/update this payment,since the Month seems to be locked", string.Empty, string.Empty);
                    return;
                }
                // Month of the new payment date, e.g. "5" for May; with a lock list of ",4,,5,"
                // the search for ",5," matches and the save is stopped.
                var pDate = this.txtPaymentdate.SelectedDate.C2Date().Month.C2Str();
                if (lockMonths.Contains("," + pDate + ","))
                {
                    ShowMessage(this.ActionMessage1, Result.WARNING,
                        "Unable to add/update this payment,since the latest Month seems to be locked", string.Empty, string.Empty);
                    return;
                }
            }
            this.Hash = new Dictionary<string, object>();
            this.Hash["action"] = "Models.Dedutee.Payment.Update";
            this.Hash["DID"] = this.DeducteeID;
            this.Hash["tanRegID"] = TDSHelper.GetLatestTanRegID(this.DeducteeID);
            this.Hash["ID"] = this.ItemID;
            this.Hash["PaymentDate"] = this.txtPaymentdate.SelectedDate;
            if (this.txtAmonutPaid.Text.IsBlank())
            {
                ShowMessage(this.ActionMessage1, Result.WARNING, "Amount Paid cant be blank ", string.Empty, string.Empty);
                return;
            }


            // Uses the text before the first '-' of the reason, trimmed and lower-cased; for "ldc
            // u/s 197" or "ldc u/s 195" a certificate number is required with at least 10
            // characters, and longer values pass.
            if (this.cboReason.SelectedItem.Text.Contains('-'))
            {
                string CType = this.cboReason.SelectedItem.Text.Split('-')[0].Trim().ToLower();
                if (CType == "ldc u/s 197" || CType == "ldc u/s 195")
                {
                    if (this.txtCertificateNo.Text.C2IsBlank())
                    {
                        ShowMessage(this.ActionMessage1, Result.WARNING, "Certificate No can't be blank", string.Empty, string.Empty);
                        return;
                    }
                    if (this.txtCertificateNo.Text.Length < 10)
                    {
                        ShowMessage(this.ActionMessage1, Result.WARNING, "Please Enter Certificate No of 10 digit", string.Empty, string.Empty);
                        return;
                    }
                }

            }

            this.Hash["AmountPaid"] = this.txtAmonutPaid.Text.C2Dbl();
            this.Hash["TaxRate"] = this.GetTextData(this.txtTaxRate).C2Dbl();
            this.Hash["SurchargeRate"] = this.GetTextData(this.txtSurchargeRate).C2Dbl();
            this.Hash["EducationCessRate"] = this.GetTextData(this.txtEduCessRate).C2Dbl();
            // Section and reason go through C2IntID, while the certificate number is sent as text.
            this.Hash["ReasonForLDC"] = this.GetTextData(cboReason).C2IntID();
            this.Hash["CertificateNo"] = this.GetTextData(this.txtCertificateNo);
          
            this.Hash["DateOfDeduction"] = this.txtDateOfDeduction.SelectedDate;
            this.Hash["RefNo"] = this.GetTextData(txtRefNo).C2Str();
          
            this.Hash["InvoiceDate"] = this.txtInvoicedate.SelectedDate;
            this.Hash["InvoiceNo"] = this.GetTextData(txtInvoiceNo).C2Str();
            this.Hash["Narration"] = this.GetTextData(txtNarration).C2Str();
            this.Hash["SectionID"] = this.GetTextData(CboSection).C2IntID();
            this.Hash["SurchargeAmountManual"] = this.txtSurRateDedAmt.Text.C2Dbl();
            this.Hash["TaxAmountManual"] = this.txtTaxDeductedAmt.Text.C2Dbl();
            this.Hash["EducationCessAmountManual"] = this.txtEduDedAmt.Text.C2Dbl();
            this.Hash["IsCreditedINBook"] = this.GetBoolData(chkPaymentCredited);
            this.Hash["GrossingUp"] = this.GetBoolData(chkGrossingUp);
            this.Hash["PAN"] = string.Empty;
            this.Hash["Remarks"] = string.Empty;
            this.Hash["Chequedate"] = string.Empty;
            this.Hash["TDSDeductIbilityManual"] = this.GetTextData(this.txtTDSDeductible).C2Dbl();
            this.Hash["TDSDeductedManual"] = this.GetTextData(this.txtTDSDeducted).C2Dbl(); 
            // Placeholder choices "0" and "--Select--" become empty strings through DDlValue
            // before sending.
            this.Hash["CountryCode"] = DDlValue(ddlCountry.SelectedValue.C2Str());
            this.Hash["ReasonforLowerRemmitance"] = DDlValue(ddlRemittance.SelectedValue.C2Str());
            this.Hash["BasisOfRate"] =  DDlValue(ddlTdsRate.SelectedValue.C2Str());
            this.Hash["FormPayAckChallanNo"] = this.GetTextData(txtAck);
            this.Hash["PONumber"] = this.GetTextData(txtPurchaseNumber);
            string Is27EqviSection = this.CboSection.SelectedItem.Attributes["Type"].C2Str();
            // Cash withdrawn in excess is sent only for section types "p" and "pm"; for other
            // sections 0 is sent, whatever the box holds.
            if (Is27EqviSection.ToLower() == "p" || Is27EqviSection.ToLower() == "pm")
            {
                this.Hash["AmountofCashWithdrawalinExcess"] = this.GetTextData(this.txtCashWidrawInExcess);
            }
            else
            {
                this.Hash["AmountofCashWithdrawalinExcess"] = 0;
            }

            // Checks again, on the lower-cased reason text, that a "ldc u/s 197" reason has a
            // certificate number; the hash is filled by then, but returning here still sends
            // nothing.
            var SelReason = this.cboReason.SelectedItem.Text.ToLower();
            if (SelReason.Contains('-'))
            {
                var CType = SelReason.Split('-')[0].Trim();
                if (CType == "ldc u/s 197")
                {
                    var hiddenCertNo = this.GetTextData(txtCertificateNo);
                    if (hiddenCertNo.C2IsBlank())
                    {
                        ShowMessage(this.ActionMessage1, Result.WARNING, "Certificate number can't be blank", string.Empty, string.Empty);
                        return;
                    }
                }
            }

            // A new payment is inserted through Create; an existing one is updated only when the
            // button reads "Update", which SetLayout sets in "M" mode, and otherwise nothing is
            // sent.
            if (ItemID <= 0)
            {
                this.Hash["action"] = "Models.Dedutee.Payment.Insert";
                this.Ctr.Create(this.Hash);
            }
            else
            {
                if (this.GetTextData(btnSubmit) == "Update")
                {
                    this.Hash["action"] = "Models.Dedutee.Payment.Update";
                    this.Ctr.Update(this.Hash);
                }
            }
        }

        /// <summary>
        /// Maps the list placeholders "0" and "--select--", in any case, to an empty string and
        /// passes every other value through unchanged.
        /// </summary>
        public string DDlValue(string value)
        {
            if(value.ToLower() == "0" || value.ToLower() == "--select--")
            {
                return string.Empty;
            }
            return value;
        }

        #endregion
    }
}
