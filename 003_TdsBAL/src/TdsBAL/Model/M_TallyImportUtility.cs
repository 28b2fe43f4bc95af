/*
 * Reads through an IQuery from TallyImportQueryProvider and writes through lh.Update. Save runs
 * that update via Dtr.Execute for any mode. ToDataTable and ToDataSet act only for specific values
 * of the Hash entry under dk(2044104540), and otherwise return empty containers without calling
 * SetResultStatus. ToTable, ToRecord and ToSet read unconditionally. Load hands Dtr to a
 * caller-supplied BaseORM before loading it.
 */
using System.Collections.Generic;
using HelperLib;
using HelperLib.Model;
using HelperLib.Queries;
using HelperLib.Data;
using HelperLib.Enums;
using HelperLib.ORM;
using HelperLib.Extensions;
using TdsBAL.Queries;

namespace TdsBAL.Model
{
    public class M_TallyImportUtility : ModelBase
    {
        IQuery lh = new TallyImportQueryProvider().GetActiveContext();
        public M_TallyImportUtility()
        { }
        public override void Load(BaseORM tbl)
        {
            // tbl gets this model's Dtr before Load is called with an empty string.
            tbl.SetDAL(Dtr);
            tbl.Load(string.Empty);
            this.SetResultStatus();
        }
        public void SaveORM(Dictionary<string, object> Hash, CRUDMode mode)
        {
        }
        public override void Save(Dictionary<string, object> Hash, CRUDMode mode)
        {
            // mode is not read; the same lh.Update output runs for new and existing data.
            Dtr.Execute(lh.Update(Hash), Hash);
            this.SetResultStatus();
        }

        public override void Delete(Dictionary<string, object> Hash)
        {
        }

        public override System.Data.DataTable ToDataTable(Dictionary<string, object> Hash)
        {
            System.Data.DataTable lt = new System.Data.DataTable();
            // Two action values take identical paths, each reading lh.ToTable output into a
            // DataTable and setting status; any other value falls through to the empty table.
            if (Hash[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044125131))
            {
                lt = Dtr.GetDataTable(lh.ToTable(Hash), Hash);
                this.SetResultStatus();
                return lt;
            }
            if (Hash[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044124722))
            {
                lt = Dtr.GetDataTable(lh.ToTable(Hash), Hash);
                this.SetResultStatus();
                return lt;
            }
            return lt;
        }

        public override System.Data.DataSet ToDataSet(Dictionary<string, object> Hash)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            // Only dk(2044125131), one of the two values ToDataTable accepts, also yields a
            // DataSet, read from lh.ToSet; every other value gets an empty DataSet.
            if (Hash[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044125131))
            {
                ds = Dtr.GetDataSet(lh.ToSet(Hash), Hash);
                this.SetResultStatus();
                return ds;
            }
            return ds;
        }
        public override LiteTable ToTable(Dictionary<string, object> Hash)
        {
            LiteTable lt = Dtr.GetLiteTable(lh.ToTable(Hash), Hash);
            this.SetResultStatus();
            return lt;
        }

        public override Dictionary<string, object> ToRecord(Dictionary<string, object> Hash)
        {
            Dictionary<string, object> lr = Dtr.GetRecord(lh.ToRecord(Hash), Hash);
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
            LiteSet ls = Dtr.GetLiteSet(lh.ToSet(Hash), Hash);
            this.SetResultStatus();
            return ls;
        }

    }
}
