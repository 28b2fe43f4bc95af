/*
 * Sends keyed reads and writes to DataStore's Session storage for the current visitor while a
 * request with session state is running, and to the shared Static storage otherwise.
 */
using System.Web;

namespace HelperLib.Store
{
    public sealed class LocalStore
    {
        public LocalStore() { }

        public object this[string key]
        {
            get
            {
                // Session is null during requests that run without session state, so those
                // requests also use Static storage rather than a per-visitor one.
                if (HttpContext.Current != null && HttpContext.Current.Session != null)
                    return DataStore.Get(DataStore.Storage.Session, key);
                else
                    return DataStore.Get(DataStore.Storage.Static, key);
            }
            set
            {
                if (HttpContext.Current != null && HttpContext.Current.Session != null)
                    DataStore.Set(DataStore.Storage.Session, key, value);
                else
                    DataStore.Set(DataStore.Storage.Static, key, value);
            }
        }

    }
}
