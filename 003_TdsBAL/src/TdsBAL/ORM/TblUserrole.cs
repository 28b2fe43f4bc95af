/*
 * Maps one user-role row onto typed properties over a case-insensitive column store that
 * Initialize fills, and both constructors run Initialize after the base constructor. Int
 * properties return int.MinValue and treat ValueConverter.NullInt as a request to store null.
 * String properties return String.Empty, bool properties false and the object-typed date null
 * whenever the entry is missing, null or DBNull. Every setter writes the Value of its own
 * ColumnInfo and raises ValueSet. Re-running Initialize replaces both dictionaries and discards
 * those values.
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
    public sealed class TblUserrole : BaseORM
    {
        public TblUserrole() { Initialize(); }

        public TblUserrole(IDataTier dtr)
            : base(dtr) { Initialize(); }

        public void Initialize()
        {
            Store = new Dictionary<string, ColumnInfo>(StringComparer.OrdinalIgnoreCase);
            Meta  = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            
            // Meta holds the prefix, the key column name, which matches the first Store entry, and
            // a lock flag.
            Meta["TablePrefix"] = "x";
            Meta["PrimaryKeyName"] = "userrolePID";
            Meta["ApplyTableLock"] = true;
            
            // Only userrolePID sets the first flag, and like the TblUser key it also sets the
            // second. The trailing size is non-zero only for the VarChar columns: 75, 20 and 350.
            this.Store["userrolePID"] = new ColumnInfo("userrolePID", true, true, true, false, SqlDbType.Int, 0);
            this.Store["companyFID"] = new ColumnInfo("companyFID", false, false, false, true, SqlDbType.Int, 0);
            this.Store["userrolename"] = new ColumnInfo("userrolename", false, false, false, true, SqlDbType.VarChar, 75);
            this.Store["userrolecode"] = new ColumnInfo("userrolecode", false, false, false, true, SqlDbType.VarChar, 20);
            this.Store["issystemdefined"] = new ColumnInfo("issystemdefined", false, false, false, true, SqlDbType.Bit, 0);
            this.Store["comments"] = new ColumnInfo("comments", false, false, false, true, SqlDbType.VarChar, 350);
            this.Store["isdeactivated"] = new ColumnInfo("isdeactivated", false, false, false, true, SqlDbType.Bit, 0);
            this.Store["deactivationdate"] = new ColumnInfo("deactivationdate", false, false, false, true, SqlDbType.DateTime, 0);
        }

        /// <summary>
        /// The getter falls back to int.MinValue; setting NullInt stores null, so reading back also
        /// yields int.MinValue while ValueSet stays true.
        /// </summary>
        public int UserrolePid
        {
            get 
            {
                ColumnInfo ci = Store.Get("userrolePID");

                return (ci != null && ci.Value != null && ci.Value != DBNull.Value) ? (int)ci.Value : int.MinValue;
            }
            set 
            {
                if (value == HelperLib.Conversion.ValueConverter.NullInt) Store["userrolePID"].Value = null;
                else Store["userrolePID"].Value = value;

                Store["userrolePID"].ValueSet = true;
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

        /// <summary>
        /// An empty string stands for a missing, null or DBNull name; assigning null stores null,
        /// which still reads back as String.Empty.
        /// </summary>
        public string Userrolename
        {
            get 
            {
                ColumnInfo ci = Store.Get("userrolename");

                return (ci != null && ci.Value != null && ci.Value != DBNull.Value) ? (string)ci.Value : String.Empty;
            }
            set 
            {                
                Store["userrolename"].Value = value;
                Store["userrolename"].ValueSet = true;
            }
        }

        public string Userrolecode
        {
            get 
            {
                ColumnInfo ci = Store.Get("userrolecode");

                return (ci != null && ci.Value != null && ci.Value != DBNull.Value) ? (string)ci.Value : String.Empty;
            }
            set 
            {                
                Store["userrolecode"].Value = value;
                Store["userrolecode"].ValueSet = true;
            }
        }

        /// <summary>
        /// Returns false both for a stored false and for no value, so the two cannot be told apart
        /// here; the cast needs a boxed bool.
        /// </summary>
        public bool Issystemdefined
        {
            get 
            {
                ColumnInfo ci = Store.Get("issystemdefined");

                return (ci != null && ci.Value != null && ci.Value != DBNull.Value) ? (bool)ci.Value : false;
            }
            set 
            {                
                Store["issystemdefined"].Value = value;
                Store["issystemdefined"].ValueSet = true;
            }
        }

        /// <summary>
        /// The setter stores the string as given; the 350 recorded in Initialize is not consulted
        /// here.
        /// </summary>
        public string Comments
        {
            get 
            {
                ColumnInfo ci = Store.Get("comments");

                return (ci != null && ci.Value != null && ci.Value != DBNull.Value) ? (string)ci.Value : String.Empty;
            }
            set 
            {                
                Store["comments"].Value = value;
                Store["comments"].ValueSet = true;
            }
        }

        /// <summary>
        /// Same bool defaulting as Issystemdefined.
        /// </summary>
        public bool Isdeactivated
        {
            get 
            {
                ColumnInfo ci = Store.Get("isdeactivated");

                return (ci != null && ci.Value != null && ci.Value != DBNull.Value) ? (bool)ci.Value : false;
            }
            set 
            {                
                Store["isdeactivated"].Value = value;
                Store["isdeactivated"].ValueSet = true;
            }
        }

        /// <summary>
        /// Held as object: DBNull becomes null on read, and any object is accepted on write.
        /// </summary>
        public object Deactivationdate
        {
            get 
            {
                ColumnInfo ci = Store.Get("deactivationdate");

                return (ci != null && ci.Value != null && ci.Value != DBNull.Value) ? ci.Value : null;
            }
            set 
            {                
                Store["deactivationdate"].Value = value;
                Store["deactivationdate"].ValueSet = true;
            }
        }
    }
}
