/*
 * Query-string keys and hidden form fields that BasePage reads.
 */
namespace TdsBAL
{
    public static class Qs
    {
        public const string PageID = "PageID";
        public const string PreviewMode = "PreviewMode";
        public const string SetupMode = "SetupMode";
        public const string HiddenOperationName = "HiddenOperationName";
        public const string HiddenOperationValue = "HiddenOperationValue";
    }
}
