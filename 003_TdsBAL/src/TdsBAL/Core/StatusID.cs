/*
 * Status value that Login puts in its answer when an administrator must complete the company
 * registration.
 */
namespace TdsBAL.Core
{
    public static class StatusID
    {
        public const string AdminUser = "AdminUser";
    }
}
