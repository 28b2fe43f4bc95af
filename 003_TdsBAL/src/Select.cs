/*
 * Dictionary keys that the query factories read. QueryCase is the mode key that pages and
 * TDSHelper fill ("Mode").
 */
internal static class Select
{
    public const string QueryCase = "Mode";
    public const string Where = "Where";
    public const string EmployeeID = "EmployeeID";
    public const string Month = "Month";
    public const string PrimaryFilter = "PrimaryFilter";
    public const string SecondaryFilter = "SecondaryFilter";
    public const string Employers = "Employers";
    public const string Employees = "Employees";
    public const string DestinationIDs = "DestinationIDs";
}
