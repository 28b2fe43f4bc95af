namespace EasyTDS.View
{
    // Keys of the grid-command dictionaries of the user and role pages.
    public static class ParamKeys
    {
        public const string Command = "Command";
        public const string Data = "Data";
        public const string ID = "ID";
        public const string Message = "Message";
        public const string Result = "Result";
        public const string Type = "Mode"; // the mode key the query contexts read (Word.txtEngineType)
    }
}
