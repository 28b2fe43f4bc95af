/*
 * Holds one deductee-group row: an auto-increment int key DeducteegroupPid, a Groupname string and
 * a CompanyFid int. These are stored as ColumnInfo entries in the inherited Store, and Meta names
 * the class and the key. Both constructors call Initialize so the entries exist before setters
 * index them. Int properties map a null or DBNull.Value to int.MinValue on read and store
 * ValueConverter.NullInt as null on write. Groupname reads back string.Empty when unset.
 */
using HelperLib.Conversion;
using HelperLib.Data;
using HelperLib.Extensions;
using HelperLib.ORM;
using System;
using System.Collections.Generic;
using System.Data;

namespace TdsBAL.ORM
{
    public sealed class TblDeducteegroup : BaseORM
    {
        public TblDeducteegroup()
        {
            Initialize();
        }

        public TblDeducteegroup(HelperLib.DAL.IDataTier dtr)
            : base(dtr)
        {
            Initialize();
        }


        public void Initialize()
        {
            // Case-insensitive keys let "groupname" and "Groupname" reach one entry; rebuilding
            // the dictionaries drops earlier values.
            Store = new Dictionary<string, ColumnInfo>(System.StringComparer.OrdinalIgnoreCase);
            Meta = new Dictionary<string, object>(System.StringComparer.OrdinalIgnoreCase);

            Meta["Class"] = "TblDeducteegroup";
            Meta["PrimaryKeyName"] = "DeducteegroupPid";
            Meta["AutoIncrement"] = true;

            // This is the only entry whose first three flags are true, which agrees with
            // AutoIncrement being true above.
            Store["DeducteegroupPid"] = new HelperLib.Data.ColumnInfo("DeducteegroupPid", true, true, true, false, SqlDbType.Int, 0);
            Store["Groupname"] = new HelperLib.Data.ColumnInfo("Groupname", false, false, false, true, SqlDbType.VarChar, 250);
            // Here CompanyFid's fourth flag is true, unlike CompanyFid in TblDeductee, where all
            // four flags are false.
            Store["CompanyFid"] = new HelperLib.Data.ColumnInfo("CompanyFid", false, false, false, true, SqlDbType.Int, 0);
        }

        public int DeducteegroupPid
        {
            get
            {
                ColumnInfo info = Store.Get("DeducteegroupPid");
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return int.MinValue;
                // Unboxing requires a boxed int; any other numeric type in the entry throws
                // InvalidCastException.
                return (int)info.Value;
            }
            set
            {
                // For example, writing ValueConverter.NullInt stores null, and a later read
                // returns int.MinValue.
                if (value == ValueConverter.NullInt)
                    Store["DeducteegroupPid"].Value = null;
                else
                    Store["DeducteegroupPid"].Value = value;
                Store["DeducteegroupPid"].ValueSet = true;
            }
        }
        public string Groupname
        {
            get
            {
                ColumnInfo info = Store.Get("Groupname");
                // Null and DBNull.Value both come back as string.Empty.
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return string.Empty;
                return (string)info.Value;
            }
            set
            {
                Store["Groupname"].Value = value;
                Store["Groupname"].ValueSet = true;
            }
        }
        public int CompanyFid
        {
            get
            {
                ColumnInfo info = Store.Get("CompanyFid");
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return int.MinValue;
                return (int)info.Value;
            }
            set
            {
                if (value == ValueConverter.NullInt)
                    Store["CompanyFid"].Value = null;
                else
                    Store["CompanyFid"].Value = value;
                Store["CompanyFid"].ValueSet = true;
            }
        }
    }
}
