/*
 * Edits one branch record. On the first request it loads the region list, the TAN list and the
 * branch row picked by ItemID into the form. On submit it gathers the same fields into a
 * dictionary and passes it to the controller. Page_Load builds a new Controller over M_Branch on
 * every request, and LoadData and btnSubmit_Click both go through it. SetLayout reads PageType to
 * decide whether the submit button is shown and what text it carries, and btnSubmit_Click later
 * reads that text to choose between Create and Update. IView.Notify closes the window on a success
 * result and otherwise shows the message in ActionMessage1.
 */
namespace EasyTDS.View
{
    using System;
    using System.Collections.Generic;
    
    using System.Web.UI;
    using System.Web.UI.WebControls;

    using Telerik.Web.UI;

    using TdsBAL.Model;
    using TdsBAL.Globals;
    using TdsBAL.Core;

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

    public class Branch_Add : BasePage, IView
    {
        #region Controls

        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected HelperLib.WebControls.ActionMessage ActionMessage1;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected System.Web.UI.WebControls.Label lblCode;
        protected Telerik.Web.UI.RadTextBox txtBranchCode;
        protected System.Web.UI.WebControls.Label Label1;
        protected Telerik.Web.UI.RadTextBox txtBranchName;
        protected System.Web.UI.WebControls.Label Label2;
        protected Telerik.Web.UI.RadComboBox cboRegion;
        protected System.Web.UI.WebControls.Label lblTanRegistration;
        protected Telerik.Web.UI.RadComboBox rcbTanRegistration;
        protected System.Web.UI.WebControls.Label Label3;
        protected Telerik.Web.UI.RadTextBox txtAddress1;
        protected System.Web.UI.WebControls.Label Label4;
        protected Telerik.Web.UI.RadTextBox txtAddress2;
        protected System.Web.UI.WebControls.Label Label5;
        protected Telerik.Web.UI.RadTextBox txtAddress3;
        protected System.Web.UI.WebControls.Label Label6;
        protected Telerik.Web.UI.RadTextBox txtAddress4;
        protected System.Web.UI.WebControls.Label Label7;
        protected Telerik.Web.UI.RadTextBox txtCity;
        protected System.Web.UI.WebControls.Label Label8;
        protected Telerik.Web.UI.RadTextBox txtpincode;
        protected System.Web.UI.WebControls.Label Label9;
        protected Telerik.Web.UI.RadTextBox txtState;
        protected System.Web.UI.WebControls.Label Label10;
        protected Telerik.Web.UI.RadTextBox txtCountry;
        protected System.Web.UI.WebControls.Panel pnlButton;
        protected HelperLib.WebControls.IconButton btnSubmit;
        protected HelperLib.WebControls.IconButton btnCancel;

        #endregion

        #region Property

        /// <summary>
        /// The value QS returns for Constants.ITEMCODE, converted with C2Int. It keys both the LOAD
        /// request and the UPDATE dictionary, so the same record is read and written.
        /// </summary>
        public int ItemID
        {
            get { return this.QS(Constants.ITEMCODE).C2Int(); }
        }

        /// <summary>
        /// SetLayout compares this with Constants.ADD, VIEW and CHANGE; any other value leaves the
        /// submit button untouched.
        /// </summary>
        public string PageType
        {
            get { return this.QS(Constants.INIT); }
        }

        /// <summary>
        /// The page key handed to GetPermissions in Page_Load.
        /// </summary>
        public int PgKey
        {
            get { return this.QS(Constants._PGKEY).C2Int(); }
        }

        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            // The controller is rebuilt on every request, postbacks included, because LoadData and
            // btnSubmit_Click both call through this.Ctr. The M_Branch model must be attached
            // before either of them runs.
            this.Ctr = new Controller(this as IView);
            this.Ctr.DataModel = new M_Branch() as ModelBase;

            // The permission string goes onto cboRegion twice, once as is and once passed through
            // Encrypt. The current company ID is added beside it. WebControl attributes are
            // written out with the control's HTML.
            string pPermission = this.GetPermissions(this.PgKey);
            this.cboRegion.Attributes.Add(Constants.AUTH, pPermission);
            this.cboRegion.Attributes.Add(Constants.ACCESS_CODE, pPermission.Encrypt());
            this.cboRegion.Attributes.Add(Constants.COMPANYID, TdsBAL.Globals.Users.CompanyID.C2Str());

            // Runs before LoadData. Both act only on the first request, so the button state is
            // settled before the form is filled.
            this.SetLayout();

            if (!IsPostBack)
            {
                this.LoadData();
            }

            // Validators are registered on every request, postbacks included, not only on the
            // first load.
            InputValidatorHelper.Validate(this.txtBranchCode, Constants.__BRANCHCODE__);
            InputValidatorHelper.Validate(this.txtBranchName, Constants.__BRANCHNAME__);
            InputValidatorHelper.Validate_Index(this.cboRegion, 1, Constants._REGION);
            InputValidatorHelper.Validate_Index(this.rcbTanRegistration, 1, Constants._TAN);
            InputValidatorHelper.Validate_Submit(this.btnSubmit);
        }

        /// <summary>
        /// Sends mode LOAD with ItemID and gets back a set holding the region list (LIST), the TAN
        /// list (TAN_LIST) and the branch row (LIST1). On a FAIL result it returns before touching
        /// any control, so both combos stay empty.
        /// </summary>
        public void LoadData()
        {
            this.Hash = new Dictionary<string, object>();
            this.Hash[Constants.MODE] = Constants.LOAD;
            this.Hash[Constants.ITEMCODE] = this.ItemID;
            LiteSet ds = this.Ctr.ToSet(this.Hash);

            if (this.Ctr.DataModel.ResultType == Result.FAIL)
            {
                return;
            }

            this.cboRegion.SetComboAttribute(ds.Tables[Constants.LIST], Constants.ACODE, Constants.ANAME, Constants.ACODE);
            // Adds a SELECT entry with an empty value to the region combo after it is bound.
            this.PreSeedList(this.cboRegion, true, new string[] { Constants.SELECT, string.Empty });

            this.SetListData(this.rcbTanRegistration, ds.Tables[Constants.TAN_LIST], Constants.TAN_CODE, Constants.TANNO);
            this.PreSeedList(this.rcbTanRegistration, true, new string[] { Constants.SELECT, string.Empty });

            LiteTable dt = ds.Tables[Constants.LIST1];
            // Only the first row is used. Both lists are already bound here, so the region and TAN
            // codes from the row are set on combos that are already filled. With no rows, every
            // field keeps its current text.
            if (dt.Rows.Count > 0)
            {
                this.SetTextData(this.txtBranchCode, dt.Rows[0][Constants.CODE]);
                this.SetTextData(this.txtBranchName, dt.Rows[0][Constants.NAME]);
                this.SetTextData(this.cboRegion, dt.Rows[0][Constants.REG_CODE]);
                this.SetTextData(this.txtAddress1, dt.Rows[0][Constants.ADDRESS1]);
                this.SetTextData(this.txtAddress2, dt.Rows[0][Constants.ADDRESS2]);
                this.SetTextData(this.txtAddress3, dt.Rows[0][Constants.ADDRESS3]);
                this.SetTextData(this.txtAddress4, dt.Rows[0][Constants.ADDRESS4]);
                this.SetTextData(this.txtCity, dt.Rows[0][Constants.CITY]);
                this.SetTextData(this.txtpincode, dt.Rows[0][Constants.ZIPCODE]);
                this.SetTextData(this.txtState, dt.Rows[0][Constants.STATE]);
                this.SetTextData(this.txtCountry, dt.Rows[0][Constants.COUNTRY]);
                this.SetTextData(this.rcbTanRegistration, dt.Rows[0][Constants.TANCODE]);
            }
        }

        #endregion

        #region IView Members

        /// <summary>
        /// An explicit implementation, reachable only through an IView reference such as the one
        /// given to Controller in Page_Load. A SUCCESS result closes the window with
        /// Constants._BRANCH and skips the message. Any other result is shown in ActionMessage1
        /// with its command and id.
        /// </summary>
        void IView.Notify(string command, string message, Result result, string id)
        {
            if (result == Result.SUCCESS)
            {
                BasePage.Window.Close(this, Constants._BRANCH);
                return;
            }

            this.ShowMessage(ActionMessage1, result, command, message, id);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Acts only on the first request. ADD sets the button text to Constants.SUBMIT and VIEW
        /// hides the button. CHANGE hides it and shows an error when TDSHelper.CheckBranchCount
        /// returns a non-empty message.
        /// </summary>
        public void SetLayout()
        {
            if (!this.IsPostBack)
            {
                if (this.PageType == Constants.ADD)
                {
                    // btnSubmit_Click reads this text back, so in ADD mode the button leads to the
                    // Update call.
                    this.SetTextData(this.btnSubmit, Constants.SUBMIT);
                }
                else if (this.PageType == Constants.VIEW)
                {
                    this.btnSubmit.Visible = false;
                }
                else if (this.PageType == Constants.CHANGE)
                {
                    string message = TDSHelper.CheckBranchCount(Constants.CHANGE);
                    if (message != string.Empty)
                    {
                        this.btnSubmit.Visible = false;
                        this.ShowMessage(this.ActionMessage1, Result.ERROR, message);
                    }
                }
            }
        }

        #endregion

        #region Actions

        /// <summary>
        /// Stops without any controller call when validation failed. Otherwise it fills the
        /// dictionary with MODE set to UPDATE, the ItemID and each form field, under the same keys
        /// LoadData reads from the branch row.
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            if (this.Validations.ValidationFailed())
            {
                return;
            }

            this.Hash = new Dictionary<string, object>();
            this.Hash[Constants.MODE] = Constants.UPDATE;
            this.Hash[Constants.ITEMCODE] = this.ItemID;
            this.Hash[Constants.CODE] = this.GetTextData(this.txtBranchCode);
            this.Hash[Constants.NAME] = this.GetTextData(this.txtBranchName);
            this.Hash[Constants.REG_CODE] = this.GetTextData(this.cboRegion);
            this.Hash[Constants.ADDRESS1] = this.GetTextData(this.txtAddress1);
            this.Hash[Constants.ADDRESS2] = this.GetTextData(this.txtAddress2);
            this.Hash[Constants.ADDRESS3] = this.GetTextData(this.txtAddress3);
            this.Hash[Constants.ADDRESS4] = this.GetTextData(this.txtAddress4);
            this.Hash[Constants.CITY] = this.GetTextData(this.txtCity);
            this.Hash[Constants.ZIPCODE] = this.GetTextData(this.txtpincode);
            this.Hash[Constants.STATE] = this.GetTextData(this.txtState);
            this.Hash[Constants.COUNTRY] = this.GetTextData(this.txtCountry);
            this.Hash[Constants.TANCODE] = this.GetTextData(this.rcbTanRegistration);

            // The button's current text picks the call: Constants.ADD goes to Create and
            // Constants.SUBMIT goes to Update. Any other text sends nothing.
            if (this.GetTextData(this.btnSubmit) == Constants.ADD)
            {
                this.Ctr.Create(this.Hash);
            }
            else if (this.GetTextData(this.btnSubmit) == Constants.SUBMIT)
            {
                this.Ctr.Update(this.Hash);
            }
        }

        #endregion
    }
}
