/*
 * Serves a grid of invalid PAN entries. The page itself only applies toolbar permissions, and the
 * grid fetches its rows by calling the static GridCommand web method, which runs the statistics
 * model in InvalidPanList mode.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using HelperLib;

using Core = TdsBAL.Core;
using M = TdsBAL.Model;
using Globals = TdsBAL.Globals;
using WebControls = HelperLib.WebControls;

using Telerik.Web.UI;
// using HelperLib.Security; (namespace not in the project)
using System.Web.Configuration;
using HelperLib.Data;
using HelperLib.Model;
using HelperLib.Controller;
using HelperLib.Extensions;
using System.Web.Services;
using HelperLib.View;

namespace EasyTDS.View
{
    public partial class ListOfInvalidPAN_View : BasePage, IView
    {

        #region Events

        #region Page

        protected void Page_Load(object sender, EventArgs e)
        {
            SetPermissions(RadToolBar1);
        }
        #endregion

        #region Grid
        [WebMethod(EnableSession = true)]
        public static Dictionary<string, object> GridCommand(string command, string gridId, Dictionary<string, object> args)
        {

            M.M_TDSStatistics statistics = new M.M_TDSStatistics();
            Dictionary<string, object> result = new Dictionary<string, object>();

            result["GridID"] = gridId;
            result["Command"] = command;
            result["Return"] = null;

            // Only the Load command queries; any other command returns the grid ID and command
            // with a null Return and no Status.
            if (command == "Load")
            {
                args["Mode"] = "InvalidPanList";
                result["Return"] = statistics.ToValue(args);
                result["Status"] = C2Str(statistics.ResultType);
                result["Message"] = statistics.Message;
                // TotalItems is read back from args after ToValue; if the key is absent, the
                // dictionary indexer throws.
                result["TotalItems"] = C2Int(args["TotalItems"]);

            }
            return result;


        }
        #endregion

        #endregion

    }
}
