/*
 * Stores and lists TblPanregistration records, reading through an IQuery from PagedContext. Save
 * and Delete act only when the Hash entry under dk(2044104540) holds their own value. Save
 * delegates to SaveORM, which copies fields from Hash onto a new record and creates or updates it
 * by mode. ToValue returns a paged list and writes the total count back into Hash, so Hash is both
 * input and output. ToDataTable reads only for one action value.
 */
using HelperLib.Data;
using HelperLib.Enums;
using HelperLib.Extensions;
using HelperLib.Model;
using HelperLib.ORM;
using HelperLib.Queries;
using System.Collections.Generic;
using System.Data;
using TdsBAL.Core;
using TdsBAL.Globals;
using TdsBAL.ORM;
using TdsBAL.Queries;
using TdsBAL.Utils;
using System.IO;

namespace TdsBAL.Model
{
    public class M_PANRegistration : ModelBase
    {
        IQuery lh = new PagedContext().GetActiveContext();
        public M_PANRegistration()
        { }
        public override void Load(BaseORM tbl)
        {
            tbl.SetDAL(Dtr);
            tbl.Load(string.Empty);
            this.SetResultStatus();
        }

        /// <summary>
        /// Every field but the key is read from Hash, so each of those keys must be present or the
        /// indexer throws KeyNotFoundException; CompanyFid comes from Users.CompanyID instead.
        /// </summary>
        public void SaveORM(Dictionary<string, object> Hash, CRUDMode mode)
        {
            TblPanregistration lt = new TblPanregistration(Dtr);
            lt.CompanyFid = Users.CompanyID;
            lt.PanName = Hash[StringLookup.dk(2044121522)].C2Str();
            lt.PanNumber = Hash[StringLookup.dk(2044121505)].C2Str();
            lt.Address = Hash[StringLookup.dk(2044120949)].C2Str();
            lt.Premise = Hash[StringLookup.dk(2044120211)].C2Str();
            lt.Road = Hash[StringLookup.dk(2044120194)].C2Str();
            lt.Area = Hash[StringLookup.dk(2044120318)].C2Str();
            lt.City = Hash[StringLookup.dk(2044120574)].C2Str();
            lt.Country = Hash[StringLookup.dk(2044120534)].C2Str();
            lt.Stdcode = Hash[StringLookup.dk(2044121490)].C2Str();
            lt.Telephone = Hash[StringLookup.dk(2044120932)].C2Str();
            lt.State = Hash[StringLookup.dk(2044120537)].C2Str();
            lt.Fax = Hash[StringLookup.dk(2044120259)].C2Str();
            lt.Pincode = Hash[StringLookup.dk(2044120298)].C2Str();
            // Set to false on both the new and the update path.
            lt.IsFirstPan = false; 
            if (mode == CRUDMode.New)
            {
                lt.Create();
            }
            else
            {
                // The key is read from Hash only when updating; a new record never takes it from
                // Hash.
                lt.PanregistrationPid = Hash[StringLookup.dk(2044121473)].C2Int(); 
                lt.Update();
            }
            this.SetResultStatus();
        }
        public override void Save(Dictionary<string, object> Hash, CRUDMode mode)
        {
            if (Hash[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044121578))    //save
            {
                SaveORM(Hash, mode);
                this.SetResultStatus();
            }
        }

        public override void Delete(Dictionary<string, object> Hash)
        {
            if (Hash[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044121556))    //delete
            {
                TblPanregistration lt = new TblPanregistration(Dtr);
                lt.PanregistrationPid = Hash[StringLookup.dk(2044121473)].C2Int();
                // The column keyed by dk(2044107567) gets delete constraints from the table names
                // TDSUtils.GetTableNameArray returns, set before Delete runs; the same key is
                // GetPagedList's fixed column argument in ToValue.
                lt.ColumnInfo[StringLookup.dk(2044107567)].SetDeleteConstraints(TDSUtils.GetTableNameArray(StringLookup.dk(2044121136)));
                lt.Delete();
                this.SetResultStatus();
            }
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
            if (Hash[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044121203))
            {
                int reccount = 0;
                // If IsBlank reports the entry under dk(2044117700) blank it becomes
                // dk(2044121181), otherwise its C2Str text; the replacement stays in the caller's
                // Hash afterwards.
                Hash[StringLookup.dk(2044117700)] = Hash[StringLookup.dk(2044117700)].IsBlank() ? StringLookup.dk(2044121181) : Hash[StringLookup.dk(2044117700)].C2Str();
                o = Dtr.GetPagedList(lh.ToValue(Hash), Hash, Hash[StringLookup.dk(2044117282)].C2Int(), Hash[StringLookup.dk(2044117266)].C2Int(), StringLookup.dk(2044107567), Hash[StringLookup.dk(2044117700)].C2Str(), out reccount);
                // reccount starts at 0 and takes GetPagedList's out value, which is stored in Hash
                // for the caller; other action values leave Hash unchanged and return null.
                Hash[StringLookup.dk(2044117248)] = reccount;
            }
            this.SetResultStatus();
            return o;
        }

        public override LiteSet ToSet(Dictionary<string, object> Hash)
        {
            LiteSet ls = Dtr.GetLiteSet(lh.ToSet(Hash), Hash);
            this.SetResultStatus();
            return ls;
        }
        public override System.Data.DataTable ToDataTable(Dictionary<string, object> Hash)
        {
            System.Data.DataTable lt = new DataTable();
            // Any other action value gets an empty DataTable, and neither path calls
            // SetResultStatus.
            if (Hash[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044121164))
            {
                lt = Dtr.GetDataTable(lh.ToTable(Hash), Hash);
            }
            return lt;
        }
    }
}
