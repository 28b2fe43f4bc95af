using HelperLib.Configurator;
using HelperLib.Data;

namespace HelperLib.Queries
{
    /// <summary>
    /// Base of the query contexts. GetActiveContext returns the builder for the configured engine:
    /// MySql when the engine is MySql and the context has one, else MsSql.
    /// </summary>
    public abstract class DBContext : IDBEngine
    {
        public virtual IQuery MsSql
        {
            get { return null; }
        }

        public virtual IQuery MySql
        {
            get { return null; }
        }

        public IQuery GetActiveContext()
        {
            if (HCfg.DBConfig != null && HCfg.DBConfig.DBEngine == DatabaseEngine.MySql)
            {
                IQuery q = this.MySql;
                if (q != null)
                    return q;
            }
            return this.MsSql;
        }
    }
}
