/*
 * Key under which ReportParameters writes a report's parameter key into its own dictionary.
 */
namespace TdsBAL.Core
{
    public static class ReportField
    {
        public const string ReportParameterKey = "ReportParameterKey";
    }
}
