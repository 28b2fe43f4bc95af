/*
 * Maintains deductee groups for the company in Users.CompanyID. SaveORM fills a TblDeducteegroup
 * from the Hash with a unique constraint on one column and creates or updates it according to the
 * mode. On create it writes the new key back into the Hash, and Delete removes a row by that same
 * key. Reads go through the JoinEngine query context and Dtr, and ToValue returns a paged list
 * whose total row count lands back in the Hash.
 */
using System;
using System.Collections.Generic;
using HelperLib.Enums;
using HelperLib.Conversion;
using HelperLib.Extensions;
using HelperLib.Model;
using HelperLib.ORM;
using HelperLib.Queries;
using HelperLib.Data;

using TdsBAL.Globals;
using TdsBAL.Utils;
using TdsBAL.ORM;

namespace TdsBAL.Model
{
    public class M_DeducteeGroup : ModelBase
    {
        /// <summary>
        /// The query context is taken once per instance and is used by the four readers.
        /// </summary>
        IQuery ic = new JoinEngine().GetActiveContext();
        public M_DeducteeGroup()
            : base()
		{
        }

        public override void Load(BaseORM tbl)
        {
            tbl.SetDAL(Dtr);
            tbl.Load(string.Empty, false, false);
            this.SetResultStatus();
        }
      
        public void SaveORM(Dictionary<string, object> Hash, CRUDMode mode)
        {
            TblDeducteegroup tbl = new TblDeducteegroup(Dtr);
            tbl.Groupname = Hash[StringLookup.Get(2044121660)].C2Str();
            // The unique constraint is set before the mode check so it applies to both Create and
            // Update. M_Employee uses the same one-element constraint array.
            tbl.ColumnInfo[StringLookup.Get(2044104829)].SetUniqueConstraints(new string[] { StringLookup.Get(2044120855) });
            tbl.CompanyFid = Users.CompanyID;

            if (mode == CRUDMode.New)
            {
                tbl.Create();
                // The new key is written under the same Hash key that the update path and Delete
                // read, so the caller can reuse the Hash to update or delete the new group.
                Hash[StringLookup.Get(2044121645)] = tbl.DeducteegroupPid;
            }
            else
            {
                // Any mode other than New updates, which requires that key to be present in the
                // Hash.
                tbl.DeducteegroupPid = Hash[StringLookup.Get(2044121645)].C2Int();
                tbl.Update();
            }
            SetResultStatus();
        }
      
        public override void Save(Dictionary<string, Object> Hash, CRUDMode mode)
        {
            // Only this selector saves. Any other leaves the Hash untouched and sets no status.
            if (Hash[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044121620))
            {
                this.SaveORM(Hash, mode);
                SetResultStatus();
            }
        }


        public override void Delete(Dictionary<string, Object> Hash)
        {
            if (Hash[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044121607))
            {
                TblDeducteegroup tbl = new TblDeducteegroup(Dtr);
                // Only the key is needed, because the table is built fresh and deletes by its key.
                tbl.DeducteegroupPid = Hash[StringLookup.Get(2044121645)].C2Int();
                tbl.Delete();
                SetResultStatus();
            }
        }
        
        public override LiteTable ToTable(Dictionary<string, Object> Hash)
        {
            LiteTable outLT = this.Dtr.GetLiteTable(ic.ToTable(Hash),Hash);
            SetResultStatus();
            return outLT;
        }
       
        public override Dictionary<string,object> ToRecord(Dictionary<string, Object> Hash)
        {
            Dictionary<string, object> outHash = this.Dtr.GetRecord(ic.ToRecord(Hash),Hash);
            SetResultStatus();
            return outHash;
        }

        public override object ToValue(Dictionary<string, Object> Hash)
        {
            Object dObject = null;
            if (Hash[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044121697))
            {
                int TotalRowCount = 0;
                // The default for a blank entry is the same lookup value that SaveORM uses as the
                // constrained column key.
                Hash[StringLookup.Get(2044117700)] = Hash[StringLookup.Get(2044117700)].IsBlank() ? StringLookup.Get(2044104829) : Hash[StringLookup.Get(2044117700)].C2Str();
                dObject = (List<Dictionary<string, object>>)this.Dtr.GetPagedList(ic.ToValue(Hash), Hash, Hash[StringLookup.Get(2044117282)].C2Int(), Hash[StringLookup.Get(2044117266)].C2Int(), StringLookup.Get(2044104725), Hash[StringLookup.Get(2044117700)].C2Str(), out TotalRowCount);
                // The out total from GetPagedList is stored back in the Hash so the caller can
                // read it alongside the page.
                Hash[StringLookup.Get(2044117248)] = TotalRowCount;
            }
            SetResultStatus();
            return dObject;
        }
        
        public override LiteSet ToSet(Dictionary<string, Object> Hash)
        {
            LiteSet outSet = this.Dtr.GetLiteSet(ic.ToSet(Hash),Hash);
            SetResultStatus();
            return outSet;
        }
    }
}
