/*
 * Holds an IQuery from PagedLookupContext; its ToValue calls SetResultStatus and returns null
 * whatever the Hash entry under dk(2044104540) holds.
 */
using HelperLib.Data;
using HelperLib.Enums;
using HelperLib.Extensions;
using HelperLib.ORM;
using HelperLib.Queries;
using System.Collections.Generic;
using HelperLib.Model;

namespace TdsBAL.Model
{
    public class M_Print : ModelBase
    {
        IQuery lh = new PagedLookupContext().GetActiveContext();
        public M_Print()
        { }

        public override object ToValue(Dictionary<string, object> Hash)
        {
            object o = null;
            if (Hash[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044121258))
            {
            }
            this.SetResultStatus();
            return o;
        }
    }
}
