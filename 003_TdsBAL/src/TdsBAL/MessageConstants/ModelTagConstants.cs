/*
 * Placeholder tags replaced inside ModelErrorMsgs texts.
 */
namespace TdsBAL.MessageConstants
{
    public static class ModelTagConstants
    {
        public const string T0 = "{T0}";
    }
}
