/*
 * Serves the revised return download page. Each request binds a controller to an M_TDSProvisional
 * model, and on first load the download link is pointed at a time-stamped file name under the dwn
 * folder. Notify shows every controller result in ActionMessage1, passed or not.
 */
using System;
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

namespace EasyTDS.View
{
    public partial class TDSRevisedReturn : BasePage, HelperLib.View.IView
    {
        #region --- Properties ---

        public string PageType
        {
            get { return QS( "pt" ); }
        }

        public string RevisedFile
        {
            // The value is kept in view state under the key "RF", so it survives postbacks of this
            // page.
            get { return HelperLib.Conversion.C.Str( ViewState[ "RF" ] ); }
            set { ViewState[ "RF" ] = value; }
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
            Ctr.DataModel = new M_TDSProvisional();

            SetLayout();
            if ( !IsPostBack )
            {
                // The stamp uses day, month and year followed by a 12-hour hhmmss time, so each
                // first load gets a name tied to the moment of the request.
                lnk.HRef = "dwn\\ProvisionalReturn_" + DateTime.Now.ToString( "ddMMyyyy_hhmmss" );
            }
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
            // A passed result does not close the window here; it is shown like any other message.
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

        protected void btnDownload_Click(object o, EventArgs e)
        {

        }
    }
}
