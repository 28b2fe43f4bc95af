/*
 * SQL pieces of the query factories (table queries). Their text is not part of this tree; each
 * holds its own name.
 */
internal static class PreTableQuery
{
    public const string ComponentColumns = "ComponentColumns";
    public const string EmployeeColumns = "EmployeeColumns";
    public const string EndQuery = "EndQuery";
    public const string FromEmployeeMaster = "FromEmployeeMaster";
    public const string FromMaster = "FromMaster";
    public const string GetTableQuery = "GetTableQuery";
    public const string PayCalcEmployee = "PayCalcEmployee";
    public const string PayCalcGroup = "PayCalcGroup";
    public const string PayCalcMonth = "PayCalcMonth";
    public const string PayCalcPart1 = "PayCalcPart1";
    public const string PayCalcPart2 = "PayCalcPart2";
    public const string PayCalcPart3 = "PayCalcPart3";
    public const string PayCalcPart4 = "PayCalcPart4";
    public const string PayCalcPart5 = "PayCalcPart5";
    public const string PayCalcPart6 = "PayCalcPart6";
    public const string RateTypeColumns = "RateTypeColumns";
    public const string SalaryCalc = "SalaryCalc";
    public const string SelectColumns = "SelectColumns";
    public const string SlabColumns = "SlabColumns";
    public const string WhereBranch = "WhereBranch";
    public const string WhereMaster = "WhereMaster";
    public const string MySqlEmployee = "SELECT EmployeePid, Employeecode, Fname, BranchFid, GradeFid FROM TblEmployee WHERE CompanyFid = @CompanyID ORDER BY Employeecode";
    public const string TestQuery = "TestQuery";
    // TDSHelper.SectionList (Qry_IncomeTaxSection): the sections, under each column name that the pages bind
    public const string IncomeTaxSection = "SELECT TDSSectionPID AS SectionID, TDSSectionPID AS section_id, TDSSectionPID AS ID, TDSSectionPID AS ACODE, TDSSectionPID AS nSectionID, TDSSectionCode AS SectionCode, TDSSectionName AS Description, TDSSectionName AS name, TDSSectionName AS ANAME, TDSSectionName AS sSectionName, TDSSectionName AS SectionName FROM TblTdssection ORDER BY TDSSectionCode";
}
