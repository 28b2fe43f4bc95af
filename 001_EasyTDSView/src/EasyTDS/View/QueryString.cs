namespace EasyTDS.View
{
    // Query-string keys and page types of the password, role and register pages.
    public static class QueryString
    {
        public const string FID = "FID";
        public const string ID = "ID";
        public const string PageTypeKey = "PageTypeKey";
        public const string ITEM_INSERT = "ITEM_INSERT";
        public const string ITEM_UPDATE = "ITEM_UPDATE";
        public const string ITEM_VIEW = "ITEM_VIEW";
    }
}
