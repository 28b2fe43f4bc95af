/*
 * Code-behind for the deductee list: Page_Load applies toolbar permissions, and grid actions from
 * the client reach the static GridCommand web method, which runs them on a fresh M_Deductee and
 * returns a dictionary describing the outcome.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using TdsBAL.Model;

using HelperLib.Conversion;
using HelperLib.Data;
using HelperLib.Extensions;
using HelperLib.View;
using HelperLib.Enums;

using Telerik.Web.UI;
using HelperLib.WebControls.Validator;
// using HelperLib.Session; (namespace not in the project)

using System.Web.Services;
namespace EasyTDS.View
{
    public class Deductee_View : BasePage, IView
    {
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected HelperLib.WebControls.ActionMessage ActionMessage1;
        protected Telerik.Web.UI.RadGrid dgData;
        protected Telerik.Web.UI.RadToolBar RadToolBar1;

        #region Page Events
        protected void Page_Load(object sender, EventArgs e)
        {
            SetPermissions(RadToolBar1);
        }
        #endregion
        #region Grid Events
        /// <summary>
        /// Session is enabled for the call. Each reply echoes senderId and command. 'Rebind' runs
        /// GetAll and adds hiddenValues, resultType, message and pageNo, so args must contain
        /// pageNo. 'Delete' adds only resultType and message. Any other command gets just the echo
        /// with hiddenValues null.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static Dictionary<string, object> GridCommand(string command, string gridId, Dictionary<string, object> args)
        {
            M_Deductee dm = new M_Deductee();
            Dictionary<string, object> dummy = new Dictionary<string, object>();
            dummy["senderId"] = gridId;
            dummy["command"] = command;
            dummy["hiddenValues"] = null;

            if (command == "Rebind")
            {
                args["cmd"] = "GetAll";
                dummy["hiddenValues"] = dm.ToValue(args);
                dummy["resultType"] = dm.ResultType.C2Str();
                dummy["message"] = dm.Message;
                dummy["pageNo"] = args["pageNo"].C2Int();
            }
            else if (command == "Delete")
            {
                args["cmd"] = "Delete";
                dm.Delete(args);
                dummy["resultType"] = dm.ResultType.C2Str();
                dummy["message"] = dm.Message;
            }

            return dummy;
        }
        #endregion
    }
}
