/*
 * Maps one row of tblReasonfordeduction to typed properties in the same way. Initialize, run by
 * both constructors, fills a case-insensitive Store with one ColumnInfo per column, and fills Meta
 * with the table name, the sequence name and an AutoIncrement flag. Each getter reads its entry's
 * Value and turns a missing entry, null or DBNull into int.MinValue or String.Empty. Each setter
 * stores the value and sets ValueSet.
 */
namespace TdsBAL.ORM
{
    #region Using Directives
    using System;
    using System.Data;
    using System.Collections.Generic;
    using HelperLib.Extensions;
    using HelperLib.DAL;
    using HelperLib.Data;
    // using HelperLib.Attributes; (namespace not in the project)
    using HelperLib.Conversion;
    using HelperLib.ORM;
    #endregion

    /// <summary>
    /// Represents a tblReasonfordeduction table of TDS database.
    /// </summary>
    public sealed class TblReasonfordeduction : BaseORM
    {
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the tblReasonfordeduction class.
		/// </summary>
		public TblReasonfordeduction()
		{
			this.Initialize();
		}

		/// <summary>
		/// Initializes a new instance of the tblReasonfordeduction class.
		/// </summary>
		public TblReasonfordeduction(IDataTier dtr) : base(dtr) 
		{
			// Initialize runs after the base constructor that receives dtr, so the dictionaries
			// built there are the ones left in place.
			this.Initialize();
		}

		#endregion

		/// <summary>
		/// Initializes field mapping dictionaries of the ORM layer.
		/// </summary>
		public void Initialize()
		{
			// Replacing Store here discards any values set earlier on this instance.
			this.Store = new Dictionary<string, ColumnInfo>(StringComparer.OrdinalIgnoreCase);
			this.Meta = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
			this.Meta["TableName"] = "tblReasonfordeduction";
			this.Meta["DB.Sequence"] = "REASONFORDEDUCTION_PID";
			this.Meta["AutoIncrement"] = true;
            
			// Only the key column uses the flags true, true, true, false, and its name is the one
			// recorded in Meta as DB.Sequence.
			this.Store["REASONFORDEDUCTION_PID"] = new ColumnInfo("REASONFORDEDUCTION_PID", true, true, true, false, SqlDbType.Int, 0);
			// TDSYEARMASTER_FID is declared as varchar(50) rather than int, so its property is a
			// string with no NullInt mapping. A null assignment stays null and reads back as
			// String.Empty.
			this.Store["TDSYEARMASTER_FID"] = new ColumnInfo("TDSYEARMASTER_FID", false, false, false, true, SqlDbType.VarChar, 50);
			this.Store["REASONFORDEDUCTIONCODE"] = new ColumnInfo("REASONFORDEDUCTIONCODE", false, false, false, true, SqlDbType.VarChar, 45);
			this.Store["REASONFORDEDUCTIONNAME"] = new ColumnInfo("REASONFORDEDUCTIONNAME", false, false, false, true, SqlDbType.VarChar, 255);
        }

        /// <summary>
        /// <para>DB Type: int, ANSI, Not-Null, 0</para>
        /// </summary>
        public int ReasonfordeductionPid
        {
            get
            {
				ColumnInfo item = this.Store.Get("REASONFORDEDUCTION_PID");
				if (item == null || item.Value == null || item.Value == System.DBNull.Value) 
				    return int.MinValue;
 
				return (Int32)item.Value;
            }
            set
            {
                // A value equal to ValueConverter.NullInt is stored as null while ValueSet still
                // becomes true, and reading it back yields int.MinValue.
                if( value == ValueConverter.NullInt ) 
				    this.Store["REASONFORDEDUCTION_PID"].Value = null;
				else 
				    this.Store["REASONFORDEDUCTION_PID"].Value = value;
				
				this.Store["REASONFORDEDUCTION_PID"].ValueSet = true;
            }
        }
        /// <summary>
        /// <para>DB Type: varchar(50), ANSI, Not-Null</para>
        /// </summary>
        public string TdsyearmasterFid
        {
            get
            {
				ColumnInfo item = this.Store.Get("TDSYEARMASTER_FID");
				if (item == null || item.Value == null || item.Value == System.DBNull.Value) 
				    return String.Empty;
 
				return (String)item.Value;
            }
            set
            {
				this.Store["TDSYEARMASTER_FID"].Value = value;
				this.Store["TDSYEARMASTER_FID"].ValueSet = true;
            }
        }
        /// <summary>
        /// <para>DB Type: varchar(45), ANSI, Not-Null</para>
        /// </summary>
        public string Reasonfordeductioncode
        {
            get
            {
				ColumnInfo item = this.Store.Get("REASONFORDEDUCTIONCODE");
				// A missing entry, a null Value and DBNull all read as String.Empty.
				if (item == null || item.Value == null || item.Value == System.DBNull.Value) 
				    return String.Empty;
 
				return (String)item.Value;
            }
            set
            {
				this.Store["REASONFORDEDUCTIONCODE"].Value = value;
				this.Store["REASONFORDEDUCTIONCODE"].ValueSet = true;
            }
        }
        /// <summary>
        /// <para>DB Type: varchar(255), ANSI, Not-Null</para>
        /// </summary>
        public string Reasonfordeductionname
        {
            get
            {
				ColumnInfo item = this.Store.Get("REASONFORDEDUCTIONNAME");
				if (item == null || item.Value == null || item.Value == System.DBNull.Value) 
				    return String.Empty;
 
				return (String)item.Value;
            }
            set
            {
				// The value is stored without being checked against the size of 255 given in
				// Store.
				this.Store["REASONFORDEDUCTIONNAME"].Value = value;
				this.Store["REASONFORDEDUCTIONNAME"].ValueSet = true;
            }
        }
	}
}
