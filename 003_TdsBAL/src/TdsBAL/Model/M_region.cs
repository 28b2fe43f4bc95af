/*
 * Maintains TblRegion records and calls AuditController.WriteAudit after each save and each delete
 * done here. Save and Delete require their own value in the Hash entry under dk(2044104540).
 * SaveORM copies code and name from Hash, sets a unique constraint on the column keyed by
 * dk(2044107861), stamps Users.CompanyID, then creates or updates by mode. ToValue returns a paged
 * list with its count written back into Hash, and ToDataTable reads only for one action value.
 * Reads go through an IQuery from PagedLookupContext.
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

namespace TdsBAL.Model
{
    public class M_region : ModelBase
    {
        IQuery lh = new PagedLookupContext().GetActiveContext();
        public M_region()
        { }

        public override void Load(BaseORM tbl)
        {
            tbl.SetDAL(Dtr);
            tbl.Load(string.Empty);
            this.SetResultStatus();
        }

        public void SaveORM(Dictionary<string, object> Hash, CRUDMode mode)
        {
            TblRegion lt = new TblRegion(Dtr);
            lt.Regioncode = Hash[StringLookup.dk(2044120886)].C2Str();
            // Set on lt before Create or Update; the same key dk(2044107861) is the default for a
            // blank entry in ToValue.
            lt.ColumnInfo[StringLookup.dk(2044107861)].SetUniqueConstraints(new string[] { StringLookup.dk(2044120855) });
            lt.Regionname = Hash[StringLookup.dk(2044120953)].C2Str();
             
            lt.CompanyFid = Users.CompanyID;
            if (mode == CRUDMode.New)
            { lt.Create(); }
            else
            {
                // Only updates take the key from Hash; for New the key is whatever lt holds after
                // Create.
                lt.RegionPid = Hash[StringLookup.dk(2044121244)].C2Int(); 
                lt.Update();
            }
            this.SetResultStatus();

            // WriteAudit is called whatever status the save left, with RegionPid converted to
            // text, the code and name just saved, and null as the fourth argument.
            AuditController.WriteAudit(lt.RegionPid.C2Str(), lt.Regioncode, lt.Regionname, null, mode, AuditController.AuditTypes.Region);
        }
        public override void Save(Dictionary<string, object> Hash, CRUDMode mode)
        {
            if (Hash[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044121228))    //save
            {
                SaveORM(Hash, mode);
                this.SetResultStatus();
            }
        }

        public override void Delete(Dictionary<string, object> Hash)
        {
            if (Hash[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044121341))    //delete
            {
                TblRegion lt = new TblRegion(Dtr);
                lt.RegionPid = Hash[StringLookup.dk(2044121244)].C2Int(); 
                // The column keyed by dk(2044102857) gets delete constraints from
                // TDSUtils.GetTableNameArray, set before Delete; that key is also GetPagedList's
                // fixed column argument in ToValue.
                lt.ColumnInfo[StringLookup.dk(2044102857)].SetDeleteConstraints(TDSUtils.GetTableNameArray(StringLookup.dk(2044121312)));
                lt.Delete();
                this.SetResultStatus();

                // The delete audit carries only the id, with empty code and name, and is called
                // whatever status the delete left.
                AuditController.WriteAudit(lt.RegionPid.C2Str(), string.Empty, string.Empty, null, CRUDMode.Delete, AuditController.AuditTypes.Region);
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
            if (Hash[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044121287))     //show combo
            {
                int reccount = 0;
                // A blank entry under dk(2044117700) defaults to dk(2044107861), the column given
                // the unique constraint; the default stays in the caller's Hash, and reccount's
                // out value is stored under dk(2044117248).
                Hash[StringLookup.dk(2044117700)] = Hash[StringLookup.dk(2044117700)].IsBlank() ? StringLookup.dk(2044107861) : Hash[StringLookup.dk(2044117700)].C2Str();
                o = Dtr.GetPagedList(lh.ToValue(Hash), Hash, Hash[StringLookup.dk(2044117282)].C2Int(), Hash[StringLookup.dk(2044117266)].C2Int(), StringLookup.dk(2044102857), Hash[StringLookup.dk(2044117700)].C2Str(), out reccount);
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
            System.Data.DataTable lt = new System.Data.DataTable();
            // Other action values return an empty DataTable, and neither path calls
            // SetResultStatus.
            if (Hash[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044124968))
            {
                lt = Dtr.GetDataTable(lh.ToTable(Hash), Hash);
            }
            return lt;
        }
    }
}
