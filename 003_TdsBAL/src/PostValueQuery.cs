/*
 * SQL pieces of the query factories (value queries). Their text is not part of this tree; each
 * holds its own name.
 */
internal static class PostValueQuery
{
    public const string AfterSelect = "AfterSelect";
    public const string AndWhere = "AndWhere";
    public const string EmployeeColumns = "EmployeeColumns";
    public const string FromClause = "FromClause";
    public const string GetValueQuery = "GetValueQuery";
    public const string WhereBranch = "WhereBranch";
    public const string EndSalaryCalc = "EndSalaryCalc";
    public const string MsSqlEmployee = "MsSqlEmployee";
    public const string MySqlEmployee = "MySqlEmployee";
}
