using HelperLib.Data;

namespace HelperLib.DAL
{
    /// <summary>
    /// Connection settings of a data tier.
    /// </summary>
    public interface IDBConfiguration
    {
        string ConnString { get; set; }

        string SqlVersion { get; set; }

        DatabaseEngine DBEngine { get; set; }
    }
}
