/*
 * Represents one deductee-type row with a string key DeducteetypePid, a name, and an IsCorporate
 * flag. These are held as ColumnInfo entries in the inherited Store, with Meta naming the class
 * and key. Both constructors run Initialize so the entries exist before any setter indexes Store.
 * String getters return string.Empty and the bool getter returns false when a value is null or
 * DBNull.Value.
 */
using HelperLib.Data;
using HelperLib.Extensions;
using HelperLib.ORM;
using System;
using System.Collections.Generic;
using System.Data;

namespace TdsBAL.ORM
{

    public sealed class TblDeducteetype : BaseORM
    {
        public TblDeducteetype()
        {
            Initialize();
        }

        public TblDeducteetype(HelperLib.DAL.IDataTier dtr)
            : base(dtr)
        {
            Initialize();
        }

        public void Initialize()
        {
            Store = new Dictionary<string, ColumnInfo>(System.StringComparer.OrdinalIgnoreCase);
            Meta = new Dictionary<string, object>(System.StringComparer.OrdinalIgnoreCase);
            // AutoIncrement is false, and the key below is a VarChar with length 45, the same as
            // DeducteetypeFid in TblDeductee.
            Meta["Class"] = "TblDeducteetype";
            Meta["PrimaryKeyName"] = "DeducteetypePid";
            Meta["AutoIncrement"] = false;
            Store["DeducteetypePid"] = new HelperLib.Data.ColumnInfo("DeducteetypePid", true, true, false, false, SqlDbType.VarChar, 45);
            Store["Deducteetypename"] = new HelperLib.Data.ColumnInfo("Deducteetypename", false, false, false, true, SqlDbType.VarChar, 45);
            // IsCorporate is a Bit column with length 0, exposed as a bool.
            Store["IsCorporate"] = new HelperLib.Data.ColumnInfo("IsCorporate", false, false, false, true, SqlDbType.Bit, 0);
        }


        public string DeducteetypePid
        {
            get
            {
                ColumnInfo info = Store.Get("DeducteetypePid");
                // A null Store.Get result, a null value or DBNull.Value all read back as
                // string.Empty.
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return string.Empty;
                return (string)info.Value;
            }
            set
            {
                // The Store indexer throws KeyNotFoundException if Initialize has not added the
                // key.
                Store["DeducteetypePid"].Value = value;
                Store["DeducteetypePid"].ValueSet = true;
            }
        }
        public string Deducteetypename
        {
            get
            {
                ColumnInfo info = Store.Get("Deducteetypename");
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return string.Empty;
                return (string)info.Value;
            }
            set
            {
                Store["Deducteetypename"].Value = value;
                Store["Deducteetypename"].ValueSet = true;
            }
        }


        public bool IsCorporate
        {
            get
            {
                ColumnInfo info = Store.Get("IsCorporate");
                // An unset flag reads as false, the same as one explicitly set to false.
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return false;
                return (bool)info.Value;
            }
            set
            {
                // ValueSet is set to true even when the value written is false.
                Store["IsCorporate"].Value = value;
                Store["IsCorporate"].ValueSet = true;
            }
        }
    }

}
