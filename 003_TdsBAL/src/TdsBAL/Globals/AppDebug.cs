/*
 * Decides whether debug flags may be loaded and keeps them in shared stores. LoadDebugInfo
 * decrypts the acc.3t file next to the application into a list of entries and checks it against
 * the MAC address from GetMACID. Only on a match with a SQL Server engine does it read the
 * DebugCode table into the properties, which read and write DataStore keys rather than fields of
 * their own.
 */
using HelperLib;
using HelperLib.Conversion;
using HelperLib.DAL;
using HelperLib.Data;
using HelperLib.Logging;
using HelperLib.Store;
using System;
using System.Data;
using System.IO;
using System.Management;

namespace TdsBAL.Globals
{
    public class AppDebug
    {
        /// <summary>
        /// Each getter converts the stored value with Bool() or Str(), so the value set here is
        /// what any code sharing DataStore.Global sees.
        /// </summary>
        public static bool DebugMode { get { return DataStore.Global["bvc"].Bool(); } set { DataStore.Global["bvc"] = value; } }
        public static bool DebugRes { get { return DataStore.Global["bvd"].Bool(); } set { DataStore.Global["bvd"] = value; } }
        public static bool DebugApp { get { return DataStore.Global["bvc.a"].Bool(); } set { DataStore.Global["bvc.a"] = value; } }
        public static string HDSN { get { return DataStore.Global["bvc.d"].Str(); } set { DataStore.Global["bvc.d"] = value; } }
        public static string DebugLog { get { return DataStore.Local["bvc.l"].Str(); } set { DataStore.Local["bvc.l"] = value; } }

        /// <summary>
        /// Returns the MAC of the first adapter whose lower-cased caption contains "athero" and
        /// whose caption starts with "[00000002]" or contains "#2", with colons removed
        /// (00:1A:2B:3C:4D:5E becomes 001A2B3C4D5E); empty if none matches.
        /// </summary>
        public static string GetMACID()
        {
            ManagementClass oMClass = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection colMObj = oMClass.GetInstances();

            string result = string.Empty;
            foreach (ManagementObject objMO in colMObj)
            {
                if (!objMO["MacAddress"].IsEmpty() &&
                        objMO["Caption"].Str().ToLower().Contains("athero"))
                {
                    if (objMO["Caption"].Str().ToUpper().StartsWith("[00000002]") ||
                        objMO["Caption"].Str().ToUpper().Contains("#2"))
                    {
                        result = objMO["MacAddress"].Str();
                        objMO.Dispose();
                        break;
                    }
                }
                objMO.Dispose();
            }
            result = result.Replace(":", string.Empty);
            return result;

        }

        public static void LoadDebugInfo()
        {
            Logger.Write(">", true);
            try
            {
                // This return skips the closing "<" log line.
                if (!File.Exists(AppManager.ApplicationPath + @"\acc.3t"))
                    return;

                string[] dt = File.ReadAllLines(AppManager.ApplicationPath + @"\acc.3t");
                string acc = string.Empty;
                for (int i = 0; i < dt.Length; i++)
                {
                    // Lines "A" and "|B|" both decrypt and join as "A|B|", which the trim below
                    // turns into "A|B".
                    if (dt[i].Trim() != string.Empty)
                        acc += dt[i].Trim().Decrypt("TDS", "LOCALMODE").Trim().Trim('|') + "|";
                }
                acc = acc.Trim('|');

                string mac = GetMACID();

                // Wrapping both sides in pipes makes the match whole-entry: MAC "AB" does not
                // match entry "XAB".
                if (mac != string.Empty && acc != string.Empty &&
                    ("|" + acc + "|").Contains("|" + mac + "|"))
                {
                    if (AppManager.DatabaseEngine == DatabaseEngine.SQLServer)
                    {
                        MSDataTier sl = new MSDataTier();
                        string q = @"SELECT * FROM [DebugCode]";
                        DataTable da = sl.GetDataTable(q);
                        // Only the first row is used; an empty table throws, and the catch turns
                        // DebugMode off.
                        DataRow row = da.Rows[0];

                        DebugMode = row["debug"].Bool();
                        // With debug off, the other three flags keep their earlier store values,
                        // and those are what get logged.
                        if (DebugMode)
                        {
                            DebugRes = row["debugResource"].Bool();
                            DebugApp = row["debugApp"].Bool();

                            HDSN = row["debugHDSN"].Str();
                        }

                        Logger.Alert("DebugMode = " + DebugMode.ToString(), true);
                        Logger.Append("DebugRes = " + DebugRes.ToString(), true);
                        Logger.Append("DebugApp = " + DebugApp.ToString(), true);

                        Logger.Append("DebugHDSN = " + HDSN, true);
                    }
                    else
                    {
                        Logger.Append("Remote Db sloted.", true);
                    }
                }
                else
                {
                    Logger.Append("Remote Db not sloted.", true);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteException(ex, true);
                DebugMode = false;
            }
            Logger.Write("<", true);
        }
    }
}
