/*
 * Describes one deductee row as ColumnInfo entries in the inherited Store dictionary. The row
 * holds company, branch, type, contract-type and group references, plus name, PAN, address,
 * contact details and two flags. Meta names the class and the DeducteePid key and marks that key
 * auto-increment. Both constructors, with or without an IDataTier for BaseORM, run Initialize so
 * every entry exists before a setter indexes it. Getters turn a missing or null value into
 * int.MinValue, string.Empty or false, and setters write the entry and set ValueSet to true.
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
    public sealed class TblDeductee : BaseORM
    {
        public TblDeductee()
        {
            // Runs Initialize without handing a data tier to BaseORM.
            Initialize();
        }

        /// <summary>
        /// The data tier goes to the BaseORM constructor first, and only then does Initialize fill
        /// Store and Meta.
        /// </summary>
        public TblDeductee(HelperLib.DAL.IDataTier dtr)
            : base(dtr)
        {
            Initialize();
        }

        public void Initialize()
        {
            // Both dictionaries use StringComparer.OrdinalIgnoreCase, so Store["pan"] and
            // Store["PAN"] reach the same entry as Store["Pan"]. Creating new dictionaries also
            // discards any values held before.
            Store = new Dictionary<string, ColumnInfo>(System.StringComparer.OrdinalIgnoreCase);
            Meta = new Dictionary<string, object>(System.StringComparer.OrdinalIgnoreCase);

            Meta["Class"] = "TblDeductee";
            Meta["PrimaryKeyName"] = "DeducteePid";
            // True here, and DeducteePid below is the only entry whose third flag is true, so the
            // two settings agree.
            Meta["AutoIncrement"] = true;

            // The final argument is a length for VarChar columns, for example 135 for Name and 20
            // for Pan, and 0 for Int and Bit columns. CompanyFid is the only entry here whose four
            // flags are all false.
            Store["CompanyFid"] = new HelperLib.Data.ColumnInfo("CompanyFid", false, false, false, false, SqlDbType.Int, 0);
            Store["DeducteePid"] = new HelperLib.Data.ColumnInfo("DeducteePid", true, true, true, false, SqlDbType.Int, 0);
            // The second flag is true only for DeducteePid and the four references BranchFid,
            // DeducteetypeFid, ContracttypeFid and DeducteegroupFid; CompanyFid leaves it false.
            Store["BranchFid"] = new HelperLib.Data.ColumnInfo("BranchFid", false, true, false, false, SqlDbType.Int, 0);
            // Declared VarChar with length 45, the same as DeducteetypePid in TblDeducteetype, so
            // this reference holds a string code rather than an int.
            Store["DeducteetypeFid"] = new HelperLib.Data.ColumnInfo("DeducteetypeFid", false, true, false, true, SqlDbType.VarChar, 45);
            // VarChar with length 45, the same as ContracttypePid in TblContracttype.
            Store["ContracttypeFid"] = new HelperLib.Data.ColumnInfo("ContracttypeFid", false, true, false, true, SqlDbType.VarChar, 45);
            // Int, matching DeducteegroupPid in TblDeducteegroup, unlike the two string references
            // just above.
            Store["DeducteegroupFid"] = new HelperLib.Data.ColumnInfo("DeducteegroupFid", false, true, false, true, SqlDbType.Int, 0);
            Store["Name"] = new HelperLib.Data.ColumnInfo("Name", false, false, false, true, SqlDbType.VarChar, 135);
            Store["Deducteecode"] = new HelperLib.Data.ColumnInfo("Deducteecode", false, false, false, true, SqlDbType.VarChar, 45);
            Store["Pan"] = new HelperLib.Data.ColumnInfo("Pan", false, false, false, true, SqlDbType.VarChar, 20);
            Store["Flat"] = new HelperLib.Data.ColumnInfo("Flat", false, false, false, true, SqlDbType.VarChar, 255);
            Store["Premise"] = new HelperLib.Data.ColumnInfo("Premise", false, false, false, true, SqlDbType.VarChar, 255);
            Store["Road"] = new HelperLib.Data.ColumnInfo("Road", false, false, false, true, SqlDbType.VarChar, 255);
            Store["Area"] = new HelperLib.Data.ColumnInfo("Area", false, false, false, true, SqlDbType.VarChar, 255);
            Store["Town"] = new HelperLib.Data.ColumnInfo("Town", false, false, false, true, SqlDbType.VarChar, 255);
            Store["Pincode"] = new HelperLib.Data.ColumnInfo("Pincode", false, false, false, true, SqlDbType.VarChar, 45);
            Store["State"] = new HelperLib.Data.ColumnInfo("State", false, false, false, true, SqlDbType.VarChar, 255);
            Store["Country"] = new HelperLib.Data.ColumnInfo("Country", false, false, false, true, SqlDbType.VarChar, 255);
            Store["Phone1"] = new HelperLib.Data.ColumnInfo("Phone1", false, false, false, true, SqlDbType.VarChar, 255);
            Store["Phone2"] = new HelperLib.Data.ColumnInfo("Phone2", false, false, false, true, SqlDbType.VarChar, 255);
            Store["Email"] = new HelperLib.Data.ColumnInfo("Email", false, false, false, true, SqlDbType.VarChar, 255);
            Store["Website"] = new HelperLib.Data.ColumnInfo("Website", false, false, false, true, SqlDbType.VarChar, 255);
            Store["Contactperson"] = new HelperLib.Data.ColumnInfo("Contactperson", false, false, false, true, SqlDbType.VarChar, 255);
            Store["Contactpersonmobile"] = new HelperLib.Data.ColumnInfo("Contactpersonmobile", false, false, false, true, SqlDbType.VarChar, 255);
            Store["Contactpersonemail"] = new HelperLib.Data.ColumnInfo("Contactpersonemail", false, false, false, true, SqlDbType.VarChar, 255);
            Store["CreationMode"] = new HelperLib.Data.ColumnInfo("CreationMode", false, false, false, true, SqlDbType.VarChar, 10);
            // Imported and IsLowerRate are Bit columns with length 0, read and written through
            // bool properties.
            Store["Imported"] = new HelperLib.Data.ColumnInfo("Imported", false, false, false, true, SqlDbType.Bit, 0);
            Store["IsLowerRate"] = new HelperLib.Data.ColumnInfo("IsLowerRate", false, false, false, true, SqlDbType.Bit, 0);
            Store["CertificateNo"] = new HelperLib.Data.ColumnInfo("CertificateNo", false, false, false, true, SqlDbType.VarChar, 30);
            Store["DefaultReason"] = new HelperLib.Data.ColumnInfo("DefaultReason", false, false, false, true, SqlDbType.VarChar, 20);
            Store["TaxIdentificationNumber"] = new HelperLib.Data.ColumnInfo("TaxIdentificationNumber", false, false, false, true, SqlDbType.VarChar, 250);
        }

        /// <summary>
        /// A null or DBNull.Value in the entry, or a null result from Store.Get, reads back as
        /// int.MinValue instead of throwing on the cast.
        /// </summary>
        public int CompanyFid
        {
            get
            {
                ColumnInfo info = Store.Get("CompanyFid");
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return int.MinValue;
                // The cast unboxes, so the stored object must be a boxed int; a value held as a
                // long or decimal would throw InvalidCastException.
                return (int)info.Value;
            }
            set
            {
                // A value equal to ValueConverter.NullInt is stored as null, so the getter then
                // reports int.MinValue rather than that value.
                if (value == ValueConverter.NullInt)
                    Store["CompanyFid"].Value = null;
                else
                    Store["CompanyFid"].Value = value;
                // ValueSet becomes true in both branches, so writing the null marker still counts
                // as an assignment.
                Store["CompanyFid"].ValueSet = true;
            }
        }
        /// <summary>
        /// Follows the same int rules as CompanyFid, so the key reads as int.MinValue whenever its
        /// entry holds null or DBNull.Value.
        /// </summary>
        public int DeducteePid
        {
            get
            {
                ColumnInfo info = Store.Get("DeducteePid");
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return int.MinValue;
                return (int)info.Value;
            }
            set
            {
                // Passing ValueConverter.NullInt clears the key to null while still marking it as
                // set.
                if (value == ValueConverter.NullInt)
                    Store["DeducteePid"].Value = null;
                else
                    Store["DeducteePid"].Value = value;
                Store["DeducteePid"].ValueSet = true;
            }
        }
        /// <summary>
        /// BranchFid uses the same int pattern: null or DBNull.Value in, int.MinValue out.
        /// </summary>
        public int BranchFid
        {
            get
            {
                ColumnInfo info = Store.Get("BranchFid");
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return int.MinValue;
                return (int)info.Value;
            }
            set
            {
                if (value == ValueConverter.NullInt)
                    Store["BranchFid"].Value = null;
                else
                    Store["BranchFid"].Value = value;
                Store["BranchFid"].ValueSet = true;
            }
        }
        /// <summary>
        /// String references have no null-marker check: the setter stores the value as given, so
        /// null reads back as string.Empty and an empty string stays empty.
        /// </summary>
        public string DeducteetypeFid
        {
            get
            {
                ColumnInfo info = Store.Get("DeducteetypeFid");
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return string.Empty;
                return (string)info.Value;
            }
            set
            {
                // The Store indexer throws KeyNotFoundException if the key was never added, which
                // is why setters depend on Initialize having run. Getters use Store.Get and test
                // its result for null instead.
                Store["DeducteetypeFid"].Value = value;
                Store["DeducteetypeFid"].ValueSet = true;
            }
        }
        public string ContracttypeFid
        {
            get
            {
                ColumnInfo info = Store.Get("ContracttypeFid");
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return string.Empty;
                return (string)info.Value;
            }
            set
            {
                Store["ContracttypeFid"].Value = value;
                Store["ContracttypeFid"].ValueSet = true;
            }
        }
        /// <summary>
        /// DeducteegroupFid is an int although the two references above it are strings, so it takes
        /// the NullInt check and the int.MinValue default.
        /// </summary>
        public int DeducteegroupFid
        {
            get
            {
                ColumnInfo info = Store.Get("DeducteegroupFid");
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return int.MinValue;
                return (int)info.Value;
            }
            set
            {
                if (value == ValueConverter.NullInt)
                    Store["DeducteegroupFid"].Value = null;
                else
                    Store["DeducteegroupFid"].Value = value;
                Store["DeducteegroupFid"].ValueSet = true;
            }
        }
        /// <summary>
        /// Deducteecode is a VarChar with length 45 and follows the plain string pattern.
        /// </summary>
        public string Deducteecode
        {
            get
            {
                ColumnInfo info = Store.Get("Deducteecode");
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return string.Empty;
                return (string)info.Value;
            }
            set
            {
                Store["Deducteecode"].Value = value;
                Store["Deducteecode"].ValueSet = true;
            }
        }
        /// <summary>
        /// The setter stores the string as given; the length of 135 in Name's entry is not checked
        /// here.
        /// </summary>
        public string Name
        {
            get
            {
                ColumnInfo info = Store.Get("Name");
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return string.Empty;
                return (string)info.Value;
            }
            set
            {
                Store["Name"].Value = value;
                Store["Name"].ValueSet = true;
            }
        }

        /// <summary>
        /// Pan's entry has length 20. Reads give string.Empty for null or DBNull.Value.
        /// </summary>
        public string Pan
        {
            get
            {
                ColumnInfo info = Store.Get("Pan");
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return string.Empty;
                return (string)info.Value;
            }
            set
            {
                Store["Pan"].Value = value;
                Store["Pan"].ValueSet = true;
            }
        }
        /// <summary>
        /// Flat, Premise, Road, Area, Town, State and Country all have VarChar entries of length
        /// 255 and share this string pattern.
        /// </summary>
        public string Flat
        {
            get
            {
                ColumnInfo info = Store.Get("Flat");
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return string.Empty;
                return (string)info.Value;
            }
            set
            {
                Store["Flat"].Value = value;
                Store["Flat"].ValueSet = true;
            }
        }
        public string Premise
        {
            get
            {
                ColumnInfo info = Store.Get("Premise");
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return string.Empty;
                return (string)info.Value;
            }
            set
            {
                Store["Premise"].Value = value;
                Store["Premise"].ValueSet = true;
            }
        }
        public string Road
        {
            get
            {
                ColumnInfo info = Store.Get("Road");
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return string.Empty;
                return (string)info.Value;
            }
            set
            {
                Store["Road"].Value = value;
                Store["Road"].ValueSet = true;
            }
        }
        public string Area
        {
            get
            {
                ColumnInfo info = Store.Get("Area");
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return string.Empty;
                return (string)info.Value;
            }
            set
            {
                Store["Area"].Value = value;
                Store["Area"].ValueSet = true;
            }
        }
        public string Town
        {
            get
            {
                ColumnInfo info = Store.Get("Town");
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return string.Empty;
                return (string)info.Value;
            }
            set
            {
                Store["Town"].Value = value;
                Store["Town"].ValueSet = true;
            }
        }
        /// <summary>
        /// Pincode is held as a string with length 45, so values such as "012345" keep their
        /// leading zero.
        /// </summary>
        public string Pincode
        {
            get
            {
                ColumnInfo info = Store.Get("Pincode");
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return string.Empty;
                return (string)info.Value;
            }
            set
            {
                Store["Pincode"].Value = value;
                Store["Pincode"].ValueSet = true;
            }
        }
        /// <summary>
        /// State is free text in a 255-length entry, not a reference to another table.
        /// </summary>
        public string State
        {
            get
            {
                ColumnInfo info = Store.Get("State");
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return string.Empty;
                return (string)info.Value;
            }
            set
            {
                Store["State"].Value = value;
                Store["State"].ValueSet = true;
            }
        }
        public string Country
        {
            get
            {
                ColumnInfo info = Store.Get("Country");
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return string.Empty;
                return (string)info.Value;
            }
            set
            {
                Store["Country"].Value = value;
                Store["Country"].ValueSet = true;
            }
        }
        /// <summary>
        /// Phone1 and Phone2 are strings of length 255, so any formatting characters are kept as
        /// entered.
        /// </summary>
        public string Phone1
        {
            get
            {
                ColumnInfo info = Store.Get("Phone1");
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return string.Empty;
                return (string)info.Value;
            }
            set
            {
                Store["Phone1"].Value = value;
                Store["Phone1"].ValueSet = true;
            }
        }
        public string Phone2
        {
            get
            {
                ColumnInfo info = Store.Get("Phone2");
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return string.Empty;
                return (string)info.Value;
            }
            set
            {
                Store["Phone2"].Value = value;
                Store["Phone2"].ValueSet = true;
            }
        }
        /// <summary>
        /// Email and Website are stored without format checks in this class.
        /// </summary>
        public string Email
        {
            get
            {
                ColumnInfo info = Store.Get("Email");
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return string.Empty;
                return (string)info.Value;
            }
            set
            {
                Store["Email"].Value = value;
                Store["Email"].ValueSet = true;
            }
        }
        public string Website
        {
            get
            {
                ColumnInfo info = Store.Get("Website");
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return string.Empty;
                return (string)info.Value;
            }
            set
            {
                Store["Website"].Value = value;
                Store["Website"].ValueSet = true;
            }
        }
        /// <summary>
        /// Contactperson, Contactpersonmobile and Contactpersonemail each use a VarChar entry of
        /// length 255.
        /// </summary>
        public string Contactperson
        {
            get
            {
                ColumnInfo info = Store.Get("Contactperson");
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return string.Empty;
                return (string)info.Value;
            }
            set
            {
                Store["Contactperson"].Value = value;
                Store["Contactperson"].ValueSet = true;
            }
        }
        public string Contactpersonmobile
        {
            get
            {
                ColumnInfo info = Store.Get("Contactpersonmobile");
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return string.Empty;
                return (string)info.Value;
            }
            set
            {
                Store["Contactpersonmobile"].Value = value;
                Store["Contactpersonmobile"].ValueSet = true;
            }
        }
        public string Contactpersonemail
        {
            get
            {
                ColumnInfo info = Store.Get("Contactpersonemail");
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return string.Empty;
                return (string)info.Value;
            }
            set
            {
                Store["Contactpersonemail"].Value = value;
                Store["Contactpersonemail"].ValueSet = true;
            }
        }
        /// <summary>
        /// CreationMode's entry has length 10, the shortest string column in this class.
        /// </summary>
        public string CreationMode
        {
            get
            {
                ColumnInfo info = Store.Get("CreationMode");
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return string.Empty;
                return (string)info.Value;
            }
            set
            {
                Store["CreationMode"].Value = value;
                Store["CreationMode"].ValueSet = true;
            }
        }
        /// <summary>
        /// A missing, null or DBNull.Value entry reads as false, so through this property an unset
        /// flag cannot be told from one set to false.
        /// </summary>
        public bool Imported
        {
            get
            {
                ColumnInfo info = Store.Get("Imported");
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return false;
                // The cast needs a boxed bool; a stored integer such as 1 would throw
                // InvalidCastException.
                return (bool)info.Value;
            }
            set
            {
                // No null branch is needed here, because a bool argument can never be null.
                Store["Imported"].Value = value;
                Store["Imported"].ValueSet = true;
            }
        }
        /// <summary>
        /// IsLowerRate follows the same bool rules as Imported.
        /// </summary>
        public bool IsLowerRate
        {
            get
            {
                ColumnInfo info = Store.Get("IsLowerRate");
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return false;
                return (bool)info.Value;
            }
            set
            {
                Store["IsLowerRate"].Value = value;
                Store["IsLowerRate"].ValueSet = true;
            }
        }
        /// <summary>
        /// CertificateNo is a string with length 30.
        /// </summary>
        public string CertificateNo
        {
            get
            {
                ColumnInfo info = Store.Get("CertificateNo");
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return string.Empty;
                return (string)info.Value;
            }
            set
            {
                Store["CertificateNo"].Value = value;
                Store["CertificateNo"].ValueSet = true;
            }
        }
        /// <summary>
        /// DefaultReason is a string with length 20.
        /// </summary>
        public string DefaultReason
        {
            get
            {
                ColumnInfo info = Store.Get("DefaultReason");
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return string.Empty;
                return (string)info.Value;
            }
            set
            {
                Store["DefaultReason"].Value = value;
                Store["DefaultReason"].ValueSet = true;
            }
        }
        /// <summary>
        /// TaxIdentificationNumber has the longest string entry after Name's 135 and the address
        /// fields' 255, at 250; it reads string.Empty when null.
        /// </summary>
        public string TaxIdentificationNumber
        {
            get
            {
                ColumnInfo info = Store.Get("TaxIdentificationNumber");
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return string.Empty;
                return (string)info.Value;
            }
            set
            {
                Store["TaxIdentificationNumber"].Value = value;
                Store["TaxIdentificationNumber"].ValueSet = true;
            }
        }
    }
}
