namespace HelperLib.Data
{
    /// <summary>
    /// Database engine of a configuration; the SQL Server names are one value.
    /// </summary>
    public enum DatabaseEngine
    {
        MsSql = 0,
        SqlServer = MsSql,
        SQLServer = MsSql,
        MySql = 1
    }
}
