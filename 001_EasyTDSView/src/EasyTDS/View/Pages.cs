namespace EasyTDS.View
{
    // Page types of the certificate page.
    public static class Pages
    {
        public const string Details = "Details";
        public const string Insert = "Insert";
    }
}
