/*
 * Add, edit and view form for a login user. On the first request LoadData fills the role list, the
 * branch list with its current selection, and the user's fields. The stored password is put in
 * Session under a per-user key. On submit, the fields and a password picked from typed input or
 * that Session value go to the controller. The button caption decides whether that is an insert
 * ("Submit") or an update ("Update"). Notify closes the dialog on success or shows the error.
 */
using System;
using System.Collections.Generic;
using HelperLib;
using HelperLib.Data;
using HelperLib.Extensions;
using HelperLib.Conversion;
using HelperLib.Enums;
using HelperLib.Controller;
using HelperLib.View;
using HelperLib.WebControls.Validator;

namespace EasyTDS.View
{
    public partial class Company_ManageUsers_Add : BasePage, IView
    {
        #region Properties

        public int ItemID
        {
            get
            {
                return QS("iID").C2Int();
            }
        }

        public String PageType
        {
            get
            {
                return QS("pgType");
            }
        }

        private String StoredPasswordKey
        {
            get
            {
                // With iID 42 the key is "LoginUserPassword_42". It keeps each user's stored
                // password apart in Session across postbacks.
                return "LoginUserPassword_" + ItemID;
            }
        }

        #endregion

        #region Page Events

        protected void Page_Load(object sender, EventArgs e)
        {
            Ctr = new Controller(this);
            // The controller is rebuilt on every request because Notify and the submit handler go
            // through it.
            Ctr.DataModel = new TdsBAL.Model.M_CompanyManageUsers();

            SetLayout();

            // Event Handling
            chkChangePassword.Attributes.Add("onclick", "u_clearBoxAndValidator('" + txtLoginUserPassword.ClientID + "', '" + InputValidatorHelper.vldPrefix + txtLoginUserPassword.ClientID + "')");

            // Data loads only on the first request. Later requests keep the control state, and the
            // Session password, from that load.
            if (!IsPostBack)
                LoadData();

            //validation
            InputValidatorHelper.Validate(txtName, "Name");
            InputValidatorHelper.Validate_Index(cboNewRole, 1, "Role");
            InputValidatorHelper.Validate_Submit(btnSubmit);
        }

        public void LoadData()
        {
            Hash = new Dictionary<string, object>();
            // One D-type query returns several tables. Tables 1, 6 and 7 are read below.
            Hash["##cmdType"] = CommandType.D;
            Hash["##iID"] = ItemID;

            LiteSet dsMain = Ctr.ToSet(Hash);

            // Role
            LiteTable dtMain = dsMain.Tables[1];
            this.SetListData(this.cboNewRole, dtMain, "UserRoleCode", "UserRoleName");
            this.PreSeedList(this.cboNewRole, true, "--Select--", string.Empty);

            // Branches
            dtMain = dsMain.Tables[5];
            // The branch choices come from TDSHelper.BranchList() rather than from table 5 of the
            // result. "All" is seeded at the top with an empty value.
            this.SetListData(this.cboBranches, TdsBAL.Core.TDSHelper.BranchList(), "BranchID", "BranchName");
            this.PreSeedList(this.cboBranches, true, "All", string.Empty);

            // Selected Branch
            String selectedBranches = string.Empty;
            dtMain = dsMain.Tables[6];
            if (dtMain.Rows.Count > 0)
            {
                // Selected branch ids are joined. For example, rows 3 and 7 give "3,7,", and the
                // trim turns that into "3,7" for SetCSVData.
                for (int i = 0; i < dtMain.Rows.Count; i++)
                {
                    selectedBranches += dtMain.Rows[i]["BranchID"].C2Str() + ",";
                }
                selectedBranches = selectedBranches.Trim(new char[] { ',' });
                this.SetCSVData(this.cboBranches, selectedBranches);
            }

            dtMain = dsMain.Tables[7];
            if (dtMain.Rows.Count > 0)
            {
                SetTextData(txtName, dtMain.Rows[0]["Name"]);
                SetTextData(txtMail, dtMain.Rows[0]["Mail"]);
                SetTextData(txtLoginUserName, dtMain.Rows[0]["LoginUserName"]);
                // The password is kept in Session rather than shown in a control, so submit can
                // reuse it when no new one is entered.
                Session[StoredPasswordKey] = dtMain.Rows[0]["LoginUserPassword"].C2Str();

                SetTextData(this.cboNewRole, dtMain.Rows[0]["UserRoleCode"]);
                SetBoolData(this.chkIsUserDisabled, dtMain.Rows[0]["IsUserDisabled"]);
                SetTextData(this.txtApplicableDate, dtMain.Rows[0]["ApplicableDate"]);
                SetBoolData(this.chkAllBranches, dtMain.Rows[0]["IsAllBranch"]);
            }
        }

        void IView.Notify(String processCode, String msg, Result Ctr, String returnValue)
        {
            if (Ctr == HelperLib.Enums.Result.Success)
            {
                // On success the dialog closes and runs setValueWithprm in the opener.
                Window.Close(this, "setValueWithprm()");
            }
            else
            {
                ShowMessage(ActionMessage1, Ctr, processCode, msg, returnValue);
            }
        }

        #endregion

        #region Local Methods

        public void SetLayout()
        {
            if (IsPostBack)
            {
                return;
            }

            // "V" hides the password cell, "E" renames the button to "Update" (which turns submit
            // into an update), and "D" hides the submit button.
            if (PageType == "V")
            {
                trPwd.Visible = false;
            }
            else if (PageType == "E")
            {
                SetTextData(btnSubmit, "Update");
            }
            else if (PageType == "D")
            {
                btnSubmit.Visible = false;
            }
        }

        #endregion

        #region Implicit Events

        protected void btnSubmit_Click(Object sender, EventArgs e)
        {
            if (Validations.ValidationFailed())
            {
                return;
            }

            Hash = new Dictionary<string, object>();
            Hash["##cmdType"] = CommandType.M;
            Hash["##iID"] = ItemID;
            Hash["##Name"] = GetTextData(txtName);
            Hash["##Mail"] = GetTextData(txtMail);
            Hash["##LoginUserName"] = GetTextData(txtLoginUserName);
            Hash["##IsAllBranch"] = GetBoolData(this.chkAllBranches);
            // In "V" mode an empty password box keeps the Session password, and no ChangePassword
            // value is set.
            if (PageType == "V")
            {
                String enteredPassword = GetTextData(txtLoginUserPassword);
                Hash["##LoginUserPassword"] = String.IsNullOrEmpty(enteredPassword) ? Session[StoredPasswordKey].C2Str() : enteredPassword;
            }
            else if (chkChangePassword.Checked)
            {
                Hash["##LoginUserPassword"] = GetTextData(txtLoginUserPassword);
                // The change-password stamp is today's date as day, three-letter month and
                // four-digit year.
                Hash["##ChangePassword"] = System.DateTime.Now.ToString("dd-MMM-yyyy");
            }
            else
            {
                // Without the checkbox the stored password is sent back unchanged, with an empty
                // change stamp.
                Hash["##LoginUserPassword"] = Session[StoredPasswordKey].C2Str();
                Hash["##ChangePassword"] = string.Empty;
            }
            Hash["##UserRole"] = this.cboNewRole.SelectedValue.C2IntID();
            Hash["##IsDisabled"] = GetBoolData(this.chkIsUserDisabled);
            Hash["##ApplicableDate"] = this.txtApplicableDate.SelectedDate;
            Hash["##BranchList"] = GetCSVData(this.cboBranches);

            // The caption decides the operation. A create swaps iID for an Int output parameter
            // and changes cmdType from M to I. A caption other than these two sends nothing.
            if (GetTextData(btnSubmit) == "Submit")
            {
                Hash["##iID"] = new OuputParameter(System.Data.SqlDbType.Int);
                Hash["##cmdType"] = CommandType.I;
                Ctr.Create(Hash);
            }
            else if (GetTextData(btnSubmit) == "Update")
            {
                Hash["##cmdType"] = CommandType.U;
                Ctr.Update(Hash);
            }
        }

        #endregion
    }
}
