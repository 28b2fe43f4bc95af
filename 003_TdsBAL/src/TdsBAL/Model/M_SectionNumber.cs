/*
 * Stores and lists TblTdsSectionNumber records, reading through an IQuery from
 * SelectFragmentDatabase. Save and Delete act only when the Hash entry under dk(2044104540) holds
 * their own value. Save calls SaveORM, which fills a record from Hash plus the company and year in
 * Users, then creates or updates it by mode. ToValue returns a paged list and writes its record
 * count back into Hash. ToTable, ToRecord and ToSet pass lh output and Hash straight to Dtr.
 */
using HelperLib.Data;
using HelperLib.Enums;
using HelperLib.Extensions;
using HelperLib.Model;
using HelperLib.ORM;
using HelperLib.Queries;
using System.Collections.Generic;
using TdsBAL.Globals;
using TdsBAL.ORM;
using TdsBAL.Queries;
using TdsBAL.Utils;

namespace TdsBAL.Model
{
    public class M_SectionNumber : ModelBase
    {
        IQuery lh = new SelectFragmentDatabase().GetActiveContext();
        public M_SectionNumber()
        { }
        public override void Load(BaseORM tbl)
        {
            tbl.SetDAL(Dtr);
            tbl.Load(string.Empty);
            this.SetResultStatus();
        }
        public void SaveORM(Dictionary<string, object> Hash, CRUDMode mode)
        {
            TblTdsSectionNumber lt = new TblTdsSectionNumber(Dtr);
            lt.Tdscertificatenoprefix = Hash[StringLookup.dk(2044124957)].C2Str();
            
            // Prefix and suffix columns each get a unique constraint with the same dk(2044120855)
            // argument, set on lt before Create or Update is called.
            lt.ColumnInfo[StringLookup.dk(2044124940)].SetUniqueConstraints(new string[] { StringLookup.dk(2044120855) });
            lt.Tdscertificatenopsuffix = Hash[StringLookup.dk(2044125033)].C2Str();
            lt.ColumnInfo[StringLookup.dk(2044125031)].SetUniqueConstraints(new string[] { StringLookup.dk(2044120855) });

            // Company and year come from Users rather than Hash, so a record is saved under
            // whatever Users.CompanyID and Users.YearID hold at save time.
            lt.CompanyFid = Users.CompanyID;
            lt.TanregistrationFid = Hash[StringLookup.dk(2044124997)].C2Int();
            // TdssectionFid is kept as text via C2Str, while TanregistrationFid is converted with
            // C2Int.
            lt.TdssectionFid = Hash[StringLookup.dk(2044104103)].C2Str();
            lt.TdsyearFid = Users.YearID;
            if (mode == CRUDMode.New)
            {
                lt.Create();
            }
            else
            {
                // The key is read from Hash only when updating.
                lt.SectionNumberPid = Hash[StringLookup.dk(2044125109)].C2Int();
                lt.Update();
            }
            this.SetResultStatus();
        }
        public override void Save(Dictionary<string, object> Hash, CRUDMode mode)
        {
            if (Hash[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044125093))    //save
            {
                SaveORM(Hash, mode);
                this.SetResultStatus();
            }
        }

        public override void Delete(Dictionary<string, object> Hash)
        {
            if (Hash[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044125065))    //delete
            {
                TblTdsSectionNumber lt = new TblTdsSectionNumber(Dtr);
                lt.SectionNumberPid = Hash[StringLookup.dk(2044125109)].C2Int();
                // Unlike SaveORM, no constraints are configured on lt before Delete.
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
            if (Hash[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044125183))     //show combo
            {
                int reccount = 0;
                // A blank entry under dk(2044117700) defaults to dk(2044125155), the same value
                // passed as GetPagedList's fixed column argument, so in that case both arguments
                // carry one value.
                Hash[StringLookup.dk(2044117700)] = Hash[StringLookup.dk(2044117700)].IsBlank() ? StringLookup.dk(2044125155) : Hash[StringLookup.dk(2044117700)].C2Str();
                o = Dtr.GetPagedList(lh.ToValue(Hash), Hash, Hash[StringLookup.dk(2044117282)].C2Int(), Hash[StringLookup.dk(2044117266)].C2Int(), StringLookup.dk(2044125155), Hash[StringLookup.dk(2044117700)].C2Str(), out reccount);
                // The out count is written into Hash for the caller; other action values leave
                // Hash unchanged and return null.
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

    }
}
