/*
 * Lists branches. Page_Load applies toolbar permissions and shows any warning that
 * TDSHelper.CheckBranchCount returns for VIEW, while the static GridCommand serves grid requests.
 * Each GridCommand call builds its own M_Branch, so calls share no model state, and it acts only
 * on the DATA and DELETE commands.
 */
namespace EasyTDS.View
{
    using System;
    using System.Collections.Generic;
    
    using System.Web.Services;

    using HelperLib.Controller;
    using HelperLib.Conversion;
    using HelperLib.Data;
    using HelperLib.Enums;
    // using HelperLib.Page; (namespace not in the project)
    // using HelperLib.Util; (namespace not in the project)
    using HelperLib.View;
    using HelperLib.WebControls;
    using HelperLib.Extensions;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using HelperLib.Model;

    using Telerik.Web.UI;

    using TdsBAL.Model;
    using TdsBAL.Globals;
    using TdsBAL.Core;

    public class Branch_View : BasePage, IView
    {
        #region Controls

        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected HelperLib.WebControls.ActionMessage ActionMessage1;
        protected Telerik.Web.UI.RadGrid dgData;
        protected Telerik.Web.UI.RadToolBar RadToolBar1;

        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            this.SetPermissions(this.RadToolBar1);

            string message = TDSHelper.CheckBranchCount(Constants.VIEW);
            if (message != string.Empty)
            {
                this.ShowMessage(this.ActionMessage1, Result.ERROR, message);
            }
        }

        #endregion

        #region Web Methods

        /// <summary>
        /// The true argument turns on session state for this page method. The reply always echoes
        /// gridId and command and starts with DATA set to null. For any command other than DATA or
        /// DELETE nothing more is added, so the reply has no RESULT or MESSAGE key.
        /// </summary>
        [WebMethod(true)]
        public static Dictionary<string, object> GridCommand(
                                                string command,
                                                string gridId,
                                                Dictionary<string, object> args)
        {
            M_Branch m = new M_Branch();

            Dictionary<string, object> retValue = new Dictionary<string, object>();
            retValue[Constants.GRID] = gridId;
            retValue[Constants.CMD] = command;
            retValue[Constants.DATA] = null;

            if (command == Constants.DATA)
            {
                // Overwrites MODE in the caller's args with _DETAILS before the model call.
                args[Constants.MODE] = Constants._DETAILS;
                retValue[Constants.DATA] = m.ToValue(args);
                retValue[Constants.RESULT] = m.ResultType.C2Str();
                retValue[Constants.MESSAGE] = m.Message;
                // Read from args after ToValue returns. The key must be present by then, or the
                // Dictionary indexer throws KeyNotFoundException.
                retValue[Constants.COUNT] = args[Constants.COUNT].C2Int();
            }
            else if (command == Constants.DELETE)
            {
                args[Constants.MODE] = Constants.DELETE;
                m.Delete(args);
                retValue[Constants.RESULT] = m.ResultType.C2Str();
                retValue[Constants.MESSAGE] = m.Message;
            }
            
            return retValue;
        }

        #endregion
    }
}
