/*
 * SQL pieces of the query factories (value queries). Their text is not part of this tree; each
 * holds its own name.
 */
internal static class PostValueQuery
{
    // COMMON_BY_SELECT: SELECT ^columns& FROM |WHERE [AND where]
    public const string AfterSelect = "e.EmployeePid, e.Employeecode, e.Fname, e.BranchFid, e.GradeFid";
    public const string AndWhere = " WHERE e.CompanyFid = @CompanyID";
    public const string EmployeeColumns = "EmployeeColumns";
    public const string FromClause = " FROM TblEmployee e ";
    public const string GetValueQuery = "SELECT ";
    public const string WhereBranch = "WhereBranch";
    public const string EndSalaryCalc = "EndSalaryCalc";
    // the company's employees with branch and grade names (paged by the data tier)
    public const string MsSqlEmployee = "SELECT e.EmployeePid, e.Employeecode, e.Fname, e.BranchFid, b.Branchname, e.GradeFid, g.Gradename FROM TblEmployee e LEFT JOIN TblBranch b ON b.BranchPid = e.BranchFid LEFT JOIN TblGrade g ON g.GradePid = e.GradeFid WHERE e.CompanyFid = @CompanyID";
    public const string MySqlEmployee = MsSqlEmployee;
}
