/*
 * Seed values for the built-in admin role record, whose two flags are integers rather than bools.
 */
namespace TdsBAL.Globals
{
    public struct UserRoleAdminDefaultValues
    {
        public const string AdminUserRolename = "Admin";
        public const int AdminIsSystemDefined = 1; // true
        public const int AdminIsActive = 1; // true
        public const string AdminComments = "System created administrator.";
    }
}
