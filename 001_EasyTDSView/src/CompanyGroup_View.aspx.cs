using HelperLib;
// using HelperLib.Constants; (namespace not in the project)
using HelperLib.Extensions;
using HelperLib.Model;
using HelperLib.View;
using System;
using System.Collections.Generic;
using System.Web.Services;
using TdsBAL.Model;

namespace EasyTDS.View
{
    public partial class CompanyGroup_View : BasePage, IView
    {
        #region "Events and Methods"
        /// <summary>
        /// Handles Load event of the Page
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">A System.EventArgs that contains the event data</param>
        /// <remarks>Handles Load event</remarks>
        protected void Page_Load(object sender, EventArgs e)
        {            
            SetPermissions(RadToolBar1);            
        }
        /// <summary>
        /// Meant for CRUD operations on a Grid.
        /// This method is a delegate for Grid Javascript methods and not a page method.
        /// </summary>
        /// <param name="command">What operation to perform: create, update, read or delete</param>
        /// <param name="gridId">Grid that is the source for command</param>
        /// <param name="args">arguments as key value pairs</param>
        /// <returns>Results as key value pair in dictionary object</returns>
        [WebMethod(EnableSession = true)]
        public static Dictionary<string, object> GridCommand(string command, string gridId, Dictionary<string, object> args)
        {
            M_CompanyGroup base1 = new M_CompanyGroup();
            Dictionary<string, object> outcome = new Dictionary<string, object>();
            outcome[k._808744163] = gridId;
            outcome[k._808744182] = command;
            outcome[k._808744184] = null;
            //Command.
            if (command == k._808744141)//read
            {
                args[k._808742118] = k._808732945;
                outcome[k._808744184] = base1.ToValue(args);                
                outcome[k._808744105] = base1.ResultType.C2Str();
                outcome[k._808744124] = base1.Message;                
                outcome[k._808744078] = args[k._808744078].C2Int();//Total Records into result.                
            }
            else if (command == k._808744091)//Delete
            {
                args[k._808742118] = k._808732906;
                base1.Delete(args);               
                outcome[k._808744105] = base1.ResultType.C2Str();
                outcome[k._808744124] = base1.Message;                               
            }           
            return outcome;
        }
        #endregion
    }
}
