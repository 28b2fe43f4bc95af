/*
 * Maps one per-user customisation row, holding only a key, userFID and companyFID, onto int
 * properties over a case-insensitive column store. Initialize builds that store in both
 * constructors. Each getter returns int.MinValue for a missing, null or DBNull value. Each setter
 * stores null for ValueConverter.NullInt, otherwise the int, and marks ValueSet.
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
    public sealed class TblUsercustomisation : BaseORM
    {
        public TblUsercustomisation() { Initialize(); }

        public TblUsercustomisation(IDataTier dtr)
            : base(dtr) { Initialize(); }

        public void Initialize()
        {
            Store = new Dictionary<string, ColumnInfo>(StringComparer.OrdinalIgnoreCase);
            Meta  = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            
            Meta["TablePrefix"] = "x";
            // Names the first Store entry, the only column whose first flag is true.
            Meta["PrimaryKeyName"] = "customPID";
            Meta["ApplyTableLock"] = true;
            
            // The flags match the key column of TblUserBranches; userFID alone sets the second
            // flag.
            this.Store["customPID"] = new ColumnInfo("customPID", true, false, true, false, SqlDbType.Int, 0);
            this.Store["userFID"] = new ColumnInfo("userFID", false, true, false, true, SqlDbType.Int, 0);
            this.Store["companyFID"] = new ColumnInfo("companyFID", false, false, false, true, SqlDbType.Int, 0);
        }

        /// <summary>
        /// The (int) cast in the getter unboxes, so a loaded value of another numeric type throws
        /// InvalidCastException.
        /// </summary>
        public int CustomPid
        {
            get 
            {
                ColumnInfo ci = Store.Get("customPID");

                return (ci != null && ci.Value != null && ci.Value != DBNull.Value) ? (int)ci.Value : int.MinValue;
            }
            set 
            {
                if (value == HelperLib.Conversion.ValueConverter.NullInt) Store["customPID"].Value = null;
                else Store["customPID"].Value = value;

                Store["customPID"].ValueSet = true;
            }
        }

        /// <summary>
        /// Reads int.MinValue while unset; assigning NullInt clears the value to null yet still
        /// raises ValueSet.
        /// </summary>
        public int UserFid
        {
            get 
            {
                ColumnInfo ci = Store.Get("userFID");

                return (ci != null && ci.Value != null && ci.Value != DBNull.Value) ? (int)ci.Value : int.MinValue;
            }
            set 
            {
                if (value == HelperLib.Conversion.ValueConverter.NullInt) Store["userFID"].Value = null;
                else Store["userFID"].Value = value;

                Store["userFID"].ValueSet = true;
            }
        }

        /// <summary>
        /// Handles the companyFID entry exactly as UserFid handles userFID.
        /// </summary>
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
    }
}
