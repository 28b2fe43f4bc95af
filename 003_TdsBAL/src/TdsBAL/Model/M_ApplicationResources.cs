/*
 * Reads, unlocks and checks licensed application resources (features) by combining database rows
 * with a COM registration component. ToTable loads the resource rows and, for collection requests,
 * forces demo rows active, derives the active flag of free and restricted rows from linked rows,
 * and drops licence-restricted rows. ToString decrypts a list of code:key pairs and validates each
 * pair with the component. It then updates matching rows in a resource table passed in through
 * Hash and saves each valid key. Execute asks the component for a machine code, or checks one
 * unlock code, and reports the outcome through Message and ResultType.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;

using HelperLib;
using HelperLib.Enums;
using HelperLib.Data;
using HelperLib.Model;
using HelperLib.Queries;
using HelperLib.Extensions;
using HelperLib.Conversion;
// using HelperLib.CustomExceptions; (namespace not in the project)

using PrjSensysDLLEasyTDS;

using TdsBAL.Globals;
using TdsBAL.Configurator;
using TdsBAL.MessageConstants;

namespace TdsBAL.Model  
{
    public class M_ApplicationResources : ModelBase  
    {
        // Variable Declarations
        //---------------------------
        private static string RK = "6|128|225|237|215|62|177|75|161|162|6|128|225|237|215|62|177|75|170|13|5|24|89|70|15|33|80|207|159|144|138|15|37|225|142|20|29|124|250|51|21|139|87|38|25|235|174|175|168|68|138|4|0|237|213|177|0|217|7|234|30|1|205|206|27|192|192|98|132|231|19|240|229|203|137|167|121|229|60|116|114|142|120|238|152|24|15|250|53|105|155|151|58|147|204|245|36|35|199|106|60|136|156|94|125|12|27|177|193|4|27|151|50|224|60|71|172|16|103|218|155|66|14|134|15|214|3|80|220|220|224|58|106|229|59|42|213|34|242|40|197|90|225|53|9|25|179|240|247|98|142|202|104|21|19|65|92|199|168|27|28|225|55|79|149|235|115|131|25|35|219|124|94|179|135|118|139|164|20|215|248|87|146|24|115|32|172|149|133|222|45|59|65|105|52|55|143|213|73|17|177|57|183|201|70|60|183";
        private static string RJ = "6|128|225|237|215|62|177|75|161|162|6|128|225|237|215|62|177|75|170|13|5|24|89|70|15|33|80|207|159|144|138|15|37|225|142|20|29|124|250|51|21|139|87|38|25|235|174|175|168|68|138|4|0|237|213|177|0|217|7|234|30|1|205|206|27|192|192|98|132|231|19|240|229|203|137|167|121|229|60|116|114|142|120|238|152|24|15|250|53|105|155|151|58|147|204|245|36|35|199|106|60|136|156|94|125|12|27|177|193|4|27|151|50|224|60|71|172|16|103|218|155|66|14|134|15|214|3|80|220|220|224|58|106|229|59|42|213|34|242|40|197|90|225|53|9|25|179|240|247|98|142|202|104|21|19|65|92|199|168|27|28|225|55|79|149|235|115|131|25|35|219|124|94|179|135|118|139|164|20|215|248|87|146|24|115|32|172|149|133|222|45|59|65|105|52|55|143|213|73|17|177|57|183|201|70|60|185|199";

        // Constructor
        //---------------------------
        public M_ApplicationResources()
            : base()
        {

        }

        // Functions & Procedures
        //---------------------------
        private IQuery qry = ((IQuery)new BranchContext().GetActiveContext());
        
        public override LiteTable ToTable(Dictionary<string, object> Hash)
        {
            // The query object builds the select from Hash, and Dtr runs it into a LiteTable; only
            // collection requests get the processing below.
            LiteTable appRes = this.Dtr.GetLiteTable(qry.ToTable(Hash), Hash);
            
            if ((Hash[ModelKeys.ModelType].C2Str() == ModelTypes.Collections))
            {
                // Keying on rescd lets Rows.Find locate a resource by its code.
                appRes.PrimaryKey = new LiteColumn[]{appRes.Columns[ModelFieldNames.rescd]};

                // Runs before the demo and link rules below, so those rules see its result and can
                // override it.
                AppResources.CheckApplicability(appRes);
                
                // Demo resources are always active
                // ++++++++++++++++++++
                LiteRow rw = appRes.Rows.Find("DEMOBRANCH");
                if(rw != null)
                    rw[ModelFieldNames.IsActive] = 1;
                
                rw = appRes.Rows.Find("DEMOTAN");
                if(rw != null)
                    rw[ModelFieldNames.IsActive] = 1;

                
                // A free feature is active only if a linked feature is active
                // --------------------
                int i;
                // Free rows are recomputed from their links, so whatever IsActive they held before
                // is replaced.
                List<LiteRow> listRw = appRes.Select(x => x[ModelFieldNames.IsFree].C2Bool());

                for(i = 0; i < listRw.Count; i++)
                {
                    rw = listRw[i];
                    // A row is set to 1 if any row whose AppResourceLinkId equals this row's rescd
                    // is active, otherwise 0. For example, a free row X becomes 1 only if some
                    // active row has AppResourceLinkId = X.
                    rw[ModelFieldNames.IsActive] = ValueConverter.Int(appRes.Select(xrw => (ValueConverter.Eq(xrw[ModelFieldNames.AppResourceLinkId], rw[ModelFieldNames.rescd]) && xrw[ModelFieldNames.IsActive].C2Bool())).Count > 0);
                }

                
                // Filtering out licence restricted records
                // ------------------
                appRes.DefaultView.RowFilter = x => !x[ModelFieldNames.LicRestricted].C2Bool();
                // ToTable builds a new table from the filtered view, so the primary key set
                // earlier is lost and must be set again on the next line.
                appRes = appRes.DefaultView.ToTable();
                appRes.PrimaryKey = new LiteColumn[]{appRes.Columns[ModelFieldNames.rescd]};


                // Removing Not Applicable records
                // ------------------
                for(i = appRes.Rows.Count - 1; i >= 0; i--)
                {
                    if(ValueConverter.Bool(appRes.Rows[i][ModelFieldNames.AppRestricted]))
                    {
                        // An app-restricted row is kept only when at least one row links to it
                        // through AppResourceLinkId; whether that row is active does not matter
                        // here.
                        if(appRes.Select(x => ValueConverter.Eq(x[ModelFieldNames.AppResourceLinkId], appRes.Rows[i][ModelFieldNames.rescd])).Count == 0)
                        {
                            appRes.Rows.Remove(appRes.Rows[i]);
                        }
                    }
                }
                // ++++++++++++++++++++
            }
            
            this.SetResultStatus();
            return appRes;
        }
        
        public override string ToString(Dictionary<string, object> Hash)
        {
            // Only InsertIds requests do work here; every other model type returns an empty
            // string.
            if((Hash[ModelKeys.ModelType].C2Str() == ModelTypes.InsertIds))
            {
                string CodeR = ValueConverter.Decrypt(Hash[ModelKeys.FeatureCodes].C2Str(), RK, RJ);
                // The decrypted text holds entries separated by '~', each of the form code:key,
                // for example "A:111~B:222".
                string[] resources = CodeR.Split('~');
                LiteTable appRes = Hash[ModelKeys.AppResourceTable] as LiteTable;
                
                // Starts as null so the finally block releases the component only if it was
                // created.
                ClsSensysDLLEASYTDS SensysRegister = null;
                string Message = string.Empty;
                
                try
                {
                    SensysRegister = new ClsSensysDLLEASYTDS();
                    string magic = AppManager.CdKey;
                    
                    SensysRegister.SensysRegPwd = "<REGISTRATION_PASSWORD>";
                    // In service mode the component runs in debug mode with a fixed HDSN value
                    // taken from AppResources.
                    if(AppManager.IsService)
                    {
                        SensysRegister.DebugMode = true;
                        SensysRegister.HDSN = AppResources.TESTKEY;
                    }
                    
                    for(int i = 0; i < resources.Length; i++)
                    {
                        var res = resources[i].Split(':');
                        
                        // Entries without both a code and a key are skipped, so empty or malformed
                        // segments are ignored.
                        if(res.Length < 2 || res[0].Trim() == string.Empty || res[1].Trim() == string.Empty)
                        {
                            continue;
                        }

                        res[0] = res[0].Trim();
                        res[1] = res[1].Trim();
                        // Free resources are never validated or saved here; their state comes from
                        // links in ToTable.
                        if(!AppResources.IsFreeApp(res[0]))
                        {
                            string ValidFlag = string.Empty, Info = string.Empty;
                            
                            // When both debug flags are on, the key is treated as valid without
                            // calling the component.
                            if (AppDebug.DebugMode && AppDebug.DebugRes)
                                {
                                    ValidFlag = ClsConstants.Valid; 
                                }
                                else
                                {
                                    // The component fills ValidFlag and Info through ref; Info
                                    // carries the demo limit that is used below.
                                    SensysRegister.isCompanyResourceUnlockCodeValid(Users.CompanyGUID, res[0].Trim(), res[1].Trim(), ref ValidFlag, ref Info);
                                }

                            if(ValidFlag == ClsConstants.Valid)
                            {
                                // Find needs the passed table to have rescd as its primary key, as
                                // ToTable sets it.
                                LiteRow curRes = appRes.Rows.Find(res[0]);
                                
                                if(curRes != null)
                                {
                                    // A resource that is already active, other than the two demo
                                    // resources, is skipped entirely, so its key is not saved
                                    // again.
                                    if (ValueConverter.Bool(curRes[ModelFieldNames.IsActive]) && 
                                        ValueConverter.Str(curRes[ModelFieldNames.rescd]).ToUpper() != AppResources.DEMOTAN && 
                                        ValueConverter.Str(curRes[ModelFieldNames.rescd]).ToUpper() != AppResources.DEMOBRANCH)
                                    {
                                        continue;
                                    }

                                    curRes[ModelFieldNames.IsActive] = 1;
                                    curRes[ModelFieldNames.IserByte] = 1;
                                    if(res[0].ToUpper() == AppResources.DEMOTAN)
                                    {
                                        // Info is raised to at least the configured limit. With
                                        // Info "5" and DemoTANLimit 10 it becomes "10"; with "25"
                                        // it stays "25".
                                        Info = ValueConverter.Int(Info) < AppManager.DemoTANLimit ? AppManager.DemoTANLimit.ToString() : Info;
                                        
                                        // The description is replaced, and the row flagged, only
                                        // when the stored limit differs from the new one.
                                        if(ValueConverter.Str(curRes[ModelFieldNames.ResDesc]) != Info)
                                        {
                                            curRes[ModelFieldNames.IserByte] = 1;
                                            curRes[ModelFieldNames.ResDesc] = ValueConverter.Int(Info);
                                        }
                                    }
                                    else if(res[0].ToUpper() == AppResources.DEMOBRANCH)
                                    {
                                        Info = ValueConverter.Int(Info) < AppManager.DemoBranchLimit ? AppManager.DemoBranchLimit.ToString() : Info;

                                        if(ValueConverter.Str(curRes[ModelFieldNames.ResDesc]) != Info)
                                        {
                                            curRes[ModelFieldNames.IserByte] = 1;
                                            curRes[ModelFieldNames.ResDesc] = ValueConverter.Int(Info);
                                        }
                                    }
                                    else
                                    {
                                        // Names of newly unlocked non-demo resources are gathered,
                                        // comma-separated with a trailing comma, and become the
                                        // return value.
                                        Message += ValueConverter.Str(curRes[ModelFieldNames.dispname]) + "," ;
                                    }
                                }

                                // This runs even when no row matched, so a valid key is saved
                                // whether or not the table holds its code.
                                Hash[ModelKeys.FeatureCode ] = res[0];
                                Hash[ModelKeys.FeatureKey] = res[1];

                                this.Dtr.Execute(qry.Update(Hash), Hash);
                            }
                        }
                    }

                    // A restricted feature is active only if a linked feature is active
                    var listRw = appRes.Select(row => row[ModelFieldNames.AppRestricted].C2Bool());
                    foreach (LiteRow rw in listRw)
                    {
                        rw[ModelFieldNames.IsActive] = ValueConverter.Int(appRes.Select(xrw => (ValueConverter.Eq(xrw[ModelFieldNames.AppResourceLinkId], rw[ModelFieldNames.rescd]) && xrw[ModelFieldNames.IsActive].C2Bool())).Count > 0);
                    }
                }
                catch(Exception)
                {
                }
                finally
                {
                    // Releases the COM object whether the loop finished or threw.
                    if(SensysRegister != null)
                        Marshal.ReleaseComObject(SensysRegister);   
                }

                return Message;
            }
            
            return string.Empty;
        }

        public override void Save(Dictionary<string, object> Hash)
        {
            // Writes the row described by Hash through the query's update statement and records
            // the result status.
            this.Dtr.Execute(qry.Update(Hash), Hash);
            this.SetResultStatus();
        }

        public override void Execute(Dictionary<string, object> Hash)
        {
            if((Hash[ModelKeys.ModelType].C2Str() == ModelTypes.CheckApplicable))
            {
                // Cleared first so that, on failure, the empty TankCode written at the end leaves
                // FeatureKey empty.
                Hash[ModelKeys.FeatureKey] = string.Empty;

                
                string magic = AppManager.CdKey;
                string ErrMsg = string.Empty, TankCode = string.Empty;
                try
                {
                    ClsSensysDLLEASYTDS SensysRegister = new ClsSensysDLLEASYTDS();

                    SensysRegister.SensysRegPwd = "<REGISTRATION_PASSWORD>";
                    if(AppManager.IsService)
                    {
                        SensysRegister.DebugMode = true;
                        SensysRegister.HDSN = AppResources.TESTKEY;
                    }

                    // ResAction and the CdKey value go to the component, which returns an error
                    // text and the generated code through ref.
                    SensysRegister.GenerateCompanyMachineCode(Hash[ModelKeys.ResAction].C2Str(), magic, ref ErrMsg, ref TankCode);
                    Marshal.ReleaseComObject(SensysRegister);

                    // The component reports success by returning the Valid constant as ErrMsg; any
                    // other text becomes part of the message.
                    if(ErrMsg != ClsConstants.Valid)
                    {
                        this.Message = ModelErrorMsgs.NotApplicable.Replace(ModelTagConstants.T0, ErrMsg) + "..";
                        this.ResultType = Result.ValidError;
                    }
                }
                catch (Exception e)
                {
                    this.ResultType = Result.ValidError;
                    // The inner exception's message, when present, is appended directly after the
                    // outer one.
                    this.Message = e.Message + (e.InnerException != null ? e.InnerException.Message : string.Empty);
                }
                
                // The generated code, or an empty string, is handed back to the caller through
                // Hash.
                Hash[ModelKeys.FeatureKey] = TankCode;
            }

            if((Hash[ModelKeys.ModelType].C2Str() == ModelTypes.CheckActive))
            {
                string ErrMsg = string.Empty;

                ClsSensysDLLEASYTDS SensysRegister = new ClsSensysDLLEASYTDS();
                string magic = AppManager.CdKey;
                SensysRegister.SensysRegPwd = "<REGISTRATION_PASSWORD>";
                if(AppManager.IsService)
                {
                    SensysRegister.DebugMode = true;
                    SensysRegister.HDSN = AppResources.TESTKEY;
                }

                // Checks one resource code against its unlock key; ErrMsg equals the Valid
                // constant on success.
                SensysRegister.isCompanyUnlockCodeValid(Hash[ModelKeys.ResCode].C2Str(), Hash[ModelKeys.ResUnlockKey].C2Str(), ref ErrMsg);
					 
                Marshal.ReleaseComObject(SensysRegister);

                if(ErrMsg != ClsConstants.Valid)
                {
                    // The component's text is placed into the NotActive template at the T0 tag,
                    // and the method returns with a validation error.
                    this.Message = ModelErrorMsgs.NotActive.Replace(ModelTagConstants.T0, ErrMsg) + "..";
                    this.ResultType = Result.ValidError;
                    return;
                }
                else
                {
                    // A success here explicitly clears any earlier result type to NoError.
                    this.ResultType = Result.NoError;
                }
            }
        }
    }
}
