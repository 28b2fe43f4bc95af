using System.Collections.Generic;
using HelperLib.Configurator;
using HelperLib.DAL;
using HelperLib.Data;

namespace HelperLib.Queries
{
    /// <summary>
    /// Base of the query builders. IQuery is implemented explicitly with empty defaults, so a
    /// builder implements only the members it needs (public members named Update etc. would clash
    /// with the callers' constant classes). FBEGIN/FEND/JOIN are the markers that the data tier's
    /// paging reads (as in BaseDataTier).
    /// </summary>
    public abstract class QueryBase : IQuery
    {
        protected readonly string FBEGIN = "^"; //frequent begin
        protected readonly string FEND = "&"; //frequent end
        protected readonly string JOIN = "|"; //frequent join

        /// <summary>
        /// A new data tier on connectionString for the configured engine (as HCfg.NewDatatier).
        /// </summary>
        protected IDataTier GetDataTier(string connectionString)
        {
            return HCfg.NewDatatierOn(connectionString);
        }

        string IQuery.KeyName
        {
            get { return string.Empty; }
        }

        string IQuery.ToTable(Dictionary<string, object> parameters)
        {
            return string.Empty;
        }

        string IQuery.ToValue(Dictionary<string, object> parameters)
        {
            return string.Empty;
        }

        string IQuery.ToSet(Dictionary<string, object> parameters)
        {
            return string.Empty;
        }

        string IQuery.ToRecord(Dictionary<string, object> parameters)
        {
            return string.Empty;
        }

        string IQuery.Exists(Dictionary<string, object> parameters)
        {
            return string.Empty;
        }

        string IQuery.Create(Dictionary<string, object> parameters)
        {
            return string.Empty;
        }

        string IQuery.Update(Dictionary<string, object> parameters)
        {
            return string.Empty;
        }

        string IQuery.Delete(Dictionary<string, object> parameters)
        {
            return string.Empty;
        }
    }
}
