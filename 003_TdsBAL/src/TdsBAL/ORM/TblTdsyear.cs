/*
 * Maps one row of the cls-schema year table onto a case-insensitive column store. Initialize
 * registers the four columns and the table settings, and each property reads or writes its
 * ColumnInfo entry by column name. The Int columns read as Int32.MinValue when null, and setting
 * ValueConverter.NullInt writes null. TDSYearMasterFID is held as a string, with the same VarChar
 * type and trailing number as the key of TblTdsyearmaster.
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
    public sealed class TblTdsyear : BaseORM
    {
        #region Constructors

        public TblTdsyear()
        {
            Initialize();
        }

        public TblTdsyear(IDataTier dtr) : base(dtr)
        {
            Initialize();
        }

        public void Initialize()
        {
            Store = new Dictionary<String, ColumnInfo>(StringComparer.OrdinalIgnoreCase);
            Meta = new Dictionary<String, Object>(StringComparer.OrdinalIgnoreCase);
            Meta["Schema"] = "cls";
            Meta["PrimaryKeyName"] = "TDSYearPID";
            // HasKVPVersion is true, as in TblTdsSectionNumber.
            Meta["HasKVPVersion"] = true;

            // TDSYearPID has its first three flags true, the only column here with more than one
            // flag set. Its first flag matches PrimaryKeyName.
            Store["TDSYearPID"] = new ColumnInfo("TDSYearPID", true, true, true, false, SqlDbType.Int, 0);
            // CompanyFID has all four flags false, unlike the same-named column in
            // TblTdsSectionNumber, whose fourth flag is true.
            Store["CompanyFID"] = new ColumnInfo("CompanyFID", false, false, false, false, SqlDbType.Int, 0);
            Store["TDSYearMasterFID"] = new ColumnInfo("TDSYearMasterFID", false, false, false, true, SqlDbType.VarChar,
                50);
            Store["IsPeriodLocked"] = new ColumnInfo("IsPeriodLocked", false, false, false, true, SqlDbType.Bit, 0);
        }

        #endregion

        #region Properties

        public Int32 TdsyearPid
        {
            get
            {
                ColumnInfo i = Store.Get("TDSYearPID");
                if (i == null || i.Value == null || i.Value == DBNull.Value)
                {
                    return Int32.MinValue;
                }
                return (Int32) i.Value;
            }
            set
            {
                // Setting ValueConverter.NullInt stores null, and the getter then returns
                // Int32.MinValue. Every other value, 0 included, is kept.
                if (value == ValueConverter.NullInt)
                    Store["TDSYearPID"].Value = null;
                else
                    Store["TDSYearPID"].Value = value;
                Store["TDSYearPID"].ValueSet = true;
            }
        }

        public Int32 CompanyFid
        {
            get
            {
                ColumnInfo i = Store.Get("CompanyFID");
                if (i == null || i.Value == null || i.Value == DBNull.Value)
                {
                    return Int32.MinValue;
                }
                // Unboxing cast: a stored value that is not an Int32 throws InvalidCastException.
                return (Int32) i.Value;
            }
            set
            {
                if (value == ValueConverter.NullInt)
                    Store["CompanyFID"].Value = null;
                else
                    Store["CompanyFID"].Value = value;
                Store["CompanyFID"].ValueSet = true;
            }
        }

        public String TdsyearmasterFid
        {
            get
            {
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

        public Boolean IsPeriodLocked
        {
            get
            {
                // Null or DBNull reads as false, so an unlocked period and an unset flag look the
                // same.
                ColumnInfo i = Store.Get("IsPeriodLocked");
                if (i == null || i.Value == null || i.Value == DBNull.Value)
                {
                    return false;
                }
                return (Boolean) i.Value;
            }
            set
            {
                // Always stores a non-null bool, so this property alone cannot write null to the
                // column.
                Store["IsPeriodLocked"].Value = value;
                Store["IsPeriodLocked"].ValueSet = true;
            }
        }

        #endregion
    }
}
