/*
 * Modes and messages of the TDSHelper licence-limit checks. The pages pass Constants.VIEW (branch
 * list) and Constants.CHANGE (branch form) as the mode, so the two modes hold those values.
 */
namespace TdsBAL.Core
{
    public static class ErrorConstants
    {
        public const string AddMode = TdsBAL.Model.Constants.VIEW;
        public const string EditMode = TdsBAL.Model.Constants.CHANGE;
        public const string LimitedBranch = "The number of branches has reached the limit of your licence.";
        public const string LimitedTanReg = "The number of TAN registrations has reached the limit of your licence.";
    }
}
