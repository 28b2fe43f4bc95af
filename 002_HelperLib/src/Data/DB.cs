namespace HelperLib.Data
{
    /// <summary>
    /// Names of database objects used by the import classes.
    /// </summary>
    public static class DB
    {
        public static class Table
        {
            public const string tblBranches = "tblBranches";
            public const string tblCountries = "tblCountries";
            public const string tblStates = "tblStates";
            public const string tblStatistics = "tblStatistics";
        }
    }
}
