/*
 * Report output format codes as lower-case strings; four of them match common file extensions.
 */
namespace TdsBAL.Globals
{
    public struct DefaultReportFormats
    {
        public const string htm = "htm";
        public const string pdf = "pdf";
        public const string doc = "doc";
        public const string xls = "xls";
        public const string rptvw = "rptvw";
    }
}
