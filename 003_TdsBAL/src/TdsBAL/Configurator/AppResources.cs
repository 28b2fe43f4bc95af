/*
 * Works out licence state for the current company and its optional modules by calling the
 * ClsEvnolixDLLEASYTDSClass COM component, then storing the outcomes in Globals.Users and in rows
 * of an application table. CheckCompanyCodes validates the machine code, generates a new one when
 * it is invalid, then validates the unlock code and sets IsCompanyRegistered. CheckApplicability
 * reads that flag while setting each row's applicability, activation status and unlock value, and
 * it raises TANRegistrationCount and BranchCount from limits the component returns.
 * IsapplicableResource later answers per-resource checks from Globals.Users.DtAppResources, and
 * debug settings short-circuit several of these decisions.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using HelperLib.Data;
using HelperLib.Conversion;
using HelperLib.Logging;
using PrjEvnolixDLLEasyTDS;

namespace TdsBAL.Configurator
{
    public partial class AppResources
    {

        public AppResources()
        {

        }

        public static void CheckCompanyCodes()
        {

            Logger.Write("CheckCompanyActivations:Started", true);

            string userGUID = Globals.Users.CompanyGUID;
            string machineCode = Globals.Users.CompanyMachineCode;
            string unlockCode = Globals.Users.CompanyUnlockCode;

            // One COM instance serves every call in this method and is released near the end.
            // Exceptions from the component are caught and logged per call, and strResult is
            // shared across the calls, so when a later call throws, the registration test reads
            // the value left by an earlier call.
            ClsEvnolixDLLEASYTDSClass f_EvnolixFP = new PrjEvnolixDLLEasyTDS.ClsEvnolixDLLEASYTDSClass();

            string strResult = string.Empty;
            string strUnlockCode = string.Empty;
            string cdKey = Globals.AppManager.CdKey;

            f_EvnolixFP.EvnolixRegPwd = "<REGISTRATION_PASSWORD>";

            if (Globals.AppDebug.DebugMode && Globals.AppDebug.DebugRes && Globals.AppDebug.HDSN != string.Empty)
            {
                Logger.Alert("DemoMode", true);
                f_EvnolixFP.HDSN = Globals.AppDebug.HDSN;
            }


            // This runs after the debug HDSN assignment, so when both conditions hold the service
            // settings win.
            if (Globals.AppManager.IsService)
            {
                f_EvnolixFP.DebugMode = true;
                f_EvnolixFP.HDSN = "123445677";
            }


            try
            {
                f_EvnolixFP.isCompanyMachineCodeValid(userGUID, cdKey, machineCode, ref strResult);
            }
            catch (Exception ex)
            {
                Logger.WriteException(ex, true);
            }


            Logger.Append("isCompanyMachineCodeValid:" + strResult, true);

            // A failed machine-code check triggers generation unless DebugApp is set. Only a
            // "true" result replaces the local machineCode and the session's CompanyMachineCode
            // with the returned strUnlockCode, and the unlock-code check below then uses that new
            // value.
            if (strResult != "true" && !Globals.AppDebug.DebugApp)
            {
                try
                {
                    f_EvnolixFP.GenerateCompanyMachineCode(userGUID, cdKey, ref strResult, ref strUnlockCode);
                    Logger.Append("GenerateCompanyMachineCode:" + strResult, true);
                    Logger.Append("UnlockCode:" + strUnlockCode, true);

                }
                catch (Exception ex)
                {
                    Logger.WriteException(ex, true);
                }

                if (strResult == "true")
                {
                    Globals.Users.CompanyMachineCode = machineCode = strUnlockCode;
                }
            }


            try
            {
                f_EvnolixFP.isCompanyUnlockCodeValid(machineCode, unlockCode, ref strResult);
                Logger.Append("isCompanyUnlockCodeValid:" + strResult, true);
            }
            catch (Exception ex)
            {
                Logger.WriteException(ex, true);
            }


            // DebugApp forces registration whatever the component reports; otherwise only the
            // exact lower-case string "true" counts.
            Globals.Users.IsCompanyRegistered = (strResult == "true" || Globals.AppDebug.DebugApp);

            Logger.Append("IsCompanyRegistered: " + Globals.Users.IsCompanyRegistered.ToString(), true);
            Logger.Alert("Debug Mode:" + Globals.AppDebug.DebugApp, true);

            Marshal.ReleaseComObject(f_EvnolixFP);

            Logger.Write("CheckCompanyActivations:Completed", true);
        }

        public static bool IsValidApp(LiteRow dr)
        {
            // Validity here means only that the prjapp_unlockcode column is non-empty by
            // ValueConverter.IsEmpty; the code's content is not checked.
            return (!ValueConverter.IsEmpty(dr["prjapp_unlockcode"]) );
        }

        public static bool IsFreeApp(string code)
        {
            // Returns false for every code, so ISFREEAPP is always false and the free-app branch
            // in CheckApplicability is not taken.
            return false;
        }

        public static void CheckApplicability(LiteTable dtApp)
        {
            Logger.Write("CheckApplicability:Started", true);

            // A null table is logged and skipped before any COM object is created.
            if (dtApp == null)
            {
                Logger.Write("Couldnt find dttable!", true);
                return;
            }

            ClsEvnolixDLLEASYTDSClass f_EvnolixFP = new PrjEvnolixDLLEasyTDS.ClsEvnolixDLLEASYTDSClass();

            string strResult = string.Empty;
            string strUnlockCode = string.Empty;

            string cdKey = Globals.AppManager.CdKey;

            f_EvnolixFP.EvnolixRegPwd = "<REGISTRATION_PASSWORD>";

            if (Globals.AppDebug.DebugMode && Globals.AppDebug.DebugRes && Globals.AppDebug.HDSN != string.Empty)
            {
                f_EvnolixFP.HDSN = Globals.AppDebug.HDSN;
                Logger.Alert("DemoMode", true);
            }

            // This only logs; the same condition (debug resources with no HDSN) selects the
            // per-row shortcut below.
            if (Globals.AppDebug.DebugMode && Globals.AppDebug.DebugRes && Globals.AppDebug.HDSN == string.Empty)
            {
                Logger.Alert("hddprsrNail", true);
            }

            if (Globals.AppManager.IsService)
            {
                f_EvnolixFP.DebugMode = true;
                f_EvnolixFP.HDSN = "123445677";
            }

            string userGUID = Globals.Users.CompanyGUID;
            string machineCode = Globals.Users.CompanyMachineCode;
            string unlockCode = Globals.Users.CompanyUnlockCode;

            for (int i = 0; i < dtApp.Rows.Count; i++)
            {
                var r = dtApp.Rows[i];

                r["ISFREEAPP"] = IsFreeApp(ValueConverter.Str(r["PRJAPP_CODE"]));

                // In this mode activation is 1 unless the unlock code is empty. Applicability
                // needs the stored applicability, the activation just written, a positive optional
                // flag and a non-default app, or else a non-positive flag with PRJAPP_VIEW true
                // when that column exists; flag 1, applicability true, a non-empty code and a
                // non-default app give 1. Every visited row also forces registration and sets both
                // counts to 1000.
                if (Globals.AppDebug.DebugMode && Globals.AppDebug.DebugRes && Globals.AppDebug.HDSN == string.Empty)
                {
                    r["ISFREEAPP"] = IsFreeApp(ValueConverter.Str(r["PRJAPP_CODE"]));
                    r["PRJAPP_ACTIVATIONSTATUS"] = (ValueConverter.IsEmpty(r["prjapp_unlockcode"]) && !IsFreeApp(ValueConverter.Str(r["PRJAPP_CODE"]))) ? 0 : 1;
                    r["PRJAPP_APPLICABILITY"] =
                        ((ValueConverter.Bool(r["PRJAPP_APPLICABILITY"]) && ValueConverter.Bool(r["PRJAPP_ACTIVATIONSTATUS"]) && ValueConverter.Int(r["PRJAPP_OPTIONALFLAG"]) > 0
                        && !ValueConverter.Bool(r["ISDEFAULTAPP"]))
                             || (ValueConverter.Int(r["PRJAPP_OPTIONALFLAG"]) <= 0 && dtApp.Columns.Contains("PRJAPP_VIEW") && ValueConverter.Bool(r["PRJAPP_VIEW"]))) ? 1 : 0;
                    Globals.Users.IsCompanyRegistered = true;
                    Globals.Users.TANRegistrationCount = 1000;
                    Globals.Users.BranchCount = 1000;
                }
                else
                {
                    // Default apps and apps with a non-positive optional flag start as not
                    // applicable; the next check turns the latter back on when PRJAPP_VIEW exists
                    // and is true.
                    if (ValueConverter.Bool(r["ISDEFAULTAPP"]) || ValueConverter.Int(r["PRJAPP_OPTIONALFLAG"]) <= 0)
                    {
                        r["PRJAPP_APPLICABILITY"] = 0;
                    }

                    if (ValueConverter.Int(r["PRJAPP_OPTIONALFLAG"]) <= 0 && dtApp.Columns.Contains("PRJAPP_VIEW") && ValueConverter.Bool(r["PRJAPP_VIEW"]))
                    {
                        r["PRJAPP_APPLICABILITY"] = 1;

                    }

                    if (IsFreeApp(ValueConverter.Str(r["PRJAPP_CODE"])))
                    {
                        if (ValueConverter.Bool(r["PRJAPP_APPLICABILITY"]))
                        {
                            r["PRJAPP_APPLICABILITY"] = !ValueConverter.IsEmpty(r["APP_NAME"]);
                        }
                        r["PRJAPP_ACTIVATIONSTATUS"] = 1;
                    }
                    else if (ValueConverter.IsEmpty(r["prjapp_unlockcode"]) || !(Globals.Users.IsCompanyRegistered) || Globals.AppManager.InDemoMode)
                    {

                        // Rows reach this branch when the unlock code is empty, the company is
                        // unregistered or demo mode is on. prj5 gets the demo branch limit and
                        // prj7 the demo TAN limit as their unlock value, other codes get 0, and
                        // all are marked inactive and not applicable. Codes are compared in lower
                        // case, so "PRJ5" also matches.
                        if (ValueConverter.Str(r["PRJAPP_CODE"]).ToLower() == "prj5".ToLower())
                        {
                            r["PRJAPP_UNLOCKCODE"] = Globals.AppManager.DemoBranchLimit;
                        }
                        else if (ValueConverter.Str(r["PRJAPP_CODE"]).ToLower() == "prj7".ToLower())
                        {
                            r["PRJAPP_UNLOCKCODE"] = Globals.AppManager.DemoTANLimit;
                        }
                        else
                        {
                            r["PRJAPP_UNLOCKCODE"] = 0;
                        }


                        r["PRJAPP_APPLICABILITY"] = 0;
                        r["PRJAPP_ACTIVATIONSTATUS"] = 0;
                    }
                    else
                    {
                        try
                        {
                            // If this call throws, strResult and strUnlockCode keep their values
                            // from a previous row, and the assignments below use them.
                            f_EvnolixFP.isCompanyResourceUnlockCodeValid(userGUID, ValueConverter.Str(r["PRJAPP_CODE"]), ValueConverter.Str(r["prjapp_unlockcode"]), ref strResult, ref strUnlockCode);
                        }
                        catch (Exception ex)
                        {
                            Logger.WriteException(ex, true);
                        }

                        // Both flags become 1 only for the exact string "true", otherwise 0.
                        r["PRJAPP_APPLICABILITY"] = ValueConverter.Int(strResult == "true");
                        r["PRJAPP_ACTIVATIONSTATUS"] = ValueConverter.Int(strResult == "true");

                        string str = ValueConverter.Str(r["PRJAPP_CODE"]) + " [Debug]: " + ValueConverter.Bool(r["PRJAPP_APPLICABILITY"]) + ", Rem: " + strResult + ", Dec: " + strUnlockCode;

                        Logger.Add(str);

                        // A non-empty returned value is stored as an int. For prj7 and prj5 it is
                        // raised to at least the demo limit and also sets TANRegistrationCount or
                        // BranchCount: with DemoTANLimit 5, "3" stores 5 and "20" stores 20.
                        if (strUnlockCode != string.Empty)
                        {
                            r["PRJAPP_UNLOCKCODE"] = ValueConverter.Int(strUnlockCode);

                            if(ValueConverter.Str(r["PRJAPP_CODE"]).ToLower() == "prj7".ToLower())
                            {
                                if (ValueConverter.Int(strUnlockCode) <= Globals.AppManager.DemoTANLimit)
                                {
                                    r["PRJAPP_UNLOCKCODE"] = Globals.AppManager.DemoTANLimit;
                                    Globals.Users.TANRegistrationCount = Globals.AppManager.DemoTANLimit;
                                }
                                else
                                {
                                    r["PRJAPP_UNLOCKCODE"] = ValueConverter.Int(strUnlockCode);
                                    Globals.Users.TANRegistrationCount = ValueConverter.Int(strUnlockCode);
                                }
                            }
                            else if (ValueConverter.Str(r["PRJAPP_CODE"]).ToLower() == "prj5".ToLower())
                            {
                                if (ValueConverter.Int(strUnlockCode) <= Globals.AppManager.DemoBranchLimit)
                                {
                                    r["PRJAPP_UNLOCKCODE"] = Globals.AppManager.DemoBranchLimit;
                                    Globals.Users.BranchCount = Globals.AppManager.DemoBranchLimit;

                                }
                                else
                                {
                                    r["PRJAPP_UNLOCKCODE"] = ValueConverter.Int(strUnlockCode);
                                    Globals.Users.BranchCount = ValueConverter.Int(strUnlockCode);
                                }

                            }
                        }
                    }
                }
            }

            Logger.Write("CheckApplicability:Completed", true);
            Marshal.ReleaseComObject(f_EvnolixFP);
        }

        /// <summary>
        /// Debug-resource mode makes every resource applicable. Otherwise the row is found by resID
        /// through Rows.Find; an unknown id gives false, and a found row gives its
        /// PRJAPP_APPLICABILITY read as a bool.
        /// </summary>
        public static bool IsapplicableResource(string resID)
        {
            if (Globals.AppDebug.DebugMode && Globals.AppDebug.DebugRes)
                return true;

            LiteRow dr = Globals.Users.DtAppResources.Rows.Find(resID);

            return (dr == null) ? false : ValueConverter.Bool(dr["PRJAPP_APPLICABILITY"]);
        }
    }
}
