/*
 * SQL of EmployeeQueryFactory.ToRecord. Its text is not part of this tree; each holds its own
 * name.
 */
internal static class PostRecordQuery
{
    public const string MsSqlEmployee = "MsSqlEmployee";
    public const string MySqlEmployee = "MySqlEmployee";
}
