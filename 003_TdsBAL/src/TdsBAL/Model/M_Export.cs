/*
 * Builds query input through lg, an IQuery from MsSqlDatabaseContext, and passes it with the same
 * Hash to the matching Dtr reader. ToTable, ToRecord and ToSet each call SetResultStatus after
 * their read. ToDataTable uses the same lg.ToTable output as ToTable but returns a DataTable. Load
 * hands this model's Dtr to a caller-supplied BaseORM before loading it.
 */
using HelperLib.Data;
using HelperLib.Enums;
using HelperLib.Extensions;
using HelperLib.Model;
using HelperLib.ORM;
using HelperLib.Queries;
using System.Collections.Generic;
using TdsBAL.ORM;

namespace TdsBAL.Model
{
    public class M_Export : ModelBase
    {
        /// <summary>
        /// Created once per instance by the field initializer; ToTable, ToRecord, ToSet and
        /// ToDataTable all build their query input through it.
        /// </summary>
        IQuery lg = new MsSqlDatabaseContext().GetActiveContext();
        public M_Export()
        {
        }
        public override void Load(BaseORM tbl)
        {
            // tbl is given this model's Dtr before Load is called with an empty string, and
            // SetResultStatus comes after both.
            tbl.SetDAL(Dtr);
            tbl.Load(string.Empty);
            this.SetResultStatus();
        }
        public void SaveORM(Dictionary<string, object> Hash, CRUDMode mode)
        {
        }
        public override void Save(Dictionary<string, object> Hash, CRUDMode mode)
        {
        }
        public override void Delete(Dictionary<string, object> Hash)
        {
        }
        public override LiteTable ToTable(Dictionary<string, object> Hash)
        {
            LiteTable lt = Dtr.GetLiteTable(lg.ToTable(Hash), Hash);
            this.SetResultStatus();
            return lt;
        }
        public override Dictionary<string, object> ToRecord(Dictionary<string, object> Hash)
        {
            Dictionary<string, object> lr = Dtr.GetRecord(lg.ToRecord(Hash), Hash);
            this.SetResultStatus();
            return lr;
        }
        public override object ToValue(Dictionary<string, object> Hash)
        {
            object o = null;
            return o;
        }
        public override LiteSet ToSet(Dictionary<string, object> Hash)
        {
            LiteSet ls = Dtr.GetLiteSet(lg.ToSet(Hash), Hash);
            this.SetResultStatus();
            return ls;
        }
        public override System.Data.DataTable ToDataTable(Dictionary<string, object> Hash)
        {
            System.Data.DataTable lt = new System.Data.DataTable();
            // Unlike the other readers in this class, this path calls no SetResultStatus after the
            // read.
            lt = Dtr.GetDataTable(lg.ToTable(Hash), Hash);
            return lt;
        }
    }
}
