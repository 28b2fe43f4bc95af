/*
 * Maps one row of the cls-schema section table onto a case-insensitive column store, following the
 * same pattern as the other ORM classes. Initialize registers one ColumnInfo per column plus the
 * table settings in Meta. Each property reads or writes its entry by column name. The primary key
 * is a VarChar string rather than an Int, so its property reads String.Empty when unset and maps
 * no sentinel on write. Two Bit columns are exposed as Boolean properties that read false when
 * their value is null or DBNull.
 */
using System;
using System.Collections.Generic;
using System.Data;
using HelperLib.Conversion;
using HelperLib.DAL;
using HelperLib.Data;
using HelperLib.Extensions;
using HelperLib.ORM;

namespace TdsBAL.ORM
{
    public sealed class TblTdssection : BaseORM
    {
        #region Construtors

        public TblTdssection()
        {
            // Initialize must run before any property is used, because every setter indexes Store
            // directly.
            Initialize();
        }

        public TblTdssection(IDataTier dtr) : base(dtr)
        {
            Initialize();
        }

        public void Initialize()
        {
            Store = new Dictionary<String, ColumnInfo>(StringComparer.OrdinalIgnoreCase);
            Meta = new Dictionary<String, Object>(StringComparer.OrdinalIgnoreCase);
            Meta["Schema"] = "cls";
            Meta["PrimaryKeyName"] = "TDSSectionPID";
            // HasKVPVersion is false here, whereas TblTdsSectionNumber and TblTdsyear set it to
            // true.
            Meta["HasKVPVersion"] = false;

            // TDSSectionPID and TDSYearMasterFID are the two columns whose second ColumnInfo flag
            // is true. Only TDSSectionPID has the first flag set, matching PrimaryKeyName.
            Store["TDSSectionPID"] = new ColumnInfo("TDSSectionPID", true, true, false, false, SqlDbType.VarChar, 45);
            Store["TDSYearMasterFID"] = new ColumnInfo("TDSYearMasterFID", false, true, false, true, SqlDbType.VarChar,
                50);
            Store["TDSSectionCode"] = new ColumnInfo("TDSSectionCode", false, false, false, true, SqlDbType.VarChar, 45);
            // TDSSectionName carries 1000 as its trailing number, the largest in this class; the
            // code column carries 45.
            Store["TDSSectionName"] = new ColumnInfo("TDSSectionName", false, false, false, true, SqlDbType.VarChar,
                1000);
            // The Bit columns carry 0 as their trailing number, as the Int columns in the other
            // classes do.
            Store["IsTDSSection"] = new ColumnInfo("IsTDSSection", false, false, false, true, SqlDbType.Bit, 0);
            Store["IsTCSSection"] = new ColumnInfo("IsTCSSection", false, false, false, true, SqlDbType.Bit, 0);
            Store["FormNo"] = new ColumnInfo("FormNo", false, false, false, true, SqlDbType.VarChar, 45);
            Store["CertificateType"] = new ColumnInfo("CertificateType", false, false, false, true, SqlDbType.VarChar,
                45);
        }

        #endregion

        #region Properties

        public String TdssectionPid
        {
            get
            {
                // A missing entry, null and DBNull all read as String.Empty, so an unset key and
                // an empty key look the same through this property.
                ColumnInfo i = Store.Get("TDSSectionPID");
                if (i == null || i.Value == null || i.Value == DBNull.Value)
                {
                    return String.Empty;
                }
                return (String) i.Value;
            }
            set
            {
                // Stores the string exactly as given, null included, and raises ValueSet whether
                // or not the value changed.
                Store["TDSSectionPID"].Value = value;
                Store["TDSSectionPID"].ValueSet = true;
            }
        }

        public String TdsyearmasterFid
        {
            get
            {
                // Holds the year-master key as text, with the same VarChar type and trailing
                // number 50 as TDSYearMasterPID in TblTdsyearmaster.
                ColumnInfo i = Store.Get("TDSYearMasterFID");
                if (i == null || i.Value == null || i.Value == DBNull.Value)
                {
                    return String.Empty;
                }
                return (String) i.Value;
            }
            set
            {
                Store["TDSYearMasterFID"].Value = value;
                Store["TDSYearMasterFID"].ValueSet = true;
            }
        }

        public String Tdssectioncode
        {
            get
            {
                ColumnInfo i = Store.Get("TDSSectionCode");
                if (i == null || i.Value == null || i.Value == DBNull.Value)
                {
                    return String.Empty;
                }
                return (String) i.Value;
            }
            set
            {
                Store["TDSSectionCode"].Value = value;
                Store["TDSSectionCode"].ValueSet = true;
            }
        }

        public String Tdssectionname
        {
            get
            {
                ColumnInfo i = Store.Get("TDSSectionName");
                if (i == null || i.Value == null || i.Value == DBNull.Value)
                {
                    return String.Empty;
                }
                return (String) i.Value;
            }
            set
            {
                Store["TDSSectionName"].Value = value;
                Store["TDSSectionName"].ValueSet = true;
            }
        }

        public Boolean IstdsSection
        {
            get
            {
                // Null or DBNull reads as false, so a column never set cannot be told from one
                // stored as false.
                ColumnInfo i = Store.Get("IsTDSSection");
                if (i == null || i.Value == null || i.Value == DBNull.Value)
                {
                    return false;
                }
                // Unboxing cast: a stored value of any other type, such as an Int32 of 1, throws
                // InvalidCastException.
                return (Boolean) i.Value;
            }
            set
            {
                // The bool is boxed and stored as it is. No value maps to null, so this setter can
                // never clear the column.
                Store["IsTDSSection"].Value = value;
                Store["IsTDSSection"].ValueSet = true;
            }
        }

        public Boolean IstcsSection
        {
            get
            {
                ColumnInfo i = Store.Get("IsTCSSection");
                if (i == null || i.Value == null || i.Value == DBNull.Value)
                {
                    return false;
                }
                return (Boolean) i.Value;
            }
            set
            {
                // Same rules as IstdsSection: null reads as false, and writes always store a
                // non-null bool.
                Store["IsTCSSection"].Value = value;
                Store["IsTCSSection"].ValueSet = true;
            }
        }

        public String FormNo
        {
            get
            {
                ColumnInfo i = Store.Get("FormNo");
                if (i == null || i.Value == null || i.Value == DBNull.Value)
                {
                    return String.Empty;
                }
                return (String) i.Value;
            }
            set
            {
                // FormNo and CertificateType are both VarChar with a trailing number of 45 and
                // read String.Empty when null.
                Store["FormNo"].Value = value;
                Store["FormNo"].ValueSet = true;
            }
        }

        public String CertificateType
        {
            get
            {
                ColumnInfo i = Store.Get("CertificateType");
                if (i == null || i.Value == null || i.Value == DBNull.Value)
                {
                    return String.Empty;
                }
                return (String) i.Value;
            }
            set
            {
                Store["CertificateType"].Value = value;
                Store["CertificateType"].ValueSet = true;
            }
        }

        #endregion
    }
}
