/*
 * Columns of the application-resource table that M_ApplicationResources reads and writes.
 */
namespace TdsBAL.MessageConstants
{
    public static class ModelFieldNames
    {
        public const string rescd = "rescd";
        public const string dispname = "dispname";
        public const string ResDesc = "ResDesc";
        public const string IsActive = "IsActive";
        public const string IsFree = "IsFree";
        public const string IserByte = "IserByte";
        public const string AppResourceLinkId = "AppResourceLinkId";
        public const string AppRestricted = "AppRestricted";
        public const string LicRestricted = "LicRestricted";
    }
}
