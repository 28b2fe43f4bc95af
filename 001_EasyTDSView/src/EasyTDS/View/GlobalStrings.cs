namespace EasyTDS.View
{
    // Report folders, cache-key suffix and the table names that reports are bound to.
    public static class GlobalStrings
    {
        public const string ReportCache = "ReportCache";
        public const string ReportFolderRoot = "~/Report/";
        public const string TemporaryFolder = "~/Temp";
        public const string AssmntFor1213 = "AssmntFor1213";
        public const string AssmntFor1314 = "AssmntFor1314";
    }
}
