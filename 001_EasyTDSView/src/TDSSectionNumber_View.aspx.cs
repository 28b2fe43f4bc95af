/*
 * Lists certificate section-number records in a grid. The grid's data and deletes go through the
 * static GridCommand web method, and the page load only applies the user's permissions to the
 * toolbar.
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
using TdsBAL.Utils;
using TdsBAL.Model;
using TdsBAL.Globals;

namespace EasyTDS.View
{
    public partial class TDSSectionNumber_View : BasePage, HelperLib.View.IView
    {
        #region --- Properties ---

        public string PageName
        {
            get { return C2Str( QS( "par" ) ); }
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
            SetPermissions( RadToolBar1 );            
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
            // A fresh M_SectionNumber model serves each call, since a static web method has no
            // page instance or controller.
            var model = new M_SectionNumber();
            var dict = new Dictionary<string, object>();
            
            dict["gridid"] = gridId;
            dict["command"] = command;
            dict["ds"] = null;


            if ( command == "GETDATA" )
            {                
                args["act"] = "SECTIONNUMBERLIST";
                dict["ds"] = model.ToValue( args );
                dict["result"] = model.ResultType.C2Str();
                dict["msg"] = model.Message;
                // totalrecords is read from args after ToValue, so the key must be present by then
                // or the indexer throws.
                dict["totalrecords"] = args["totalrecords"].C2Int();
            }
            else if ( command == "DELETECERTIFICATE" )
            {
                // The command name DELETECERTIFICATE maps to the DELETESECTIONNUMBER action, and
                // the reply echoes the sectionpid from args, which throws if args lacks that key.
                args["act"] = "DELETESECTIONNUMBER";
                dict["sectionpid"] = args["sectionpid"];
                model.Delete( args);
                dict["result"] = model.ResultType.C2Str();
                dict["msg"] = model.Message;                
            }
            
            // Any other command gets back only gridid, command and a null ds.
            return dict;
        }               
       
        #endregion        
    }
}
