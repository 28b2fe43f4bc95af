/*
 * Code-behind for the deductee add, edit and view form. Page_Load wraps the page in a Controller
 * with an M_Deductee model and tags the group combo with permission attributes. It also sets the
 * submit button through SetLayout and, on first load only, fills the lists and any stored record
 * from one "Get" request in LoadData. On submit, btnSubmit1_Click runs the page validators, then
 * ValidatePAN's duplicate query, then local PAN and reason checks. It then sends a "Create"
 * dictionary to Ctr.Create or Ctr.Update, chosen by the button caption. IView.Notify closes the
 * window on success and otherwise shows the message on the page.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

using HelperLib.Controller;
using HelperLib.Conversion;
using HelperLib.Data;
using HelperLib.Enums;
using HelperLib.Extensions;
using HelperLib.View;
using HelperLib.WebControls;
using HelperLib.WebControls.Validator;

using TdsBAL.Model;
using EasyTDS.Utils;
using TdsBAL;
using Globals = TdsBAL.Globals;

namespace EasyTDS.View
{
    /// <summary>
    /// Implements IView so Notify can be reached through the interface; the page passes itself to
    /// the Controller in Page_Load.
    /// </summary>
    public class Deductee_Add : BasePage, IView
    {
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected HelperLib.WebControls.ActionMessage ActionMessage1;
        protected System.Web.UI.WebControls.Panel Panel1;
        /// <summary>
        /// Holds the duplication rule read in LoadData, or 'N' when none is returned; it must keep
        /// its value across postbacks because LoadData runs only on first load while ValidatePAN
        /// reads it at submit time.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField hdnDuplicationOn;
        protected System.Web.UI.WebControls.Label lblPartyCode;
        protected Telerik.Web.UI.RadTextBox txtPartyCode;
        protected System.Web.UI.WebControls.Label lblDeducteeType;
        protected Telerik.Web.UI.RadComboBox rcbDeducteeType;
        protected System.Web.UI.WebControls.Label lblBranch;
        protected Telerik.Web.UI.RadComboBox rcbBranch;
        protected System.Web.UI.WebControls.Label lblDeducteeName;
        protected Telerik.Web.UI.RadTextBox txtDeducteeName;
        protected System.Web.UI.WebControls.Panel pnlContractType;
        protected System.Web.UI.WebControls.RadioButton rdoNone;
        protected System.Web.UI.WebControls.RadioButton rdoContractor;
        protected System.Web.UI.WebControls.RadioButton rdoSubContractor;
        protected System.Web.UI.WebControls.RadioButton rdoAdvertise;
        protected System.Web.UI.WebControls.Label lblPan;
        protected Telerik.Web.UI.RadTextBox txtPan;
        protected HelperLib.WebControls.IconButton btnVerifyPAN;
        protected System.Web.UI.WebControls.CheckBox chkIsLowerRate;
        protected System.Web.UI.WebControls.Label lblDflReason;
        protected System.Web.UI.WebControls.DropDownList ddlDefaulReason;
        protected System.Web.UI.WebControls.Label lblCertificate;
        protected System.Web.UI.WebControls.TextBox txtCertificateNo;
        protected System.Web.UI.WebControls.Panel pnlAddress;
        protected System.Web.UI.WebControls.Label lblFlat;
        protected Telerik.Web.UI.RadTextBox txtFlat;
        protected System.Web.UI.WebControls.Label lblCountry;
        protected Telerik.Web.UI.RadTextBox txtCountry;
        protected System.Web.UI.WebControls.Label lblPremise;
        protected Telerik.Web.UI.RadTextBox txtPremise;
        protected System.Web.UI.WebControls.Label lblPhone1;
        protected Telerik.Web.UI.RadTextBox txtPhone1;
        protected System.Web.UI.WebControls.Label lblRoad;
        protected Telerik.Web.UI.RadTextBox txtRoad;
        protected System.Web.UI.WebControls.Label lblPhone2;
        protected Telerik.Web.UI.RadTextBox txtPhone2;
        protected System.Web.UI.WebControls.Label lblArea;
        protected Telerik.Web.UI.RadTextBox txtArea;
        protected System.Web.UI.WebControls.Label lblEmail;
        protected Telerik.Web.UI.RadTextBox txtEmail;
        protected System.Web.UI.WebControls.Label lblTown;
        protected Telerik.Web.UI.RadTextBox txtTown;
        protected System.Web.UI.WebControls.Label lblContactPerson;
        protected Telerik.Web.UI.RadTextBox txtContactPerson;
        protected System.Web.UI.WebControls.Label lblPinCode;
        protected Telerik.Web.UI.RadTextBox txtPinCode;
        protected System.Web.UI.WebControls.Label lblMobileNo;
        protected Telerik.Web.UI.RadTextBox txtMobileNo;
        protected System.Web.UI.WebControls.Label lblState;
        protected Telerik.Web.UI.RadComboBox txtState;
        protected System.Web.UI.WebControls.Label lblContactEmail;
        protected Telerik.Web.UI.RadTextBox txtContactEmail;
        protected System.Web.UI.WebControls.Label lblCreationMode;
        protected Telerik.Web.UI.RadTextBox txtCreationMode;
        protected System.Web.UI.WebControls.Label lblwebsite;
        protected Telerik.Web.UI.RadTextBox txtWebsite;
        protected System.Web.UI.WebControls.Label Label1;
        protected Telerik.Web.UI.RadTextBox txttaxidentificationnumber;
        protected System.Web.UI.WebControls.Panel Panel2;
        protected System.Web.UI.WebControls.Label lblDeducteeGroup;
        protected Telerik.Web.UI.RadComboBox rcbDeducteeGroup;
        protected System.Web.UI.WebControls.Panel pnlButton;
        protected HelperLib.WebControls.IconButton btnSubmit;
        protected System.Web.UI.WebControls.Button btnSubmit2;
        protected HelperLib.WebControls.IconButton btnCancel;
        /// <summary>
        /// Filled in LoadData with the stored certificate number, just as hdnFlag gets the stored
        /// flag, so both loaded values stay on the page beside the editable fields.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField hdnCertificateNo;
        protected System.Web.UI.WebControls.HiddenField hdnFlag;
        protected System.Web.UI.WebControls.HiddenField hdnResult;

        /// <summary>
        /// Each property rereads its QS key on every access; ItemID is sent as 'id' in the Get,
        /// CheckDuplicate and Create requests, and BranchID preselects the branch combo in
        /// LoadData.
        /// </summary>
        public int ItemID { get { return QS("id").C2Int(); } }
        public int BranchID { get { return QS("branchid").C2Int(); } }
        /// <summary>
        /// PageType drives SetLayout ('__cr' shows Update, '__vw' hides submit); PgKey selects the
        /// permissions read in Page_Load.
        /// </summary>
        public string PageType { get { return QS("ptype"); } }
        public string PgKey { get { return QS("pgkey"); } }

        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {
            // A new Controller and model are built on every request before anything else, because
            // LoadData, ValidatePAN and the submit handler all go through Ctr.
            Ctr = new Controller(this);
            Ctr.DataModel = new M_Deductee();


            // The permission id goes onto the group combo twice, as returned and as passed through
            // C.Encrypt, together with the company id.
            String strPerId = GetPermissions(PgKey);
            rcbDeducteeGroup.Attributes.Add("per_id", strPerId);
            rcbDeducteeGroup.Attributes.Add("per_b", C.Encrypt(strPerId));
            rcbDeducteeGroup.Attributes.Add("CompanyID", Globals.Users.CompanyID.C2Str()); 
            
            // SetLayout runs before LoadData and changes the button only on first load; that
            // caption later decides between Create and Update.
            SetLayout();

            // Lists and fields are filled only on first load; running LoadData on a postback would
            // overwrite the values the user just posted.
            if (!IsPostBack)
            {
                LoadData();
            }
            // Validators
            InputValidatorHelper.Validate(rcbDeducteeType, "Select Deductee type!");
            // Validators are registered on every request, postbacks included, and submit is wired
            // to them just below.
            InputValidatorHelper.Validate_Index(rcbBranch, 1, "Select Branch!");
            InputValidatorHelper.Validate(txtDeducteeName, "Provide Deductee name!");
            // The pattern needs exactly five letters, four digits and one letter in either case,
            // e.g. 'abcde1234f' matches but 'ABCD12345F' does not; the fourth-letter rule is
            // checked separately on submit.
            InputValidatorHelper.Validate_Custom(txtPan, false, @"^([a-zA-Z]{5}\d{4}[a-zA-Z]{1})$", "Invalid PAN!");
            InputValidatorHelper.Validate_Email(txtEmail, false, "Invalid email!");
            InputValidatorHelper.Validate_Email(txtContactEmail, false, "Invalid email!");
            InputValidatorHelper.Validate_Website(txtWebsite, false, "Invalid website!");
            // Validators End

            InputValidatorHelper.Validate_Submit(btnSubmit);
        }
        #endregion

        #region Methods

        public void LoadData()
        {
            // Only cmd and id are sent; the returned set is then read by table name: state,
            // defaultreason, deducteegroup, deducteetype, Branch, detail and duplication.
            Hash = new System.Collections.Generic.Dictionary<string, object>();
            Hash["cmd"] = "Get";
            Hash["id"] = ItemID;

            LiteSet ds = Ctr.ToSet(Hash);
            // On failure nothing below runs, so the lists, the fields and hdnDuplicationOn all
            // stay unset.
            if (Ctr.DataModel.ResultType == Result.Failed) return;

            // State
            LiteTable tblState = ds.Tables["state"];
            // The state combo takes StateCode as value and StateName as text, then gets a 'Select'
            // entry through PreSeedList.
            SetListData(txtState, tblState, "StateCode", "StateName");
            PreSeedList(txtState, false, "", "Select");

            // Not deducted reason
            SetListData(ddlDefaulReason, ds.Tables["defaultreason"], "ReasonNumber", "ShortText");
            PreSeedList(ddlDefaulReason, false, "", "");

            // Deductee group
            EasyTDS.Utils.DynamicCombo.SetComboAttribute(rcbDeducteeGroup, ds.Tables["deducteegroup"], "DeducteeGroupID", "DeducteeGroup");
            // The group combo is filled through DynamicCombo.SetComboAttribute rather than
            // SetListData, then seeded like the other lists.
            PreSeedList(rcbDeducteeGroup, false, "", "");

            // Deductee type
            SetListData(rcbDeducteeType, ds.Tables["deducteetype"], "DeducteeTypeID", "DeducteeType");

            // Branch Start
            SetListData(rcbBranch, ds.Tables["Branch"], "BranchID", "BranchName");
            PreSeedList(rcbBranch, false, "", "--All Branches--");
            // The branch is first set from BranchID; when a detail row exists, its BranchID
            // overrides this further down.
            SetTextData(rcbBranch, BranchID);
            // Branch End
            PreSeedList(rcbDeducteeType, false, "", "");
            // Detail
            LiteTable tbl = ds.Tables["detail"];
            // With an empty detail table the form stays blank apart from the preselected branch
            // and the lists.
            if (tbl.Rows.Count > 0)
            {
                SetTextData(txtPartyCode, tbl.Rows[0]["PartyCode"]);
                SetTextData(txtDeducteeName, tbl.Rows[0]["DeducteeName"]);
                SetTextData(rcbDeducteeType, tbl.Rows[0]["DeducteeTypeId"]);
                SetTextData(txtPan, tbl.Rows[0]["PanNumber"]);
                SetTextData(txtFlat, tbl.Rows[0]["FlatNo"]);
                SetTextData(txtPremise, tbl.Rows[0]["Premise"]);
                SetTextData(txtRoad, tbl.Rows[0]["Road"]);
                SetTextData(txtArea, tbl.Rows[0]["Area"]);
                SetTextData(txtTown, tbl.Rows[0]["Town"]);
                SetTextData(txtPinCode, tbl.Rows[0]["Pin"]);
                SetTextData(txtState, tbl.Rows[0]["StateCode"]);
                SetTextData(txtCountry, tbl.Rows[0]["Country"]);
                SetTextData(txtPhone1, tbl.Rows[0]["PhoneNo1"]);
                SetTextData(txtPhone2, tbl.Rows[0]["PhoneNo2"]);
                SetTextData(txtEmail, tbl.Rows[0]["EmailAdd"]);
                SetTextData(txtWebsite, tbl.Rows[0]["WebsiteAddress"]);
                SetTextData(txtContactPerson, tbl.Rows[0]["ContactPerson"]);
                SetTextData(txtMobileNo, tbl.Rows[0]["ContactNo"]);
                SetTextData(txtContactEmail, tbl.Rows[0]["ContactPersonMail"]);
                SetTextData(txtCreationMode, tbl.Rows[0]["CreationMode"]);
                SetTextData(rcbDeducteeGroup, tbl.Rows[0]["DeducteeGroup"]);
                SetTextData(rcbBranch, tbl.Rows[0]["BranchID"]);
                SetTextData(txtCertificateNo, tbl.Rows[0]["Certificate_No"]);
                SetBoolData(chkIsLowerRate, tbl.Rows[0]["IsLower"]);
                // The stored Flag selects the reason in ddlDefaulReason and also fills hdnFlag,
                // just as Certificate_No fills both txtCertificateNo and hdnCertificateNo.
                SetTextData(ddlDefaulReason, tbl.Rows[0]["Flag"]);
                SetTextData(hdnCertificateNo, tbl.Rows[0]["Certificate_No"]);
                SetTextData(hdnFlag, tbl.Rows[0]["Flag"]);
                SetTextData(txttaxidentificationnumber, tbl.Rows[0]["TAXIDENTIFICATIONNUMBER"]);
                // CONTRACTOR_TYPE codes map to radio buttons: A to Advertise, C to Contractor, S
                // to SubContractor, N to None; any other value leaves all four as they are. The
                // submit handler writes the same codes back.
                if (tbl.Rows[0]["CONTRACTOR_TYPE"].C2Str() == "A")
                {
                    SetBoolData(rdoAdvertise, true);
                }
                else if (tbl.Rows[0]["CONTRACTOR_TYPE"].C2Str() == "C")
                {
                    SetBoolData(rdoContractor, true);
                }
                else if (tbl.Rows[0]["CONTRACTOR_TYPE"].C2Str() == "S")
                {
                    SetBoolData(rdoSubContractor, true);
                }
                else if (tbl.Rows[0]["CONTRACTOR_TYPE"].C2Str() == "N")
                {
                    SetBoolData(rdoNone, true);
                }
            }
            // The duplication rule decides which fields ValidatePAN checks; with no row it
            // defaults to 'N'.
            LiteTable tblDuplication = ds.Tables["duplication"];
            if (tblDuplication.Rows.Count > 0)
            {
                hdnDuplicationOn.Value = tblDuplication.Rows[0]["duplication_on"].C2Str();
            }
            else { hdnDuplicationOn.Value = "N"; }
        }
        void IView.Notify(string msg, string level, Result resultType, string state)
        {
            // Success closes the window through Window.Close with the key 'deductee' and skips
            // ActionMessage1; every other result, warnings included, is shown on the page.
            if (resultType == Result.Success)
            {
                Window.Close(this, "deductee");
                return;
            }
            // OTHERWISE PROCEED WITH ACTIONMESSAGE NOTIFICATION
            ShowMessage(ActionMessage1, resultType, msg, level, state);
        }

        public void SetLayout()
        {
            // Called on every request but acts only on first load: '__cr' renames submit to
            // Update, '__vw' hides it, and any other value leaves the caption as set in markup.
            if (!IsPostBack)
            {
                if (PageType == "__cr")
                {
                    SetTextData(btnSubmit, "Update");
                }
                else if (PageType == "__vw")
                {
                    btnSubmit.Visible = false;
                }
            }
        }

        protected bool ValidatePAN()
        {
            // Builds the CheckDuplicate request from the current id, PAN, party code, branch and
            // rule, then queries only if the fields that rule depends on are filled. Any returned
            // row counts as a duplicate: an alert is shown and the method returns false. Every
            // path without a query returns true.
            Hash = new System.Collections.Generic.Dictionary<string, object>();
            Hash["cmd"] = "CheckDuplicate";
            Hash["id"] = ItemID;
            Hash["pan"] = GetTextData(txtPan);
            Hash["dflcode"] = GetTextData(txtPartyCode);
            Hash["branch"] = rcbBranch.SelectedValue;
            Hash["duplication_on"] = hdnDuplicationOn.Value;
            // 'A' and 'PAN' query only when PAN is entered, e.g. a filled PAN with a blank party
            // code still queries.
            if (hdnDuplicationOn.Value == "A" || hdnDuplicationOn.Value == "PAN")
            {
                if (!C.IsBlank(GetTextData(txtPan)))
                {
                    DataTable dtPAN = Ctr.ToTable(Hash).ToDataTable();
                    if (dtPAN != null && dtPAN.Rows.Count > 0)
                    {
                        Window.Execute(this, "alert('Deductee already exists!');");
                        return false;
                    }
                    return true;
                }
                else
                {
                    return true;
                }
            }
            else if (hdnDuplicationOn.Value == "DFL" || hdnDuplicationOn.Value == "AN")
            {
                // 'DFL' and 'AN' query only when the party code is entered.
                if (!C.IsBlank(GetTextData(txtPartyCode)))
                {
                    DataTable dtPAN = Ctr.ToTable(Hash).ToDataTable();
                    if (dtPAN != null && dtPAN.Rows.Count > 0)
                    {
                        Window.Execute(this, "alert('Deductee already exists!');");
                        return false;
                    }
                    return true;
                }
                else
                {
                    return true;
                }
            }
            else if (hdnDuplicationOn.Value == "ALL" || hdnDuplicationOn.Value == "N")
            {
                // 'ALL' and 'N' query only when both PAN and party code are entered; with either
                // blank the record passes unchecked. 'N' is also the default set in LoadData.
                if (!C.IsBlank(GetTextData(txtPan)) && !C.IsBlank(GetTextData(txtPartyCode)))
                {
                    DataTable dtPAN = Ctr.ToTable(Hash).ToDataTable();
                    if (dtPAN != null && dtPAN.Rows.Count > 0)
                    {
                        Window.Execute(this, "alert('Deductee already exists!');");
                        return false;
                    }
                    return true;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                // Any other rule code, including the empty value left by a failed LoadData, skips
                // the duplicate check.
                return true;
            }

        }

        #endregion

        #region Controls Events
        protected void btnSubmit1_Click(object sender, EventArgs e)
        {
            // Order matters: page validators first, then the server duplicate query, then the
            // local PAN and reason checks; each failure returns before the Create request is
            // built.
            if (Validations.ValidationFailed())
                return;
            if (!ValidatePAN())
                return;

            if (!C.IsBlank(GetTextData(txtPan)))
            {

                string panNo = GetTextData(txtPan);
                // The fourth PAN character is upper-cased, wrapped in commas and looked up in the
                // comma-delimited list, so it matches only a whole entry; e.g. 'abcpe1234f' gives
                // ',P,', which is found, while 'ABCXE1234F' gives ',X,' and is rejected.
                string cha = "," + panNo.ToCharArray()[3].ToString().ToUpper() + ",";
                string value = ",C,F,H,P,T,A,B,L,J,G,";
                if (!value.Contains(cha))
                {
                    ShowMessage(ActionMessage1, Result.Warning, "PAN is invalid!", string.Empty, string.Empty);
                    return;
                }
            }

            // The selected reason text is lower-cased so the phrase match below ignores case.
            string strReason = ddlDefaulReason.SelectedItem.Text.ToLower();

            if (strReason.Contains("when pan is updated ("))
            {
                string flag = strReason;
                // The code is the text before the first '-', trimmed; e.g. a reason text '04 -
                // when pan is updated (…)' yields '04', and only '04' or '05' demand a certificate
                // number.
                string se = flag.Split('-')[0].Trim();
                if (se == "04" || se == "05")
                {
                    string Cert_No = GetTextData(txtCertificateNo);
                    if (C.IsBlank(Cert_No))
                    {
                        ShowMessage(ActionMessage1, Result.Warning, "Lower Certificate Number is required for --When PAN is updated (Lower Deduction Case)", string.Empty, string.Empty);
                        return;
                    }
                }
            }
            // A fresh dictionary replaces the one ValidatePAN used; cmd is 'Create' for both
            // adding and updating, and ItemID travels as 'id'.
            Hash = new System.Collections.Generic.Dictionary<string, object>();
            Hash["cmd"] = "Create";
            Hash["id"] = ItemID;

            Hash["dflcode"] = GetTextData(txtPartyCode);
            Hash["dflname"] = GetTextData(txtDeducteeName);
            Hash["dfltype"] = GetTextData(rcbDeducteeType);
            Hash["pan"] = GetTextData(txtPan);
            Hash["flat"] = GetTextData(txtFlat);
            Hash["premise"] = GetTextData(txtPremise);
            Hash["road"] = GetTextData(txtRoad);
            Hash["area"] = GetTextData(txtArea);
            Hash["town"] = GetTextData(txtTown);
            Hash["pincode"] = GetTextData(txtPinCode);
            Hash["state"] = GetTextData(txtState);
            Hash["country"] = GetTextData(txtCountry);
            Hash["mobile"] = GetTextData(txtPhone1);
            Hash["phone2"] = GetTextData(txtPhone2);
            Hash["email"] = GetTextData(txtEmail);
            Hash["website"] = GetTextData(txtWebsite);
            Hash["contact"] = GetTextData(txtContactPerson);
            Hash["contactmobile"] = GetTextData(txtMobileNo);
            Hash["contactemail"] = GetTextData(txtContactEmail);
            Hash["taxidentificationnumber"] = GetTextData(txttaxidentificationnumber);
            // Radio buttons map back to the codes LoadData reads; when none is checked an empty
            // code is sent.
            if (rdoContractor.Checked == true)
            {
                Hash["CONTRACTORTYPE"] = "C";
            }
            else if (rdoSubContractor.Checked == true)
            {
                Hash["CONTRACTORTYPE"] = "S";
            }
            else if (rdoAdvertise.Checked == true)
            {
                Hash["CONTRACTORTYPE"] = "A";
            }
            else if (rdoNone.Checked == true)
            {
                Hash["CONTRACTORTYPE"] = "N";
            }
            else
            {
                Hash["CONTRACTORTYPE"] = "";
            }

            Hash["mode"] = GetTextData(txtCreationMode);
            Hash["group"] = GetTextData(rcbDeducteeGroup);
            // Branch and default reason send the selected values, not their texts, matching the
            // value fields set in LoadData.
            Hash["branch"] = rcbBranch.SelectedValue;
            Hash["islower"] = GetBoolData(chkIsLowerRate);
            Hash["certifiacteno"] = GetTextData(txtCertificateNo);
            Hash["defaultreason"] = ddlDefaulReason.SelectedValue;
            // The caption set in SetLayout picks the call; a caption other than 'Add' or 'Update'
            // sends nothing.
            if (GetTextData(btnSubmit) == "Add")
            {
                Ctr.Create(Hash);
            }
            else if (GetTextData(btnSubmit) == "Update")
            {
                Ctr.Update(Hash);
            }
        }
        #endregion

    }
}
