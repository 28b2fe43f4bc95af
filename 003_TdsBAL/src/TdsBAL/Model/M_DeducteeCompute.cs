/*
 * Runs deductee computation operations entirely through the MsSqlEngine2 query context. Save,
 * Delete and the readers choose a request by the selector under StringLookup.Get(2044104540), have
 * ic build it from the Hash, execute or fetch it through Dtr, and then record the result status.
 * Two Save selectors build with ic.Create and one with ic.Update. Delete accepts three selectors,
 * two of them shared with M_Deductee. ToValue offers two paged lists that differ only in the
 * default substituted for a blank entry.
 */
using System;
using System.Collections.Generic;
using System.Data;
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
    public class M_DeducteeCompute : ModelBase
    {
        /// <summary>
        /// The query context is taken once per instance and builds every request in this class.
        /// </summary>
        IQuery ic = new MsSqlEngine2().GetActiveContext();
        public M_DeducteeCompute()
            : base()
		{
        }
        #region Custom Methods
        
        public override void Load(BaseORM tbl)
        {
            // Dtr is attached before Load so the table reads through this model's data tier. The
            // outcome is recorded afterwards.
            tbl.SetDAL(Dtr);
            tbl.Load(string.Empty, false, false);
            this.SetResultStatus();
        }
      
        public void SaveORM(Dictionary<string, object> Hash, CRUDMode mode)
        {
            
            this.SetResultStatus();
        }

        public override void Save(Dictionary<string, Object> Hash, CRUDMode mode)
        {
            // Every SetResultStatus call in Save sits inside a branch, so an unmatched selector
            // leaves Save with no effect and no status set.
            if (Hash[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044121881))
            {
                int TotalRowCount = 0;
                Dtr.Execute(ic.Create(Hash), Hash);
                Hash[StringLookup.Get(2044117248)] = TotalRowCount;
                SetResultStatus();
            }
            else if (Hash[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044121861))
            {
                int TotalRowCount = 0;
                Dtr.Execute(ic.Update(Hash), Hash);
                Hash[StringLookup.Get(2044117248)] = TotalRowCount;
                SetResultStatus();
            }
            else if (Hash[StringLookup.Get(2044104540)].C2Str()==StringLookup.Get(2044121953))
            {
                int TotalRowCount = 0;
                // This selector builds with ic.Create, like the first branch. The selector value
                // it passes decides which request ic produces.
                Dtr.Execute(ic.Create(Hash), Hash);
                Hash[StringLookup.Get(2044117248)] = TotalRowCount;
                this.SetResultStatus();
            }
        }


        public override void Delete(Dictionary<string, Object> Hash)
        {
            // As in Save, each branch executes the request ic.Delete builds for its selector, and
            // an unmatched selector does nothing.
            if (Hash[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044121928))
            {
                int TotalRowCount = 0;
                Dtr.Execute(ic.Delete(Hash), Hash);
                Hash[StringLookup.Get(2044117248)] = TotalRowCount;
                this.SetResultStatus();
            }
            else if (Hash[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044122363))
            {
                int TotalRowCount = 0;
                Dtr.Execute(ic.Delete(Hash), Hash);
                Hash[StringLookup.Get(2044117248)] = TotalRowCount;
                this.SetResultStatus();
            }
            else if (Hash[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044122339))
            {
                int TotalRowCount = 0;
                Dtr.Execute(ic.Delete(Hash), Hash);
                Hash[StringLookup.Get(2044117248)] = TotalRowCount;
                this.SetResultStatus();
            }
        }


        public override String ToString(Dictionary<string, Object> Hash)
        {
           String outO = String.Empty;
           
            return outO;
        }

        public override LiteTable ToTable(Dictionary<string, Object> Hash)
        {
            LiteTable outLT = this.Dtr.GetLiteTable(ic.ToTable(Hash),Hash);
            this.SetResultStatus();
            return outLT;
        }
        public override Dictionary<string,object> ToRecord(Dictionary<string, Object> Hash)
        {
            Dictionary<string, object> outHash = this.Dtr.GetRecord(ic.ToRecord(Hash),Hash);
            this.SetResultStatus();
            return outHash;
        }

        public override object ToValue(Dictionary<string, Object> Hash)
        {
            Object dObject = null;
            // Both paged branches share the paging keys and the fixed lookup string. They differ
            // only in the default substituted when the entry under StringLookup.Get(2044117700) is
            // blank.
            if (Hash[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044122035))
            {
                int TotalRowCount = 0;
                Hash[StringLookup.Get(2044117700)] = Hash[StringLookup.Get(2044117700)].IsBlank() ? StringLookup.Get(2044122012) : Hash[StringLookup.Get(2044117700)].C2Str();
                // GetPagedList returns the requested page, and its out total is written back under
                // StringLookup.Get(2044117248) for the caller.
                dObject = (List<Dictionary<string, object>>)this.Dtr.GetPagedList(ic.ToValue(Hash), Hash, Hash[StringLookup.Get(2044117282)].C2Int(), Hash[StringLookup.Get(2044117266)].C2Int(), StringLookup.Get(2044122106), Hash[StringLookup.Get(2044117700)].C2Str(), out TotalRowCount);
                Hash[StringLookup.Get(2044117248)] = TotalRowCount;
            }
            else if (Hash[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044122083))
            {
                int TotalRowCount = 0;
                Hash[StringLookup.Get(2044117700)] = Hash[StringLookup.Get(2044117700)].IsBlank() ? StringLookup.Get(2044109070) : Hash[StringLookup.Get(2044117700)].C2Str();
                dObject = (List<Dictionary<string, object>>)this.Dtr.GetPagedList(ic.ToValue(Hash), Hash, Hash[StringLookup.Get(2044117282)].C2Int(), Hash[StringLookup.Get(2044117266)].C2Int(), StringLookup.Get(2044122106), Hash[StringLookup.Get(2044117700)].C2Str(), out TotalRowCount);
                Hash[StringLookup.Get(2044117248)] = TotalRowCount;
            }
            // The status is recorded even when no branch matched, in which case null is returned.
            this.SetResultStatus();
            return dObject;
        }
        public override LiteSet ToSet(Dictionary<string, Object> Hash)
        {
            LiteSet outSet = this.Dtr.GetLiteSet(ic.ToSet(Hash),Hash);
            this.SetResultStatus();
            return outSet;
        }
        public override System.Data.DataTable ToDataTable(Dictionary<string, object> Hash)
        {
            DataTable dtOutStrings = new DataTable();
            // This is the same selector value that M_Deductee.ToDataTable accepts. Any other
            // selector returns an empty DataTable and records no status.
            if (Hash[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044121906))
            {
                dtOutStrings = Dtr.GetDataTable(ic.ToTable(Hash), Hash);
            }
            return dtOutStrings;
        }
        #endregion
    }
}
