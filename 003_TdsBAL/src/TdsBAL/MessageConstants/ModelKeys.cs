/*
 * Dictionary keys of M_ApplicationResources.
 */
namespace TdsBAL.MessageConstants
{
    public static class ModelKeys
    {
        public const string ModelType = "ModelType";
        public const string FeatureCodes = "FeatureCodes";
        public const string FeatureCode = "FeatureCode";
        public const string FeatureKey = "FeatureKey";
        public const string AppResourceTable = "AppResourceTable";
        public const string ResAction = "ResAction";
        public const string ResCode = "ResCode";
        public const string ResUnlockKey = "ResUnlockKey";
    }
}
