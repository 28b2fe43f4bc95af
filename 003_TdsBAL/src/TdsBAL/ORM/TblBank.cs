/*
 * Maps the BankMaster table to typed properties. Initialize fills Meta with the table name, the
 * BankPid primary key and the auto-increment flag. It also fills Store with one ColumnInfo per
 * column, keyed without regard to case. Each property reads and writes the Value of its Store
 * entry, and a setter marks the entry with ValueSet = true. Both constructors call Initialize, so
 * every entry exists before any property is used.
 */
using System;
using System.Collections.Generic;
using System.Data;
using HelperLib.DAL;
using HelperLib.Conversion;
using HelperLib.Data;
using HelperLib.Extensions;
using HelperLib.ORM;

namespace TdsBAL.ORM
{
	/// <summary>
	/// O/R table class for the bank master table.
	/// </summary>
	public sealed class TblBank : BaseORM
	{
		public TblBank()
		{
			// Initialize must run here because the setters index Store directly and would throw
			// KeyNotFoundException if the entry were missing.
			Initialize();
		}

		public TblBank(IDataTier dtr)
			: base(dtr)
		{
			Initialize();
		}

			/// <summary>
			/// Orm Initialize Method
			/// </summary>
		public void Initialize()
		{
			// Both dictionaries use OrdinalIgnoreCase, so "bankpid" and "BankPid" find the same
			// entry.
			this.Store = new Dictionary<string, ColumnInfo>(StringComparer.OrdinalIgnoreCase);

			this.Meta = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

			this.Meta["TableName"] = "BankMaster";
			this.Meta["PrimaryKeyName"] = "BankPid";
			this.Meta["AutoIncrement"] = true;

			// Each ColumnInfo holds the column name, four flags, the SQL type and a size; the
			// sizes match the varchar lengths, e.g. 100 for Bankname, and 0 is used for the int
			// columns.
			this.Store["CompanyFid"] = new ColumnInfo("CompanyFid", false, false, false, false, SqlDbType.Int, 0);
			this.Store["BankPid"] = new ColumnInfo("BankPid", true, true, true, false, SqlDbType.Int, 0);
			this.Store["Bankcode"] = new ColumnInfo("Bankcode", false, false, false, true, SqlDbType.VarChar, 45);
			this.Store["Bankname"] = new ColumnInfo("Bankname", false, false, false, true, SqlDbType.VarChar, 100);
			this.Store["BankhOaddress"] = new ColumnInfo("BankhOaddress", false, false, false, true, SqlDbType.VarChar, 8000);
			this.Store["Accountwidth"] = new ColumnInfo("Accountwidth", false, false, false, true, SqlDbType.Int, 0);
		}   //Initialize


		/// <summary>
		/// Column Property [CompanyFid].
		/// </summary>
		public int CompanyFid
		{
			get
			{
				var x = this.Store.Get("CompanyFid");
				// A missing entry, a null or DBNull all read back as int.MinValue; the cast to int
				// needs the stored value to be a boxed int.
				return (x == null || x.Value == null || x.Value == DBNull.Value) ? int.MinValue : (int)x.Value;
			}
			set
			{
				// A value equal to ValueConverter.NullInt is stored as null, which the getter then
				// reports as int.MinValue.
				this.Store["CompanyFid"].Value = value == ValueConverter.NullInt ? null : (object)value;
				// ValueSet records that this column was set, even when the stored value is null.
				this.Store["CompanyFid"].ValueSet = true;
			}
		}

		/// <summary>
		/// Column Property [BankPid].
		/// </summary>
		public int BankPid
		{
			get
			{
				var x = this.Store.Get("BankPid");
				return (x == null || x.Value == null || x.Value == DBNull.Value) ? int.MinValue : (int)x.Value;
			}
			set
			{
				this.Store["BankPid"].Value = value == ValueConverter.NullInt ? null : (object)value;
				this.Store["BankPid"].ValueSet = true;
			}
		}

		/// <summary>
		/// Column Property [Bankcode].
		/// </summary>
		public string Bankcode
		{
			get
			{
				var x = this.Store.Get("Bankcode");
				// A missing entry, a null or DBNull all read back as string.Empty, so callers
				// cannot tell an empty code from no value.
				return (x == null || x.Value == null || x.Value == DBNull.Value) ? string.Empty : (string)x.Value;
			}
			set
			{
				// The string is stored as given, with no length check against the 45-character
				// column size.
				this.Store["Bankcode"].Value = value;
				this.Store["Bankcode"].ValueSet = true;
			}
		}

		/// <summary>
		/// Column Property [Bankname].
		/// </summary>
		public string Bankname
		{
			get
			{
				var x = this.Store.Get("Bankname");
				return (x == null || x.Value == null || x.Value == DBNull.Value) ? string.Empty : (string)x.Value;
			}
			set
			{
				this.Store["Bankname"].Value = value;
				this.Store["Bankname"].ValueSet = true;
			}
		}

		/// <summary>
		/// Column Property [BankhOaddress].
		/// </summary>
		public string BankhOaddress
		{
			get
			{
				var x = this.Store.Get("BankhOaddress");
				return (x == null || x.Value == null || x.Value == DBNull.Value) ? string.Empty : (string)x.Value;
			}
			set
			{
				this.Store["BankhOaddress"].Value = value;
				this.Store["BankhOaddress"].ValueSet = true;
			}
		}

		/// <summary>
		/// Column Property [Accountwidth].
		/// </summary>
		public int Accountwidth
		{
			get
			{
				var x = this.Store.Get("Accountwidth");
				// Follows the same int.MinValue rule as the other int columns.
				return (x == null || x.Value == null || x.Value == DBNull.Value) ? int.MinValue : (int)x.Value;
			}
			set
			{
				this.Store["Accountwidth"].Value = value == ValueConverter.NullInt ? null : (object)value;
				this.Store["Accountwidth"].ValueSet = true;
			}
		}
	}

}
