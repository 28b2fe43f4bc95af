/*
 * Writes the table the export model builds from the given arguments to a CSV file under the
 * application's TDSExportReports folder. It returns the same arguments with DownloadPath set to
 * that server path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services;
using HelperLib.Extensions;
using HelperLib.View;
using HelperLib.Enums;
using TdsBAL.Core;
using TdsBAL.Model;

namespace EasyTDS.View
{
    public partial class Export : BasePage, IView
    {

        #region PageLoad

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        #endregion

        #region WebMethod

        [WebMethod(true)]
        public static Dictionary<string, object> ExportToCSV(Dictionary<string, object> args)
        
        {
            M_Export m_Export = new M_Export();
        
            DataTable dt=m_Export.ToDataTable(args);

            // The name is the Method value with the word Export removed, then _Export_, the
            // assessment year and a dd-MM-yyyy stamp. For example, Method ExportDeductee yields a
            // name starting Deductee_Export_.
            string strFileName = Path.GetFileName(args["Method"].C2Str().Replace("Export", string.Empty) + "_Export_" + TdsBAL.Globals.Users.AssessmentYear + System.DateTime.Now.ToString("dd-MM-yyyy"));

            string path = System.Web.HttpRuntime.AppDomainAppPath + @"\TDSExportReports\" + strFileName + ".csv" ;

            TDSHelper.ExportToCSV(dt, path);
            args["DownloadPath"] = path;
            return args;
            
        }

        #endregion
    }
}
