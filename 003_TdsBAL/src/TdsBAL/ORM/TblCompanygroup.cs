/*
 * Maps a row of tbl_companygroup onto a BaseORM entity with three columns: an auto-increment
 * integer key and two VarChar columns of 45 and 100 characters. Both constructors call Initialize,
 * which rebuilds the case-insensitive Store of column descriptors and the Meta entries for table
 * name, key name and auto-increment. Getters turn a missing entry, null or DBNull into
 * int.MinValue or string.Empty, and setters write the Store entry and raise its ValueSet flag.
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
    /// Entity Class for Database Table tbl_companygroup
    /// </summary>
    public sealed class TblCompanygroup : BaseORM
    {
        #region Constructors

        public TblCompanygroup()
        {
            Initialize();
        }

        public TblCompanygroup(IDataTier dtr)
            : base(dtr)
        {
            Initialize();
        }

        #endregion Constructors

        #region Database Methods

        public void Initialize()
        {
            Store = new Dictionary<string, ColumnInfo>(StringComparer.OrdinalIgnoreCase);
            Meta = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            Meta["TableName"] = "tbl_companygroup";
            Meta["PrimaryKeyName"] = "CompanygroupPid";
            Meta["AutoIncrement"] = true;

			// The key entry has its first and third boolean arguments true and its last false,
			// while both string columns pass false, false, false, true.
			Store["CompanygroupPid"] = new ColumnInfo("CompanygroupPid", true, false, true, false, SqlDbType.Int, 0);
			Store["Companygroupcode"] = new ColumnInfo("Companygroupcode", false, false, false, true, SqlDbType.VarChar, 45);
			Store["Companygroupname"] = new ColumnInfo("Companygroupname", false, false, false, true, SqlDbType.VarChar, 100);
        }

        #endregion Database Methods

        #region Database Columns

        public int CompanygroupPid
        {
            get
            {
                ColumnInfo col = Store.Get("CompanygroupPid");

                if (col == null || col.Value == null || col.Value == DBNull.Value) return int.MinValue;
                return (int)col.Value;
            }
                    
            set
            {
                // A value equal to ValueConverter.NullInt is stored as null, and reading it back
                // then gives int.MinValue.
                if (value == ValueConverter.NullInt) Store["CompanygroupPid"].Value = null;
                else Store["CompanygroupPid"].Value = value;
                Store["CompanygroupPid"].ValueSet = true;
            }
        }

        public string Companygroupcode
        {
            get
            {
                ColumnInfo col = Store.Get("Companygroupcode");

                // A missing entry, null and DBNull all read as string.Empty, so an empty result
                // does not show whether a value was ever set.
                if (col == null || col.Value == null || col.Value == DBNull.Value) return string.Empty;
                return (string)col.Value;
            }
                    
            set
            {
                Store["Companygroupcode"].Value = value;
                Store["Companygroupcode"].ValueSet = true;
            }
        }

        public string Companygroupname
        {
            get
            {
                ColumnInfo col = Store.Get("Companygroupname");

                if (col == null || col.Value == null || col.Value == DBNull.Value) return string.Empty;
                return (string)col.Value;
            }
                    
            set
            {
                Store["Companygroupname"].Value = value;
                Store["Companygroupname"].ValueSet = true;
            }
        }

		#endregion Database Columns
	}
}
