/*
 * Maps one row of a cls-schema table onto a case-insensitive column store. Initialize fills Store
 * with one ColumnInfo per column and fills Meta with table-level settings. Each typed property
 * then reads or writes its own Store entry by column name and keeps no field of its own. The
 * setters index Store directly, so they depend on Initialize having added every key first; both
 * constructors call it for that reason. Int columns read as Int32.MinValue when empty and string
 * columns read as String.Empty, so neither getter ever returns null.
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
    public sealed class TblTdsSectionNumber:BaseORM
    {
        #region Construtors

        public TblTdsSectionNumber()
        {
            // Both constructors end in Initialize, so every new instance starts with all seven
            // column entries present. The IDataTier overload passes dtr to the base constructor
            // before Initialize runs.
            Initialize();
        }

        public TblTdsSectionNumber(IDataTier dtr) : base(dtr)
        {
            Initialize();
        }

        /// <summary>
        /// Public and callable again: a second call swaps in new dictionaries and discards every
        /// value assigned so far.
        /// </summary>
        public void Initialize()
        {
            // OrdinalIgnoreCase lets a lookup such as Store.Get("tdssectionfid") reach the
            // TDSSectionFID entry.
            Store = new Dictionary<String, ColumnInfo>(StringComparer.OrdinalIgnoreCase);
            Meta = new Dictionary<String, Object>(StringComparer.OrdinalIgnoreCase);
            Meta["Schema"] = "cls";
            // Names the Store key that serves as the primary key; TDSSectionNumberPID is also the
            // only column here whose first ColumnInfo flag is true.
            Meta["PrimaryKeyName"] = "TDSSectionNumberPID";
            Meta["HasKVPVersion"] = true;

            // The trailing number is 0 for the Int columns and 45 or 50 for the VarChar ones.
            // TDSSectionFID is VarChar although the other FID columns are Int.
            Store["TDSSectionNumberPID"] = new ColumnInfo("TDSSectionNumberPID", true, false, true, false, SqlDbType.Int,
                0);
            Store["CompanyFID"] = new ColumnInfo("CompanyFID", false, false, false, true, SqlDbType.Int, 0);
            Store["TDSYearFID"] = new ColumnInfo("TDSYearFID", false, false, false, true, SqlDbType.Int, 0);
            Store["TanRegistrationFID"] = new ColumnInfo("TanRegistrationFID", false, false, false, true, SqlDbType.Int,
                0);
            Store["TDSSectionFID"] = new ColumnInfo("TDSSectionFID", false, false, false, true, SqlDbType.VarChar, 45);
            Store["TDSCertificatenoprefix"] = new ColumnInfo("TDSCertificatenoprefix", false, false, false, true,
                SqlDbType.VarChar, 50);
            Store["TDSCertificatenopsuffix"] = new ColumnInfo("TDSCertificatenopsuffix", false, false, false, true,
                SqlDbType.VarChar, 50);
        }

        #endregion

        #region Properties

        public Int32 SectionNumberPid
        {
            get
            {
                // Store.Get comes from HelperLib.Extensions; the null test on i covers a lookup
                // that yields no entry. A missing entry, null and DBNull.Value all read as
                // Int32.MinValue.
                ColumnInfo i = Store.Get("TDSSectionNumberPID");
                if (i == null || i.Value == null || i.Value == DBNull.Value)
                {
                    return Int32.MinValue;
                }
                // Unboxing cast: a value stored as any other type, for example an Int64, throws
                // InvalidCastException here.
                return (Int32) i.Value;
            }
            set
            {
                // Setting ValueConverter.NullInt writes null, which the getter then reports as
                // Int32.MinValue. Any other number, 0 included, is stored as given.
                if (value == ValueConverter.NullInt)
                    Store["TDSSectionNumberPID"].Value = null;
                else
                    Store["TDSSectionNumberPID"].Value = value;
                // ValueSet is raised on every assignment, including one that stores null, so
                // clearing a column still sets the flag.
                Store["TDSSectionNumberPID"].ValueSet = true;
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
                return (Int32) i.Value;
            }
            set
            {
                // Same sentinel mapping as SectionNumberPid: NullInt becomes null, and null reads
                // back as Int32.MinValue.
                if (value == ValueConverter.NullInt)
                    Store["CompanyFID"].Value = null;
                else
                    Store["CompanyFID"].Value = value;
                Store["CompanyFID"].ValueSet = true;
            }
        }

        public Int32 TdsyearFid
        {
            get
            {
                ColumnInfo i = Store.Get("TDSYearFID");
                if (i == null || i.Value == null || i.Value == DBNull.Value)
                {
                    return Int32.MinValue;
                }
                return (Int32) i.Value;
            }
            set
            {
                if (value == ValueConverter.NullInt)
                    Store["TDSYearFID"].Value = null;
                else
                    Store["TDSYearFID"].Value = value;
                Store["TDSYearFID"].ValueSet = true;
            }
        }

        public Int32 TanregistrationFid
        {
            get
            {
                ColumnInfo i = Store.Get("TanRegistrationFID");
                if (i == null || i.Value == null || i.Value == DBNull.Value)
                {
                    return Int32.MinValue;
                }
                return (Int32) i.Value;
            }
            set
            {
                if (value == ValueConverter.NullInt)
                    Store["TanRegistrationFID"].Value = null;
                else
                    Store["TanRegistrationFID"].Value = value;
                Store["TanRegistrationFID"].ValueSet = true;
            }
        }

        public String TdssectionFid
        {
            get
            {
                ColumnInfo i = Store.Get("TDSSectionFID");
                // A stored null and a stored empty string both read as String.Empty, so a caller
                // cannot tell them apart through this property.
                if (i == null || i.Value == null || i.Value == DBNull.Value)
                {
                    return String.Empty;
                }
                return (String) i.Value;
            }
            set
            {
                // No conversion on write: a null argument is stored as null, unlike the Int32
                // setters, which map a sentinel value.
                Store["TDSSectionFID"].Value = value;
                Store["TDSSectionFID"].ValueSet = true;
            }
        }

        public String Tdscertificatenoprefix
        {
            get
            {
                ColumnInfo i = Store.Get("TDSCertificatenoprefix");
                if (i == null || i.Value == null || i.Value == DBNull.Value)
                {
                    return String.Empty;
                }
                return (String) i.Value;
            }
            set
            {
                // Both certificate-number columns are VarChar with a trailing number of 50 and
                // follow the same null-to-empty reading.
                Store["TDSCertificatenoprefix"].Value = value;
                Store["TDSCertificatenoprefix"].ValueSet = true;
            }
        }

        public String Tdscertificatenopsuffix
        {
            get
            {
                ColumnInfo i = Store.Get("TDSCertificatenopsuffix");
                if (i == null || i.Value == null || i.Value == DBNull.Value)
                {
                    return String.Empty;
                }
                return (String) i.Value;
            }
            set
            {
                // The key spelling TDSCertificatenopsuffix must match the Initialize entry. Only
                // the letter case may differ, because of the OrdinalIgnoreCase comparer.
                Store["TDSCertificatenopsuffix"].Value = value;
                Store["TDSCertificatenopsuffix"].ValueSet = true;
            }
        }

        #endregion
    }
}
