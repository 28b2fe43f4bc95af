/*
 * Add/edit dialog for one user role, keyed by the ID query value. SetLayout runs first and sets
 * the submit button's text by page type. On the first request LoadData then fills the form from
 * the role fetched by ID. Role code and name are required on every request. btnSubmit_Click builds
 * one Hash from the form and picks Create or Update from the button's current text. So the text
 * SetLayout writes decides which call is made.
 */
using System;

using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using TdsBAL;
using TdsBAL.Model;
using HelperLib;
using HelperLib.Data;
using HelperLib.Enums;
// using HelperLib.Timers; (namespace not in the project)
using HelperLib.Controller;
using HelperLib.WebControls;
using HelperLib.Extensions;


using Validations = HelperLib.WebControls.Validator.InputValidatorHelper;

namespace EasyTDS.View
{
    public partial class Company_ManageRoles_Add : BasePage, HelperLib.View.IView
    {

		#region FIELD DECLARATION

		#endregion


        #region Properties

        public int ItemID
        {
            get { return QS(QueryString.ID).C2Int(); }
        }

        public string PageType
        {
            get { return QS(QueryString.PageTypeKey); }
        }

        #endregion

        #region Page Events

        protected void Page_Load(object sender, EventArgs e)
        {
            Ctr = new Controller(this);
            Ctr.DataModel = new M_CompanyManageRoles();
            SetLayout();

            if (!IsPostBack)
            {
                LoadData();
            }
            Validations.Validate(txtUserRoleCode, "Role Code");
            Validations.Validate(txtUserRoleName, "Role Name");
            Validations.Validate_Submit(btnSubmit);
        }

        public void LoadData()
        {
            Hash = new Dictionary<string, object>();
            Hash[ParamKeys.Type] = "FETCH_USERROLES";
            Hash["id"] = ItemID;
            // Only the first row is read. With no rows, the fields keep their markup defaults.
            LiteTable dt = Ctr.ToTable(Hash);
            if (dt.Rows.Count > 0)
            {
                SetTextData(txtUserRoleCode, dt.Rows[0]["user_role_code"]);
                SetTextData(txtUserRoleName, dt.Rows[0]["user_role_name"]);
                SetBoolData(chkIsDeactive, dt.Rows[0]["is_deactivated"]);
                // On submit this date is read back from the picker's SelectedDate rather than as
                // text.
                SetTextData(txtDeactivationDate, dt.Rows[0]["Deactivation_Date"]);
                SetTextData(txtComments, dt.Rows[0]["comments"]);
            }

        }

        #endregion

        #region User-Specific Methods

        /// <summary>
        /// Success closes the dialog and asks its opener to refresh. Any other result is shown in
        /// ActionMessage1.
        /// </summary>
        void HelperLib.View.IView.Notify(string _CtrName, string _Command, Result _Result, string _Message)
        {
            if (_Result == Result.Success)
            {
                BasePage.Window.Close(this, RadWindow.REFRESH);
                return;
            }
            this.ShowMessage(ActionMessage1, _Result, _CtrName, _Command, _Message);
        }

        #endregion

        public void SetLayout()
        {
            if (!IsPostBack)
            {
                // Insert pages get the update label, so the update branch in btnSubmit_Click runs
                // for them; view pages hide the button. This runs only on the first request, and
                // later requests use the label set then.
                if (PageType == QueryString.ITEM_INSERT)
                {
                    SetTextData(btnSubmit, QueryString.ITEM_UPDATE);
                }
                else if (PageType == QueryString.ITEM_VIEW)
                {
                    btnSubmit.Visible = false;
                }
            }
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            if (Validations.ValidationFailed())
            {
                return;
            }
            Hash = new Dictionary<string, object>();
            // This Type is overwritten in the branch below. If the button text matches neither
            // label, no call is made.
            Hash[ParamKeys.Type] = "INSERT_USERROLES";
            Hash["id"] = ItemID;
            Hash["txtUserRoleCode"] = GetTextData(txtUserRoleCode);
            Hash["txtUserRoleName"] = GetTextData(txtUserRoleName);
            Hash["chkDeactive"] = GetBoolData(chkIsDeactive);
            Hash["deactivedt"] = txtDeactivationDate.SelectedDate;
            Hash["comments"] = GetTextData(txtComments);
            // The insert label calls Ctr.Create and the update label calls Ctr.Update. Both use
            // the same Hash, including ItemID.
            if (GetTextData(btnSubmit) == QueryString.ITEM_INSERT)
            {
                Hash[ParamKeys.Type] = "INSERT_USERROLES";
                Ctr.Create(Hash);
            }
            else if (GetTextData(btnSubmit) == QueryString.ITEM_UPDATE)
            {
                Hash[ParamKeys.Type] = "UPDATE_USERROLES";
                Ctr.Update(Hash);
            }
        }
    }
}
