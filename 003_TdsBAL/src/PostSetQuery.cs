/*
 * SQL of the query factories (set queries). Its text is not part of this tree; each holds its
 * own name.
 */
internal static class PostSetQuery
{
    public const string CommonSalaryExist = "CommonSalaryExist";
    // Employee_Add: the branch and grade lists and the employee (@ItemID) as named result sets
    public const string MsSqlEmployee = "/*------getdataset<Branch>------*/ SELECT BranchPid AS nBranchID, Branchname AS sBranchName FROM TblBranch WHERE CompanyFid = @CompanyID ORDER BY Branchname; /*------getdataset<Grade>------*/ SELECT GradePid AS nGradeID, Gradename AS sGradeName FROM TblGrade WHERE CompanyFid = @CompanyID ORDER BY Gradename; /*------getdataset<Employees>------*/ SELECT EmployeePid AS nEmpID, Employeecode AS sEmpCode, Fname AS sEmpName, BranchFid AS nBranchID, GradeFid AS nGradeID FROM TblEmployee WHERE EmployeePid = @ItemID AND CompanyFid = @CompanyID";
    public const string MySqlEmployee = MsSqlEmployee;
    public const string SettQuery = "SettQuery";
}
