/*
 * Shared user-facing text plus fixed codes and boundary dates used across the package. The
 * messages are plain sentences with no placeholders, so they are shown as they are.
 */
namespace TdsBAL.Globals
{
    public struct PackageVariables
    {
        public const string DROPDOWNSELECT = "Please Select";
        public const string GLOBALCOMPANYCODE = "0000";

        public const string ERRORMSGLOGINTRIES = "You have exceeded maximum tries, please contact your administrator.";
        public const string ERRORMSGLOGINDEACTIVATE = "Your login has been deactivated, please contact your administrator.";
        public const string ERRORMSGINVALIDLOGIN = "Invalid Login Credentials provided or you dont have access to the selected module.";
        public const string SUCCESSPASSWORDCHANGE = "Password Successfully Changed.";

        /// <summary>
        /// The dates are text in a two-part 01-01 form, so day-first and month-first readings
        /// match. The exit date equals the end-date value, so both mark the same far-off limit.
        /// </summary>
        public const string EMPLOYEECUSTOMEXITDATE = "01-01-2300";
        public const string CUSTOMSTARTDATESTRINGFORMAT = "01-01-1900";
        public const string CUSTOMENDDATESTRINGFORMAT = "01-01-2300";

        /// <summary>
        /// Fixed text, unlike DeleteFailureReason.MASTERDELETE, which needs its # replaced.
        /// </summary>
        public const string RECORDINUSE = "This record cannot be deleted as it is in use.";

        /// <summary>
        /// Neither message has a placeholder, so the actual limit is never stated to the user.
        /// </summary>
        public const string TANCOUNTEXCEEDED = "The number of TAN Registrations allowed for this company has exceeded the maximum limit.";
        public const string BRANCHCOUNTEXCEEDED = "The number of Branches allowed for this company has exceeded the maximum limit.";
    }
}
