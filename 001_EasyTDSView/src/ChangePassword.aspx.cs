/*
 * Lets the signed-in user change their password through the company model. Page_Load wires the
 * controller, sets the submit button from the page type and calls GetPassword. It also makes the
 * three text boxes required and applies permissions to the submit button, keyed by the FID query
 * value. btnSubmit_Click sends the old, new and confirmation values to Ctr.Update under the
 * CHANGE_PASSWORD type. The controller reports back through Notify.
 */
using System;

using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using TdsBAL;
using TdsBAL.Model;
using HelperLib;
using HelperLib.Enums;
// using HelperLib.Timers; (namespace not in the project)
using HelperLib.Controller;
using HelperLib.WebControls;
using HelperLib.Extensions;


using Validations = HelperLib.WebControls.Validator.InputValidatorHelper;

namespace EasyTDS.View
{
    public partial class ChangePassword : BasePage, HelperLib.View.IView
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
            Ctr.DataModel = new M_Company();
            SetLayout();

            GetPassword();
            Validations.Validate(txtOld, "Old Password");
            Validations.Validate(txtNew, "New Password");
            Validations.Validate(txtConfirm, "Confirm Password");
            Validations.Validate_Submit(btnSubmit);
            SetPermissions(btnSubmit, QS(QueryString.FID).C2Int());
        }

        /// <summary>
        /// Runs on every request, postbacks included, and leaves hdnPwd empty.
        /// </summary>
        private void GetPassword()
        {
            Hash = new Dictionary<string, object>();
            Hash[ParamKeys.Type] = "GET_PASSWORD";
            string _Password = Ctr.ToValue(Hash).C2Str();
            hdnPwd.Value = string.Empty;
        }

        #endregion

        #region User-Specific Methods

        /// <summary>
        /// Unlike the dialog pages, success does not close the window. Every result is shown in
        /// ActionMessage1, so the user sees the outcome.
        /// </summary>
        void HelperLib.View.IView.Notify(string _CtrName, string _Command, Result _Result, string _Message)
        {
            if (_Result != Result.Success)
            {
                this.ShowMessage(ActionMessage1, _Result, _CtrName, _Command, _Message);
                return;
            }
            this.ShowMessage(ActionMessage1, _Result, _CtrName, _Command, _Message);
        }

        #endregion

        /// <summary>
        /// Acts only on the first request. An insert page type relabels the submit button with the
        /// update text, and a view page type hides it. Other page types leave the button as
        /// rendered.
        /// </summary>
        public void SetLayout()
        {
            if (!IsPostBack)
            {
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
            Hash[ParamKeys.Type] = "CHANGE_PASSWORD";
            // The page itself does not compare the new and confirmation values; all three go to
            // Ctr.Update.
            Hash["txtOld"] = GetTextData(txtOld);
            Hash["txtNew"] = GetTextData(txtNew);
            Hash["txtConfirm"] = GetTextData(txtConfirm);
            Ctr.Update(Hash);

        }
    }
}
