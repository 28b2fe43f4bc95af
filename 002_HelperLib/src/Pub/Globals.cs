namespace HelperLib.Pub
{
    /// <summary>
    /// Store keys shared by the application.
    /// </summary>
    public static class Globals
    {
        public const string KeyTDSChallanStore = "TDSChallanStore";
    }
}
