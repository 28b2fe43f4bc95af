/*
 * Turns a dictionary of request values into a TblTanregistration row for create, update and
 * delete, and passes read requests to the query context that TableNameDatabase supplies. Save,
 * Delete, ToRecord and ToValue first compare the Hash entry under Consts.IjMcDg with a fixed
 * token, and take their main branch only on a match. ToTable and ToSet run their query with no
 * token check. Writes go through the ORM row bound to the base class's Dtr, and each save or
 * delete is followed by an audit entry. Reads go through Dtr with SQL from the shared query field,
 * and the main paths call SetResultStatus after their data call.
 */
using System.Collections.Generic;
using HelperLib.Data;
using HelperLib.Model;
// using HelperLib.Data.DAL; (namespace not in the project)
using HelperLib.Queries;
// using HelperLib.Exceptions; (namespace not in the project)
using HelperLib.Enums;
using HelperLib.Extensions;
using HelperLib.ORM;

using TdsBAL.ORM;
using TdsBAL.Utils;


namespace TdsBAL.Model
{
    public class M_TANRegistration : ModelBase
    {
       
        /// <summary>
        /// Fetched once when the instance is created, so every read method of this instance builds
        /// its SQL from the same context.
        /// </summary>
        private IQuery query = new TableNameDatabase().GetActiveContext();

        public M_TANRegistration()
        {
           }
        public override void Load(BaseORM tbl)
        {
            // The row is bound to this model's Dtr before it loads, so the load goes through the
            // same data access as the other methods.
            tbl.SetDAL(this.Dtr);
            tbl.Load(string.Empty, false, false);
            this.SetResultStatus();
        }

        /// <summary>
        /// Every Hash lookup here uses the Dictionary indexer, so each listed key must be present
        /// in Hash or a KeyNotFoundException is thrown before anything is written.
        /// </summary>
        public void SaveORM(Dictionary<string, object> Hash, CRUDMode mode)
        {
            var tbl = new TblTanregistration(this.Dtr);
            tbl.Tanregistrationname = Hash[Consts.IlRqAu].C2Str();
            tbl.Tanregistrationno = Hash[Consts.IlRoAu].C2Str();
            tbl.Tdscircle = Hash[Consts.IlRuAu].C2Str();
            tbl.Address = Hash["17XnDg"].C2Str();
            tbl.Premise = Hash["vS*RIC"].C2Str();
            tbl.Road = Hash["htkfxb"].C2Str();
            tbl.Area = Hash["ZF*GB+"].C2Str();
            tbl.Tanregistrationcity = Hash[Consts.IlR_Au].C2Str();
            tbl.Tanregistrationpincode = Hash[Consts.IlRYAu].C2Str();
            tbl.Tanregistrationstate = Hash[Consts.IlRXAu].C2Str();
            tbl.Tanregistrationcountry = Hash[Consts.IlRaAu].C2Str();
            tbl.Tansigningauthority = Hash[Consts.IlRZAu].C2Str();
            tbl.Tansigningauthoritydesignation = Hash[Consts.IlRVAu].C2Str();
            tbl.Tantype = Hash[Consts.IlRbAu].C2Str();
            tbl.Tanregistrationemail = Hash[Consts.IlR8Au].C2Str();
            tbl.Tanregistrationstdcode = Hash[Consts.IlSEAu].C2Str();
            tbl.Tanregistrationplace = Hash[Consts.IlSDAu].C2Str();
            tbl.TanregistrationpaoCode = Hash[Consts.IlSCAu].C2Str();
            tbl.TanregistrationddoCode = Hash[Consts.IlSGAu].C2Str();
            tbl.TanregistrationMinistryName = Hash[Consts.IlSFAu].C2Str();
            tbl.TanregistrationMinistryNameOther = Hash[Consts.IlSBAu].C2Str();
            tbl.TanregistrationpaoRegistration = Hash[Consts.IlSaAu].C2Str();
            tbl.TanregistrationddoRegistration = Hash[Consts.IlRwAu].C2Str();
            tbl.Tanregistrationtelephoneno = Hash[Consts.IlSwAu].C2Str();
            tbl.Tanregistrationcitaddress = Hash[Consts.IlStAu].C2Str();
            tbl.Tanregistrationcitcity = Hash[Consts.IlRgAu].C2Str();
            tbl.Tanregistrationcitpincode = Hash["RkinA"].C2Str();
            // This is the only column converted with C2Bool; the columns around it are read with
            // C2Str.
            tbl.Tanregistrationchangeofaddress = Hash["R_nvA"].C2Bool();
            // The company comes from Globals.Users.CompanyID, not from Hash, so a caller cannot
            // set this column through the dictionary.
            tbl.CompanyFid = Globals.Users.CompanyID; 
            tbl.Tanregistrationmobile = Hash["wSnvA"].C2Str();
            tbl.AltTanregistrationno = Hash["hzinA"].C2Str();
            tbl.EmprStdcode = Hash["*$invA"].C2Str();
            tbl.EmprTelephoneno = Hash["76nvA"].C2Str();
            tbl.EmprEmail = Hash["zonvA"].C2Str();
            tbl.RespStdcode = Hash["*ADX"].C2Str();
            tbl.RespTelephoneno = Hash[Consts.I9AQ].C2Str();
            tbl.RespEmail = Hash[Consts.I9gQ].C2Str();
            // Read with C2IntID, unlike the plain C2Int used for the primary key below.
            tbl.PanregistrationFid = Hash[Consts.I9wQ].C2IntID();
            tbl.RespPan = Hash[Consts.I9_Q].C2Str();
            tbl.ResponsiblePersonAddress1 = Hash["lJn*qC"].C2Str();
            tbl.ResponsiblePersonAddress2 = Hash["*S_Iqc"].C2Str();
            tbl.ResponsiblePersonAddress4 = Hash["toX5IA"].C2Str();
            tbl.ResponsiblePersonAddress3 = Hash["noX5IA"].C2Str();
            tbl.ResponsiblePersonAddress5 = Hash["VoX5IA"].C2Str();
            tbl.ResponsiblePersonState = Hash["*oX5IA"].C2Str();
            tbl.ResponsiblePersonPIN = Hash["tpX5IA"].C2Str();
            tbl.ResponsiblePersonPlace = Hash["npX5IA"].C2Str();
            tbl.ResPersonAltStdCode = Hash["dngtiA"].C2Str();
            tbl.ResPersonAltTelNo = Hash["9nrQgA"].C2Str();
            tbl.ResPersonAltEmail = Hash["_nrQgA"].C2Str();
            tbl.tanbranchname = Hash["HnrQgA"].C2Str();
            tbl.gstno = Hash["_J_d0w"].C2Str();
            // Only CRUDMode.Create inserts. Any other mode value falls into the update branch,
            // which also needs the "*_VBhw" key in Hash.
            if (mode == CRUDMode.Create)
                tbl.Create();
            else
            {
                // The primary key is assigned only on the update path. On create, the audit call
                // below reads TanregistrationPid after Create and logs whatever value the row
                // holds at that point.
                tbl.TanregistrationPid = Hash["*_VBhw"].C2Int();
                tbl.Update();
            }
            // Status is recorded before the audit write, so it reflects the save itself.
            this.SetResultStatus();
            // Logs the row key, the registration number and the name with the same mode that chose
            // create or update.
            Core.AuditController.WriteAudit(tbl.TanregistrationPid.C2Str(), tbl.Tanregistrationno, tbl.Tanregistrationname, null, mode, Core.AuditController.AuditTypes.Tan_Registration);
        }

        public override void Save(Dictionary<string, object> Hash,CRUDMode mode)
        {
            // Nothing is saved and no status is set unless the token equals Consts.IlRhAu.
            if (Hash[Consts.IjMcDg].C2Str() == Consts.IlRhAu)
            {
                SaveORM(Hash, mode);
                // SaveORM has already called SetResultStatus, so this second call runs after the
                // audit write as well.
                this.SetResultStatus();
            }
        }
        public override void Delete(Dictionary<string, object> Hash)
        {
            // Deletion runs only for the token "di^zQC". Any other token leaves the database and
            // the result status untouched.
            if (Hash[Consts.IjMcDg].C2Str() == "di^zQC")
            {
                var tbl = new TblTanregistration(this.Dtr);
                tbl.TanregistrationPid = Hash["*_VBhw"].C2Int();
                // Before Delete runs, the tables returned by TDSUtils.GetTableNameArray are
                // attached as delete constraints to the column named by Consts.Ig_XrA.
                tbl.ColumnInfo[Consts.Ig_XrA].SetDeleteConstraints(TDSUtils.GetTableNameArray("uang*w"));
                tbl.Delete();
                this.SetResultStatus();
                 
                // Only the key was set on this row, so the audit entry records empty strings for
                // the number and the name.
                Core.AuditController.WriteAudit(tbl.TanregistrationPid.C2Str(), string.Empty, string.Empty, null, CRUDMode.Delete, Core.AuditController.AuditTypes.Tan_Registration);
            }
        }
        public override LiteTable ToTable(Dictionary<string, object> Hash)
        {
            // No token check here: every call runs the query that the context builds from Hash.
            var tbl = this.Dtr.GetLiteTable(query.ToTable(Hash), Hash);
            this.SetResultStatus();
            return tbl;
        }
        public override Dictionary<string, object> ToRecord(Dictionary<string, object> Hash)
        {
            // For token "_9XClQ", returns a fixed dictionary of 58 entries without touching the
            // database. Each key maps to itself. Dictionary.Add throws ArgumentException if two
            // lookups return the same string, and SetResultStatus is not called on this path.
            if (Hash[Consts.IjMcDg].C2Str() == "_9XClQ")
            {
                Dictionary<string, object> record = new Dictionary<string, object>();
                record.Add(StringLookup.dk(2044123859), StringLookup.dk(2044123859));
                record.Add(StringLookup.dk(2044123450), StringLookup.dk(2044123450));
                record.Add(StringLookup.dk(2044123427), StringLookup.dk(2044123427));
                record.Add(StringLookup.dk(2044123403), StringLookup.dk(2044123403));
                record.Add(StringLookup.dk(2044123491), StringLookup.dk(2044123491));
                record.Add(StringLookup.dk(2044123577), StringLookup.dk(2044123577));
                record.Add(StringLookup.dk(2044123561), StringLookup.dk(2044123561));
                record.Add(StringLookup.dk(2044123635), StringLookup.dk(2044123635));
                record.Add(StringLookup.dk(2044123604), StringLookup.dk(2044123604));
                record.Add(StringLookup.dk(2044123157), StringLookup.dk(2044123157));
                record.Add(StringLookup.dk(2044123229), StringLookup.dk(2044123229));
                record.Add(StringLookup.dk(2044123200), StringLookup.dk(2044123200));
                record.Add(StringLookup.dk(2044123289), StringLookup.dk(2044123289));
                record.Add(StringLookup.dk(2044123368), StringLookup.dk(2044123368));
                record.Add(StringLookup.dk(2044123335), StringLookup.dk(2044123335));
                record.Add(StringLookup.dk(2044126996), StringLookup.dk(2044126996));
                record.Add(StringLookup.dk(2044127082), StringLookup.dk(2044127082));
                record.Add(StringLookup.dk(2044127055), StringLookup.dk(2044127055));
                record.Add(StringLookup.dk(2044127119), StringLookup.dk(2044127119));
                record.Add(StringLookup.dk(2044127205), StringLookup.dk(2044127205));
                record.Add(StringLookup.dk(2044127177), StringLookup.dk(2044127177));
                record.Add(StringLookup.dk(2044126753), StringLookup.dk(2044126753));
                record.Add(StringLookup.dk(2044126825), StringLookup.dk(2044126825));
                record.Add(StringLookup.dk(2044126811), StringLookup.dk(2044126811));
                record.Add(StringLookup.dk(2044126890), StringLookup.dk(2044126890));
                record.Add(StringLookup.dk(2044126975), StringLookup.dk(2044126975));
                record.Add(StringLookup.dk(2044126932), StringLookup.dk(2044126932));
                record.Add(StringLookup.dk(2044126482), StringLookup.dk(2044126482));
                record.Add(StringLookup.dk(2044126467), StringLookup.dk(2044126467));
                record.Add(StringLookup.dk(2044126567), StringLookup.dk(2044126567));
                record.Add(StringLookup.dk(2044126647), StringLookup.dk(2044126647));
                record.Add(StringLookup.dk(2044126601), StringLookup.dk(2044126601));
                record.Add(StringLookup.dk(2044126714), StringLookup.dk(2044126714));
                record.Add(StringLookup.dk(2044126699), StringLookup.dk(2044126699));
                record.Add(StringLookup.dk(2044126684), StringLookup.dk(2044126684));
                record.Add(StringLookup.dk(2044126262), StringLookup.dk(2044126262));
                record.Add(StringLookup.dk(2044126224), StringLookup.dk(2044126224));
                record.Add(StringLookup.dk(2044126314), StringLookup.dk(2044126314));
                record.Add(StringLookup.dk(2044126398), StringLookup.dk(2044126398));
                record.Add(StringLookup.dk(2044126453), StringLookup.dk(2044126453));
                record.Add(StringLookup.dk(2044126416), StringLookup.dk(2044126416));
                record.Add(StringLookup.dk(2044126003), StringLookup.dk(2044126003));
                record.Add(StringLookup.dk(2044125972), StringLookup.dk(2044125972));
                record.Add(StringLookup.dk(2044126071), StringLookup.dk(2044126071));
                record.Add(StringLookup.dk(2044126038), StringLookup.dk(2044126038));
                record.Add(StringLookup.dk(2044126094), StringLookup.dk(2044126094));
                record.Add(StringLookup.dk(2044126190), StringLookup.dk(2044126190));
                record.Add(StringLookup.dk(2044126157), StringLookup.dk(2044126157));
                record.Add(StringLookup.dk(2044125721), StringLookup.dk(2044125721));
                record.Add(StringLookup.dk(2044125807), StringLookup.dk(2044125807));
                record.Add(StringLookup.dk(2044125764), StringLookup.dk(2044125764));
                record.Add(StringLookup.dk(2044125862), StringLookup.dk(2044125862));
                record.Add(StringLookup.dk(2044125828), StringLookup.dk(2044125828));
                record.Add(StringLookup.dk(2044125931), StringLookup.dk(2044125931));
                record.Add(StringLookup.dk(2044125889), StringLookup.dk(2044125889));
                record.Add(StringLookup.dk(2044125470), StringLookup.dk(2044125470));
                record.Add(StringLookup.dk(2044125541), StringLookup.dk(2044125541));
                record.Add(StringLookup.dk(2044125627), StringLookup.dk(2044125627));
                return record;
            }
            // For token "sAZffw", returns a fixed dictionary of 16 entries whose keys and values
            // come from different lookups. No database access happens here either.
            if (Hash[Consts.IjMcDg].C2Str() == "sAZffw")
            {
                Dictionary<string, object> record = new Dictionary<string, object>();
                record.Add(StringLookup.dk(2044125597), StringLookup.dk(2044104361));
                record.Add(StringLookup.dk(2044125574), StringLookup.dk(2044125677));
                record.Add(StringLookup.dk(2044125669), StringLookup.dk(2044125242));
                record.Add(StringLookup.dk(2044125234), StringLookup.dk(2044103006));
                record.Add(StringLookup.dk(2044125205), StringLookup.dk(2044125291));
                record.Add(StringLookup.dk(2044125283), StringLookup.dk(2044125255));
                record.Add(StringLookup.dk(2044125375), StringLookup.dk(2044125333));
                record.Add(StringLookup.dk(2044125325), StringLookup.dk(2044125409));
                record.Add(StringLookup.dk(2044125401), StringLookup.dk(2044125399));
                record.Add(StringLookup.dk(2044125391), StringLookup.dk(2044129058));
                record.Add(StringLookup.dk(2044129050), StringLookup.dk(2044129148));
                record.Add(StringLookup.dk(2044129140), StringLookup.dk(2044108568));
                record.Add(StringLookup.dk(2044129096), StringLookup.dk(2044129194));
                record.Add(StringLookup.dk(2044129186), StringLookup.dk(2044104885));
                record.Add(StringLookup.dk(2044129164), StringLookup.dk(2044129265));
                record.Add(StringLookup.dk(2044129257), StringLookup.dk(2044129252));
                return record;
            }
            // Any other token falls through to a database read, which is the only ToRecord path
            // that sets the result status.
            Dictionary<string, object> retVal= this.Dtr.GetRecord(query.ToRecord(Hash), Hash);
            this.SetResultStatus();
            return retVal;
        }
        public override object ToValue(Dictionary<string, object> Hash)
        {
            object retVal=null;
            // Only token "hZXffw" produces a paged list. Any other token returns null, though
            // SetResultStatus still runs.
            if (Hash[Consts.IjMcDg].C2Str() == "hZXffw")
            {
                int TotalRecords = 0;
                // A blank entry under Consts.IjBcAu is written back into Hash as "VNeXffw". For
                // example, an empty string there becomes "VNeXffw", and that same value is passed
                // to GetPagedList and stays visible to the caller.
                Hash[Consts.IjBcAu] = Hash[Consts.IjBcAu].IsBlank() ? "VNeXffw" : Hash[Consts.IjBcAu].C2Str();
                retVal = this.Dtr.GetPagedList(query.ToValue(Hash), Hash, Hash[Consts.Ii84nsQ].C2Int(), Hash[Consts.Ii84nsg].C2Int(), Consts.Ig_XrA, Hash[Consts.IjBcAu].C2Str(), out TotalRecords);
                // The total row count comes back through Hash under Consts.IjZAAQ, because the
                // method's return value carries only the page itself.
                Hash[Consts.IjZAAQ] = TotalRecords;
            }
            this.SetResultStatus();
            return retVal;
        }
        public override LiteSet ToSet(Dictionary<string,object> Hash)
        {
            // Like ToTable, this always queries, whatever token is in Hash.
            var set = this.Dtr.GetLiteSet(query.ToSet(Hash), Hash);
            this.SetResultStatus();
            return set;
        }
    }
}
