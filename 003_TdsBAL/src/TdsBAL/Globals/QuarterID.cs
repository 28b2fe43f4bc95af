/*
 * Four quarter identifiers as strings; string equality is case-sensitive, so "q1" does not match.
 */
namespace TdsBAL.Globals
{
    public struct QuarterID
    {
        public const string Q1 = "Q1";
        public const string Q2 = "Q2";
        public const string Q3 = "Q3";
        public const string Q4 = "Q4";
    }
}
