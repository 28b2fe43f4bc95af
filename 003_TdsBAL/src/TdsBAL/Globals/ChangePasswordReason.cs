/*
 * Message fragments telling a user why a password change is required. Every string ends in an HTML
 * line break, so joining the header with one bullet line per failed rule gives an HTML block with
 * one reason per line.
 */
namespace TdsBAL.Globals
{
    public struct ChangePasswordReason
    {
        public const string CHANGEPASSWORDREASONGLOBAL = "You require to change your passsword as it fails the following criteria:</br>";
        /// <summary>
        /// The # is not replaced here, so the caller must substitute the limit: with 8, the text
        /// reads "* Password must be atleast 8 characters long.&lt;/br&gt;".
        /// </summary>
        public const string CHANGEPASSWORDREASONPASSWORDMINIMUMLENGTH = "* Password must be atleast # characters long.</br>";
        /// <summary>
        /// The # is the maximum length and is filled in by the caller, as in the minimum-length
        /// message.
        /// </summary>
        public const string CHANGEPASSWORDREASONPASSWORDMAXIMUMLENGTH = "* Password can be atmost # characters long.</br>";
        public const string CHANGEPASSWORDREASONPASSWORDCANBEBLANK = "* Password cannot be blank.</br>";
        public const string CHANGEPASSWORDREASONPASSWORDCANNOTBESAME = "* Password cannot be same as username.</br>";
        public const string CHANGEPASSWORDREASONPASSWORDCANBEALPHANUMERIC = "* Password must be alphanumeric.</br>";
        public const string CHANGEPASSWORDREASONRENEWALPASSWORD = "* Password expired.</br>";
        public const string CHANGEPASSWORDREASONPASSWORDINCORRECT = "* Old password supplied is incorrect.</br>";
        public const string CHANGEPASSWORDREASONPASSWORDDOESNOTMATCH = "* The new password and confirm password do not match(case-sensitive).</br>";
    }
}
