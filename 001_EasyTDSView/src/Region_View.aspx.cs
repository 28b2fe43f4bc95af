/*
 * Region listing page. The load handler applies permissions to the toolbar, and the static
 * GridCommand web method answers grid requests with session access enabled. Each call builds its
 * own M_region model, so no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using TdsBAL.Model;
using TdsBAL.ORM;
using TdsBAL;
using HelperLib.Enums;
using HelperLib.Extensions;

namespace EasyTDS.View
{
    public partial class Region_View : BasePage, HelperLib.View.IView
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            this.SetPermissions(this.RadToolBar1);

        }

        /// <summary>
        /// This function is used to handle grid commands.
        /// </summary>
        /// <param name="command">grid command</param>
        /// <param name="gridId">grid id</param>
        /// <param name="args">arguments</param>
        /// <returns>hash table returned as json, key identifies type of data</returns>
        [WebMethod(EnableSession = true)]
        public static Dictionary<string, object> GridCommand(string command, string gridId, Dictionary<string, object> args)
        {
            TdsBAL.Model.M_region model = new TdsBAL.Model.M_region();
            Dictionary<string, object> hash = new Dictionary<string, object>();

            // Every reply echoes the grid id and command, with GridData left null unless the view
            // command runs.
            hash[TdsBAL.Keys.Common.GridId] = gridId;
            hash[TdsBAL.Keys.Common.GridCommand] = command;
            hash[TdsBAL.Keys.Common.GridData] = null;

            if (command == TdsBAL.Keys.Region.KeyName)
            {
                // Marks args with Cmd_View before ToValue. TotalRecords is then read back from
                // args, so it must be present there, or the dictionary indexer throws.
                args[TdsBAL.Keys.Common.Key01] = TdsBAL.Keys.Common.Cmd_View;
                hash[TdsBAL.Keys.Common.GridData] = model.ToValue(args);
                hash[TdsBAL.Keys.Common.Result] = model.ResultType.C2Str();
                hash[TdsBAL.Keys.Common.Message] = model.Message;
                hash[TdsBAL.Keys.Common.TotalRecords] = args[TdsBAL.Keys.Common.TotalRecords].C2Int();
            }
            else if (command == TdsBAL.Keys.CmdParams.K_command)
            {
                // A delete replies with only its result and message.
                args[TdsBAL.Keys.Common.Key01] = TdsBAL.Keys.Common.Cmd_Delete;
                model.Delete(args);

                hash[TdsBAL.Keys.Common.Result] = model.ResultType.C2Str();
                hash[TdsBAL.Keys.Common.Message] = model.Message;
            }

            // Any other command gets back just the id, the command and null data.
            return hash;
        }
    }
}
