/*
 * Manages deductee records for the company in Users.CompanyID. Save and Delete pick a path by the
 * selector under StringLookup.Get(2044104540). One path maps Hash entries onto a TblDeductee, lets
 * it create, update or delete the row, and then writes an audit entry. The other paths hand the
 * Hash to the MsSqlContext3 query context and run the result through Dtr. The readers fetch a
 * table, a record, a set, a DataTable or a paged list, and the paged list writes its total row
 * count back into the Hash.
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

using TdsBAL.Core;
using TdsBAL.Utils;
using TdsBAL.ORM;
using TdsBAL.Globals;

namespace TdsBAL.Model
{
    public class M_Deductee : ModelBase
    {
        /// <summary>
        /// The query context is taken once per instance and is shared by every non-ORM path in this
        /// class.
        /// </summary>
        IQuery ic = new MsSqlContext3().GetActiveContext();
        
        public M_Deductee()
            : base()
		{
        }
        #region Custom Methods
        
        public override void Load(BaseORM tbl)
        {
            // Dtr is attached before Load so the table reads through this model's data tier. The
            // outcome is recorded right after.
            tbl.SetDAL(Dtr);
            tbl.Load(string.Empty, false, false);
            this.SetResultStatus();
        }
      
        public void SaveORM(Dictionary<string, object> Hash, CRUDMode mode)
        {
            TblDeductee tbl = new TblDeductee(Dtr);
            tbl.DeducteetypeFid = Hash[StringLookup.Get(2044123074)].C2StrID();
            tbl.Deducteecode = Hash[StringLookup.Get(2044122678)].C2Str();
            tbl.Name = Hash[StringLookup.Get(2044122650)].C2Str();
            tbl.Pan= Hash[StringLookup.Get(2044122638)].C2Str();
            tbl.Flat = Hash[StringLookup.Get(2044122737)].C2Str();
            tbl.Premise = Hash[StringLookup.Get(2044122725)].C2Str();
            tbl.Road = Hash[StringLookup.Get(2044122700)].C2Str();
            tbl.Area = Hash[StringLookup.Get(2044122800)].C2Str();
            tbl.Town = Hash[StringLookup.Get(2044122788)].C2Str();
            tbl.Pincode = Hash[StringLookup.Get(2044122760)].C2Str();
            tbl.State = Hash[StringLookup.Get(2044122879)].C2Str();
            tbl.Country = Hash[StringLookup.Get(2044122852)].C2Str();
            tbl.Phone1 = Hash[StringLookup.Get(2044122827)].C2Str();
            tbl.Phone2 = Hash[StringLookup.Get(2044122417)].C2Str();
            tbl.Email = Hash[StringLookup.Get(2044122407)].C2Str();
            tbl.Website = Hash[StringLookup.Get(2044122380)].C2Str();
            tbl.Contactperson = Hash[StringLookup.Get(2044122483)].C2Str();
            tbl.Contactpersonmobile = Hash[StringLookup.Get(2044122448)].C2Str();
            tbl.Contactpersonemail = Hash[StringLookup.Get(2044122438)].C2Str();
            tbl.ContracttypeFid = Hash[StringLookup.Get(2044122529)].C2StrID();
            tbl.CreationMode = Hash[StringLookup.Get(2044122509)].C2Str();
            // The company comes from Users.CompanyID, not from the Hash, so a deductee is saved
            // under that company whatever the Hash holds.
            tbl.CompanyFid = Users.CompanyID;
            tbl.DeducteegroupFid = Hash[StringLookup.Get(2044122601)].C2IntID();
            tbl.BranchFid = Hash[StringLookup.Get(2044120108)].C2IntID();
            tbl.IsLowerRate = Hash[StringLookup.Get(2044122587)].C2Bool();
            tbl.CertificateNo = Hash[StringLookup.Get(2044122574)].C2Str();
            tbl.DefaultReason = Hash[StringLookup.Get(2044122163)].C2Str();
            tbl.TaxIdentificationNumber = Hash[StringLookup.Get(2044122159)].C2Str();

            // Only CRUDMode.New creates. Any other mode takes the update path and needs the key
            // under StringLookup.Get(2044103939) to identify the row.
            if (mode == CRUDMode.New)
                tbl.Create();
            else
            {
                tbl.DeducteePid = Hash[StringLookup.Get(2044103939)].C2Int();
                tbl.Update();
            }
            
            SetResultStatus();
            // The audit uses tbl.DeducteePid as it stands after Create or Update, together with
            // the code and name copied above. It passes the same mode, so the audit matches the
            // operation chosen.
            AuditController.WriteAudit(tbl.DeducteePid.C2Str(), tbl.Deducteecode, tbl.Name, null, mode, AuditController.AuditTypes.Deductee);
        }

        public override void Save(Dictionary<string, Object> Hash, CRUDMode mode)
        {
            // This path goes through the TblDeductee object. The next path instead has ic build a
            // create request and runs it through Dtr with the same Hash.
            if (Hash[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044122126))
            {
                this.SaveORM(Hash, mode);
                SetResultStatus();
            }
            else if (Hash[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044122225))
            {
                int TotalRowCount = 0;
                Dtr.Execute(ic.Create(Hash), Hash);
                Hash[StringLookup.Get(2044117248)] = TotalRowCount;
                this.SetResultStatus();
            }
        }


        public override void Delete(Dictionary<string, Object> Hash)
        {
            if (Hash[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044122202))
            {
                TblDeductee tbl = new TblDeductee(Dtr);
                tbl.DeducteePid = Hash[StringLookup.Get(2044103939)].C2Int();
                // Before Delete runs, the column named by this lookup receives, as its delete
                // constraints, the table-name array returned by TDSUtils.GetTableNameArray.
                tbl.ColumnInfo[StringLookup.Get(2044108854)].SetDeleteConstraints(TDSUtils.GetTableNameArray(StringLookup.Get(2044122191)));
                tbl.Delete();
                SetResultStatus();
                // The delete audit passes an empty code and name, because only the key was taken
                // from the Hash.
                AuditController.WriteAudit(tbl.DeducteePid.C2Str(), string.Empty, string.Empty, null, CRUDMode.Delete, AuditController.AuditTypes.Deductee);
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
            // Any selector other than this one returns null, although the result status is still
            // recorded below.
            if (Hash[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044122319))
            {
                int TotalRowCount = 0;
                // A blank entry under StringLookup.Get(2044117700) is replaced with a default
                // before the call. The Hash therefore keeps the value actually passed to
                // GetPagedList.
                Hash[StringLookup.Get(2044117700)] = Hash[StringLookup.Get(2044117700)].IsBlank() ? StringLookup.Get(2044106163) : Hash[StringLookup.Get(2044117700)].C2Str();
                // GetPagedList receives ic's request, the Hash, two integers read from the Hash, a
                // fixed lookup string and the entry just defaulted. Its out total is stored back
                // under StringLookup.Get(2044117248) for the caller.
                dObject = (List<Dictionary<string, object>>)this.Dtr.GetPagedList(ic.ToValue(Hash), Hash, Hash[StringLookup.Get(2044117282)].C2Int(), Hash[StringLookup.Get(2044117266)].C2Int(), StringLookup.Get(2044108854), Hash[StringLookup.Get(2044117700)].C2Str(), out TotalRowCount);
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
        public override System.Data.DataTable ToDataTable(Dictionary<string, object> Hash)
        {
            DataTable dtOutStrings = new DataTable();
            // Only this selector fills the table, and any other returns an empty DataTable. Unlike
            // the other readers, this method records no result status.
            if (Hash[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044121906))
            {
                dtOutStrings = Dtr.GetDataTable(ic.ToTable(Hash), Hash);
            }
            return dtOutStrings;
        }
        #endregion
    }
}
