/*
 * Default password-policy numbers. The length bounds allow 1 to 10 characters, and the Can and
 * Cannot fields hold 0 or 1 as integer flags.
 */
namespace TdsBAL.Globals
{
    public struct PasswordPolicyDefaultValues
    {
        public const int PasswordMinimumLength = 1;
        public const int PasswordMaximumLength = 10;
        public const int PasswordCanBeBlank = 0;
        public const int PasswordCannotBeSame = 0;
        public const int PasswordCanBeAlphanumeric = 1;
        public const int PasswordMaximumTries = 5;
        public const int PasswordRenewalPeriod = 10;
    }
}
