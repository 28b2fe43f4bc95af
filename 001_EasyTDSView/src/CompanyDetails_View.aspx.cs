using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using HelperLib.Conversion;
using TdsBAL.Globals;
using TdsBAL.Model;
using HelperLib;
using HelperLib.View;
using HelperLib.Controller;
using TdsBAL;
using HelperLib.Data;
using HelperLib.Extensions;
using System.Web.UI.HtmlControls;
using TdsBAL.ORM;
// using HelperLib.Constants; (namespace not in the project)
using HelperLib.Enums;

namespace EasyTDS.View
{
    public partial class CompanyDetails_View : BasePage, IView
    {
        #region "Properties"
        /// <summary>
        /// Gets ItemId of the row that was selected in the parent Page.
        /// </summary>
        public int ItemID { get { return QS(k._808744299).C2Int(); } }
        /// <summary>
        /// Gets Page Type of the current Page.
        /// </summary>
        public string PageType { get { return QS(k._808744225); } }
        #endregion

        #region "Events and Methods"
        /// <summary>
        /// Initializing Controller, Intializing Model object, Setting default Layout settings for page and retrieving data for given Item Id
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">A System.EventArgs that contains the event data</param>
        /// <remarks>Handles Load event</remarks>
        protected void Page_Load(object sender, EventArgs e)
        {
            Ctr = new Controller(this);
            Ctr.DataModel = new M_Company();
            SetLayout();
            if(!IsPostBack) LoadData();
        }
        /// <summary>
        /// Actual data retrieval for Company.
        /// Retrieval of standard lookup items and foreign table.
        /// </summary>       
        public void LoadData()
        {
            Hash = new Dictionary<string, object>();
            Hash[k._808742118] = k._808734046;//Command
            LiteSet res = Ctr.ToSet(Hash);
            if (Ctr.DataModel.ResultType == HelperLib.Enums.Result.Exception) return;
            SetListData(rcbompanyGroup, res.Tables[k._808733920], k._808733945, k._808733906);
            PreSeedList(rcbompanyGroup, false, new string[] { k._808744968, string.Empty });
            LiteTable dt = res.Tables[k._808733828];
            if (dt.Rows.Count > 0)
            {
                SetTextData(rcbompanyGroup, dt.Rows[0][k._808733842]);
                SetTextData(txtCompanyCode, dt.Rows[0][k._808733803]);
                SetTextData(txtCompanyName, dt.Rows[0][k._808733817]);
                SetTextData(txtCompanyAddress1, dt.Rows[0][k._808733126]);
                SetTextData(txtCompanyAddress2, dt.Rows[0][k._808733136]);
                SetTextData(txtCompanyAddress3, dt.Rows[0][k._808733098]);
                SetTextData(txtCompanyAddress4, dt.Rows[0][k._808733060]);
                SetTextData(txtCompanyCity, dt.Rows[0][k._808733701]);
                SetTextData(txtPinCode, dt.Rows[0][k._808733715]);
                SetTextData(txtState, dt.Rows[0][k._808733086]);
                SetTextData(txtCountry, dt.Rows[0][k._808733678]);
                SetTextData(txtPan, dt.Rows[0][k._808733689]);
                SetTextData(txtStdCode, dt.Rows[0][k._808733640]);
                SetTextData(txtTelephone, dt.Rows[0][k._808733603]);
                SetTextData(txtFax, dt.Rows[0][k._808733628]);
                SetTextData(txtEmail, dt.Rows[0][k._808733579]);
                SetTextData(txtWebsite, dt.Rows[0][k._808733592]);
            }
        }
        /// <summary>
        /// Notification logic for the current page.
        /// </summary>
        /// <param name="message">Primary message that is to be shown</param>
        /// <param name="detail">Secondary message if needed</param>
        /// <param name="result">Enumeration which notifies what type of message has been sent</param>
        /// <param name="action">Action passed on to the message control</param>
        void IView.Notify(string message, string detail, Result result, string action)
        {
            if (result == Result.Success)
            {
                Window.Execute(this, k._808743913);
                return;
            }
            //Otherwise notify UI
            ShowMessage(ActionMessage1, result, message, detail, action);
        }
        /// <summary>
        /// Sets the Layout for the current page.
        /// </summary>
        public void SetLayout()
        {
            if (!IsPostBack)
            {
            }
        }
        /// <summary>
        /// On Sliding button it will save the data on particular item.
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">A System.EventArgs that contains the event data</param>
        /// <remarks>Handles Click event</remarks>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            Hash = new Dictionary<string, object>();
            Hash[k._808742118] = k._808733350;//Command
            Hash[k._808733364] = GetTextData(rcbompanyGroup);
            Hash[k._808743809] = GetTextData(txtCompanyCode);
            Hash[k._808743784] = GetTextData(txtCompanyName);
            Hash[k._808732300] = GetTextData(txtCompanyAddress1);
            Hash[k._808732316] = GetTextData(txtCompanyAddress2);
            Hash[k._808732268] = GetTextData(txtCompanyAddress3);
            Hash[k._808732284] = GetTextData(txtCompanyAddress4);
            Hash[k._808732236] = GetTextData(txtCompanyCity);
            Hash[k._808733289] = GetTextData(txtPinCode);
            Hash[k._808732193] = GetTextData(txtState);
            Hash[k._808732212] = GetTextData(txtCountry);
            Hash[k._808733306] = GetTextData(txtPan);
            Hash[k._808733263] = GetTextData(txtStdCode);
            Hash[k._808743501] = GetTextData(txtTelephone);
            Hash[k._808733264] = GetTextData(txtFax);
            Hash[k._808734404] = GetTextData(txtEmail);
            Hash[k._808733221] = GetTextData(txtWebsite);
            Ctr.Update(Hash);
        }
        #endregion

    }
}
