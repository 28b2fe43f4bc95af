/*
 * Dictionary keys and audit-tree column names used by TDSHelper and AuditController. The query
 * contexts read the query name under TargetSqlquery, the same key as the mode key that pages use.
 */
namespace TdsBAL.Core
{
    public static class DataFields
    {
        public const string TargetSqlquery = "Mode";
        public const string Action = "Action";
        public const string DeducteeId = "DeducteeId";
        public const string SectionId = "SectionId";
        public const string EntityCode = "EntityCode";
        public const string EntityDescription = "EntityDescription";
        public const string EntityType = "EntityType";
        public const string ParentEntityID = "ParentEntityID";

        // columns of AuditController.GetTable
        public const string DisplayName = "DisplayName";
        public const string FieldName = "FieldName";
        public const string ParentField = "ParentField";
        public const string ProbableRatio = "ProbableRatio";
    }
}
