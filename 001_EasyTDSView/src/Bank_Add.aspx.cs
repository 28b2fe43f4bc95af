/*
 * Serves the add or edit form for one bank together with a grid of its branches. The bank key
 * comes from the ItemId query value or, once a new bank has been created, from ViewState, and that
 * key decides whether the grid toolbar is enabled. SetLayout loads the record on the first request
 * for Edit or Submit, and btnSubmit_Click saves through Ctr.Create or Ctr.Update depending on the
 * button caption. Notify either returns the bank text to an opener or refreshes a grid.
 * GridCommand is a static page method answering the grid's loadData and delete calls without any
 * page state.
 */
using System;
using System.Collections.Generic;
using System.Web;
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
    public partial class Bank_Add : BasePage, HelperLib.View.IView
    {
        #region Variable
        
        /// <summary>
        /// The query string wins when it yields a positive number: ItemId=5 returns 5 whatever
        /// ViewState holds. Otherwise the ViewState value is used, which btnSubmit_Click sets after
        /// a successful Create so the new key survives later postbacks.
        /// </summary>
        public int ItemID
        {
            get
            {
                if (QS("ItemId").C2Int() > 0)
                    return QS("ItemId").C2Int();
                return ViewState["ItemID"].C2Int();
            }
            set { ViewState["ItemID"] = value; }
        }

        public string PageType
        {
            get { return QS("PageType"); }
        }

        public string PageCall
        {
            get { return QS("PageCall"); }
        }

        #endregion

        #region Form Event

        /// <summary>
        /// SetLayout runs on every request because it also re-applies toolbar enabling from ItemID;
        /// LoadData is reached only through SetLayout.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            Ctr = new Controller(this);
            Ctr.DataModel = new M_Bank();
            this.SetPermissions(RadToolBar1);
            SetLayout();
            InputValidatorHelper.Validate(txtCode, "Bank Code");
            InputValidatorHelper.Validate(txtName, "Bank Name");
            InputValidatorHelper.Validate_Submit(btnSubmit);
        }

        #endregion

        #region WebMethod

        /// <summary>
        /// Static, so it has no access to controls or ViewState and works only from args and a
        /// fresh M_Bank. The reply always carries _gridId, _cmd and _data (null unless loadData),
        /// and an unknown command returns just those.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static Dictionary<string, object> GridCommand(string command, string gridId, Dictionary<string, object> args)
        {
            M_Bank Econ_Bank = new M_Bank();
            Dictionary<string, object> retHash = new Dictionary<string, object>();
            retHash["_gridId"] = gridId;
            retHash["_cmd"] = command;
            retHash["_data"] = null;
            if (command == "loadData")
            {
                args["Mode"] = "Get_PageData";
                retHash["_data"] = Econ_Bank.ToValue(args);
                retHash["Result"] = Econ_Bank.ResultType.C2Str();
                retHash["_Empty"] = Econ_Bank.Message;
                // args must contain CurritemIndex, since the Dictionary indexer throws
                // KeyNotFoundException on a missing key; the value is echoed back to the grid.
                retHash["CurritemIndex"] = args["CurritemIndex"].C2Int();
            }
            else if (command == "delete")
            {
                // Mode is set here rather than by the caller, and the rest of args goes to Delete
                // as the grid sent it.
                args["Mode"] = "Delete";
                Econ_Bank.Delete(args);
                retHash["Result"] = Econ_Bank.ResultType.C2Str();
                retHash["_Empty"] = Econ_Bank.Message;
            }
            return retHash;
        }

        #endregion

        #region SetData&GetData

        /// <summary>
        /// Reads the TblBank row keyed by ItemID and fills the boxes only when the model reports
        /// Ok, so a failed load leaves them as they were; C2Str turns each column into box text.
        /// </summary>
        public void LoadData()
        {
            Hash = new Dictionary<string, object>();
            Hash["Mode"] = "Bank_Get";
            Hash["BankPid"] = ItemID;
            TdsBAL.ORM.TblBank objBank = new TdsBAL.ORM.TblBank() { BankPid = ItemID };
            Ctr.Load(objBank);
            //SetData for Control load 
            if (Ctr.DataModel.ResultType == HelperLib.Enums.Result.Ok)
            {
                SetTextData(txtCode, objBank.Bankcode.C2Str());
                SetTextData(txtName, objBank.Bankname.C2Str());
                SetTextData(txtAddress, objBank.BankhOaddress.C2Str());
                // AC Length
                SetTextData(txtACLength, objBank.Accountwidth.C2Str());
            }
        }

        #endregion

        #region IView Members

        /// <summary>
        /// On Ok the page either hands the bank back to the window that opened it or refreshes the
        /// grid; any other Result is shown in ActionMessage1.
        /// </summary>
        void HelperLib.View.IView.Notify(string e, string s, HelperLib.Enums.Result r, string x)
        {
            if (r == HelperLib.Enums.Result.Ok)
            {
                if (PageCall == "TxtBank")
                {
                    // Return text is name, a dash, code and a tilde, with BankPid from the last
                    // save Hash appended: name "Alpha", code "A1" and key 12 give "Alpha-A1~12".
                    // JavaScriptStringEncode escapes the text part before it goes inside the
                    // quoted script literal.
                    string sBankName = txtName.Text + "-" + txtCode.Text + "~";
                    if ((sBankName).C2Str() != string.Empty)
                        Window.Execute(this, "window.returnValue ='" + HttpUtility.JavaScriptStringEncode(sBankName.C2Str()) + "';window.returnValue +='" + Hash["BankPid"].C2Int() + "';setTimeout(function() {window.close();}, 0); setTimeout(function() {RadWindow.CloseWindow();}, 0);");
                }
                else
                {
                    Window.Execute(this, "setTimeout(function() {RadWindow.CloseWindow('$grid').NeedRefresh();},0);");
                }
            }
            else
            {
                ShowMessage(ActionMessage1, r, e, s, x);
            }
        }

        /// <summary>
        /// Toolbar buttons are usable only when a bank key exists, so branches cannot be added
        /// before the bank itself is saved.
        /// </summary>
        public void SetLayout()
        {
            if (ItemID > 0)
            {
                RadToolBar1.FindButtonByCommandName("Add").Enabled = true;
                RadToolBar1.FindButtonByCommandName("Edit").Enabled = true;
                RadToolBar1.FindButtonByCommandName("Delete").Enabled = true;
                RadToolBar1.FindButtonByCommandName("Submit").Enabled = true;
            }
            else
            {
                RadToolBar1.FindButtonByCommandName("Add").Enabled = false;
                RadToolBar1.FindButtonByCommandName("Edit").Enabled = false;
                RadToolBar1.FindButtonByCommandName("Delete").Enabled = false;
                RadToolBar1.FindButtonByCommandName("Submit").Enabled = false;
            }

            // Edit and Submit both publish ItemID under the name ParentId through Window.SetValue
            // and load the record. Submit also hides the save button and the Add, Edit and Delete
            // toolbar buttons, leaving the grid viewable but not editable. Add disables the grid.
            if (!IsPostBack)
            {
                if (PageType == "Edit")
                {
                    Window.SetValue(this, "ParentId", ItemID);
                    LoadData();
                    SetTextData(btnSubmit, HelperLib.Enums.Action.Update.GetText());
                    dgData.Enabled = true;
                }
                else if (PageType == "Submit")
                {
                    Window.SetValue(this, "ParentId", ItemID);
                    LoadData();
                    btnSubmit.Visible = false;
                    dgData.Enabled = true;
                    RadToolBar1.FindButtonByCommandName("Add").Visible = false;
                    RadToolBar1.FindButtonByCommandName("Edit").Visible = false;
                    RadToolBar1.FindButtonByCommandName("Delete").Visible = false;
                }
                else if (PageType == "Add")
                {
                    dgData.Enabled = false;
                }
            }
        }

        #endregion

        #region ControlEvents

        /// <summary>
        /// The blank-code check below returns before any save; the partly filled Hash is simply
        /// dropped.
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            if (Validations.ValidationFailed())
                return;
            Hash = new Dictionary<string, object>();
            Hash["Mode"] = "Bank_Save";
            Hash["BankPid"] = ItemID;
            Hash["BankCode"] = GetTextData(txtCode);
            if (GetTextData(txtCode).C2Str() == string.Empty)
            {
                ShowMessage(ActionMessage1, Result.Warning, "Enter your valid" + " Bank Code", string.Empty, string.Empty);
                return;
            }
            Hash["BankName"] = GetTextData(txtName);
            Hash["BankAddress"] = GetTextData(txtAddress);
            Hash["AcLength"] = GetTextData(txtACLength);

            //SetData for Control Save
            if (GetTextData(btnSubmit).C2Str() == HelperLib.Enums.Action.Create.GetText())
            {
                // After Create, BankPid is read back from Hash and kept as ItemID and ParentId;
                // the caption switches to Update so a second click updates the same row instead of
                // creating another.
                Ctr.Create(Hash);
                if (Ctr.DataModel.ResultType == HelperLib.Enums.Result.Ok)
                { 
                    Window.SetValue(this, "ParentId", Hash["BankPid"].C2Int());
                    ItemID = Hash["BankPid"].C2Int();
                    SetTextData(btnSubmit, HelperLib.Enums.Action.Update.GetText());        //If Create succeeds then button action will be Update
                    if (GetTextData(btnSubmit) == HelperLib.Enums.Action.Update.GetText()) 
                        dgData.Enabled = true;
                    else 
                        dgData.Enabled = false;
                }
            }
            else if (GetTextData(btnSubmit) == HelperLib.Enums.Action.Update.GetText())
            {
                Ctr.Update(Hash);
                
            }
            // Toolbar state is recomputed here because SetLayout ran in Page_Load before this
            // handler, when a newly created bank still had ItemID 0.
            if (ItemID > 0)
            {
                RadToolBar1.FindButtonByCommandName("Add").Enabled = true;
                RadToolBar1.FindButtonByCommandName("Edit").Enabled = true;
                RadToolBar1.FindButtonByCommandName("Delete").Enabled = true;
                RadToolBar1.FindButtonByCommandName("Submit").Enabled = true;
            }
            else
            {
                RadToolBar1.FindButtonByCommandName("Add").Enabled = false;
                RadToolBar1.FindButtonByCommandName("Edit").Enabled = false;
                RadToolBar1.FindButtonByCommandName("Delete").Enabled = false;
                RadToolBar1.FindButtonByCommandName("Submit").Enabled = false;
            }
            
        }
        #endregion
    }
}
