/*
 * Exposes a session-enabled page method for a client-side employee grid; the page itself does no
 * work on load. The method answers with a four-slot array holding the grid id, the command type,
 * the model's text result and the numeric CommandType taken from the arguments.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services;
using TdsBAL.Model;
using HelperLib.Extensions;

using HelperLib.Data;
using HelperLib.View;
using HelperLib.Enums;

namespace EasyTDS.View
{
    public partial class EmployeeTest_View : BasePage, IView
    {
        #region PageLoad

        protected void Page_Load(object sender, EventArgs e)
        {
            
            
            
        }

        #endregion

        #region WebMethod

        [WebMethod(EnableSession=true)]
        public static object[] GridCommand(string command, string gridId, string commandType, Dictionary<string, object> args)
        {

            M_Employee m_Employees = new M_Employee();
            object[] retObj = new object[4];
            retObj[0] = gridId;
            retObj[1] = commandType;

            // Only the Update command does any work; any other command returns slots 2 and 3 as
            // null.
            if (command == "Update")
            {
                args["Method"] = "Post";
                if (args["CommandSE"].C2Str() == "Delete")
                {
                    m_Employees.Delete(args);

                    if (m_Employees.ResultType == Result.Failed)
                    {
                        // A failed delete returns early with slot 2 null and slot 3 never set.
                        retObj[2] = null;
                        return retObj;
                    }
                }

                retObj[2] = m_Employees.ToString(args);
                retObj[3] = args["CommandType"].C2Int();
            }

            return retObj;
        }

        #endregion
    }
}
