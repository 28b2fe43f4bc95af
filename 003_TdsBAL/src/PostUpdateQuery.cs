/*
 * SQL pieces of TallyImportQueryProvider.Update. Their text is not part of this tree; each holds
 * its own name.
 */
internal static class PostUpdateQuery
{
    public const string CreateWhere = "CreateWhere";
    public const string EmployeeWhere = "EmployeeWhere";
    public const string EndEmployeeWhere = "EndEmployeeWhere";
    public const string EndWhere = "EndWhere";
    public const string ReferenceID = "ReferenceID";
    public const string ResetCompanyDestination = "ResetCompanyDestination";
    public const string ResetEmployeeDestination = "ResetEmployeeDestination";
    public const string ResetEmployerDestination = "ResetEmployerDestination";
}
