/*
 * Sends every keyed read and write to DataStore's Application storage while a request with an
 * Application object is current, and to its Static storage otherwise.
 */
using System.Web;

namespace HelperLib.Store
{
    public sealed class GlobalStore
    {
        public GlobalStore() { }


        public object this[string key]
        {
            get
            {
                // The check runs on each access, so the same key reaches different storage inside
                // and outside a request.
                if (HttpContext.Current != null && HttpContext.Current.Application != null)
                    return DataStore.Get(DataStore.Storage.Application, key);
                else
                    return DataStore.Get(DataStore.Storage.Static, key);
            }
            set
            {
                if (HttpContext.Current != null && HttpContext.Current.Application != null)
                    DataStore.Set(DataStore.Storage.Application, key, value);
                else
                    DataStore.Set(DataStore.Storage.Static, key, value);
            }
        }


    }
}
