/*
 * Query names that TDSHelper and AuditController put under DataFields.TargetSqlquery.
 */
namespace TdsBAL.Core
{
    public static class QueryName
    {
        public const string Qry_GetCountTanRegistration = "Qry_GetCountTanRegistration";
        public const string Qry_GetCountBranch = "Qry_GetCountBranch";
        public const string Qry_GetLatestTanRegID = "Qry_GetLatestTanRegID";
        public const string Qry_GetBranchList = "Qry_GetBranchList";
        public const string Qry_IncomeTaxSection = "Qry_IncomeTaxSection";
        public const string Qry_GetAllSection = Qry_IncomeTaxSection; // BranchQueryFactory has one list of all sections
        public const string Qry_GetSectionById = "Qry_GetSectionById";
        public const string Qry_GetType = "Qry_GetType";
        public const string Qry_GetCertiType = "Qry_GetCertiType";
        public const string Qry_WriteAudit = "Qry_WriteAudit";
    }
}
