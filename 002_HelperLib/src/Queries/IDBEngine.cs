namespace HelperLib.Queries
{
    /// <summary>
    /// A query context with one builder per database engine.
    /// </summary>
    public interface IDBEngine
    {
        IQuery MsSql { get; }

        IQuery MySql { get; }
    }
}
