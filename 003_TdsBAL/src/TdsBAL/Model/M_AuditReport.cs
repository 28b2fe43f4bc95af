/*
 * Reads, exports and deletes audit report data. Each operation receives a parameter dictionary and
 * branches on its CUSTOM_OPERATION entry. Query text comes from the shared _query context and runs
 * through Dtr, and SetResultStatus then records the outcome. ToTable's DYNAMIC_TABLE case returns
 * AuditController.GetTable() without running a query. ToValue serves paged lists and writes the
 * total row count back into the same dictionary.
 */
using System.Collections.Generic;
using HelperLib.Data;
using HelperLib.Extensions;
using HelperLib.ORM;
using TdsBAL.Core;
using HelperLib.Queries;
using HelperLib.Enums;
using HelperLib.Model;

namespace TdsBAL.Model
{
    /// <summary>
    /// Database Model for AuditReport
    /// </summary>
    public class M_AuditReport: ModelBase
    {
        /// <summary>
        /// Created once per instance; every query-building method below shares this context.
        /// </summary>
        private IQuery _query = new MsSqlContext4().GetActiveContext();
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public M_AuditReport()
        {
        }
        #endregion Constructor

        #region Methods
        public override void Load(BaseORM tbl)
        {
            // The DAL is set before Load so the ORM object loads through this model's Dtr.
            tbl.SetDAL(Dtr);
            tbl.Load(string.Empty);
            SetResultStatus();
        }
        /// <summary>
        /// Runs no database work; it only refreshes the result status.
        /// </summary>
        public void SaveORM(Dictionary<string, object> Hash, CRUDMode mode)
        {
            SetResultStatus();
        }
        public override void Save(Dictionary<string, object> Hash, CRUDMode mode)
        {
            // Any other operation falls through with no query and no status update. A Hash without
            // a CUSTOM_OPERATION entry makes the dictionary indexer throw.
            if (Hash[HCONST.CUSTOM_OPERATION].C2Str() == "EXPORT_EXCEL")
            {
                Dtr.Execute(_query.Update(Hash), Hash);
                SetResultStatus();
            }
        }

        public override void Delete(Dictionary<string, object> Hash)
        {
            if (Hash[HCONST.CUSTOM_OPERATION].C2Str() == "EXPORT_EXCEL_DELETE")
            {
                Dtr.Execute(_query.Delete(Hash), Hash);
                SetResultStatus();
            }
        }

        public override LiteTable ToTable(Dictionary<string, object> Hash)
        {
            LiteTable _lstable = null;
            if (Hash[HCONST.CUSTOM_OPERATION].C2Str() == "DYNAMIC_TABLE")
            {
                // This branch skips both the query and SetResultStatus.
                _lstable = AuditController.GetTable();
            }
            else
            {
                _lstable = Dtr.GetLiteTable(_query.ToTable(Hash), Hash);
                SetResultStatus();                
            }
            return _lstable;
        }
        public override Dictionary<string, object> ToRecord(Dictionary<string, object> Hash)
        {
            Dictionary<string, object> o_hash = Dtr.GetRecord(_query.ToRecord(Hash), Hash);
            SetResultStatus();
            return o_hash;
        }

        public override object ToValue(Dictionary<string, object> Hash)
        {
            object o_value = null;
            if (Hash[HCONST.CUSTOM_OPERATION].C2Str() == "PAGED_LIST")
            {
                int TotalRecordCount = 0;
                // A blank ORDER_BY is replaced with "Username" and stored back into Hash, so the
                // paging call below receives a concrete sort column.
                Hash[HCONST.ORDER_BY] = Hash[HCONST.ORDER_BY].IsBlank() ? "Username" : Hash[HCONST.ORDER_BY].C2Str();
                // The key column for paging comes from the query context's KeyName.
                o_value = (List<Dictionary<string, object>>)Dtr.GetPagedList(_query.ToValue(Hash), Hash, Hash[HCONST.PAGE_NUMBER].C2Int(), Hash[HCONST.ROWS_PER_PAGE].C2Int(), _query.KeyName, Hash[HCONST.ORDER_BY].C2Str(), out TotalRecordCount);
                // Lets the caller read the total row count from the same dictionary it passed in.
                Hash[HCONST.TOTAL_RECORD_COUNT] = TotalRecordCount;
            }
            // Runs even when no branch matched, in which case null is returned.
            SetResultStatus();
            return o_value;
        }

        public override LiteSet ToSet(Dictionary<string, object> Hash)
        {
            LiteSet _lset = Dtr.GetLiteSet(_query.ToSet(Hash), Hash);
            SetResultStatus();
            return _lset;
        }
        #endregion Methods
    }
}
