/*
 * Builds the tree of auditable areas shown to users and writes audit records for create, edit and
 * delete actions. GetTable returns a flat table: top-level groups carry a sort ratio, and each
 * child names its parent, so a consumer can rebuild the tree. WriteAudit puts the entity details
 * and the action label from GetActionName into a parameter dictionary, then runs the write-audit
 * query through the data tier. GetEntityAtributes gives the table, join and column list for entity
 * types that need a join when their audit details are shown.
 */
using System;
using HelperLib.Data;
using HelperLib.Queries;
using HelperLib.Enums;
using TdsBAL.Globals;
using System.Collections.Generic;
using HelperLib.Extensions;
using HelperLib.DAL;
using HelperLib.Configurator;

namespace TdsBAL.Core
{
    public class AuditController
    {
        public AuditController()
        {
        }

        /// <summary>
        /// Root rows have a null ParentField and ratios 1 to 4 for ordering. Children get ratio 100
        /// and the parent's FieldName. Bank_Branch sits under Bank, which sits under Masters, so
        /// the tree goes three levels deep. Transactions is never added.
        /// </summary>
        public static LiteTable GetTable()
        {
            LiteTable fullTable = new LiteTable();
            fullTable.Columns.Add(DataFields.DisplayName);
            fullTable.Columns.Add(DataFields.FieldName);
            fullTable.Columns.Add(DataFields.ParentField);
            fullTable.Columns.Add(DataFields.ProbableRatio, typeof(double));

            AddToTable(fullTable, AuditTypes.Company, 1);
            AddToTable(fullTable, AuditTypes.Masters, 2);
            AddToTable(fullTable, AuditTypes.TDS_Computation, 3);
            AddToTable(fullTable, AuditTypes.Security, 4);

            AddToTable(fullTable, AuditTypes.Company_Details, AuditTypes.Company);
            AddToTable(fullTable, AuditTypes.Company_Group, AuditTypes.Company);
            AddToTable(fullTable, AuditTypes.Region, AuditTypes.Masters);
            AddToTable(fullTable, AuditTypes.Branch, AuditTypes.Masters);
            AddToTable(fullTable, AuditTypes.Tan_Registration, AuditTypes.Masters);

            AddToTable(fullTable, AuditTypes.Bank, AuditTypes.Masters);
            AddToTable(fullTable, AuditTypes.Bank_Branch, AuditTypes.Bank);

            AddToTable(fullTable, AuditTypes.Deductee, AuditTypes.TDS_Computation);
            AddToTable(fullTable, AuditTypes.Manage_Users, AuditTypes.Security);
            AddToTable(fullTable, AuditTypes.Manage_Roles, AuditTypes.Security);

            return fullTable;
        }

        /// <summary>
        /// Root row. The display name turns underscores into spaces, so TDS_Computation shows as
        /// "TDS Computation". FieldName keeps the exact enum name so children can refer to it.
        /// </summary>
        private static void AddToTable(LiteTable fullTable, AuditTypes field, double ratio)
        {
            LiteRow dr = fullTable.NewRow();
            dr[DataFields.DisplayName] = field.ToString().Replace('_', ' ');
            dr[DataFields.FieldName] = field.ToString();
            dr[DataFields.ParentField] = null;
            dr[DataFields.ProbableRatio] = ratio;
            fullTable.Rows.Add(dr);
        }

        /// <summary>
        /// ParentField is the parent's ToString, so it matches the parent row's FieldName exactly.
        /// </summary>
        private static void AddToTable(LiteTable fullTable, AuditTypes field, AuditTypes parent)
        {
            LiteRow dr = fullTable.NewRow();
            dr[DataFields.DisplayName] = field.ToString().Replace('_', ' ');
            dr[DataFields.FieldName] = field.ToString();
            dr[DataFields.ParentField] = parent.ToString();
            dr[DataFields.ProbableRatio] = 100;
            fullTable.Rows.Add(dr);
        }

        /// <summary>
        /// Only Bank_Branch is recognised. For any other type the ref arguments are left untouched
        /// and false is returned, so callers must have their own default.
        /// </summary>
        public static bool GetEntityAtributes(string entityType, ref string table, ref string joins, ref string fields)
        {
            if (entityType == AuditTypes.Bank_Branch.ToString())
            {
                table = "Bank_Branch";
                joins = "JOIN Bank ON Bank_Branch.Bank_ID=Bank.Bank_ID";
                fields = "Bank_Branch.Bank_Branch_ID,Bank_Branch.Branch_Name,Bank_Branch.Branch_Code,Bank.Bank_Name";
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns false for every type.
        /// </summary>
        public static bool RequiresParentID(AuditTypes type)
        {
            return false;
        }

        public enum AuditTypes
        {
            Company = 0,
            Company_Details,
            Company_Group,
            Masters,
            Region,
            Branch,
            Tan_Registration,
            Bank,
            Bank_Branch,
            TDS_Computation,
            Deductee,
            Transactions,
            Security,
            Manage_Users,
            Manage_Roles,
            end,
            // master-combo types that Server.aspx maps its tables to
            BUILDING_MASTER,
            INDUSTRY_MASTER,
            MAKE_PAYMENT,
            STANDARD_GOVERNING_AGREEMENT,
            APPROVER,
            SCHEME_MASTER,
            DRAWING_DISBURSING_MASTER,
            UNIT_MASTER,
            CHALLAN_MASTER,
            ASSESSMENT_YEARS,
            MODEL_BILLS,
            NONE
        }

        /// <summary>
        /// Any action other than Create or Edit is labelled DELETE, including CRUDMode values not
        /// listed here.
        /// </summary>
        public static string GetActionName(CRUDMode action)
        {
            string retVal = string.Empty;
            if (action == CRUDMode.Create)
            {
                retVal = "ADD";
            }
            else if (action == CRUDMode.Edit)
            {
                retVal = "EDIT";
            }
            else
            {
                retVal = "DELETE";
            }
            return retVal;
        }

        /// <summary>
        /// Creates a new data tier and query context on every call. The dictionary keys must match
        /// the arguments that the write-audit query expects. The action is stored as its text
        /// label, and the type as the enum value.
        /// </summary>
        public static void WriteAudit(string entityID, string entityCode, string entityDescription, string parentID, CRUDMode action, AuditTypes type)
        {
            IDataTier dt = HCfg.NewDatatier;
            IQuery q = new MsSqlContext4().GetActiveContext();

            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic[ArgumentName.EntityId] = entityID;
            dic[DataFields.EntityCode] = entityCode;
            dic[DataFields.EntityDescription] = entityDescription;
            dic[DataFields.ParentEntityID] = parentID;
            dic[DataFields.Action] = GetActionName(action);
            dic[DataFields.EntityType] = type;
            dic[DataFields.TargetSqlquery] = QueryName.Qry_WriteAudit;

            dt.Execute(q.Create(dic));

        }

        public static void WriteAudit(string entityID, string entityCode, string entityDescription, string parentID, CRUDMode action, AuditTypes type, string PreSql)
        {
        }

        public static void WriteAuditWithFromCondn(string entityID, string entityCode, string entityDescription, string parentID, CRUDMode action, AuditTypes type, string FromTableSql)
        {
        }


    }

}
