/*
 * Keys of the dictionaries that the role, user, password and challan-register pages hand their
 * models (Type) and of their grid answers.
 */
namespace TdsBAL
{
    public static class ParamKeys
    {
        public const string Type = "Type";
        public const string ID = "ID";
        public const string Command = "Command";
        public const string Data = "Data";
        public const string Result = "Result";
        public const string Message = "Message";
    }
}
