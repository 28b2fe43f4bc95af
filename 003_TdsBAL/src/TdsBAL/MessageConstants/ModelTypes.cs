/*
 * Operations of M_ApplicationResources, put under ModelKeys.ModelType.
 */
namespace TdsBAL.MessageConstants
{
    public static class ModelTypes
    {
        public const string Collections = "Collections";
        public const string InsertIds = "InsertIds";
        public const string CheckApplicable = "CheckApplicable";
        public const string CheckActive = "CheckActive";
    }
}
