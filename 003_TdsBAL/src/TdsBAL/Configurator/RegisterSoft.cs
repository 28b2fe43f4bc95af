/*
 * Decides whether the application runs licensed. It passes the stored product key and unlock code
 * to one shared registration component, then checks the name of the install folder. It also writes
 * a new key or a reduced trial count back to the configuration. The static constructor sets up the
 * component once, and LoadRegisterationData sets it up again before validating, so the debug and
 * service flags read at that moment apply. Every setting is written with both its name and its
 * value encrypted under the same two passwords, so anything that reads them must encrypt the name
 * the same way. Outcomes go out through AppManager flags, not through return values.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using TdsBAL.Globals;
using HelperLib.Logging;
using HelperLib.Configurator;
using HelperLib.Conversion;

namespace TdsBAL.Configurator
{
    public class RegisterSoft
    {
        /// <summary>
        /// These two passwords are used in every ValueConverter.Encrypt call in this class, for
        /// setting names and for setting values.
        /// </summary>
        static string pass1 = "<config-pass-1>";
        static string pass2 = "<config-pass-2>";

        /// <summary>
        /// A single component is shared by every static method, so the settings LoadPrintDLL puts
        /// on it stay in place between calls.
        /// </summary>
        static PrjSensysDLLEasyTDS.ClsSensysDLLEASYTDSClass rs = new PrjSensysDLLEasyTDS.ClsSensysDLLEASYTDSClass();

        /// <summary>
        /// Runs LoadPrintDLL before the first use, so IsValidKey and GetMachineCode work even if
        /// LoadRegisterationData has not been called.
        /// </summary>
        static RegisterSoft()
        {
            LoadPrintDLL();
        }

        /// <summary>
        /// Initializes the registration component
        /// </summary>
        private static void LoadPrintDLL()
        {
            rs.piHash = "<pi-hash>";
            rs.PiAccount = "<pi-account>";
            string expPwd = "<registration-password>";
            rs.SensysRegPwd = expPwd; ;

            // The component follows the application's debug flag. The HDSN override applies only
            // when debug mode and debug app are both on and HDSN is not empty.
            rs.DebugMode = Globals.AppDebug.DebugMode;

            if (Globals.AppDebug.DebugMode && Globals.AppDebug.DebugApp && Globals.AppDebug.HDSN != string.Empty)
            {
                rs.HDSN = Globals.AppDebug.HDSN;
            }

            // For a service, debug mode is forced on and HDSN gets a fixed value, which replaces
            // anything set in the branch above.
            if (AppManager.IsService)
            {
                rs.DebugMode = true;
                rs.HDSN = "3333333333";
            }
        }

        /// <summary>
        /// Loads the DLL and reads all the data, also Validates the Unlock Code.
        /// </summary>
        public static void LoadRegisterationData()
        {
            Logger.Write("Registration Update Started");

            // Applies the settings again so that debug or service flags changed since static
            // construction take effect.
            LoadPrintDLL();

            // Keeps only the last folder segment: "C:\Apps\Tds\" is trimmed to "C:\Apps\Tds", then
            // cut to "Tds". With no backslash, LastIndexOf gives -1 and the whole string is kept.
            string appPath = AppManager.ApplicationPath;
            appPath = appPath.TrimEnd('\\');
            appPath = appPath.Substring(appPath.LastIndexOf("\\") + 1);

            if (Validate(AppManager.UnlockCode, AppManager.CdKey))
            {
                Logger.Append("Application Executable File Information");
                Logger.Append("Current working folder name: " + appPath);
                Logger.Append("Defined folder name: " + AppManager.FolderName);

                // A valid key and code still count as unlicensed when the executable's folder
                // differs from the configured name. The comparison ignores case.
                if (AppManager.FolderName.ToLower() != appPath.ToLower())
                {
                    AppManager.IsLicensed = false;
                    Logger.Append("Executable is moved from default location. Registration is Invalid");
                }
                else
                {
                    AppManager.IsLicensed = true;
                }

            }
            else
            {
                Logger.Append("Auto Registration Failed");
                Logger.Append("Reason may be invalid Code/Key", true);
                AppManager.IsLicensed = false;
            }

            // The serial is read whatever the outcome, so it is always logged and stored in
            // AppManager.
            AppManager.HDSerial = rs.GetSerNo();

            Logger.Append("Serial No: " + AppManager.HDSerial);

            // Debug app mode overrides every licence decision made above.
            if (AppDebug.DebugMode && AppDebug.DebugApp)
            {
                AppManager.IsLicensed = true;
                Logger.Alert("In Debug mode. Registration not checked");
            }

            Logger.Append("Licensed Version: " + AppManager.IsLicensed);

            Logger.Write("Registration Update Completed");
        }

        /// <summary>
        /// The key is first checked by the component. Success then needs the component to write
        /// "-1" into returnString. If it throws, the exception is logged, returnString stays empty
        /// and the result is false.
        /// </summary>
        static bool Validate(string unlockCode, string cdKey)
        {
            #region Check validity ok the key

            Logger.Append("Inside Validating Products Key");

            if (!IsValidKey(cdKey))
            {
                Logger.Append("Products Key is not Valid!");
                return false;
            }

            string returnString = string.Empty;
            try
            {
                rs.IsValidUnlockCode(cdKey, unlockCode, ref returnString);
                Logger.Append("Unlock Code Validation: " + returnString);
            }
            catch (Exception ex)
            {
                Logger.WriteException(ex);
            }

            #region

            if (returnString == "-1")
            {
                return true;
            }
            else
            {
                return false;
            }
            #endregion
            #endregion
        }

        public static bool IsValidKey(string cdKey)
        {
            bool isValid = false;

            isValid = rs.IsValidKey(cdKey);

            return isValid;
        }

        /// <summary>
        /// The key is upper-cased before validation and storage. AppManager is changed only after
        /// config.Save succeeds, so a failed save returns false, puts the exception and inner
        /// messages in outputCode and leaves the licence state as it was.
        /// </summary>
        public static bool RegisterKey(string cdKey, string unlock, string appFolder, out string outputCode)
        {
            cdKey = cdKey.ToUpper();
            outputCode = string.Empty;
            appFolder = Path.GetDirectoryName(appFolder);
            bool retVal = false;

            if (!Validate(unlock, cdKey))
            {
                outputCode = "Unlock Code is Invalid for the Key";
                return false;
            }

            try
            {
                System.Configuration.Configuration config = Configure.GetConfig();
                // Both old entries are removed before they are added again, so each encrypted
                // setting ends up holding only the new value.
                config.AppSettings.Settings.Remove(ValueConverter.Encrypt(ConfigKey.ConfigKey_CdKey, pass1, pass2));
                config.AppSettings.Settings.Remove(ValueConverter.Encrypt(ConfigKey.ConfigKey_UnlockCode, pass1, pass2));

                config.AppSettings.Settings.Add(ValueConverter.Encrypt(ConfigKey.ConfigKey_CdKey, pass1, pass2), ValueConverter.Encrypt(cdKey, pass1, pass2));
                config.AppSettings.Settings.Add(ValueConverter.Encrypt(ConfigKey.ConfigKey_UnlockCode, pass1, pass2), ValueConverter.Encrypt(unlock, pass1, pass2));

                config.Save();

                AppManager.IsLicensed = true;
                AppManager.InDemoMode = false;
                AppManager.CdKey = cdKey;
                AppManager.UnlockCode = unlock;
                retVal = true;
                outputCode = "Registration Complete";
            }
            catch (Exception ex)
            {
                outputCode = "Error updation config file, " + ex.Message + ". Inner Exc: " + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                retVal = false;
            }

            return retVal;
        }

        public static void ReduceTrials()
        {
            // The count stops at zero: TrialsLeft 3 is stored as "2", and 0 stays "0".
            // AppManager.TrialsLeft itself is not changed here.
            string trialsDone = AppManager.TrialsLeft - 1 < 0 ? "0" : (AppManager.TrialsLeft - 1).ToString();

            System.Configuration.Configuration config = Configure.GetConfig();
            config.AppSettings.Settings.Remove(ValueConverter.Encrypt(ConfigKey.ConfigKey_TrialsLeft, pass1, pass2));
            config.AppSettings.Settings.Add(ValueConverter.Encrypt(ConfigKey.ConfigKey_TrialsLeft, pass1, pass2), ValueConverter.Encrypt(trialsDone, pass1, pass2));
            config.Save();
        }

        public static string GetMachineCode(string cdKey)
        {
            // Upper-cased the same way as RegisterKey, so the component sees the key in the form
            // that is stored.
            cdKey = cdKey.ToUpper();

            string returnVal;

            returnVal = rs.GetMachineCode(cdKey);
            return returnVal;
        }
    }
}
