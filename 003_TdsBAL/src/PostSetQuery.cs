/*
 * SQL of the query factories (set queries). Its text is not part of this tree; each holds its
 * own name.
 */
internal static class PostSetQuery
{
    public const string CommonSalaryExist = "CommonSalaryExist";
    public const string MsSqlEmployee = "MsSqlEmployee";
    public const string MySqlEmployee = "MySqlEmployee";
    public const string SettQuery = "SettQuery";
}
