/*
 * SQL of EmployeeQueryFactory.ToRecord. Its text is not part of this tree; each holds its own
 * name.
 */
internal static class PostRecordQuery
{
    public const string MsSqlEmployee = "SELECT EmployeePid, CompanyFid, Employeecode, Fname, BranchFid, GradeFid FROM TblEmployee WHERE EmployeePid = @ItemID AND CompanyFid = @CompanyID";
    public const string MySqlEmployee = MsSqlEmployee;
}
