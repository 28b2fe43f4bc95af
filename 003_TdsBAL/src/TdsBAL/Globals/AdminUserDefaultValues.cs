/*
 * Default values for the built-in admin login, with its disabled flag stored as the integer 0
 * rather than a bool.
 */
namespace TdsBAL.Globals
{
    public struct AdminUserDefaultValues
    {
        public const string AdminLoginUsername = "admin";
        public const string AdminLoginPassword = "admin";
        public const int AdminEmployeeFid = 0;
        public const int AdminIsUserDisabled = 0;
    }
}
