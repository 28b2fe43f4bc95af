/*
 * Lists a deductee's saved TDS certificates and prints them. The deductee, page and certificate
 * type come from the query string. On every request the latest TAN registration id for the
 * deductee is stored as tmptanregid through Window.SetValue, and on first load the section list is
 * filled for the certificate type. A static GridCommand web method serves the grid, fetching or
 * deleting certificates through a fresh M_TDSCertifiacate model for each call. btnOK_Click gathers
 * the period, certificate range and annexure choice into report parameters and opens the report
 * window with a title chosen by certificate type.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services;
using HelperLib;
using E = HelperLib.Extensions.BaseExtensions;
using C = HelperLib.Conversion.C;
using HelperLib.Controller;
using HelperLib.Extensions;
using HelperLib.Data;
using HelperLib.WebControls;
using HelperLib.WebControls.Validator;
using HelperLib.Enums;
using TdsBAL.Core;
using TdsBAL.ORM;
using TdsBAL.Utils;
using TdsBAL.Model;
using TdsBAL.Globals;

namespace EasyTDS.View
{
    public partial class TDSSavedCertificate_View : BasePage, HelperLib.View.IView
    {
        #region --- Properties ---

        public int DeducteeID
        {
            get { return C2Int( QS( "did" ) ); }
        }

        public string PageType
        {
            get { return QS( "pt" ); }            
        }

        public string PageCall
        {
            get { return QS( "pc" ); }
        }

        public string CertificateType
        {
            get { return QS( "ct" ); }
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
            Ctr = new HelperLib.Controller.Controller( this );
            Ctr.DataModel = new M_TDSCertifiacate();            

            SetLayout();
            var tanregid = TDSHelper.GetLatestTanRegID( DeducteeID );
            // This runs on postbacks too, so tmptanregid always follows the deductee id currently
            // in the query string.
            Window.SetValue( this, "tmptanregid", tanregid );
        }
        #endregion
        #region --- Web Methods ---

        /// <summary>
        /// Grids the command.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="gridId">The grid id.</param>
        /// <param name="args">The args.</param>
        /// <returns></returns>
        [WebMethod( EnableSession = true )]
        public static Dictionary<string, object> GridCommand( string command, string gridId, Dictionary<string, object> args )
        {
            // Being static, the method cannot reach the page's controls or Ctr, so it builds its
            // own model for each call.
            var m = new M_TDSCertifiacate();
            
            var dict = new Dictionary<string, object>();
            dict["gridid"] = gridId;
            dict["command"] = command;
            // The reply always echoes gridid and command; ds stays null for a delete or an unknown
            // command, and an unknown command gets no result or msg keys.
            dict["ds"] = null;
            

            if ( command == "GETDATA" )
            {                
                args["act"] = "TDSCERTIFICATELIST";
                dict["ds"] = m.ToValue( args );
                dict["result"] = m.ResultType.C2Str();
                dict["msg"] = m.Message;
                // totalrecords is read back from args after ToValue, so the key must exist by then
                // or the dictionary indexer throws KeyNotFoundException.
                dict["totalrecords"] = args["totalrecords"].C2Int();
            }
            else if ( command == "DELETECERTIFICATE" )
            {
                args["act"] = "DELETETDSCERTIFICATE";
                m.Delete( args);
                dict["result"] = m.ResultType.C2Str();
                dict["msg"] = m.Message;                
            }
            return dict;
        }
        #endregion
        #region --- Methods ---

        /// <summary>
        /// Sets the layout.
        /// </summary>
        public void SetLayout()
        {
            // FillData runs only on first load, so postbacks keep the user's section choice.
            if ( !IsPostBack )
                FillData();            
        }

        private void FillData()
        {
            Hash = new Dictionary<string, object>();
            Hash["act"] = "FILLSECTIONNUMBERS";
            Hash["sectionid"] = string.Empty;
            // The certificate type from the "ct" query value filters the section list.
            Hash["Type"] = CertificateType;

            var tt = TDSHelper.SectionList(
                Hash
            );

            if ( Ctr.DataModel.ResultType == HelperLib.Enums.Result.Mesage )
                return;

            SetListData( CboSection, tt, "Description", "SectionID" );            
        }

        #endregion
        

        protected void btnOK_Click( object sender, EventArgs e )
        {
            Hash = new Dictionary<string, object> {
                { "deducteeid" , DeducteeID },
                { "companyid", Users.CompanyID },
                { "assessmentyear", TDSUtils.SplitAssessmentYear() },
                { "formatforcsiempr" , true },
                { "assessmentyear1", TDSUtils.SplitAssessmentYear() },
                { "certificateformat" , CertificateType },
                { "yearid" , Users.YearID },
                { "tanregid" , TDSHelper.GetLatestTanRegID( DeducteeID ) },
                { "quarter" , cboQuarter.SelectedValue.C2Str() },                
            };

            if ( rdoCertificateNo.Checked )
            {
                Hash[ "startnumber" ] = ( ( txtFromNo as Telerik.Web.UI.RadInputControl ).Text ).C2Int();
                Hash[ "endnumber" ] = ( ( txtToNo as Telerik.Web.UI.RadInputControl ).Text ).C2Int();
            }
            else if ( rdoAllCertificate.Checked )
            {
                // -1 at both ends stands for every certificate; if neither radio button is
                // checked, no start or end number is added at all.
                Hash[ "startnumber" ] = -1;
                Hash[ "endnumber" ] = -1;                
            }

            Hash[ "justformat" ] = null;
            Hash[ "tdscracontroltableid" ] = null;
            
            // Both years are sliced from the assessment year's text, which must be at least eight
            // characters long: for 12345678, fyear is 5678 - 1 = 5677 and tyear is 1234 - 1 =
            // 1233.
            Hash[ "fyear" ] = ( Users.AssessmentYear.ToString().Substring( 4, 4 ).C2Int() - 1 ).C2Str();
            Hash[ "tyear" ] = ( Users.AssessmentYear.ToString().Substring( 0, 4 ).C2Int() - 1 ).C2Str();
            
            if (chkAnnexure.Checked.C2Bool())
            {
                Hash[ "isannexure" ] = 1;
            }
            else
            {
                Hash["isannexure"] = 0;
            }

            string rptTitle = string.Empty;

            // Only 15B and 15H get a title; any other certificate type opens the report with an
            // empty title.
            if ( CertificateType == "15B" )
            {
                rptTitle = "Certificate for Deposit of TDS without Deduction (Form No - 15BB) AY " + Users.AssessmentYear + "";
            }
            else if ( CertificateType == "15H" )
            {
                rptTitle = "Certificate For Deposit of TDS without Deduction (Form No - 15BD) AY " + Users.AssessmentYear + "";
            }

            var param = ReportParameters.SetReportParams(Hash);            
            Window.Execute( this, "w=950&h=625&v=FBBReportControl&t=" + rptTitle + "&a=" + param + "&r=0" );
        }
        
    }
}
