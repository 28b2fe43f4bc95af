/*
 * Passes parameters to reports through the shared DataStore.Local store, and finds report layout
 * files on disk. A caller stores a dictionary with SetReportParams and gets back its key, which is
 * also written into the dictionary; the report later reads the same dictionary with
 * GetReportParams. GetFamilyName and GetActualReportName turn a layout file name into an
 * upper-case family name. LoadFiles lists the layouts for one family from the user's report folder
 * and the application folder, for selection. File names follow "r_<family>£<name>_.utl", or
 * "r_<family>_.utl" for the main grid.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.IO;
using System.Data;
using HelperLib.Store;
using TdsBAL.Globals;

namespace TdsBAL.Core
{
    public class ReportParameters
    {
        public ReportParameters()
        {
        }

        /// <summary>
        /// Used in Reporting Objects to Fetch relevant parameters
        /// </summary>
        /// <param name="key">Indicates the Key from which parameters have to be retrieved</param>
        /// <returns>Dictionary of report parameters</returns>
        public static Dictionary<string, object>  GetReportParams(string key)
        {
            // A missing key gives a new empty dictionary, so callers never get null.
            if (DataStore.Local[key] is HybridDictionary)
            {
                Dictionary<string, object> converted = new Dictionary<string, object>();
                foreach (System.Collections.DictionaryEntry entry in (HybridDictionary)DataStore.Local[key])
                {
                    converted[entry.Key.ToString()] = entry.Value;
                }
                return converted;
            }
            if (DataStore.Local[key] != null)
            {
                return (Dictionary<string, object>)DataStore.Local[key];
            }
            else
            {
                return new Dictionary<string, object>();                
            }
        }

        /// <summary>
        /// Sets Report Specific Parameters before launching the report
        /// </summary>
        /// <param name="hsh">
        /// hsh object with specified keys.
        /// Passed keys will be overridden by default keys
        /// </param>
        /// <returns>Key value in DataStore variable</returns>
        public static string SetReportParams(Dictionary<string, object> hsh)
        {
            // Each call gets a new unique key, so separate launches don't overwrite each other.
            // The key is also written into hsh, replacing any value the caller put there, so the
            // report can find its own entry. The dictionary itself is stored, so the caller's
            // later changes to it are seen by the report.
            string key = AppManager.GetUniqueString();

            hsh[ReportField.ReportParameterKey] = key;
            DataStore.Local[key] = hsh;

            return key;
        }

        /// <summary>
        /// The caller chooses the key, and any entry already under that key is replaced.
        /// </summary>
        public static string SetReportParams(HybridDictionary hsh, string key)
        {
            hsh[ReportField.ReportParameterKey] = key;
            DataStore.Local[key] = hsh;

            return key;
        }

        /// <summary>
        /// Returns the text from position 2 up to the "£", or else up to the first underscore at or
        /// after position 2, which skips the underscore in "r_". For example, "r_TDS£Monthly_.utl"
        /// gives "TDS" and "r_Branch_.utl" gives "BRANCH". With neither separator, the whole name
        /// is returned upper-cased.
        /// </summary>
        public static string GetFamilyName(string repname)
        {
            string family = string.Empty;
            int index = 0;
            if (repname.Contains("£"))
            {
                index = repname.IndexOf("£");
            }
            else
            {
                index = repname.Length > 2 ? repname.IndexOf("_", 2) : -1;
            }
            
            if (index == -1)
            {
                family = repname;
            }
            else
            {
                family = repname.Substring(2, index - 2);
            }
            return family.ToUpper();
        }

        /// <summary>
        /// Removes a leading "&lt;ReportFolder&gt;\" so that a path from LoadFiles becomes a bare
        /// file name before the family is taken.
        /// </summary>
        public static string GetActualReportName(string reportName)
        {
            string result = reportName;

            string filename = reportName;

            if (filename.Contains(Globals.Users.ReportFolder))
            {               
                filename = filename.Replace(Globals.Users.ReportFolder + @"\", string.Empty);
            }

            filename = GetFamilyName(filename);

            return filename;
        }

        public static DataTable LoadFiles(Object ctl, string rptCondition)
        {
            // The first len + 3 characters of each file name are compared with "r_" + condition +
            // "£". For "tds" that means 6 characters against "r_tds£". The cut is capped at the
            // name length minus 4 so short names stay in range. The second test matches the
            // main-grid file "r_tds_.utl" exactly.
            int len = rptCondition.Length;

            #region Load Files
            DataTable dt = new DataTable();
            dt.Columns.Add("Display", typeof(string));
            dt.Columns.Add("Description", typeof(string));
            // Display is the primary key, so Rows.Contains drops duplicate names. The report
            // folder is scanned first, so its files win over same-named files in the application
            // folder.
            dt.PrimaryKey = new DataColumn[] { dt.Columns["Display"] };

            DirectoryInfo d;
            if (Globals.Users.ReportFolder != string.Empty)
            {
                d = new DirectoryInfo(AppManager.ApplicationPath + @"\" + Globals.Users.ReportFolder);
                if (d.Exists)
                {
                    FileSystemInfo[] fsis = d.GetFiles("r_*.utl");
                    foreach (FileSystemInfo fsi in fsis)
                    {
                        if (fsi.Name.ToLower().Substring(0, Math.Min(2 + len + 1, fsi.Name.Length - 4)) == "r_" + rptCondition.ToLower() + "£" ||
                            fsi.Name.ToLower() == "r_" + rptCondition.ToLower() + "_.utl")
                        {
                            //Reporting Object or Setting is Found
                            string reportName = string.Empty;
                            if (fsi.Name.Contains("£"))
                            {
                                // The display name is the text after "£", with "_.utl" removed and
                                // underscores turned into spaces: "r_tds£Monthly_Summary_.utl"
                                // becomes "Monthly Summary".
                                reportName = fsi.Name.Substring(fsi.Name.IndexOf("£") + 1).Replace("_.utl", string.Empty).Replace('_', ' ');
                            }
                            else
                            {
                                reportName = "Main grid";
                            }

                            if (!dt.Rows.Contains(reportName))
                            {
                                DataRow dr = dt.NewRow();
                                dr["Display"] = reportName;
                                // For files in the report folder, Description holds a path
                                // relative to the application folder.
                                dr["Description"] = Globals.Users.ReportFolder + @"\" + fsi.Name;

                                // The main grid is always put in the first row.
                                if (reportName == "Main grid")
                                {
                                    dt.Rows.InsertAt(dr, 0);
                                }
                                else
                                {
                                    dt.Rows.Add(dr);
                                }
                            }
                        }
                    }
                }
            }

            // The application folder is always scanned, even when no report folder is set.
            d = new DirectoryInfo(AppManager.ApplicationPath);
            if (d.Exists)
            {
                FileSystemInfo[] fsis = d.GetFiles("r_*.utl");
                int i = 0;
                foreach (FileSystemInfo fsi in fsis)
                {
                    i++;
                    if (fsi.Name.ToLower().Substring(0, Math.Min(2 + len + 1, fsi.Name.Length - 4)) == "r_" + rptCondition.ToLower() + "£" ||
                        fsi.Name.ToLower() == "r_" + rptCondition.ToLower() + "_.utl")
                    {
                        //Reporting Object or Setting is Found
                        string reportName = string.Empty;
                        if (fsi.Name.Contains("£"))
                        {
                            reportName = fsi.Name.Substring(fsi.Name.IndexOf("£") + 1).Replace("_.utl", string.Empty).Replace('_', ' ');
                        }
                        else
                        {
                            reportName = "Main grid";
                        }

                        if (!dt.Rows.Contains(reportName))
                        {
                            DataRow dr = dt.NewRow();
                            dr["Display"] = reportName;
                            // For files in the application folder, Description holds just the file
                            // name.
                            dr["Description"] = fsi.Name;

                            if (reportName == "Main grid")
                            {
                                dt.Rows.InsertAt(dr, 0);
                            }
                            else
                            {
                                dt.Rows.Add(dr);
                            }
                        }
                    }
                }

            }

            return dt;

            #endregion
        }
    }
}
