/*
 * Serves data-import requests. ToDataTable reads a file through XLDataTier, using a file name and
 * a sheet name, and the selector under StringLookup.Get(2044104540) decides what it returns: the
 * sheet names, the columns of one sheet, or the sheet's rows shaped by the current ImportTable's
 * columns. ToTable, ToRecord and ToSet hand the Hash to the BranchQueryContext query context, run
 * the result through Dtr, and record the result status afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using HelperLib.Enums;
using HelperLib.Conversion;
using HelperLib.Extensions;
using HelperLib.Model;
using HelperLib.Data;
using HelperLib.DAL;
using HelperLib.ORM;
using HelperLib.Queries;
using TdsBAL.Utils;
using TdsBAL.ORM;
using TdsBAL.Globals;
using TdsBAL.Core;

using TdsBAL.DataImport;
namespace TdsBAL.Model
{
    public class M_DataImportUtility : ModelBase
    {
        /// <summary>
        /// The query context is taken once per instance and is used by all the Dtr-backed readers
        /// below.
        /// </summary>
        IQuery ic = new BranchQueryContext().GetActiveContext();
		public M_DataImportUtility() : base()
		{
		}
        #region Custom Methods
        /// <summary>
        /// Dtr is attached to the table before loading so the load runs through this model's data
        /// tier. The outcome is then recorded with SetResultStatus.
        /// </summary>
        public override void Load(BaseORM tbl)
        {
            tbl.SetDAL(Dtr);
            tbl.Load(string.Empty, false, false);
            this.SetResultStatus();
        }

        public void SaveORM(Dictionary<string, Object> Hash, CRUDMode mode)
        {
        }
        public override void Save(Dictionary<string, Object> Hash, CRUDMode mode)
        {
            
        }


        public override void Delete(Dictionary<string, Object> Hash)
        {
            
        }

        public override DataTable ToDataTable(Dictionary<string, Object> Hash)
        {
            // The table starts empty, so a selector that matches none of the three branches
            // returns a DataTable with no columns and no rows.
            System.Data.DataTable dtOut = new DataTable();

            if (Hash[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044122946))
            {
                XLDataTier dt = new XLDataTier();
                // All three branches read the file name from the same key. The last two also need
                // the sheet-name key to be present in the Hash.
                string filenameWTP = Hash[StringLookup.Get(2044123063)].C2Str();
                 dtOut = dt.GetSheetNames(filenameWTP);
            }else if (Hash[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044123035))
            {
                XLDataTier dt = new XLDataTier();
                string filenameWTP = Hash[StringLookup.Get(2044123063)].C2Str();
                string ExcelSheetName = Hash[StringLookup.Get(2044123014)].C2Str();
                dtOut = dt.GetColumnNames(filenameWTP, ExcelSheetName);
            }else if (Hash[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044123119))
            {
                // The column list comes from ImportTable.GetTable() rather than from the Hash, so
                // the rows read follow the current import definition.
                ImportTable its = ImportTable.GetTable();
                XLDataTier dt = new XLDataTier();
                string filenameWTP=Hash[StringLookup.Get(2044123063)].C2Str();
                string ExcelSheetName=Hash[StringLookup.Get(2044123014)].C2Str();
                dtOut=dt.GetDataTable(its.Columns,filenameWTP,ExcelSheetName);
                // The mode column is added only when ImportMode is set and, after upper-casing,
                // differs from a fixed lookup value.
                if (!its.ImportMode.IsBlank() && its.ImportMode.C2Str().ToUpper() != StringLookup.Get(2044108568))
                {
                    // The column carries ImportMode as its DefaultValue. Adding it to a DataTable
                    // that already holds rows fills that value into every existing row.
                    DataColumn dc = new DataColumn();
                    dc.ColumnName = StringLookup.Get(2044123088);
                    dc.DataType = typeof(string);
                    dc.DefaultValue = its.ImportMode;
                    dtOut.Columns.Add(dc);
                }
            }
            return dtOut;
        }
        public override LiteTable ToTable(Dictionary<string, object> Hash)
        {
            // ic turns the Hash into a request and Dtr runs it with the same Hash. SetResultStatus
            // comes afterwards so that it follows this call.
            LiteTable outLT = this.Dtr.GetLiteTable(ic.ToTable(Hash), Hash);
            base.SetResultStatus();
            return outLT;
        }
        public override Dictionary<string, Object> ToRecord(Dictionary<string, object> Hash)
        {
            Dictionary<string, object> outHash = this.Dtr.GetRecord(ic.ToRecord(Hash), Hash);
            this.SetResultStatus();
            return outHash;
        }
        public override object ToValue(Dictionary<string, Object> Hash)
        {
            Object dObject = null;
            return dObject;
        }
        public override LiteSet ToSet(Dictionary<string, Object> Hash)
        {
            LiteSet outSet = this.Dtr.GetLiteSet(ic.ToSet(Hash), Hash);
            base.SetResultStatus();
            return outSet;
        }

        #endregion
    }
}
