/*
 * Lists banks in a grid whose toolbar is permission-filtered on each load. Data and deletes go
 * through the static GridCommand page method, which builds a fresh M_Bank for each call. It
 * returns a dictionary naming the grid and the command, plus any page of data, the model's result
 * and its message.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;
using TdsBAL.Model;
using HelperLib.Controller;
using HelperLib.View;
using System.Collections.Generic;
using HelperLib.Extensions;
using HelperLib.WebControls;
using HelperLib.Enums;
using System.Web.Services;
using System.Web.Script.Serialization;

namespace EasyTDS.View
{
    public partial class Bank_View : BasePage, HelperLib.View.IView
    {
        #region Form Event

        protected void Page_Load(object sender, EventArgs e)
        {
            this.SetPermissions(RadToolBar1);
        }

        #endregion

        # region WebMethod
        
        [WebMethod(EnableSession = true)]
        public static Dictionary<string, object> GridCommand(string command, string gridId, Dictionary<string, object> args)
        {
            M_Bank Econ_Bank = new M_Bank();
            Dictionary<string, object> retHash = new Dictionary<string, object>();
            retHash["_gridId"] = gridId;
            retHash["_cmd"] = command;
            retHash["_data"] = null;
            if (command == "loadData")
            {
                args["Mode"] = "Get_PageData";
                retHash["_data"] = Econ_Bank.ToValue(args);
                retHash["Result"] = Econ_Bank.ResultType.C2Str();
                retHash["_Empty"] = Econ_Bank.Message;
                retHash["CurritemIndex"] = args["CurritemIndex"].C2Int();
            }
            else if (command == "delete")
            {
                // The deleted key is echoed back before Delete runs, so the reply names the row
                // even if Delete fails; args must hold BankPid or the indexer throws
                // KeyNotFoundException.
                retHash["BankPid"] = args["BankPid"];
                args["Mode"] = "Delete";
                Econ_Bank.Delete(args);
                retHash["Result"] = Econ_Bank.ResultType.C2Str();
                retHash["_Empty"] = Econ_Bank.Message;
            }
            return retHash;
        }

        #endregion
    }
}
