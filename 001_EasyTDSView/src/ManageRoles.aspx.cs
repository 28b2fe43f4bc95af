/*
 * Hosts a roles grid whose row commands arrive from the client as page-method calls. Page_Load
 * only applies the user's permissions to the toolbar. GridCommand is static and builds a fresh
 * M_CompanyManageRoles on each call, so it shares no state with the page instance. It echoes the
 * grid ID and command, and adds the model's result and message.
 */
using System;

using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using TdsBAL;
using TdsBAL.Model;
using HelperLib;
using HelperLib.Enums;
// using HelperLib.Timers; (namespace not in the project)
using HelperLib.Controller;
using HelperLib.WebControls;
using HelperLib.Extensions;

using Validations = HelperLib.WebControls.Validator.InputValidatorHelper;

namespace EasyTDS.View
{
	public partial class Company_ManageRoles : BasePage, HelperLib.View.IView
	{

		#region Page Events

		protected void Page_Load(object sender, EventArgs e)
		{
			SetPermissions(RadToolBar1);
		}

		#endregion

        #region Methods

        /// <summary>
        /// EnableSession lets the call use the request's session state. A double-click fetches one
        /// role's details and returns them with the row index; args must hold "RowIndex" or the
        /// lookup throws. DELETE removes the role. Any other command returns only the ID, the
        /// command and a null Data.
        /// </summary>
        [System.Web.Services.WebMethod(EnableSession = true)]
        public static Dictionary<string, object> GridCommand(string command, string gridId, Dictionary<string, object> args)
        {
            M_CompanyManageRoles _View = new M_CompanyManageRoles();
            Dictionary<string, object> dr = new Dictionary<string, object>();
            dr[ParamKeys.ID] = gridId;
            dr[ParamKeys.Command] = command;
            dr[ParamKeys.Data] = null;
            if (command == GridCommands.ROW_DBLCLICK)
            {
                args[ParamKeys.Type] = "FETCH_USER_ROLES_DETAILS";
                dr[ParamKeys.Data] = _View.ToValue(args);
                dr[ParamKeys.Result] = _View.ResultType.C2Str();
                dr[ParamKeys.Message] = _View.Message;
                dr["RowIndex"] = args["RowIndex"].C2Int();
            }
            else if (command == GridCommands.DELETE)
            {
                args[ParamKeys.Type] = "DELETE_USERROLES";
                _View.Delete(args);
                dr[ParamKeys.Result] = _View.ResultType.C2Str();
                dr[ParamKeys.Message] = _View.Message;
            }
            return dr;
        }

        #endregion

    }
}
