/*
 * Keeps import progress status per id in one Hashtable stored in ASP.NET application state, so
 * every request in the application sees the same entries. Both the getter and the setter reach the
 * table through GetStatusTable. That method creates the table on first use. A live HttpContext is
 * required.
 */
using HelperLib.Data;
using System.Collections;
using System.Web;

namespace TdsBAL
{
    #region ProgressInfo

    namespace DataImport
    {
        public class ProgressInfo
        {
            public static EntityProgStatus GetEntityStatus(string id)
            {
                Hashtable hashtable = GetStatusTable();
                if (hashtable.ContainsKey(id) && hashtable[id] is EntityProgStatus)
                {
                    return (EntityProgStatus)hashtable[id];
                }
                // An unknown id, or an entry of another type, yields a new default status that is
                // not stored.
                return new EntityProgStatus();
            }
            public static void SetEntityStatus(string id, EntityProgStatus entity)
            {
                Hashtable hashtable = GetStatusTable();
                // The indexer adds a new entry or replaces an existing one.
                hashtable[id] = entity;
            }
            private static Hashtable GetStatusTable()
            {
                // The application lock around check-and-create stops two first requests from each
                // storing a separate table and losing entries.
                HttpContext.Current.Application.Lock();
                try
                {
                    if (HttpContext.Current.Application["ProgStatusList"] != null && HttpContext.Current.Application["ProgStatusList"] is Hashtable)
                    {
                        return (Hashtable)HttpContext.Current.Application["ProgStatusList"];
                    }
                    // The Synchronized wrapper serializes writes made after the application lock
                    // is released.
                    Hashtable hashtable = Hashtable.Synchronized(new Hashtable());
                    HttpContext.Current.Application["ProgStatusList"] = hashtable;
                    return hashtable;
                }
                finally
                {
                    HttpContext.Current.Application.UnLock();
                }
            }
        }
    }
    #endregion
}
