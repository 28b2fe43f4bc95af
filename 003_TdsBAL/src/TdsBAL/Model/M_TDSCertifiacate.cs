/*
 * Serves certificate data by passing create, update, delete and read requests straight to Dtr,
 * using SQL built by the TdsEngine query context, with no ORM row in between. The write methods
 * and ToValue act only when the Hash entry under Consts.IjMcDg matches one of their tokens. The
 * writes then put zero into Hash under Consts.IjZAAQ and set the result status.
 */
using System.Collections.Generic;
using HelperLib.Data;
using HelperLib.Model;
// using HelperLib.Data.DAL; (namespace not in the project)
using HelperLib.Queries;
// using HelperLib.Exceptions; (namespace not in the project)
using HelperLib.Enums;
using HelperLib.Extensions;
using HelperLib.ORM;

using TdsBAL.ORM;

namespace TdsBAL.Model
{
    public class M_TDSCertifiacate : ModelBase
    {
       
        /// <summary>
        /// The TdsEngine context is fetched once per instance and shared by every query method
        /// below.
        /// </summary>
        private IQuery query = new TdsEngine().GetActiveContext();

        public M_TDSCertifiacate()
        {
           }
        public override void Load(BaseORM tbl)
        {
            tbl.SetDAL(this.Dtr);
            tbl.Load(string.Empty, false, false);
            this.SetResultStatus();
        }

        public void SaveORM(Dictionary<string, object> Hash, CRUDMode mode)
        { 
            // No columns are mapped here; the method only records the result status.
            this.SetResultStatus();
        }
        public override void Save(Dictionary<string, object> Hash, CRUDMode mode)
        {
            if (Hash[Consts.IjMcDg].C2Str() == "dtCXffw")
            {
                int Sid = 0;
                this.Dtr.Execute(query.Create(Hash), Hash);
                Hash[Consts.IjZAAQ] = Sid;
                this.SetResultStatus();
            }
            // Two tokens lead to the same update query, and this check runs even after the create
            // branch above has matched.
            if (Hash[Consts.IjMcDg].C2Str() == "5t2cXQ" || Hash[Consts.IjMcDg].C2Str() == "ftCXffw")
            {
                int Sid = 0;
                this.Dtr.Execute(query.Update(Hash), Hash);
                Hash[Consts.IjZAAQ] = Sid;
                this.SetResultStatus();
            }
        }
        public override void Delete(Dictionary<string, object> Hash)
        {
            if (Hash[Consts.IjMcDg].C2Str() == "8t2cXQ")
            {
                int Sid = 0;
                this.Dtr.Execute(query.Delete(Hash), Hash);
                Hash[Consts.IjZAAQ] = Sid;
                this.SetResultStatus();
            }
        }
        /// <summary>
        /// Returns an empty string for any Hash, without querying.
        /// </summary>
        public override string ToString(Dictionary<string, object> Hash)
        {
            string retVal = string.Empty;
            return retVal;
        } 
        public override LiteTable ToTable(Dictionary<string, object> Hash)
        {
            LiteTable lt = null;
            lt = this.Dtr.GetLiteTable(query.ToTable(Hash), Hash);
            this.SetResultStatus();
            return lt;
        }
        public override Dictionary<string, object> ToRecord(Dictionary<string, object> Hash)
        {
            var row = this.Dtr.GetRecord(query.ToRecord(Hash), Hash);
            this.SetResultStatus();
            return row;
        }
        public override object ToValue(Dictionary<string, object> Hash)
        {
            object retVal = null;
            // Paging follows the TAN registration model, but with "dS4XXQ" as the default written
            // into Hash and "ePBVQA" passed where that model passes Consts.Ig_XrA.
            if (Hash[Consts.IjMcDg].C2Str() == "SN2cXQ")
            {
                int TotalRecords = 0;
                Hash[Consts.IjBcAu] = Hash[Consts.IjBcAu].IsBlank() ? "dS4XXQ" : Hash[Consts.IjBcAu].C2Str();
                retVal = this.Dtr.GetPagedList(query.ToValue(Hash), Hash, Hash[Consts.Ii84nsQ].C2Int(), Hash[Consts.Ii84nsg].C2Int(), "ePBVQA", Hash[Consts.IjBcAu].C2Str(), out TotalRecords);
                Hash[Consts.IjZAAQ] = TotalRecords;
            }
            this.SetResultStatus();
            return retVal;
        }
        public override LiteSet ToSet(Dictionary<string, object> Hash)
        {
            var set = this.Dtr.GetLiteSet(query.ToSet(Hash), Hash);
            this.SetResultStatus();
            return set;
        }
    }
}
