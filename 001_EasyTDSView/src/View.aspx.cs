/*
 * Company list page. On load it applies toolbar permissions. Its static GridCommand web method
 * serves client grid requests: "edit" runs an S-type query and returns its value, "delete" runs a
 * D-type delete. The reply always echoes gridId and command. Any other command returns only those
 * keys plus a null jsonData.
 */
using System;
using System.Collections.Generic;
using HelperLib;
using HelperLib.Data;
using HelperLib.Extensions;
using HelperLib.Conversion;
using HelperLib.Enums;
using HelperLib.Controller;
using HelperLib.View;
using TdsBAL.Model;
using TdsBAL.Core;
using System.Data;
using System.Web.Services;

namespace EasyTDS.View
{
    public partial class Company_View : BasePage, IView
    {
        #region Page Events

        protected void Page_Load(object sender, EventArgs e)
        {
            //Security - TDS Show/Hide
            this.SetPermissions(this.RadToolBar1);
        }

        #endregion

        #region Web Methods

        [WebMethod(EnableSession = true)]
        public static Dictionary<String, Object> GridCommand(String command, String gridId, Dictionary<String, Object> args)
        {
            M_Company m = new M_Company();

            Dictionary<String, Object> data = new Dictionary<String, Object>();
            data["gridId"] = gridId;
            data["command"] = command;
            data["jsonData"] = null;

            if (command == "edit")
            {
                // The client args dictionary is passed straight to the model, with only cmdType
                // added. Edit also echoes currentPage as an integer.
                args["##cmdType"] = CommandType.S;
                data["jsonData"] = m.ToValue(args);
                data["status"] = m.ResultType.C2Str();
                data["message"] = m.Message;
                data["currentPage"] = args["currentPage"].C2Int();
            }
            else if (command == "delete")
            {
                args["##cmdType"] = CommandType.D;
                m.Delete(args);
                data["status"] = m.ResultType.C2Str();
                data["message"] = m.Message;
            }

            return data;
        }

        #endregion
    }
}
