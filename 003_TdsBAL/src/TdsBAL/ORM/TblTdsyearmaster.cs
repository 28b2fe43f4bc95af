/*
 * Maps one row of the cls-schema year-master table onto a case-insensitive column store, following
 * the shared ORM pattern. Initialize registers eleven columns and the table settings, and each
 * property reads or writes its ColumnInfo entry by column name. The key is a VarChar string. The
 * start and the end each have a VarChar month column of trailing size 6 alongside Int month-value
 * and year columns, and the assessment year is kept as text. The Int properties read
 * Int32.MinValue for null and write null for ValueConverter.NullInt. The declaration date is
 * exposed as an untyped Object.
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
    public sealed class TblTdsyearmaster:BaseORM
    {
        #region Construtors

        public TblTdsyearmaster()
        {
            // Both constructors call Initialize, so every column key exists before the first
            // property access.
            Initialize();
        }

        public TblTdsyearmaster(IDataTier dtr) : base(dtr)
        {
            Initialize();
        }

        public void Initialize()
        {
            Store = new Dictionary<String, ColumnInfo>(StringComparer.OrdinalIgnoreCase);
            Meta = new Dictionary<String, Object>(StringComparer.OrdinalIgnoreCase);
            Meta["Schema"] = "cls";
            Meta["PrimaryKeyName"] = "TDSYearMasterPID";
            // HasKVPVersion is false, as in TblTdssection.
            Meta["HasKVPVersion"] = false;

            // Only TDSYearMasterPID has its first two flags true. The eight columns after it,
            // through TDSYearMasterAssessmentYear, have all four flags false, and only the last
            // two columns have the fourth flag true.
            Store["TDSYearMasterPID"] = new ColumnInfo("TDSYearMasterPID", true, true, false, false, SqlDbType.VarChar,
                50);
            Store["TDSYearMasterName"] = new ColumnInfo("TDSYearMasterName", false, false, false, false,
                SqlDbType.VarChar, 45);
            // The month text columns carry 6 as their trailing number, and the Int columns carry
            // 0.
            Store["TDSYearMasterStartMonth"] = new ColumnInfo("TDSYearMasterStartMonth", false, false, false, false,
                SqlDbType.VarChar, 6);
            Store["TDSYearMasterStartYear"] = new ColumnInfo("TDSYearMasterStartYear", false, false, false, false,
                SqlDbType.Int, 0);
            Store["TDSYearMasterStartMonthVal"] = new ColumnInfo("TDSYearMasterStartMonthVal", false, false, false,
                false, SqlDbType.Int, 0);
            Store["TDSYearMasterEndMonth"] = new ColumnInfo("TDSYearMasterEndMonth", false, false, false, false,
                SqlDbType.VarChar, 6);
            Store["TDSYearMasterEndYear"] = new ColumnInfo("TDSYearMasterEndYear", false, false, false, false,
                SqlDbType.Int, 0);
            Store["TDSYearMasterEndMonthVal"] = new ColumnInfo("TDSYearMasterEndMonthVal", false, false, false, false,
                SqlDbType.Int, 0);
            // The assessment year is VarChar with a trailing number of 20, so it is read back as a
            // string rather than an Int.
            Store["TDSYearMasterAssessmentYear"] = new ColumnInfo("TDSYearMasterAssessmentYear", false, false, false,
                false, SqlDbType.VarChar, 20);
            Store["DefaultTDSYearDeclarationFormPath"] = new ColumnInfo("DefaultTDSYearDeclarationFormPath", false,
                false, false, true, SqlDbType.VarChar, 1024);
            // A DateTime column with 0 as its trailing number, like the Int and Bit columns.
            Store["DefaultMaxDeclarationDate"] = new ColumnInfo("DefaultMaxDeclarationDate", false, false, false, true,
                SqlDbType.DateTime, 0);
        }

        #endregion

        #region Properties

        public String TdsyearmasterPid
        {
            get
            {
                // A missing entry, null and DBNull all read as String.Empty.
                ColumnInfo i = Store.Get("TDSYearMasterPID");
                if (i == null || i.Value == null || i.Value == DBNull.Value)
                {
                    return String.Empty;
                }
                return (String) i.Value;
            }
            set
            {
                Store["TDSYearMasterPID"].Value = value;
                Store["TDSYearMasterPID"].ValueSet = true;
            }
        }

        public String Tdsyearmastername
        {
            get
            {
                ColumnInfo i = Store.Get("TDSYearMasterName");
                if (i == null || i.Value == null || i.Value == DBNull.Value)
                {
                    return String.Empty;
                }
                return (String) i.Value;
            }
            set
            {
                Store["TDSYearMasterName"].Value = value;
                Store["TDSYearMasterName"].ValueSet = true;
            }
        }

        public String Tdsyearmasterstartmonth
        {
            get
            {
                // Returns the stored month text unchanged. Nothing keeps it consistent with
                // Tdsyearmasterstartmonthval; the two are separate columns.
                ColumnInfo i = Store.Get("TDSYearMasterStartMonth");
                if (i == null || i.Value == null || i.Value == DBNull.Value)
                {
                    return String.Empty;
                }
                return (String) i.Value;
            }
            set
            {
                Store["TDSYearMasterStartMonth"].Value = value;
                Store["TDSYearMasterStartMonth"].ValueSet = true;
            }
        }

        public Int32 Tdsyearmasterstartyear
        {
            get
            {
                ColumnInfo i = Store.Get("TDSYearMasterStartYear");
                if (i == null || i.Value == null || i.Value == DBNull.Value)
                {
                    // Int32.MinValue is the null reading, so test for it before any arithmetic.
                    // For example, an end year of 2024 minus this sentinel overflows and in an
                    // unchecked context wraps to -2147481624.
                    return Int32.MinValue;
                }
                return (Int32) i.Value;
            }
            set
            {
                // ValueConverter.NullInt is written as null; any other year is stored as given.
                if (value == ValueConverter.NullInt)
                    Store["TDSYearMasterStartYear"].Value = null;
                else
                    Store["TDSYearMasterStartYear"].Value = value;
                Store["TDSYearMasterStartYear"].ValueSet = true;
            }
        }

        public Int32 Tdsyearmasterstartmonthval
        {
            get
            {
                ColumnInfo i = Store.Get("TDSYearMasterStartMonthVal");
                if (i == null || i.Value == null || i.Value == DBNull.Value)
                {
                    // Null reads as Int32.MinValue, so a caller cannot treat this result as a
                    // valid month value without checking first.
                    return Int32.MinValue;
                }
                return (Int32) i.Value;
            }
            set
            {
                // Same sentinel mapping as the other Int setters; ValueSet is raised in both
                // branches.
                if (value == ValueConverter.NullInt)
                    Store["TDSYearMasterStartMonthVal"].Value = null;
                else
                    Store["TDSYearMasterStartMonthVal"].Value = value;
                Store["TDSYearMasterStartMonthVal"].ValueSet = true;
            }
        }

        public String Tdsyearmasterendmonth
        {
            get
            {
                ColumnInfo i = Store.Get("TDSYearMasterEndMonth");
                if (i == null || i.Value == null || i.Value == DBNull.Value)
                {
                    return String.Empty;
                }
                return (String) i.Value;
            }
            set
            {
                Store["TDSYearMasterEndMonth"].Value = value;
                Store["TDSYearMasterEndMonth"].ValueSet = true;
            }
        }

        public Int32 Tdsyearmasterendyear
        {
            get
            {
                ColumnInfo i = Store.Get("TDSYearMasterEndYear");
                if (i == null || i.Value == null || i.Value == DBNull.Value)
                {
                    // Same sentinel as the start year: check for Int32.MinValue before comparing
                    // or subtracting years.
                    return Int32.MinValue;
                }
                return (Int32) i.Value;
            }
            set
            {
                if (value == ValueConverter.NullInt)
                    Store["TDSYearMasterEndYear"].Value = null;
                else
                    Store["TDSYearMasterEndYear"].Value = value;
                Store["TDSYearMasterEndYear"].ValueSet = true;
            }
        }

        public Int32 Tdsyearmasterendmonthval
        {
            get
            {
                ColumnInfo i = Store.Get("TDSYearMasterEndMonthVal");
                if (i == null || i.Value == null || i.Value == DBNull.Value)
                {
                    // Unboxing cast: a stored value that is not an Int32 throws
                    // InvalidCastException.
                    return Int32.MinValue;
                }
                return (Int32) i.Value;
            }
            set
            {
                // Writing ValueConverter.NullInt clears the end month value to null.
                if (value == ValueConverter.NullInt)
                    Store["TDSYearMasterEndMonthVal"].Value = null;
                else
                    Store["TDSYearMasterEndMonthVal"].Value = value;
                Store["TDSYearMasterEndMonthVal"].ValueSet = true;
            }
        }

        public String Tdsyearmasterassessmentyear
        {
            get
            {
                ColumnInfo i = Store.Get("TDSYearMasterAssessmentYear");
                if (i == null || i.Value == null || i.Value == DBNull.Value)
                {
                    // Null or DBNull reads as String.Empty.
                    return String.Empty;
                }
                return (String) i.Value;
            }
            set
            {
                Store["TDSYearMasterAssessmentYear"].Value = value;
                Store["TDSYearMasterAssessmentYear"].ValueSet = true;
            }
        }

        public String Defaulttdsyeardeclarationformpath
        {
            get
            {
                ColumnInfo i = Store.Get("DefaultTDSYearDeclarationFormPath");
                if (i == null || i.Value == null || i.Value == DBNull.Value)
                {
                    // A path of up to the VarChar trailing size 1024 is stored as given; null
                    // reads back as String.Empty.
                    return String.Empty;
                }
                return (String) i.Value;
            }
            set
            {
                Store["DefaultTDSYearDeclarationFormPath"].Value = value;
                Store["DefaultTDSYearDeclarationFormPath"].ValueSet = true;
            }
        }

        public Object Defaultmaxdeclarationdate
        {
            get
            {
                ColumnInfo i = Store.Get("DefaultMaxDeclarationDate");
                if (i == null || i.Value == null || i.Value == DBNull.Value)
                {
                    // Null and DBNull both come back as null, so callers must check for null
                    // before casting the result.
                    return null;
                }
                // Returns the stored object with no conversion; callers cast it to DateTime
                // themselves.
                return i.Value;
            }
            set
            {
                // Accepts any object without a type check, so a non-DateTime value is stored
                // exactly as passed.
                Store["DefaultMaxDeclarationDate"].Value = value;
                Store["DefaultMaxDeclarationDate"].ValueSet = true;
            }
        }

        #endregion
    }
}
