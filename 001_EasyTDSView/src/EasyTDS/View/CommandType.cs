namespace EasyTDS.View
{
    // Command types that the company and user pages put under "##cmdType".
    public static class CommandType
    {
        public const string B = "B";
        public const string D = "D";
        public const string I = "I";
        public const string M = "M";
        public const string O = "O";
        public const string S = "S";
        public const string U = "U";
    }
}
