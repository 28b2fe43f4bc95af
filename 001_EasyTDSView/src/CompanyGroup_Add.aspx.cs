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

namespace EasyTDS.View
{
    public partial class CompanyGroup_Add : BasePage, IView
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
            Ctr.DataModel = new M_CompanyGroup();
            SetLayout();
            if (!IsPostBack) LoadData();
        }
        /// <summary>
        /// Actual data retrieval for Company Group.
        /// </summary>       
        public void LoadData()
        {
            Hash = new Dictionary<string, object>();
            Hash[k._808742118] = k._808733035;
            Hash[k._808732996] = ItemID;
            TblCompanygroup entity = new TblCompanygroup()
            {
                CompanygroupPid = ItemID,
            };
            Ctr.Load(entity);
            SetTextData(txtCode, entity.Companygroupcode);
            SetTextData(txtName, entity.Companygroupname);
        }
        /// <summary>
        /// Notification logic for the current page.
        /// </summary>
        /// <param name="message">Primary message that is to be shown</param>
        /// <param name="detail">Secondary message if needed</param>
        /// <param name="result">Enumeration which notifies what type of message has been sent</param>
        /// <param name="action">Action passed on to the message control</param>
        void IView.Notify(string message, string detail, HelperLib.Enums.Result result, string action)
        {
            if (result == HelperLib.Enums.Result.Success)
            {
                Window.Close(this, k._808743913);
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
                if (PageType == k._808741648)//Edit
                {
                    SetTextData(btnSubmit, k._808743853);
                }
                else if (PageType == k._808743890)//Preview
                {                            
                    RenderCtl(btnSubmit, false);                                   
                }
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
            Hash[k._808742118] = k._808733022;
            Hash[k._808732996] = ItemID;
            Hash[k._808743809] = GetTextData(txtCode);
            Hash[k._808743784] = GetTextData(txtName);
            //If Code is Blank than Validation not meet.
            if (Hash[k._808743809].C2Str() == string.Empty)
            {
                ShowMessage(ActionMessage1, HelperLib.Enums.Result.Validation, k._808732983, string.Empty, string.Empty);
                return;
            }
            if (GetTextData(btnSubmit) == k._808743768)//"Submit"
                Ctr.Create(Hash);
            else if (GetTextData(btnSubmit) == k._808743853)//Update
                Ctr.Update(Hash);
        }
        #endregion

    }
}
