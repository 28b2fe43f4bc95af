namespace EasyTDS.View
{
    // Client functions that a closing dialog runs in its opener.
    public static class RadWindow
    {
        public const string REFRESH = "REFRESH";
    }
}
