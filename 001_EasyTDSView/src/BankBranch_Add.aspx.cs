/*
 * Serves the add or edit form for one bank branch, shown in a popup window. Page_Load builds a
 * Controller over an M_Bank model on every request and sets the button layout. On the first
 * request only, it fills the boxes from the branch row keyed by the ItemId query value. The submit
 * button's caption, set by SetLayout, decides whether btnSubmit_Click calls Create or Update with
 * a key/value Hash. Notify, the IView callback, then either closes the window or shows the
 * message.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.Web.Services;
using System.Web.UI.WebControls;

using TdsBAL.Model;
using HelperLib.WebControls;
using HelperLib.Controller;
// using HelperLib.Helper; (namespace not in the project)
using HelperLib.WebControls.Validator;
using HelperLib.Enums;

using Telerik.Web.UI;
using HelperLib.Extensions;

namespace EasyTDS.View
{
    public partial class BankBranch_Add : BasePage, HelperLib.View.IView
    {
        #region Variable
        
        /// <summary>
        /// Branch key from the ItemId query value; unlike Bank_Add it is not kept in ViewState, so
        /// it stays fixed for the life of the page.
        /// </summary>
        public int ItemID
        {
            get { return QS("ItemId").C2Int(); }
        }

        /// <summary>
        /// Owning bank's key, taken from the ParentId query value and sent as BankPid when saving.
        /// </summary>
        public int ParentID
        {
            get { return QS("ParentId").C2Int(); }
        }

        public string PageType
        {
            get { return QS("PageType"); }
        }

        #endregion

        #region Form Event

        /// <summary>
        /// Controller and model are rebuilt on every request, including postbacks, because LoadData
        /// and btnSubmit_Click both go through Ctr; validators are also re-registered each time.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            Ctr = new Controller(this);
            Ctr.DataModel = new M_Bank();
            SetLayout();
            // Loading only on the first request keeps postbacks from overwriting what the user
            // typed.
            if (!IsPostBack) 
                LoadData();
            InputValidatorHelper.Validate(txtCode, "Bank Branch Code");
            InputValidatorHelper.Validate(txtName, "Bank Branch Name");
            InputValidatorHelper.Validate_Numeric(txtBSRCode, true, "BSR Code");
            InputValidatorHelper.Validate_Numeric(txtMICRCode, false, "MICR Code");
            InputValidatorHelper.Validate_Submit(btnSubmit);
        }

        #endregion

        #region SetData&GetData

        /// <summary>
        /// Reads the branch row whose BankbranchPid is ItemID through Ctr.Load and copies each
        /// column into its box; the foreign-branch column goes to the checkbox.
        /// </summary>
        public void LoadData()
        {
            Hash = new Dictionary<string, object>();
            Hash["Mode"] = "BankBranch_Get";
            Hash["BankBranchPid"] = ItemID;
            TdsBAL.ORM.TblBankbranch objBankbranch = new TdsBAL.ORM.TblBankbranch() { BankbranchPid = ItemID };
            Ctr.Load(objBankbranch);
            SetTextData(txtCode, objBankbranch.Bankbranchcode);
            SetTextData(txtName, objBankbranch.Bankbranchname);
            SetTextData(txtAddress, objBankbranch.Bankbranchaddress);
            SetTextData(txtTelephone, objBankbranch.Bankbranchtelephone);
            SetTextData(txtMICRCode, objBankbranch.Micrcode);
            SetTextData(txtBSRCode, objBankbranch.Bsrcode);
            SetTextData(txtUserNo, objBankbranch.Userno);
            SetTextData(txtIFSCode, objBankbranch.Ifscode);
            SetBoolData(chkForeignBranch, objBankbranch.Foreignbranch);
            SetTextData(txtSwiftCode, objBankbranch.Swiftcode);
            SetTextData(txtBSBCode, objBankbranch.Bsbcode);
        }
        #endregion

        #region IView Members

        void HelperLib.View.IView.Notify(string e, string s, HelperLib.Enums.Result r, string x)
        {
            // Ok closes the popup and asks the grid window to refresh; any other Result is shown
            // in ActionMessage1 with the texts passed in.
            if (r == HelperLib.Enums.Result.Ok)
                Window.Close(this, "setTimeout(function() {RadWindow.CloseWindow('$grid').NeedRefresh();},0);");
            else
                ShowMessage(ActionMessage1, r, e, s, x);
        }

        /// <summary>
        /// Runs only on the first request: Edit relabels the button with the Update caption and
        /// Submit hides it. Any other PageType leaves the caption as set in markup, which
        /// btnSubmit_Click compares with the Create caption.
        /// </summary>
        public void SetLayout()
        {
            if (!IsPostBack)
            {
                if (PageType == "Edit")
                    SetTextData(btnSubmit, HelperLib.Enums.Action.Update.GetText());
                else if (PageType == "Submit")
                    btnSubmit.Visible = false;
            }
        }

        #endregion

        #region ControlEvents

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            if (Validations.ValidationFailed())
                return;

            // Length is checked apart from the numeric validator: "123456" (6 characters) or
            // "12345678" (8) is refused, "1234567" passes.
            if (txtBSRCode.Text.Length > 7 || txtBSRCode.Text.Length < 7)
            {
                ShowMessage(ActionMessage1, Result.Warning, "BSR Code should be 7 digit only.", string.Empty, string.Empty);
                return;
            }
            // The save Hash is built only after both checks pass; the button caption then picks
            // Create or Update, and a caption matching neither saves nothing.
            Hash = new Dictionary<string, object>();
            Hash["Mode"] = "BankBranch_Save";
            Hash["BankBranchPid"] = ItemID;
            Hash["BankPid"] = ParentID;
            Hash["BankCode"] = GetTextData(txtCode);
            Hash["BankName"] = GetTextData(txtName);
            Hash["BankBranchAddress"] = GetTextData(txtAddress);
            Hash["BankBranchTelephone"] = GetTextData(txtTelephone);
            Hash["MICRCode"] = GetTextData(txtMICRCode);
            Hash["BSRCode"] = GetTextData(txtBSRCode);
            Hash["UserNo"] = GetTextData(txtUserNo);
            Hash["IFSCode"] = GetTextData(txtIFSCode);
            Hash["ForeignBranch"] = GetBoolData(chkForeignBranch);
            Hash["SwiftCode"] = GetTextData(txtSwiftCode);
            Hash["BSBCode"] = GetTextData(txtBSBCode);
            //SetData for Control Save
            if (GetTextData(btnSubmit) == HelperLib.Enums.Action.Create.GetText())
                Ctr.Create(Hash);
            else if (GetTextData(btnSubmit) == HelperLib.Enums.Action.Update.GetText())
                Ctr.Update(Hash);
        }
        #endregion
    }
}
