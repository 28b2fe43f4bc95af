/*
 * Serves the deductee group list page. Page_Load applies permissions to the toolbar. The static
 * GridCommand web method answers the grid's Select and Delete requests by running a query on a new
 * M_DeducteeGroup and returning its result type and message in a dictionary.
 */
using HelperLib;
using HelperLib.Data;
using HelperLib.Extensions;
using HelperLib.View;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;
using System.Web.UI;
using TdsBAL.Model;

namespace EasyTDS.View
{
    public partial class DeducteeGroup_View
        : BasePage, IView
    {
        public DeducteeGroup_View()
            : base()
        {
        }

        protected void Page_Load(
            Object sender,
            EventArgs e
            )
        {
            SetPermissions(RadToolBar1);
        }

        /// <summary>
        /// WebMethod which processes Grid CRUD operation sent using the toolbar.
        /// </summary>
        /// <param name="command">Command type: Select/Delete</param>
        /// <param name="gridId">Grid ID</param>
        /// <param name="args">Additional parameters</param>
        /// <returns>Dictionary : Result type, Message, Return arguments</returns>
        [WebMethod(EnableSession = true)]
        public static Dictionary<String, Object> GridCommand(
            String command, 
            String gridId,
            Dictionary<String, Object> args
            )
        {
            var oItem = new M_DeducteeGroup();

            var oReturn = new Dictionary<String, Object>();

            oReturn[k.GridId] = gridId;
            oReturn[k.Command] = command;
            oReturn[k.ReturnArgs] = null;

            if (command == k.Select)
            {
                // Select reads a value with query type Q2 and echoes back the item id, so args
                // must hold k.ItemId or the indexer throws.
                args[k.QueryType] = k.Q2;

                oReturn[k.ReturnArgs] = oItem.ToValue(args);
                oReturn[k.ResultType] = oItem.ResultType.C2Str();
                oReturn[k.WebMessage] = oItem.Message;

                oReturn[k.ItemId] = args[k.ItemId].C2Int();
            }
            else if (command == k.Delete)
            {
                // Delete echoes the group id and leaves ReturnArgs null. Any other command returns
                // only the grid id, the command and a null ReturnArgs.
                oReturn[k.GroupId] = args[k.GroupId];

                args[k.QueryType] = k.Q3;

                oItem.Delete(args);

                oReturn[k.ResultType] = oItem.ResultType.C2Str();
                oReturn[k.WebMessage] = oItem.Message;
            }

            return oReturn;
        }
    }
}
