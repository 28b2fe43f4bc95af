namespace EasyTDS.View
{
    // Grid commands that the grid pages dispatch on.
    public static class GridCommands
    {
        public const string DELETE = "DELETE";
        public const string ROW_DBLCLICK = "ROW_DBLCLICK";
        public const string Custom = "Custom";
        public const string PageIndexChanged = "PageIndexChanged";
    }
}
