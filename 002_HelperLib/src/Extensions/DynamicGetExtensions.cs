namespace HelperLib.Extensions
{
    /// <summary>
    /// Imported with using static by the statistics pages; no member of it is called.
    /// </summary>
    public static class DynamicGetExtensions
    {
    }
}
