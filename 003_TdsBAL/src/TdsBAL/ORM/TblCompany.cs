/*
 * Maps one row of the tbl_company table onto a BaseORM entity whose data lives in a name-keyed
 * dictionary of ColumnInfo descriptors. Both constructors call Initialize, which rebuilds Store
 * with one entry per column and fills Meta with the table name, the key column name and the
 * auto-increment flag. Each typed property reads and writes the Value of its own Store entry.
 * Getters turn a missing entry, null or DBNull into a per-type default: int.MinValue,
 * string.Empty, false or null. Setters store the value and raise the entry's ValueSet flag.
 * Initialize must have run before any setter, because setters index Store directly.
 */
#region NameSpace

using System;
using System.Data;
using System.Collections.Generic;

using HelperLib;
using HelperLib.DAL;
using HelperLib.ORM;
using HelperLib.Data;
using HelperLib.Extensions;
using HelperLib.Conversion;

#endregion NameSpace

namespace TdsBAL.ORM
{
    /// <summary>
    /// Entity Class for Database Table tbl_company
    /// </summary>
    public sealed class TblCompany : BaseORM
    {
        #region Constructors

        /// <summary>
        /// Creates an entity without passing a data tier to the base class; the column layout still
        /// comes from Initialize.
        /// </summary>
        public TblCompany()
        {
            Initialize();
        }

        /// <summary>
        /// The base constructor runs before this body, so the dictionaries that Initialize creates
        /// are the ones in use once construction ends.
        /// </summary>
        public TblCompany(IDataTier dtr)
            : base(dtr)
        {
            Initialize();
        }

        #endregion Constructors

        #region Database Methods

        /// <summary>
        /// This method is public, so calling it again on a live entity replaces Store with fresh
        /// ColumnInfo objects and discards the entries that held every value and ValueSet flag
        /// assigned so far.
        /// </summary>
        public void Initialize()
        {
            // Keys compare with OrdinalIgnoreCase, so Store["companypid"] and Store["CompanyPid"]
            // reach the same entry, and a second name differing only in case would overwrite an
            // entry instead of adding one.
            Store = new Dictionary<string, ColumnInfo>(StringComparer.OrdinalIgnoreCase);
            Meta = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            // Meta holds table-level facts as plain objects; the key name given here matches the
            // CompanyPid entry registered in Store below.
            Meta["TableName"] = "tbl_company";
            Meta["PrimaryKeyName"] = "CompanyPid";
            Meta["AutoIncrement"] = true;

			// This key column is the only entry with its first and third boolean arguments true
			// and its last boolean false; every other column in this method passes false, false,
			// false, true.
			Store["CompanyPid"] = new ColumnInfo("CompanyPid", true, false, true, false, SqlDbType.Int, 0);
			Store["CompanygroupFid"] = new ColumnInfo("CompanygroupFid", false, false, false, true, SqlDbType.Int, 0);
			// The final argument is the column size: 0 for the Int, Bit and DateTime columns, and
			// the declared character length for VarChar, 45 in this case.
			Store["Companycode"] = new ColumnInfo("Companycode", false, false, false, true, SqlDbType.VarChar, 45);
			Store["Companyguid"] = new ColumnInfo("Companyguid", false, false, false, true, SqlDbType.VarChar, 500);
			Store["Companymachinecode"] = new ColumnInfo("Companymachinecode", false, false, false, true, SqlDbType.VarChar, 500);
			Store["Companyunlockcode"] = new ColumnInfo("Companyunlockcode", false, false, false, true, SqlDbType.VarChar, 500);
			Store["Companyname"] = new ColumnInfo("Companyname", false, false, false, true, SqlDbType.VarChar, 255);
			Store["Address"] = new ColumnInfo("Address", false, false, false, true, SqlDbType.VarChar, 255);
			Store["Premise"] = new ColumnInfo("Premise", false, false, false, true, SqlDbType.VarChar, 255);
			Store["Road"] = new ColumnInfo("Road", false, false, false, true, SqlDbType.VarChar, 255);
			Store["Area"] = new ColumnInfo("Area", false, false, false, true, SqlDbType.VarChar, 255);
			Store["Companycity"] = new ColumnInfo("Companycity", false, false, false, true, SqlDbType.VarChar, 255);
			Store["Companypincode"] = new ColumnInfo("Companypincode", false, false, false, true, SqlDbType.VarChar, 255);
			Store["Companystate"] = new ColumnInfo("Companystate", false, false, false, true, SqlDbType.VarChar, 255);
			Store["Companycountry"] = new ColumnInfo("Companycountry", false, false, false, true, SqlDbType.VarChar, 255);
			Store["Companypan"] = new ColumnInfo("Companypan", false, false, false, true, SqlDbType.VarChar, 50);
			Store["Companystdcode"] = new ColumnInfo("Companystdcode", false, false, false, true, SqlDbType.VarChar, 255);
			Store["Companytelephone"] = new ColumnInfo("Companytelephone", false, false, false, true, SqlDbType.VarChar, 255);
			Store["Companyfax"] = new ColumnInfo("Companyfax", false, false, false, true, SqlDbType.VarChar, 255);
			Store["Companyemail"] = new ColumnInfo("Companyemail", false, false, false, true, SqlDbType.VarChar, 255);
			Store["Companywebsite"] = new ColumnInfo("Companywebsite", false, false, false, true, SqlDbType.VarChar, 255);
			Store["CommonUserName"] = new ColumnInfo("CommonUserName", false, false, false, true, SqlDbType.Bit, 0);
			Store["EnableAutoRefresh"] = new ColumnInfo("EnableAutoRefresh", false, false, false, true, SqlDbType.Bit, 0);
			Store["ReportFolder"] = new ColumnInfo("ReportFolder", false, false, false, true, SqlDbType.VarChar, 500);
			// The Image column's size is int.MaxValue (2147483647), and its property is typed
			// object, so it holds whatever object was last stored.
			Store["Companylogo"] = new ColumnInfo("Companylogo", false, false, false, true, SqlDbType.Image, 2147483647);
			Store["Companytitle"] = new ColumnInfo("Companytitle", false, false, false, true, SqlDbType.VarChar, 500);
			// This DateTime column is also exposed as object, so a null or DBNull value reads back
			// as null instead of a sentinel date.
			Store["Companycreationdate"] = new ColumnInfo("Companycreationdate", false, false, false, true, SqlDbType.DateTime, 0);
			Store["Evaluationdays"] = new ColumnInfo("Evaluationdays", false, false, false, true, SqlDbType.Int, 0);
			Store["Companydefaultreportformat"] = new ColumnInfo("Companydefaultreportformat", false, false, false, true, SqlDbType.VarChar, 50);
			Store["Auditenable"] = new ColumnInfo("Auditenable", false, false, false, true, SqlDbType.Bit, 0);
			Store["Auditmaxdays"] = new ColumnInfo("Auditmaxdays", false, false, false, true, SqlDbType.Int, 0);
			Store["Sortkeyenabled"] = new ColumnInfo("Sortkeyenabled", false, false, false, true, SqlDbType.Bit, 0);
			Store["SortKey1"] = new ColumnInfo("SortKey1", false, false, false, true, SqlDbType.VarChar, 200);
			Store["SortKey2"] = new ColumnInfo("SortKey2", false, false, false, true, SqlDbType.VarChar, 200);
			Store["SortKey3"] = new ColumnInfo("SortKey3", false, false, false, true, SqlDbType.VarChar, 200);
			Store["EmailconfigFid"] = new ColumnInfo("EmailconfigFid", false, false, false, true, SqlDbType.Int, 0);
			// This column is registered last but its property sits among the address fields below;
			// lookups go by name, so registration order does not affect any property.
			Store["DeducteeDuplicationOn"] = new ColumnInfo("DeducteeDuplicationOn", false, false, false, true, SqlDbType.VarChar, 50);
        }

        #endregion Database Methods

        #region Database Columns

        /// <summary>
        /// Integer key property; a read of int.MinValue means the entry is missing or holds null or
        /// DBNull.
        /// </summary>
        public int CompanyPid
        {
            get
            {
                // The getter checks the looked-up entry for null before using it, while the setter
                // below indexes Store directly and relies on Initialize having added the key.
                ColumnInfo col = Store.Get("CompanyPid");

                // Null, DBNull and a missing entry all map to int.MinValue; any other stored
                // object must be a boxed int, or the cast below throws InvalidCastException.
                if (col == null || col.Value == null || col.Value == DBNull.Value) return int.MinValue;
                return (int)col.Value;
            }
                    
            set
            {
                // A value equal to ValueConverter.NullInt is stored as null, and the getter then
                // reports it as int.MinValue. For example, setting 42 reads back 42, while setting
                // NullInt reads back int.MinValue.
                if (value == ValueConverter.NullInt) Store["CompanyPid"].Value = null;
                else Store["CompanyPid"].Value = value;
                // ValueSet is raised even when the stored value is null, so an explicit clear is
                // recorded as an assignment just like a real value.
                Store["CompanyPid"].ValueSet = true;
            }
        }

        /// <summary>
        /// This integer column uses the same null and sentinel handling as CompanyPid: NullInt is
        /// written as null, and null reads as int.MinValue.
        /// </summary>
        public int CompanygroupFid
        {
            get
            {
                ColumnInfo col = Store.Get("CompanygroupFid");

                if (col == null || col.Value == null || col.Value == DBNull.Value) return int.MinValue;
                return (int)col.Value;
            }
                    
            set
            {
                if (value == ValueConverter.NullInt) Store["CompanygroupFid"].Value = null;
                else Store["CompanygroupFid"].Value = value;
                Store["CompanygroupFid"].ValueSet = true;
            }
        }

        /// <summary>
        /// String getters turn null and DBNull into string.Empty, so an empty result cannot
        /// distinguish a cleared column from a stored empty string.
        /// </summary>
        public string Companycode
        {
            get
            {
                ColumnInfo col = Store.Get("Companycode");

                if (col == null || col.Value == null || col.Value == DBNull.Value) return string.Empty;
                return (string)col.Value;
            }
                    
            set
            {
                // The value is stored unchanged, including null, and the setter does not compare
                // its length with the 45 given for this column in Initialize.
                Store["Companycode"].Value = value;
                Store["Companycode"].ValueSet = true;
            }
        }

        /// <summary>
        /// This column follows the Companycode pattern; its declared size in Initialize is 500.
        /// </summary>
        public string Companyguid
        {
            get
            {
                ColumnInfo col = Store.Get("Companyguid");
                if (col == null || col.Value == null || col.Value == DBNull.Value) return string.Empty;
                return (string)col.Value;
            }
            set
            {
                Store["Companyguid"].Value = value;
                Store["Companyguid"].ValueSet = true;
            }
        }

        /// <summary>
        /// The literal key used here must name the Initialize entry, at most differing in case; a
        /// different spelling would make the setter throw KeyNotFoundException from the dictionary
        /// indexer.
        /// </summary>
        public string Companymachinecode
        {
            get
            {
                ColumnInfo col = Store.Get("Companymachinecode");
                if (col == null || col.Value == null || col.Value == DBNull.Value) return string.Empty;
                return (string)col.Value;
            }
            set
            {
                Store["Companymachinecode"].Value = value;
                Store["Companymachinecode"].ValueSet = true;
            }
        }

        /// <summary>
        /// The getter's cast assumes the stored object is a string; any other non-null type throws
        /// InvalidCastException.
        /// </summary>
        public string Companyunlockcode
        {
            get
            {
                ColumnInfo col = Store.Get("Companyunlockcode");
                if (col == null || col.Value == null || col.Value == DBNull.Value) return string.Empty;
                return (string)col.Value;
            }
            set
            {
                Store["Companyunlockcode"].Value = value;
                Store["Companyunlockcode"].ValueSet = true;
            }
        }

        /// <summary>
        /// When the entry holds no value, this reads as string.Empty and not as null.
        /// </summary>
        public string Companyname
        {
            get
            {
                ColumnInfo col = Store.Get("Companyname");

                if (col == null || col.Value == null || col.Value == DBNull.Value) return string.Empty;
                return (string)col.Value;
            }
                    
            set
            {
                Store["Companyname"].Value = value;
                Store["Companyname"].ValueSet = true;
            }
        }

        /// <summary>
        /// Address, Premise, Road and Area are four independent 255-character string columns, each
        /// with the same getter and setter shape.
        /// </summary>
        public string Address
        {
            get
            {
                ColumnInfo col = Store.Get("Address");

                if (col == null || col.Value == null || col.Value == DBNull.Value) return string.Empty;
                return (string)col.Value;
            }
                    
            set
            {
                Store["Address"].Value = value;
                Store["Address"].ValueSet = true;
            }
        }

        public string Premise
        {
            get
            {
                ColumnInfo col = Store.Get("Premise");

                if (col == null || col.Value == null || col.Value == DBNull.Value) return string.Empty;
                return (string)col.Value;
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
                ColumnInfo col = Store.Get("Road");

                if (col == null || col.Value == null || col.Value == DBNull.Value) return string.Empty;
                return (string)col.Value;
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
                ColumnInfo col = Store.Get("Area");

                if (col == null || col.Value == null || col.Value == DBNull.Value) return string.Empty;
                return (string)col.Value;
            }
                    
            set
            {
                Store["Area"].Value = value;
                Store["Area"].ValueSet = true;
            }
        }

        /// <summary>
        /// Companycity, Companypincode, Companystate and Companycountry are all declared as
        /// 255-character VarChar columns and are handled as plain strings.
        /// </summary>
        public string Companycity
        {
            get
            {
                ColumnInfo col = Store.Get("Companycity");

                if (col == null || col.Value == null || col.Value == DBNull.Value) return string.Empty;
                return (string)col.Value;
            }
                    
            set
            {
                Store["Companycity"].Value = value;
                Store["Companycity"].ValueSet = true;
            }
        }

        public string Companypincode
        {
            get
            {
                ColumnInfo col = Store.Get("Companypincode");

                if (col == null || col.Value == null || col.Value == DBNull.Value) return string.Empty;
                return (string)col.Value;
            }
                    
            set
            {
                Store["Companypincode"].Value = value;
                Store["Companypincode"].ValueSet = true;
            }
        }

        public string Companystate
        {
            get
            {
                ColumnInfo col = Store.Get("Companystate");

                if (col == null || col.Value == null || col.Value == DBNull.Value) return string.Empty;
                return (string)col.Value;
            }
                    
            set
            {
                Store["Companystate"].Value = value;
                Store["Companystate"].ValueSet = true;
            }
        }

        public string Companycountry
        {
            get
            {
                ColumnInfo col = Store.Get("Companycountry");

                if (col == null || col.Value == null || col.Value == DBNull.Value) return string.Empty;
                return (string)col.Value;
            }
                    
            set
            {
                Store["Companycountry"].Value = value;
                Store["Companycountry"].ValueSet = true;
            }
        }

        /// <summary>
        /// This column is declared at 50 characters in Initialize; the setter stores longer strings
        /// as given.
        /// </summary>
        public string Companypan
        {
            get
            {
                ColumnInfo col = Store.Get("Companypan");

                if (col == null || col.Value == null || col.Value == DBNull.Value) return string.Empty;
                return (string)col.Value;
            }
                    
            set
            {
                Store["Companypan"].Value = value;
                Store["Companypan"].ValueSet = true;
            }
        }

        /// <summary>
        /// This column is registered last in Initialize, but its property sits here; since access
        /// is by name, the position has no effect.
        /// </summary>
        public string DeducteeDuplicationOn
        {
            get
            {
                ColumnInfo col = Store.Get("DeducteeDuplicationOn");
                if (col == null || col.Value == null || col.Value == DBNull.Value) return string.Empty;
                return (string)col.Value;
            }
            set 
            {
                Store["DeducteeDuplicationOn"].Value = value;
                Store["DeducteeDuplicationOn"].ValueSet = true;
            }
        }

        /// <summary>
        /// Companystdcode, Companytelephone, Companyfax, Companyemail and Companywebsite are plain
        /// 255-character string columns with no format checks in their setters.
        /// </summary>
        public string Companystdcode
        {
            get
            {
                ColumnInfo col = Store.Get("Companystdcode");

                if (col == null || col.Value == null || col.Value == DBNull.Value) return string.Empty;
                return (string)col.Value;
            }
                    
            set
            {
                Store["Companystdcode"].Value = value;
                Store["Companystdcode"].ValueSet = true;
            }
        }

        public string Companytelephone
        {
            get
            {
                ColumnInfo col = Store.Get("Companytelephone");

                if (col == null || col.Value == null || col.Value == DBNull.Value) return string.Empty;
                return (string)col.Value;
            }
                    
            set
            {
                Store["Companytelephone"].Value = value;
                Store["Companytelephone"].ValueSet = true;
            }
        }

        public string Companyfax
        {
            get
            {
                ColumnInfo col = Store.Get("Companyfax");

                if (col == null || col.Value == null || col.Value == DBNull.Value) return string.Empty;
                return (string)col.Value;
            }
                    
            set
            {
                Store["Companyfax"].Value = value;
                Store["Companyfax"].ValueSet = true;
            }
        }

        public string Companyemail
        {
            get
            {
                ColumnInfo col = Store.Get("Companyemail");

                if (col == null || col.Value == null || col.Value == DBNull.Value) return string.Empty;
                return (string)col.Value;
            }
                    
            set
            {
                Store["Companyemail"].Value = value;
                Store["Companyemail"].ValueSet = true;
            }
        }

        public string Companywebsite
        {
            get
            {
                ColumnInfo col = Store.Get("Companywebsite");

                if (col == null || col.Value == null || col.Value == DBNull.Value) return string.Empty;
                return (string)col.Value;
            }
                    
            set
            {
                Store["Companywebsite"].Value = value;
                Store["Companywebsite"].ValueSet = true;
            }
        }

        /// <summary>
        /// Bit columns read as false for null or DBNull, so a cleared flag and a stored false look
        /// the same to callers.
        /// </summary>
        public bool CommonUserName
        {
            get
            {
                ColumnInfo col = Store.Get("CommonUserName");

                if (col == null || col.Value == null || col.Value == DBNull.Value) return false;
                // The stored object must be a boxed bool; another type, such as a boxed integer,
                // makes this cast throw InvalidCastException.
                return (bool)col.Value;
            }
                    
            set
            {
                // A bool cannot be null, so once this property is set the column can no longer be
                // returned to null through this property.
                Store["CommonUserName"].Value = value;
                Store["CommonUserName"].ValueSet = true;
            }
        }

        /// <summary>
        /// This flag follows the CommonUserName pattern: it defaults to false on read and is stored
        /// directly on write.
        /// </summary>
        public bool EnableAutoRefresh
        {
            get
            {
                ColumnInfo col = Store.Get("EnableAutoRefresh");

                if (col == null || col.Value == null || col.Value == DBNull.Value) return false;
                return (bool)col.Value;
            }
                    
            set
            {
                Store["EnableAutoRefresh"].Value = value;
                Store["EnableAutoRefresh"].ValueSet = true;
            }
        }

        /// <summary>
        /// This string column is declared at 500 characters and reads as string.Empty when it has
        /// no value.
        /// </summary>
        public string ReportFolder
        {
            get
            {
                ColumnInfo col = Store.Get("ReportFolder");
                if (col == null || col.Value == null || col.Value == DBNull.Value) return string.Empty;
                return (string)col.Value;
            }
            set
            {
                Store["ReportFolder"].Value = value;
                Store["ReportFolder"].ValueSet = true;
            }
        }

        /// <summary>
        /// The getter hands back the stored object without conversion, with DBNull replaced by
        /// null.
        /// </summary>
        public object Companylogo
        {
            get
            {
                ColumnInfo col = Store.Get("Companylogo");

                if (col == null || col.Value == null || col.Value == DBNull.Value) return null;
                return col.Value;
            }
                    
            set
            {
                // Any object, including null, is accepted; nothing here ties the value's type to
                // the Image declaration.
                Store["Companylogo"].Value = value;
                Store["Companylogo"].ValueSet = true;
            }
        }

        public string Companytitle
        {
            get
            {
                ColumnInfo col = Store.Get("Companytitle");

                if (col == null || col.Value == null || col.Value == DBNull.Value) return string.Empty;
                return (string)col.Value;
            }
                    
            set
            {
                Store["Companytitle"].Value = value;
                Store["Companytitle"].ValueSet = true;
            }
        }

        /// <summary>
        /// The stored object is returned as is, or null for null and DBNull, so callers must cast
        /// it to DateTime themselves.
        /// </summary>
        public object Companycreationdate
        {
            get
            {
                ColumnInfo col = Store.Get("Companycreationdate");

                if (col == null || col.Value == null || col.Value == DBNull.Value) return null;
                return col.Value;
            }
                    
            set
            {
                // Any object is accepted, so a value of another type is stored exactly as given.
                Store["Companycreationdate"].Value = value;
                Store["Companycreationdate"].ValueSet = true;
            }
        }

        /// <summary>
        /// This integer column uses NullInt-to-null mapping. For example, setting 30 reads back 30,
        /// while setting ValueConverter.NullInt reads back int.MinValue.
        /// </summary>
        public int Evaluationdays
        {
            get
            {
                ColumnInfo col = Store.Get("Evaluationdays");

                if (col == null || col.Value == null || col.Value == DBNull.Value) return int.MinValue;
                return (int)col.Value;
            }
                    
            set
            {
                if (value == ValueConverter.NullInt) Store["Evaluationdays"].Value = null;
                else Store["Evaluationdays"].Value = value;
                Store["Evaluationdays"].ValueSet = true;
            }
        }

        /// <summary>
        /// This string column is declared at 50 characters and has no check against a list of
        /// allowed formats.
        /// </summary>
        public string Companydefaultreportformat
        {
            get
            {
                ColumnInfo col = Store.Get("Companydefaultreportformat");
                if (col == null || col.Value == null || col.Value == DBNull.Value) return string.Empty;
                return (string)col.Value;
            }
            set
            {
                Store["Companydefaultreportformat"].Value = value;
                Store["Companydefaultreportformat"].ValueSet = true;
            }
        }

        /// <summary>
        /// This Bit flag defaults to false on read when the column holds null or DBNull.
        /// </summary>
        public bool Auditenable
        {
            get
            {
                ColumnInfo col = Store.Get("Auditenable");

                if (col == null || col.Value == null || col.Value == DBNull.Value) return false;
                return (bool)col.Value;
            }
                    
            set
            {
                Store["Auditenable"].Value = value;
                Store["Auditenable"].ValueSet = true;
            }
        }

        /// <summary>
        /// This integer column uses the same NullInt handling as Evaluationdays, so an unset value
        /// reads as int.MinValue, not 0.
        /// </summary>
        public int Auditmaxdays
        {
            get
            {
                ColumnInfo col = Store.Get("Auditmaxdays");

                if (col == null || col.Value == null || col.Value == DBNull.Value) return int.MinValue;
                return (int)col.Value;
            }
                    
            set
            {
                if (value == ValueConverter.NullInt) Store["Auditmaxdays"].Value = null;
                else Store["Auditmaxdays"].Value = value;
                Store["Auditmaxdays"].ValueSet = true;
            }
        }

        /// <summary>
        /// This Bit flag reads as false when unset and is stored directly on write.
        /// </summary>
        public bool Sortkeyenabled
        {
            get
            {
                ColumnInfo col = Store.Get("Sortkeyenabled");

                if (col == null || col.Value == null || col.Value == DBNull.Value) return false;
                return (bool)col.Value;
            }
                    
            set
            {
                Store["Sortkeyenabled"].Value = value;
                Store["Sortkeyenabled"].ValueSet = true;
            }
        }

        /// <summary>
        /// SortKey1, SortKey2 and SortKey3 are three separate 200-character columns sharing the
        /// string pattern, each read as string.Empty when unset.
        /// </summary>
        public string SortKey1
        {
            get
            {
                ColumnInfo col = Store.Get("SortKey1");

                if (col == null || col.Value == null || col.Value == DBNull.Value) return string.Empty;
                return (string)col.Value;
            }
                    
            set
            {
                Store["SortKey1"].Value = value;
                Store["SortKey1"].ValueSet = true;
            }
        }

        public string SortKey2
        {
            get
            {
                ColumnInfo col = Store.Get("SortKey2");

                if (col == null || col.Value == null || col.Value == DBNull.Value) return string.Empty;
                return (string)col.Value;
            }
                    
            set
            {
                Store["SortKey2"].Value = value;
                Store["SortKey2"].ValueSet = true;
            }
        }

        public string SortKey3
        {
            get
            {
                ColumnInfo col = Store.Get("SortKey3");

                if (col == null || col.Value == null || col.Value == DBNull.Value) return string.Empty;
                return (string)col.Value;
            }
                    
            set
            {
                Store["SortKey3"].Value = value;
                Store["SortKey3"].ValueSet = true;
            }
        }

        /// <summary>
        /// This integer column stores NullInt as null and reads null or DBNull as int.MinValue,
        /// like the other Int columns.
        /// </summary>
        public int EmailconfigFid
        {
            get
            {
                ColumnInfo col = Store.Get("EmailconfigFid");

                if (col == null || col.Value == null || col.Value == DBNull.Value) return int.MinValue;
                return (int)col.Value;
            }
                    
            set
            {
                if (value == ValueConverter.NullInt) Store["EmailconfigFid"].Value = null;
                else Store["EmailconfigFid"].Value = value;
                Store["EmailconfigFid"].ValueSet = true;
            }
        }

		#endregion Database Columns
	}
}
