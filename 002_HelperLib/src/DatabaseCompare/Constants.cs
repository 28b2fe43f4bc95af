namespace HelperLib.DatabaseCompare
{
    /// <summary>
    /// Object types, difference statuses and script comment prefixes of the schema compare.
    /// </summary>
    public static class Constants
    {
        public const string TABLE = "Table";
        public const string VIEW = "View";
        public const string STORED_PROC = "Stored Procedure";
        public const string FUNCTION = "Function";

        public const string NEW = "New";
        public const string MODIFIED = "Modified";
        public const string NOT_EXISTS = "Not Exists";

        public const string CREATE = "-- Create ";
        public const string DROP = "-- Drop ";
    }
}
