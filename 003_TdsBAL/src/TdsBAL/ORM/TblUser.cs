/*
 * Maps one user row onto typed properties over a shared column store. Initialize, which both
 * constructors run, fills Meta with the table prefix, key name and lock flag, and fills Store with
 * one ColumnInfo per column, keyed case-insensitively. Each getter reads its entry's Value and
 * turns a missing entry, null or DBNull into a default: int.MinValue, String.Empty, false or null.
 * Each setter writes Value and raises ValueSet on that same entry. Calling Initialize again
 * rebuilds both dictionaries and drops every value set earlier.
 */
using System;
using System.Collections.Generic;
using System.Data;

using HelperLib;
// using HelperLib.Configuration; (namespace not in the project)
using HelperLib.DAL;
using HelperLib.Data;
using HelperLib.Extensions;
using HelperLib.ORM;

namespace TdsBAL.ORM
{
    public sealed class TblUser : BaseORM
    {
        /// <summary>
        /// Runs Initialize so Store holds every column entry before any property is used; the
        /// setters index Store directly and would throw KeyNotFoundException on an absent key.
        /// </summary>
        public TblUser() { Initialize(); }

        /// <summary>
        /// The base constructor takes the data tier first, then Initialize assigns new Store and
        /// Meta dictionaries, replacing anything placed there during base construction.
        /// </summary>
        public TblUser(IDataTier dtr)
            : base(dtr) { Initialize(); }

        public void Initialize()
        {
            // OrdinalIgnoreCase lets "UserPID" and "userpid" reach the same entry, so lookups need
            // not match the casing used below.
            Store = new Dictionary<string, ColumnInfo>(StringComparer.OrdinalIgnoreCase);
            Meta  = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            
            Meta["TablePrefix"] = "a";
            // Matches the Store key of the first column below, the only column whose first flag is
            // true.
            Meta["PrimaryKeyName"] = "userPID";
            Meta["ApplyTableLock"] = true;
            
            // The trailing number is non-zero only for the VarChar columns (125 or 50 here); the
            // Int, DateTime and Bit columns pass 0.
            this.Store["userPID"] = new ColumnInfo("userPID", true, true, true, false, SqlDbType.Int, 0);
            this.Store["companyFID"] = new ColumnInfo("companyFID", false, false, false, true, SqlDbType.Int, 0);
            this.Store["userroleFID"] = new ColumnInfo("userroleFID", false, true, false, true, SqlDbType.Int, 0);
            this.Store["fullname"] = new ColumnInfo("fullname", false, false, false, true, SqlDbType.VarChar, 125);
            this.Store["email"] = new ColumnInfo("email", false, false, false, true, SqlDbType.VarChar, 125);
            this.Store["loginusername"] = new ColumnInfo("loginusername", false, false, false, true, SqlDbType.VarChar, 125);
            this.Store["loginpassword"] = new ColumnInfo("loginpassword", false, false, false, true, SqlDbType.VarChar, 125);
            this.Store["passwordchangedate"] = new ColumnInfo("passwordchangedate", false, false, false, true, SqlDbType.DateTime, 0);
            this.Store["isuserdisabled"] = new ColumnInfo("isuserdisabled", false, false, false, true, SqlDbType.Bit, 0);
            this.Store["defaultreportformat"] = new ColumnInfo("defaultreportformat", false, false, false, true, SqlDbType.VarChar, 50);
            this.Store["applicabledate"] = new ColumnInfo("applicabledate", false, false, false, true, SqlDbType.DateTime, 0);
        }

        /// <summary>
        /// The getter yields int.MinValue when the entry is missing, null or DBNull, so callers
        /// test for that value rather than null. The setter maps ValueConverter.NullInt to a null
        /// Value; for example, setting NullInt and then reading back returns int.MinValue.
        /// </summary>
        public int UserPid
        {
            get 
            {
                ColumnInfo ci = Store.Get("userPID");

                // The (int) cast unboxes, so the stored object must be a boxed int; a loaded value
                // of another numeric type throws InvalidCastException.
                return (ci != null && ci.Value != null && ci.Value != DBNull.Value) ? (int)ci.Value : int.MinValue;
            }
            set 
            {
                if (value == HelperLib.Conversion.ValueConverter.NullInt) Store["userPID"].Value = null;
                else Store["userPID"].Value = value;

                // ValueSet is raised even when the value is cleared to null, so a cleared column
                // still counts as set.
                Store["userPID"].ValueSet = true;
            }
        }

        public int CompanyFid
        {
            get 
            {
                ColumnInfo ci = Store.Get("companyFID");

                return (ci != null && ci.Value != null && ci.Value != DBNull.Value) ? (int)ci.Value : int.MinValue;
            }
            set 
            {
                if (value == HelperLib.Conversion.ValueConverter.NullInt) Store["companyFID"].Value = null;
                else Store["companyFID"].Value = value;

                Store["companyFID"].ValueSet = true;
            }
        }

        public int UserroleFid
        {
            get 
            {
                ColumnInfo ci = Store.Get("userroleFID");

                return (ci != null && ci.Value != null && ci.Value != DBNull.Value) ? (int)ci.Value : int.MinValue;
            }
            set 
            {
                if (value == HelperLib.Conversion.ValueConverter.NullInt) Store["userroleFID"].Value = null;
                else Store["userroleFID"].Value = value;

                Store["userroleFID"].ValueSet = true;
            }
        }

        /// <summary>
        /// String getters return String.Empty for null and DBNull, so an unset name and an empty
        /// one read the same; the setter stores null as given.
        /// </summary>
        public string FullName
        {
            get 
            {
                ColumnInfo ci = Store.Get("fullname");

                return (ci != null && ci.Value != null && ci.Value != DBNull.Value) ? (string)ci.Value : String.Empty;
            }
            set 
            {                
                Store["fullname"].Value = value;
                Store["fullname"].ValueSet = true;
            }
        }

        public string Email
        {
            get 
            {
                ColumnInfo ci = Store.Get("email");

                return (ci != null && ci.Value != null && ci.Value != DBNull.Value) ? (string)ci.Value : String.Empty;
            }
            set 
            {                
                Store["email"].Value = value;
                Store["email"].ValueSet = true;
            }
        }

        public string Loginusername
        {
            get 
            {
                ColumnInfo ci = Store.Get("loginusername");

                return (ci != null && ci.Value != null && ci.Value != DBNull.Value) ? (string)ci.Value : String.Empty;
            }
            set 
            {                
                Store["loginusername"].Value = value;
                Store["loginusername"].ValueSet = true;
            }
        }

        public string Loginpassword
        {
            get 
            {
                ColumnInfo ci = Store.Get("loginpassword");

                return (ci != null && ci.Value != null && ci.Value != DBNull.Value) ? (string)ci.Value : String.Empty;
            }
            set 
            {                
                Store["loginpassword"].Value = value;
                Store["loginpassword"].ValueSet = true;
            }
        }

        /// <summary>
        /// Dates are held as object: the getter turns DBNull into null and otherwise returns the
        /// stored object unchanged, and the setter accepts any object with no type check.
        /// </summary>
        public object Passwordchangedate
        {
            get 
            {
                ColumnInfo ci = Store.Get("passwordchangedate");

                return (ci != null && ci.Value != null && ci.Value != DBNull.Value) ? ci.Value : null;
            }
            set 
            {                
                Store["passwordchangedate"].Value = value;
                Store["passwordchangedate"].ValueSet = true;
            }
        }

        /// <summary>
        /// Returns false for a missing, null or DBNull value, so an unset flag and a stored false
        /// read alike; the cast needs a boxed bool.
        /// </summary>
        public bool Isuserdisabled
        {
            get 
            {
                ColumnInfo ci = Store.Get("isuserdisabled");

                return (ci != null && ci.Value != null && ci.Value != DBNull.Value) ? (bool)ci.Value : false;
            }
            set 
            {                
                Store["isuserdisabled"].Value = value;
                Store["isuserdisabled"].ValueSet = true;
            }
        }

        public string Defaultreportformat
        {
            get 
            {
                ColumnInfo ci = Store.Get("defaultreportformat");

                return (ci != null && ci.Value != null && ci.Value != DBNull.Value) ? (string)ci.Value : String.Empty;
            }
            set 
            {                
                Store["defaultreportformat"].Value = value;
                Store["defaultreportformat"].ValueSet = true;
            }
        }

        /// <summary>
        /// Same object-typed handling as Passwordchangedate: null and DBNull both read back as
        /// null.
        /// </summary>
        public object Applicabledate
        {
            get 
            {
                ColumnInfo ci = Store.Get("applicabledate");

                return (ci != null && ci.Value != null && ci.Value != DBNull.Value) ? ci.Value : null;
            }
            set 
            {                
                Store["applicabledate"].Value = value;
                Store["applicabledate"].ValueSet = true;
            }
        }
    }
}
