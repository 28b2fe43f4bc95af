/*
 * Role code of the administrator, compared with Users.UserRoleCode (Users treats
 * "SystemAdministrator" as an administrator role).
 */
namespace TdsBAL.Core
{
    public static class Role
    {
        public const string Administrator = "SystemAdministrator";
    }
}
