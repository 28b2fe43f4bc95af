/*
 * Serves an employee form whose behaviour comes from the query string: ItemID picks the record,
 * and From chooses between adding, modifying and read-only viewing. Page_Load wires the controller
 * to the employee model and adjusts the submit button. On the first request it then loads the
 * branch and grade lists plus any existing employee. The submit handler posts the fields through
 * create or update, chosen by the button text, and a successful save closes the window.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using HelperLib.Data;
using HelperLib.Enums;
using HelperLib.View;
using EasyTDS.View;
using HelperLib.Extensions;
using HelperLib.Controller;
using System.Collections.Generic;
using TdsBAL.Model;

namespace EasyTDS.View
{
    public partial class EmployeeTest_Add : BasePage, IView
    {
        #region Properties

        public int ItemID
        {
            get
            {
                // Converted to an int from the query string and used both to load the record and
                // as the posted employee id.
                return QS("ItemID").C2Int();
            }
        }

        public string PageType
        {
            get
            {
                return QS("From");
            }
        }

        #endregion

        #region PageLoad

        protected void Page_Load(object sender, EventArgs e)
        {
            Ctr = new Controller(this);
            Ctr.DataModel = new M_Employee();

            SetLayout();

            if (!IsPostBack)
            {
                LoadData();
            }

        }

        #endregion


        #region LoadData

        public void LoadData()
        {
            Hash = new Dictionary<string, object>();
            Hash["Mode"] = "Select";
            Hash["ItemID"] = ItemID;
            LiteSet ds = Ctr.ToSet(Hash);
            if (Ctr.DataModel.ResultType == Result.Failed)
            {
                return;
            }


            // The lists are filled before the employee's branch and grade are assigned below, so
            // those values can find matching entries.
            SetListData(cboBranch, ds.Tables["Branch"], "sBranchName", "nBranchID");
            SetListData(cboGrade, ds.Tables["Grade"], "sGradeName", "nGradeID");

            LiteTable dt = ds.Tables["Employees"];
            // With no employee row, as when adding, the fields stay blank.
            if (dt.Rows.Count > 0)
            {
                SetTextData(txtCode, dt.Rows[0]["sEmpCode"]);
                SetTextData(txtName, dt.Rows[0]["sEmpName"]);
                SetTextData(cboBranch, dt.Rows[0]["nBranchID"]);
                SetTextData(cboGrade, dt.Rows[0]["nGradeID"]);
            }

        }

        #endregion

        #region IView Members

        void IView.Notify(string Message, string Args, Result result, string SourceCtrl)
        {
            if (result == Result.Success)
            {
                // Success closes the window with the refresher argument instead of showing a
                // message.
                Window.Close(this, "refresher");
                return;
            }
            ShowMessage(ActionMessage1, result, Message, Args, SourceCtrl);
        }

        public void SetLayout()
        {
            if (!IsPostBack)
            {
                // Runs only on the first request: Modify relabels the button Update and View hides
                // it. Later postbacks therefore decide by the text set here.
                if (PageType == "Modify")
                {
                    SetTextData(btnSubmit, "Update");
                }
                else if (PageType == "View")
                {
                    RenderCtl(btnSubmit, false);
                }
            }
        }

        #endregion

        #region Events

        protected void btnSubmit_Click(object sender, EventArgs e)
        {


            Hash = new Dictionary<string, object>();
            Hash["Method"] = "Post";
            Hash["hdnEmpID"] = ItemID;
            Hash["txtEmpCode"] = GetTextData(txtCode);
            Hash["txtName"] = GetTextData(txtName);
            Hash["cboBranch"] = GetTextData(cboBranch);
            Hash["cboGrade"] = GetTextData(cboGrade);

            // Submit creates the record and Update updates it; any other button text sends
            // nothing.
            if (GetTextData(btnSubmit) == "Submit")
            {
                Ctr.Create(Hash);
            }
            else if (GetTextData(btnSubmit)== "Update")
            {
                Ctr.Update(Hash);
            }
        }

        #endregion

    }
}
