/*
 * Holds one report-type name as a constant string, usable in switch cases.
 */
namespace TdsBAL.Core
{
    public struct ReportType
    {
        public const string CERTIFICATEDETAILS = "CERTIFICATEDETAILS";
    }
}
