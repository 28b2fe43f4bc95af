/*
 * The answer with which the licence component reports a valid key or code; any other answer is
 * its error text.
 */
namespace TdsBAL.MessageConstants
{
    public static class ClsConstants
    {
        public const string Valid = "Valid";
    }
}
