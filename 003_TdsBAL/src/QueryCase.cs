/*
 * Query cases of the query factories, compared with the value under Select.QueryCase.
 */
internal static class QueryCase
{
    public const string COMMON_BY_SELECT = "COMMON_BY_SELECT";
    public const string COMPANY_SOURCE = "SHOW"; // TallyImportMasterUtility.SetComboData
    public const string END_EMPSALARY_CALC = "END_EMPSALARY_CALC";
    public const string EXIST_EMPSALARY_SLAB = "EXIST_EMPSALARY_SLAB";
    public const string EmployeeMaster = "EmployeeMaster";
    public const string EmployeePayCalc = "EmployeePayCalc";
    public const string EmployeeRecord = "EmployeeRecord";
    public const string EmployeeSalaryCalc = "EmployeeSalaryCalc";
    public const string EmployeeSalaryMaster = "EmployeeSalaryMaster";
    public const string EmployeeSet = "Select";
    public const string EmployeeTable = "EmployeeTable";
    public const string EmployeeValue = "Post";
    public const string MySqlEmployeeSet = "Select";
    public const string QueryBuilder = "QueryBuilder";
    public const string RateTypeValue = "RateTypeValue";
    public const string SalaryComponent = "SalaryComponent";
    public const string UpdateCompanyDestination = "UpdateCompanyDestination";
    public const string UpdateEmployeeDestination = "UpdateEmployeeDestination";
    public const string UpdateEmployerDestination = "UpdateEmployerDestination";
}
