/*
 * Data-access model for access control. It builds SQL text through an IQuery taken from
 * UpdateQueryEngine's active context and runs it through Dtr, the data accessor inherited from
 * ModelBase. Each operation takes a parameter dictionary, and some of them branch on its "_mode"
 * entry. The operations call SetResultStatus after they run their query.
 */
#region

using System.Collections.Generic;
using HelperLib.Enums;
using HelperLib.Extensions;
using HelperLib.ORM;
using HelperLib.Conversion;
using HelperLib.Queries;
using HelperLib.Model;
using HelperLib.Data;

#endregion

namespace TdsBAL.Model
{
    public class M_AccessControl : ModelBase
    {
        #region private instance variable declaration

        /// <summary>
        /// Created once per instance at construction, so the query context is fixed for the
        /// object's lifetime.
        /// </summary>
        private IQuery _query = new UpdateQueryEngine().GetActiveContext();

        #endregion

        #region Methods

        #region Constructor

        public M_AccessControl()
        {

        }

        #endregion

        #region Execute Commands

        public override void Load(BaseORM tbl)
        {
            // Points the ORM object at this model's Dtr before loading, so it reads through the
            // same data accessor.
            tbl.SetDAL(Dtr);
            tbl.Load(string.Empty, false, false);

            base.SetResultStatus();
        }

        public void SaveORM(Dictionary<string, object> Hash, CRUDMode mode)
        {
            base.SetResultStatus();
        }

        public override void Save(Dictionary<string, object> Hash, CRUDMode mode)
        {
            // The update runs only when "_mode" reads "Unknown"; any other mode does nothing and
            // does not call SetResultStatus. A missing "_mode" key makes the dictionary indexer
            // throw KeyNotFoundException.
            if (Hash["_mode"].C2Str() == "Unknown")
            {
                Dtr.Execute(_query.Update(Hash), Hash);
                base.SetResultStatus();
            }
        }
        public override void Delete(Dictionary<string, object> Hash)
        {
            // Deletes only when "_mode" is "Create"; any other mode leaves both the data and the
            // result status untouched.
            if (Hash["_mode"].C2Str() == "Create")
            {
                Dtr.Execute(_query.Delete(Hash), Hash);
                base.SetResultStatus();
            }
        }

        #endregion

        #region Get Queries

        public override LiteTable ToTable(Dictionary<string, object> Hash)
        {
            var result = Dtr.GetLiteTable(_query.ToTable(Hash), Hash);
            base.SetResultStatus();
            return result;
        }

        public override Dictionary<string, object> ToRecord(Dictionary<string, object> Hash)
        {
            var result = Dtr.GetRecord(_query.ToRecord(Hash), Hash);
            base.SetResultStatus();
            return result;
        }

        public override object ToValue(Dictionary<string, object> Hash)
        {
            object result = null;

            // Only "Table" mode runs a query; any other mode returns null.
            if (Hash["_mode"].C2Str() == "Table")
            {
                int intTotalRecords = 0;

                // A blank SortBy falls back to "OrderId", and the value is written back so the
                // caller's dictionary shows which sort was used.
                Hash["SortBy"] = Hash["SortBy"].IsBlank() ? "OrderId" : Hash["SortBy"].C2Str();
                // Pages using CurPage and TotalRows from the dictionary, with "UserRoleID" as the
                // key column. The total row count comes back through the out parameter and is
                // stored as "TotalRecords" for the caller.
                result = Dtr.GetPagedList(_query.ToValue(Hash), Hash, Hash["CurPage"].C2Int(), Hash["TotalRows"].C2Int(), "UserRoleID", Hash["SortBy"].C2Str(), out intTotalRecords);
                Hash["TotalRecords"] = intTotalRecords;
            }

            base.SetResultStatus();
            return result;
        }

        public override LiteSet ToSet(Dictionary<string, object> Hash)
        {
            var result = Dtr.GetLiteSet(_query.ToSet(Hash), Hash);
            base.SetResultStatus();
            return result;
        }
        #endregion

        #endregion
    }
}
