/*
 * Builds the criteria screen for the TDS register report. On first load it fills the deductee-type
 * and section lists and the default dates. Changing the section or deductee type, or pressing the
 * load button, fetches the deductee list again for the chosen filters. Every request creates a
 * fresh controller bound to an M_TDSRegister model, and each method fills the shared Hash before
 * handing it to that controller or a helper. Printing checks the section, packs all filters into
 * report parameters and opens the report window through Window.Execute.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using HelperLib.Controller;
using HelperLib.Extensions;
using HelperLib.Data;
using HelperLib.WebControls.Validator;
using TdsBAL.Core;
using TdsBAL.Utils;
using TdsBAL.Model;
using TdsBAL.Globals;
using Telerik.Web.UI;

namespace EasyTDS.View
{
    public partial class TDSRegister : BasePage, HelperLib.View.IView
    {
        #region --- Properties ---

        public int ItemID
        {
            get { return C2Int( QS( "id" ) ); }
        }

        public string PageType
        {
            get { return QS( "pt" ); }
        }
        #endregion
        #region --- Page Events ---

        /// <summary>
        /// Executes initialization code before view is rendered.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load( object sender, EventArgs e )
        {
            // The controller and model are rebuilt on every request, postbacks included, because
            // page instance fields do not survive between requests; every later call in the page
            // relies on Ctr being set here.
            Ctr = new HelperLib.Controller.Controller( this );
            Ctr.DataModel = new M_TDSRegister();

            SetLayout();
            // Lists and dates are filled only on first load, because on postbacks the controls
            // keep their posted values and reloading here would overwrite the user's choices.
            if ( ! IsPostBack ) LoadData();

            InputValidatorHelper.Validate_Index( cboSection, 1, Constants_Validator.MustSelect );            
            InputValidatorHelper.Validate_Submit( btnPrint );
        }
        
        #endregion
        #region --- Methods ---

        public void LoadDedutees()
        { 
            // Queries deductees for the current section, deductee type and date range; the dates
            // go as yyyy-MM-dd strings, and the deductee type may be the "All" item added in
            // LoadData.
            Hash = new Dictionary<string, object>();
            Hash[ "Mode" ] = "DEDUCTEELIST";            
            Hash[ "sectionid" ] = cboSection.SelectedValue.C2StrID();
            Hash[ "DeducteeType" ] = cboDeducteeType.SelectedValue.C2Str();
            Hash[ "startdate" ] = rdpStartdate.SelectedDate.C2Date().ToString("yyyy-MM-dd");
            Hash[ "todate" ] = rdpToDate.SelectedDate.C2Date().ToString("yyyy-MM-dd");            

            var tt = Ctr.ToTable( Hash );

            // On a message result the method returns before touching cboDeductee, so the list
            // keeps its previous items.
            if ( Ctr.DataModel.ResultType == HelperLib.Enums.Result.Mesage )
                return;

            SetListData( cboDeductee, tt, "DeducteeFullName", "DeducteeID" );
            // Puts a ---Select--- item with an empty value ahead of the fetched deductees.
            PreSeedList( cboDeductee, true, "---Select---", string.Empty );
        }

        /// <summary>
        /// Loads data.
        /// </summary>
        public void LoadData()
        {
            Hash = new Dictionary<string, object>();
            Hash["Mode"] = "FILLCONTROLS";

            var sl = Ctr.ToSet( Hash );

            if ( Ctr.DataModel.ResultType == HelperLib.Enums.Result.Mesage )
                return;

            SetListData(cboDeducteeType, sl.Tables["TdsDeducteeType"], "Type", "DeducteeTypeMstrID");
            // The "All" item uses "All" as both its text and its value, and that value is what
            // LoadDedutees and btnPrint_Click send as the deductee type when no specific type is
            // picked.
            PreSeedList(cboDeducteeType, true, "All", "All");

            // Hash still holds Mode FILLCONTROLS when it is passed to SectionList.
            SetListData( cboSection, TDSHelper.SectionList( Hash ), "Description", "SectionID" );
            PreSeedList( cboSection, true, "---Select---", string.Empty );                      
            
            rdpStartdate.SelectedDate = TDSHelper.GetStartDate();
            rdpToDate.SelectedDate = TDSHelper.GetEndDate();

        }

        #endregion 
        #region --- IView Implementation ---

        /// <summary>
        /// IView defined actions within the page.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="moduleName">Name of the module.</param>
        /// <param name="result">The result.</param>
        /// <param name="command">The command.</param>
        void HelperLib.View.IView.Notify( string message, string moduleName, HelperLib.Enums.Result result, string command )
        {
            // A passed result closes the window; any other result is shown in ActionMessage1.
            if ( result == HelperLib.Enums.Result.Passed )
                Window.Close( this, "" );
            else
                ShowMessage( ActionMessage1, result, message, moduleName, command );
        }

        /// <summary>
        /// Sets the layout.
        /// </summary>
        public void SetLayout()
        { }


        #endregion
        #region --- Control Events ---
        #endregion
        protected void cboSection_SelectedIndexChanged( object sender, RadComboBoxSelectedIndexChangedEventArgs e )
        {
            LoadDedutees();
        }
        protected void cboDeducteeType_SelectedIndexChanged( object sender, RadComboBoxSelectedIndexChangedEventArgs e )
        {
            LoadDedutees();
        }
        protected void btnPrint_Click(object sender, EventArgs e)
        {
            // Stops before building any parameters when the page validators registered in
            // Page_Load have failed.
            if ( Validations.ValidationFailed() )
                return;            

            Hash = new Dictionary<string, object>();
            Hash["startdate"] = rdpStartdate.SelectedDate;
            Hash["todate"] = rdpToDate.SelectedDate;            
            Hash[ "sectionid" ] = cboSection.SelectedValue.C2StrID();                        
            // The section placeholder carries an empty value, so an unselected section gives an
            // empty id and the report is refused with the must-select message.
            if ( Hash["sectionid"].C2Str() == string.Empty ) {
                ShowMessage( ActionMessage1, HelperLib.Enums.Result.Failed, Constants_Validator.MustSelect, string.Empty, string.Empty );                
                return;
            }
            
            Hash["companyid"] = Users.CompanyID;
            // All deductees are sent as selectdeductee "All" with deducteeid 0; otherwise the id
            // chosen in cboDeductee is sent.
            if ( rdoAll.Checked ) {
                Hash["selectdeductee"] = "All";
                Hash["deducteeid"] = 0;
            } else {
                Hash["selectdeductee"] = "Select";
                Hash["deducteeid"] = cboDeductee.SelectedValue.C2IntID();
            }
            Hash["deducteetype"] = GetSelectedText( cboDeducteeType);
            Hash["deducteetypeid"] = cboDeducteeType.SelectedValue.C2Str();
            Hash["formatforcsiempr"] = true;
            Hash["userid"] = Users.UserID;
            Hash["reportname"] = Modules.en_TDSRegister;

            var rptTitle = string.Empty;
            rptTitle = "Challans Credited between April " + Users.AssessmentYear + "";                                                
            var param = ReportParameters.SetReportParams(Hash);
            // The report title and the packed parameters travel to the report viewer window in
            // this one argument string.
            Window.Execute( this, "w=950&h=625&v=FBBReportControl&t=" + rptTitle +"&a=" + param + "&r=0" );
        }

        protected void btnLoadDeductee_Click( object sender, EventArgs e )
        {
            LoadDedutees();
            // The deductee combo is enabled only after a load through this button; the
            // selection-change handlers reload it without changing whether it is enabled.
            cboDeductee.Enabled = true;
        }        
    }
}
