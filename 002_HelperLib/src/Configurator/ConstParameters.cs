namespace HelperLib.Configurator
{
    /// <summary>
    /// Date formats of the values the data tiers pass to SQL (day first, as style 105).
    /// </summary>
    public static class ConstParameters
    {
        public const string Date = "dd-MM-yyyy";
        public const string DateTime = "dd-MM-yyyy HH:mm:ss";
    }
}
