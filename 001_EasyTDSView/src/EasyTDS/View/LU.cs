namespace EasyTDS.View
{
    // Columns of Globals.Users.dtPages.
    public static class LU
    {
        public const string pgID = "pgID";
        public const string pgEdit = "pgEdit";
        public const string pgView = "pgView";
        public const string pgPrint = "pgPrint";
    }
}
