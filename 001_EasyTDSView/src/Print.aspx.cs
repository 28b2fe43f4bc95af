/*
 * Loads a Crystal Reports document and either shows it in the page's viewer or exports it to a
 * file, depending on the format chosen in cboType. On the first request SetReportFormat picks a
 * default format and LoadReport() builds the command hash. LoadReport(object) then finds a file
 * for the user's assessment year, binds data either from the controller or through direct database
 * logon in SetConnectionDetails, and caches the document under RepKey plus ReportCache. Later
 * postbacks from the export button or the viewer reuse that cached document while it lives.
 */
using TdsBAL;
using TdsBAL.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Web;

namespace EasyTDS.View
{
	///	<summary>
	/// 	Class for View
	///		Assumptions: Report Name, Read Only Properties
	///	</summary>
	public partial class Print : BasePage, HelperLib.View.IView
	{
		#region Read Only Property

		/// <summary>
		/// Prefers the R_Name value from QS. When that is empty it searches the parameters stored
		/// for RepKey for an entry whose key, lowercased, equals R_Name, and converts its value
		/// with C.Str. With no such entry FirstOrDefault yields a default pair whose Value is null.
		/// </summary>
		public string RepName
		{
			// a report opened by its parameter key alone (FBBReportControl, ReportViewer) carries its name among its parameters
			get { return QS(TdsBAL.Keys.RepParams.R_Name) != string.Empty ? QS(TdsBAL.Keys.RepParams.R_Name) : HelperLib.Conversion.C.Str(ReportParameters.GetReportParams(RepKey).FirstOrDefault(kp => kp.Key.ToLower() == TdsBAL.Keys.RepParams.R_Name).Value); }
		}

		/// <summary>
		/// Together with GlobalStrings.ReportCache this also forms the cache key, so requests with
		/// the same key share one cached document.
		/// </summary>
		public string RepKey
		{
			get { return QS(TdsBAL.Keys.RepParams.R_Key); }
		}

		public string RepType
		{
			get { return QS(TdsBAL.Keys.RepParams.R_Type); }
		}

		public string QueryClass
		{
			get { return QS(TdsBAL.Keys.RepParams.R_QueryClass); }
		}
		
		/// <summary>
		/// Decides how data is bound. True sends the report to SetConnectionDetails for direct
		/// database logon; false binds the controller's data fetched in LoadReport().
		/// </summary>
		public bool FromSP
		{
			get { return HelperLib.Conversion.C.Bool(QS(TdsBAL.Keys.RepParams.R_IsFromSP)); }
		}

        public bool SoftCopyServed
	    {
            get { return HelperLib.Conversion.C.Bool(QS(TdsBAL.Keys.RepParams.R_IsSoftCopyServe)); }
	    }

		#endregion
		
		/// <summary>
		/// This event is raised when initialization is performed for each control on the page.     
		///	</summary>
		protected void Page_Init(object sender, System.EventArgs e)
		{
			Response.CacheControl = TdsBAL.Keys.Common.OnNoStore;
            // LoadReport() later fetches report data through Ctr.ToValue, so the controller and
            // its model must be in place before Page_Load.
            Ctr = new HelperLib.Controller.Controller(this);
		    Ctr.DataModel = new TdsBAL.Model.M_region();
		}
		
		/// <summary>
		/// This event is raised after the control tree is built.
		///	</summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Postbacks skip this: the export button and viewer events call LoadReport themselves,
			// and cboType keeps the user's choice instead of being reset. SetReportFormat must run
			// first because LoadReport reads cboType.SelectedValue.
			if (!IsPostBack)
			{
				SetReportFormat();
				LoadReport();
			}
		}

		#region Other Methods
        /// <summary>
        /// This function is used to set default format.
        ///	</summary>
        private void SetReportFormat()
        {
            string defFormat = ReportFormat.VIEWER;
            string userRepFormat = TdsBAL.Globals.Users.LoginUserDefaultReportFormat;
            string compRepFormat = TdsBAL.Globals.Users.CompanyDefaultReportFormat;

            // A blank user format, or the USER value, defers to the company default; any other
            // user format is used as is.
            if (userRepFormat == string.Empty || userRepFormat == ReportFormat.USER)
                defFormat = compRepFormat;
            else
                defFormat = userRepFormat;

            ReportParameters.GetActualReportName(this.RepName);

            cboType.SelectedValue = defFormat;
        }

        /// <summary>
        ///  Converts report type to ExportFormatType type. 
        /// </summary>
        /// <returns>ExportType</returns>
        private ExportFormatType GetFormat()
        {
            string repType = cboType.SelectedValue;

            // Any value with no match falls back to PDF. LoadReport calls this only on the export
            // branch.
            if (repType == ReportFormat.PDF)
                return ExportFormatType.PortableDocFormat;
            else if (repType == ReportFormat.HTML)
                return ExportFormatType.HTML40;
            else if (repType == ReportFormat.EXCEL)
                return ExportFormatType.Excel;
            else if (repType == ReportFormat.WORD)
                return ExportFormatType.WordForWindows;

            else
                return ExportFormatType.PortableDocFormat;
        }

        /// <summary>
        /// This function is used to load report in viewer.
        ///	</summary>
		private void LoadReport()
		{
		    Response.CacheControl = TdsBAL.Keys.Common.OnNoStore;

            // With no cached document, this builds the command hash for the controller. Otherwise
            // null is passed, because the cached document already holds its data.
            if (Cache[RepKey + GlobalStrings.ReportCache] == null)
            {
                Hash = new Dictionary<string, object>();
                Hash[TdsBAL.Keys.Common.Command] = TdsBAL.Keys.Common.Cmd_Print;
                Hash[TdsBAL.Keys.Common.Key01] = TdsBAL.Keys.CheckValues.No_RepMode;
                Hash[TdsBAL.Keys.RepParams.R_Name] = RepName;
                Hash[TdsBAL.Keys.RepParams.R_Key] = RepKey;
                // LoadReport(object) reads R_IsFromSP back from Hash, so Hash is filled here just
                // before that call.
                Hash[TdsBAL.Keys.RepParams.R_IsFromSP] = FromSP;
                if (QueryClass != string.Empty)
                    Hash[TdsBAL.Keys.RepParams.R_QueryClass] = QueryClass;

                // Stored-procedure reports get null because SetConnectionDetails connects them
                // itself; the others get the controller's result for this hash.
                LoadReport(FromSP ? null : Ctr.ToValue(Hash));
            }
            else
                LoadReport(null);
		}

        /// <summary>
        /// This function returns actual report, by checking reducing assessment year value.
        ///	</summary>
        /// <remarks>
        /// If really file dont exits just return empty string
        /// </remarks>
        private string GetActualReportName(string report)
        {
            string rep = report;

            // Walks YearList from the last entry to the first. For each year not above
            // AssessmentYear, it puts that year in place of the user's year in the name and
            // returns the first candidate that exists inside the report folder. For example, with
            // AssessmentYear 20142015, YearList {20122013, 20132014, 20142015} and report
            // Form_20142015.rpt, it tries Form_20142015.rpt, then Form_20132014.rpt, then
            // Form_20122013.rpt. A name without the year is tried unchanged each time.
            for (int i = TdsBAL.Globals.AppManager.YearList.Length - 1; i >= 0; i--)
            {
                if (HelperLib.Conversion.C.Int(TdsBAL.Globals.AppManager.YearList[i]) <= TdsBAL.Globals.Users.AssessmentYear)
                {
                    rep = report.Replace(HelperLib.Conversion.C.Str(TdsBAL.Globals.Users.AssessmentYear), TdsBAL.Globals.AppManager.YearList[i]);
                    string repPath = this.Server.MapPath(GlobalStrings.ReportFolderRoot + rep);
                    // The folder check runs before File.Exists, so a name that climbs out of the
                    // report root is rejected without being probed.
                    if (IsInReportFolder(repPath) && System.IO.File.Exists(repPath))
                        return rep;
                }
            }

            // Empty means no year gave a file; LoadReport then releases its document and shows
            // nothing.
            return string.Empty;
        }

        /// <summary>
        /// This function checks that the given path lies inside the report folder.
        ///	</summary>
        private bool IsInReportFolder(string path)
        {
            // Resolves the root to an absolute path ending in exactly one separator, so a sibling
            // such as Reports2 does not pass as a child of Reports.
            string root = System.IO.Path.GetFullPath(this.Server.MapPath(GlobalStrings.ReportFolderRoot))
                .TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar)
                + System.IO.Path.DirectorySeparatorChar;
            // GetFullPath collapses '..' segments before the prefix test, and the comparison
            // ignores case.
            return System.IO.Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
        
        /// <summary>
        /// This function is used to load the report.
        ///	</summary>
        private void LoadReport(object datasource)
		{
		    ReportDocument rDoc;

            try
            {
                Response.CacheControl = TdsBAL.Keys.Common.OnNoStore;

                if (Cache[RepKey + GlobalStrings.ReportCache] == null)
                {
                    rDoc = new ReportDocument();
                    string report = GetActualReportName(this.RepName);

                    // When no year gives a file, the new document is released and the method
                    // returns before touching the viewer, panels or cache.
                    if (HelperLib.Conversion.C.IsBlank(report))
                    {
                        rDoc.Close();
                        rDoc.Dispose();
                        return;
                    }

                    rDoc.Load(this.Server.MapPath(GlobalStrings.ReportFolderRoot + report));

                    this.cpvReport.PrintMode = PrintMode.ActiveX;
                    this.cpvReport.EnableDrillDown = false;

                    // Reads the flag from Hash, which LoadReport() fills only when no cached
                    // document exists, the same condition as this branch.
                    if (HelperLib.Conversion.C.Bool(Hash[TdsBAL.Keys.RepParams.R_IsFromSP]))
                    {
                        SetConnectionDetails(rDoc);
                    }
                    else
                    {
                        // Subreports get the same data source as the main report, so the
                        // controller's result has to serve all of them.
                        rDoc.SetDataSource(datasource);

                        // Iterate through each sub report
                        for (int i = 0; i < rDoc.Subreports.Count; i++)
                        {
                            rDoc.Subreports[i].SetDataSource(datasource);
                        }
                    }

                    // Cached with a ten-minute sliding expiry at normal priority. Each read within
                    // that span renews it, and later postbacks use this copy.
                    Cache.Add(RepKey + GlobalStrings.ReportCache,
                                rDoc, null,
                                System.Web.Caching.Cache.NoAbsoluteExpiration,
                                new TimeSpan(0, 10, 0), System.Web.Caching.CacheItemPriority.Normal, null);
                }
                else
                    rDoc = (ReportDocument)Cache[RepKey + GlobalStrings.ReportCache];

                // VIEWER binds the document to the in-page viewer. Any other value hides the
                // viewer, exports a file and passes its name to the page through hdnFile.
                if (cboType.SelectedValue == ReportFormat.VIEWER)
                {
                    ShowControl(pnlReportViewer, true);
                    ShowControl(pnlReportFrame, false);
                    this.cpvReport.ReportSource = rDoc;
                }
                else
                {
                    ShowControl(pnlReportViewer, false);
                    ShowControl(pnlReportFrame, true);

                    ExportOptions expOpt = new CrystalDecisions.Shared.ExportOptions();
                    DiskFileDestinationOptions diskFileOption = new DiskFileDestinationOptions();
                    // Builds a unique path in the temporary folder, using the combo value itself
                    // as the file extension.
                    string repName = this.Server.MapPath(GlobalStrings.TemporaryFolder) + @"\" + TdsBAL.Globals.AppManager.GetUniqueString(true) + "." + cboType.SelectedValue;

                    diskFileOption.DiskFileName = repName;
                    expOpt = rDoc.ExportOptions;

                    expOpt.DestinationOptions = diskFileOption;
                    expOpt.ExportDestinationType = ExportDestinationType.DiskFile;
                    expOpt.ExportFormatType = GetFormat();

                    // The document may come from the cache, so format options left by an earlier
                    // export are cleared before this export sets its own.
                    rDoc.ExportOptions.FormatOptions = null;

                    if (expOpt.ExportFormatType == ExportFormatType.HTML40 ||
                        expOpt.ExportFormatType == ExportFormatType.HTML32)
                    {
                        // If export format is HTML, also create images folder.
                        HTMLFormatOptions htmlOpt = new HTMLFormatOptions();
                        htmlOpt.HTMLBaseFolderName = this.Server.MapPath(GlobalStrings.TemporaryFolder);
                        htmlOpt.HTMLFileName = System.IO.Path.GetFileName(repName);
                        rDoc.ExportOptions.FormatOptions = htmlOpt;

                        // Crystal does not save images in context path rather its relative 
                        //  path is stored in html with full name of report as folder.
                        // We extract report name and use to access images folder
                        string imgFolder = this.RepName;
                        // Drops the last four characters of RepName. When the name contains a
                        // backslash, it also drops the user's ReportFolder prefix plus one
                        // character, then strips any remaining backslashes. For example, RepName
                        // Form16.rpt gives Form16, so hdnFile receives Form16/ followed by the
                        // exported file name.
                        imgFolder = imgFolder.Substring(0, imgFolder.Length-4);
                        if (imgFolder.Contains(@"\"))
                            imgFolder = imgFolder.Substring(TdsBAL.Globals.Users.ReportFolder.Length + 1);

                        repName = imgFolder.Replace(@"\", string.Empty) + "/" + System.IO.Path.GetFileName(repName);
                    }
                    else if (expOpt.ExportFormatType == ExportFormatType.Excel)
                    {
                        ExcelFormatOptions xlsOpt = new ExcelFormatOptions();
                        xlsOpt.ExcelUseConstantColumnWidth = false;
                        rDoc.ExportOptions.FormatOptions = xlsOpt;
                        // Excel and the remaining formats hand back only the file name, with no
                        // folder.
                        repName = System.IO.Path.GetFileName(repName);
                    }
                    else
                    {
                        repName = System.IO.Path.GetFileName(repName);
                    }

                    rDoc.Export();

                    this.hdnFile.Value = repName;
                }
            }
            catch (Exception ex)
            {
                // Any failure, from loading to export, is written as plain text into the response
                // instead of being raised. Nothing is cached if the failure comes before
                // Cache.Add.
                string error = ex.Message.ToString();
                Response.Write(error);
            }
		}

        /// <summary>
        /// This function is used to set connection details for report
        /// </summary>
        /// <param name="rDoc"></param>
	    private void SetConnectionDetails(ReportDocument rDoc)
        {
            // One logon record serves every table in the report and its subreports, and it is also
            // added to the viewer's LogOnInfo.
            TableLogOnInfo logInfo = new TableLogOnInfo();

            logInfo.ConnectionInfo.DatabaseName = TdsBAL.Globals.AppManager.MultiDatabase
                                                  ? TdsBAL.Globals.AppManager.CurrentDatabase
                                                  : TdsBAL.Globals.AppManager.DatabaseName;

            // With integrated security only the database name is set; otherwise the user, password
            // and server come from AppManager.
            if (TdsBAL.Globals.AppManager.IntegratedSecurity)
            {
                logInfo.ConnectionInfo.IntegratedSecurity = true;
            }
            else
            {
                logInfo.ConnectionInfo.Password = TdsBAL.Globals.AppManager.DbPassword;
                logInfo.ConnectionInfo.UserID = TdsBAL.Globals.AppManager.DbUserName;
                logInfo.ConnectionInfo.ServerName = TdsBAL.Globals.AppManager.ServerName;
            }

            cpvReport.LogOnInfo.Add(logInfo);

            for (int i = 0; i < rDoc.Database.Tables.Count; i++)
            {
                rDoc.Database.Tables[i].ApplyLogOnInfo(logInfo);

                // A Location containing the AssmntFor1314 marker is pointed at the user's year by
                // replacing the marker with Tbl followed by AssessmentYear, unless that year is
                // 20132014. For example, with 20142015 the marker becomes Tbl plus 20142015. The
                // AssmntFor1213 check below does the same unless the year is 20122013.
                if (rDoc.Database.Tables[i].Location.Contains(GlobalStrings.AssmntFor1314))
                {
                    if (TdsBAL.Globals.Users.AssessmentYear != 20132014)
                    {
                        rDoc.Database.Tables[i].Location = rDoc.Database.Tables[i].Location.Replace(GlobalStrings.AssmntFor1314, TdsBAL.Keys.Common.Tbl + TdsBAL.Globals.Users.AssessmentYear);
                    }
                }

                if (rDoc.Database.Tables[i].Location.Contains(GlobalStrings.AssmntFor1213))
                {
                    if (TdsBAL.Globals.Users.AssessmentYear != 20122013)
                    {
                        rDoc.Database.Tables[i].Location = rDoc.Database.Tables[i].Location.Replace(GlobalStrings.AssmntFor1213, TdsBAL.Keys.Common.Tbl + TdsBAL.Globals.Users.AssessmentYear);
                    }
                }
            }

            // Subreport tables get the same logon and the same two Location rewrites as the main
            // report's tables.
            for (int j = 0; j < rDoc.Subreports.Count; j++)
            {
                for (int i = 0; i < rDoc.Subreports[j].Database.Tables.Count; i++)
                {
                    rDoc.Subreports[j].Database.Tables[i].ApplyLogOnInfo(logInfo);

                    if (rDoc.Subreports[j].Database.Tables[i].Location.Contains(GlobalStrings.AssmntFor1314))
                    {
                        if (TdsBAL.Globals.Users.AssessmentYear != 20132014)
                        {
                            rDoc.Subreports[j].Database.Tables[i].Location = rDoc.Subreports[j].Database.Tables[i].Location.Replace(GlobalStrings.AssmntFor1314, TdsBAL.Keys.Common.Tbl + TdsBAL.Globals.Users.AssessmentYear);
                        }
                    }

                    if (rDoc.Subreports[j].Database.Tables[i].Location.Contains(GlobalStrings.AssmntFor1213))
                    {
                        if (TdsBAL.Globals.Users.AssessmentYear != 20122013)
                        {
                            rDoc.Subreports[j].Database.Tables[i].Location = rDoc.Subreports[j].Database.Tables[i].Location.Replace(GlobalStrings.AssmntFor1213, TdsBAL.Keys.Common.Tbl + TdsBAL.Globals.Users.AssessmentYear);
                        }
                    }
                }
            }

            // Every data source connection is set with server, database, user and password,
            // whatever the IntegratedSecurity flag says.
            for (int i = 0; i < rDoc.DataSourceConnections.Count; i++)
            {
                rDoc.DataSourceConnections[i].SetConnection(TdsBAL.Globals.AppManager.ServerName,
                                                            TdsBAL.Globals.AppManager.MultiDatabase
                                                            ? TdsBAL.Globals.AppManager.CurrentDatabase
                                                            : TdsBAL.Globals.AppManager.DatabaseName,
                                                            TdsBAL.Globals.AppManager.DbUserName,
                                                            TdsBAL.Globals.AppManager.DbPassword);
            }

            // Parameter values are looked up by the R_Key stored in Hash, the same key that names
            // the cache entry.
            Dictionary<string, object> rpars = ReportParameters.GetReportParams(HelperLib.Conversion.C.Str(Hash[TdsBAL.Keys.RepParams.R_Key]));

            foreach (KeyValuePair<string, object> kp in rpars)
            {
                ParameterField pf = rDoc.ParameterFields[HelperLib.Conversion.C.Str(kp.Key)];

                // Stored parameters whose field lookup gives null are skipped. Numbers go through
                // C.Dbl and dates through C.Date to match the parameter's kind; any other kind
                // gets the raw value.
                if (pf != null)
                {
                    if (pf.ParameterValueType == ParameterValueKind.NumberParameter)
                    {
                        rDoc.SetParameterValue(HelperLib.Conversion.C.Str(kp.Key), HelperLib.Conversion.C.Dbl(kp.Value));
                    }
                    else if (pf.ParameterValueType == ParameterValueKind.DateParameter)
                    {
                        rDoc.SetParameterValue(HelperLib.Conversion.C.Str(kp.Key), HelperLib.Conversion.C.Date(kp.Value));
                    }
                    else
                    {
                        rDoc.SetParameterValue(HelperLib.Conversion.C.Str(kp.Key), kp.Value);
                    }
                }
            }
        }

		#endregion

		#region Events

		/// <summary>
		/// Re-runs LoadReport so the format now picked in cboType is applied, reusing the cached
		/// document while it is alive.
		/// </summary>
		protected void btnExp_Click(object sender, System.EventArgs e)
		{
			LoadReport();
		}
		
		/// <summary>
		/// Navigation, zoom and search each re-bind the report in the same way, so the viewer gets
		/// its source again on every one of these postbacks.
		/// </summary>
		protected void cpvReport_Navigate(object source, CrystalDecisions.Web.NavigateEventArgs e)
		{
			LoadReport();
		}
		
		protected void cpvReport_ViewZoom(object source, CrystalDecisions.Web.ZoomEventArgs e)
		{
			LoadReport();
		}
		
		protected void cpvReport_Search(object source, CrystalDecisions.Web.SearchEventArgs e)
		{
			LoadReport();
		}
		
		#endregion

		#region IView interface

		/// <summary>
		/// Only Error results are acted on: the control panel is hidden and the message is shown in
		/// lblError. Other results change nothing.
		/// </summary>
		void HelperLib.View.IView.Notify(string ctrlID, string msg, HelperLib.Enums.Result result, string extra)
		{
			if (result == HelperLib.Enums.Result.Error)
			{
				this.divCtr.Visible = false;
				this.lblError.Text = msg;
				this.lblError.Visible = true;
			}
		}

		#endregion
	}
}
