/*
 * Applies toolbar permissions on load and exposes a session-enabled page method that the employee
 * grid calls to save or delete rows. The method always returns GridId, Command and ReturnVal. For
 * Update and Delete it also adds the model's result type and message.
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
    public partial class Employee_View : BasePage, IView
    {
        #region PageLoad

        protected void Page_Load(object sender, EventArgs e)
        {
            SetPermissions(RadToolBar1);
        }

        #endregion

        #region WebMethod

        [WebMethod(EnableSession=true)]
        public static Dictionary<string, object> GridCommand(string command, string gridId, Dictionary<string, object> args)
        {
            M_Employee m_Employees = new M_Employee();

            Dictionary<string, object> value = new Dictionary<string, object>();


            value["GridId"] = gridId;
            value["Command"] = command;
            value["ReturnVal"] = null;

            // Update posts the arguments and returns the model's value together with the numeric
            // CommandType, while Delete leaves ReturnVal null. Any other command gets only the
            // three base keys.
            if (command == "Update")
            {
                args["Method"] = "Post";

                value["ReturnVal"] = m_Employees.ToValue(args);
                value["ResultType"] = m_Employees.ResultType.C2Str();
                value["ResultMsg"] = m_Employees.Message;
                value["CommandType"] = args["CommandType"].C2Int();
            }
            else if (command == "Delete")
            {
                args["Method"] = "Delete";
                m_Employees.Delete(args);

                value["ResultType"] = m_Employees.ResultType.C2Str();
                value["ResultMsg"] = m_Employees.Message;
            }

            return value;
        }

        #endregion
    }
}
