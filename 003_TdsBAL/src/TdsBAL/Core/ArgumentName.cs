/*
 * Argument keys of the TDSHelper count checks and of the audit write.
 */
namespace TdsBAL.Core
{
    public static class ArgumentName
    {
        public const string EntityId = "EntityId";
        public const string Outcount = "Outcount";
        public const string Outbranch = "@Outbranch"; // read back as the session variable of the count query
    }
}
