/*
 * Maintains employee records for the company in Users.CompanyID through TblEmployee. Creates and
 * updates are chosen by CRUDMode, and deletes use the key in the Hash. Reads go through the
 * EmployeeQueryFactory query context and Dtr. ToValue returns a paged list and writes its total
 * row count back into the Hash.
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
    public class M_Employee : ModelBase
    {
        /// <summary>
        /// The query context is taken once per instance and is used by the four readers.
        /// </summary>
        IQuery ic = new EmployeeQueryFactory().GetActiveContext();
        public M_Employee()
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
            TblEmployee tbl = new TblEmployee(Dtr);
            tbl.Employeecode = Hash[StringLookup.Get(2044121673)].C2Str();
            // The employee code column receives its unique constraint before the mode check, so
            // the constraint covers both Create and Update. ToValue uses the same column lookup as
            // its default.
            tbl.ColumnInfo[StringLookup.Get(2044121668)].SetUniqueConstraints(new string[] { StringLookup.Get(2044120855) });
            tbl.Fname = Hash[StringLookup.Get(2044112113)].C2Str();
            tbl.BranchFid = Hash[StringLookup.Get(2044100951)].C2Int();
            tbl.GradeFid = Hash[StringLookup.Get(2044100932)].C2Int();
            // The company comes from Users.CompanyID rather than the Hash, while branch and grade
            // are converted from the Hash with C2Int.
            tbl.CompanyFid = Users.CompanyID;

            // Only CRUDMode.New creates. Any other mode updates and needs the key under
            // StringLookup.Get(2044121783).
            if (mode == CRUDMode.New)
                tbl.Create();
            else
            {
                tbl.EmployeePid = Hash[StringLookup.Get(2044121783)].C2Int();
                tbl.Update();
            }
            SetResultStatus();
        }

        public override void Save(Dictionary<string, Object> Hash, CRUDMode mode)
        {
            // Save records no status of its own; SaveORM does. An unmatched selector therefore
            // sets no status at all.
            if (Hash[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044121763))
            {
                this.SaveORM(Hash, mode);
            }
        }


        public override void Delete(Dictionary<string, Object> Hash)
        {
            if (Hash[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044121750))
            {
                TblEmployee tbl = new TblEmployee(Dtr);
                // Only the key is read from the Hash, and the delete's outcome is recorded right
                // after.
                tbl.EmployeePid = Hash[StringLookup.Get(2044121783)].C2Int();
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

            if (Hash[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044121851))
            {
                int TotalRowCount = 0;
                // A blank entry is replaced with the employee-code column lookup before paging, so
                // the Hash keeps the value actually used.
                Hash[StringLookup.Get(2044117700)] = Hash[StringLookup.Get(2044117700)].IsBlank() ? StringLookup.Get(2044121668) : Hash[StringLookup.Get(2044117700)].C2Str();
                dObject = (List<Dictionary<string, object>>)this.Dtr.GetPagedList(ic.ToValue(Hash), Hash, Hash[StringLookup.Get(2044117282)].C2Int(), Hash[StringLookup.Get(2044117266)].C2Int(), StringLookup.Get(2044121838), Hash[StringLookup.Get(2044117700)].C2Str(), out TotalRowCount);
                // The out total from GetPagedList is written back under
                // StringLookup.Get(2044117248) for the caller.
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
