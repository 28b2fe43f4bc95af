/*
 * Deletes transaction data in bulk for the current company, either for one section or, when
 * deleting deductees, without a section. On the first request it loads a section list and a
 * default date range. The button handler packs the section, date range, company and deletion type
 * into a dictionary and passes it to the controller's delete call. Results come back through
 * Notify and are shown in the action message control.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using HelperLib.Model;
using HelperLib.Controller;
using HelperLib.Enums;
using HelperLib.Extensions;
using HelperLib.Data;
using TdsBAL.Core;
using TdsBAL.Utils;
using TdsBAL.Globals;
using HelperLib.View;
using TdsBAL;

namespace EasyTDS.View
{
    public partial class DeleteAllTransaction_View : BasePage, HelperLib.View.IView
    {

        #region PageLoad

        protected void Page_Load(object sender, EventArgs e)
        {
            // The controller and its register model are created on every request, postbacks
            // included, because the button handler uses them.
            Ctr = new Controller(this);
            Ctr.DataModel = new TdsBAL.Model.M_TDSRegister();

            SetLayout();
            

            // The section list and dates are filled once, so the user's choices survive postbacks.
            if (!IsPostBack)
            {
                LoadSectionList();
            }
        }

        #endregion

        #region LoadSectionList

        public void LoadSectionList()
        {
            Hash = new Dictionary<string, object>();


            Hash["Mode"] = "SectionListForm26Q";

            LiteTable dt = Ctr.ToTable(Hash);

            if (Ctr.DataModel.ResultType == Result.Failed)
            {
                return;
            }

            SetListData(cboSection, dt, "nSectionID", "sSectionName");

            // Adds an All entry with an empty value ahead of the loaded sections.
            PreSeedList(cboSection,true ,"All", "");

            string strAssessmentyear = Users.AssessmentYear.C2Str();

            rdpStartdate.SelectedDate= TDSHelper.GetStartDate();
            rdpToDate.SelectedDate= TDSHelper.GetEndDate();              

        }

        #endregion
        #region IView Members

        void IView.Notify(string Message, string Args, Result result, string SourceCtrl)
        {
            ShowMessage(ActionMessage1, result, Message, Args, SourceCtrl);
        }

        public void SetLayout()
        {

        }     

        #endregion
        #region Events

        protected void btnPrint_Click(object sender, EventArgs e)
        {
            Hash = new Dictionary<string, object>();
            Hash["FromDate"] = rdpStartdate.SelectedDate;
            Hash["ToDate"] = rdpToDate.SelectedDate;
            Hash["nSectionID"] = cboSection.SelectedValue.C2StrID();

            

            // An empty section value is refused with a warning unless the deductee deletion option
            // is checked.
            if (Hash["nSectionID"].C2Str() == string.Empty && !(rdoDeleteDeductee.Checked)  )
            {
                this.ShowMessage(ActionMessage1,Result.Warning, "Selct section",string.Empty, string.Empty);
                return;
            }

            Hash["CompanyID"] = Users.CompanyID;
            

            // If none of the three options is checked, no TransType key is sent.
            if (rdoDeleteAllTransaction.Checked == true)
            {
                Hash["TransType"] = "ALL";
            }
            else if (rdoDeleteDeductee.Checked == true)
            {
                Hash["TransType"] = "DED";
            }
            else if (rdoDeleteImportedTransaction.Checked == true)
            {
                Hash["TransType"] = "IMP";
            }

            Hash["EntityType"] = "tdetails";
            Hash["Mode"] = "DeleteAllTransaction";
            Ctr.Delete(Hash);
        }

        

        #endregion
    }
}
