namespace EasyTDS.View
{
    // Query-string keys and the hidden form fields of the client method calls.
    public static class Qs
    {
        public const string PageID = "PageID";
        public const string PreviewMode = "PreviewMode";
        public const string SetupMode = "SetupMode";
        public const string HiddenOperationName = "HiddenOperationName";
        public const string HiddenOperationValue = "HiddenOperationValue";
    }
}
