/*
 * Edits the prefix and suffix used for the TDS certificate numbers of one section record. The
 * record id, section id and TAN registration id come from the query string, and the tmptanregid
 * key matches the one TDSSavedCertificate_View stores through Window.SetValue. On first load the
 * record is loaded into the text boxes, and the submit button is relabelled or hidden according to
 * the page type. Later, the button's caption decides whether a save creates or updates the record.
 * A passed result closes the window, passing TDSSectionNumber_View.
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
// using HelperLib.Controls; (namespace not in the project)
using TdsBAL.ORM;

namespace EasyTDS.View
{
    public partial class TDSSectionNumber_Add : BasePage, HelperLib.View.IView
    {
        #region --- Properties ---

        public int ItemID
        {
            get { return C2Int( QS( "id" ) ); }
        }

        public int SectionID
        {
            get { return C2Int( QS( "secid" ) ); }
        }

        public int TanRegID
        {
            get { return C2Int( QS( "tmptanregid" ) ); }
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
            Ctr = new HelperLib.Controller.Controller( this );
            Ctr.DataModel = new M_SectionNumber();
            
            SetLayout();
            // Loading only on first request keeps the edited prefix and suffix from being
            // overwritten on the submit postback.
            if ( ! IsPostBack ) LoadData();
            
        }
        #endregion
        #region --- Methods ---

        #region --- LoadData() ---

        /// <summary>
        /// Loads data.
        /// </summary>
        public void LoadData()
        {
            Hash = new Dictionary<string, object>();
            Hash["act"] = "EDITSECTIONNUMBER";
            Hash["sectionpid"] = ItemID;

            var tbl = new TblTdsSectionNumber();
            tbl.SectionNumberPid = ItemID;

            // Ctr.Load fills tbl for the SectionNumberPid set just above, and its prefix and
            // suffix fields then fill the text boxes.
            Ctr.Load( tbl );
            SetTextData( txtPreffix, tbl.Tdscertificatenoprefix );
            SetTextData( txtSuffix, tbl.Tdscertificatenopsuffix );
        }
        #endregion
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
            if ( result == HelperLib.Enums.Result.Passed )
                Window.Close( this, "TDSSectionNumber_View" );
            else
                ShowMessage( ActionMessage1, result, message, moduleName, command );
            
        }

        /// <summary>
        /// Sets the layout.
        /// </summary>
        public void SetLayout()
        {
            if ( !IsPostBack )
            {
                // PageType "0" switches the button to the update caption that btnSubmit_Click
                // tests for, and "1" hides the button so the record can only be viewed; any other
                // value leaves the caption as the markup set it.
                if ( PageType == "0" )
                {
                    SetTextData( btnSubmit, Constants.Caption_Update );
                }
                else if ( PageType == "1" )
                {
                    RenderCtl( btnSubmit, false );                    
                }
            }
        }

        #endregion
        #region --- Control Events ---

        #region --- btnSubmit_Click() ---

        protected void btnSubmit_Click( object sender, EventArgs e )
        {
            Hash = new Dictionary<string, object>();
            Hash["act"] = "SAVETDSCERTIFICATENUMBERS";
            Hash["sectionpid"] = ItemID;

            Hash["certificateprefix"] = GetTextData(txtPreffix);
            Hash["certificatesuffix"] = GetTextData(txtSuffix);
            Hash["sectionid"] = SectionID;
            Hash["tanregid"] = TanRegID;
            
            // The caption set in SetLayout picks the call: the save caption creates, the update
            // caption updates, and any other caption sends nothing.
            if (GetTextData(btnSubmit) == Constants.Caption_Save)
            {
                Ctr.Create( Hash );                
            }
            else if (GetTextData(btnSubmit) == Constants.Caption_Update)
            {
                Ctr.Update( Hash );
            }
        }
        #endregion
        #endregion
    }
}
