namespace HelperLib.Common
{
    /// <summary>
    /// Imported under an alias by the import page; no member of it is called.
    /// </summary>
    public static class CommonUtilities
    {
    }
}
