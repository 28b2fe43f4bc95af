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
    /// Represents a tblRegion table of TDS database.
    /// </summary>
    public sealed class TblRegion : BaseORM
    {
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the tblRegion class.
		/// </summary>
		public TblRegion()
		{
			this.Initialize();
		}

		/// <summary>
		/// Initializes a new instance of the tblRegion class.
		/// </summary>
		public TblRegion(IDataTier dtr) : base(dtr) 
		{
			this.Initialize();
		}

		#endregion

		/// <summary>
		/// Initializes field mapping dictionaries of the ORM layer.
		/// </summary>
		public void Initialize()
		{
			this.Store = new Dictionary<string, ColumnInfo>(StringComparer.OrdinalIgnoreCase);
			this.Meta = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
			this.Meta["TableName"] = "tblRegion";
			this.Meta["DB.Sequence"] = "REGION_PID";
			this.Meta["AutoIncrement"] = true;
            
			this.Store["REGION_PID"] = new ColumnInfo("REGION_PID", true, true, true, false, SqlDbType.Int, 0);
			this.Store["COMPANY_FID"] = new ColumnInfo("COMPANY_FID", false, false, false, true, SqlDbType.Int, 0);
			this.Store["REGIONCODE"] = new ColumnInfo("REGIONCODE", false, false, false, true, SqlDbType.VarChar, 45);
			this.Store["REGIONNAME"] = new ColumnInfo("REGIONNAME", false, false, false, true, SqlDbType.VarChar, 100);
        }

        /// <summary>
        /// <para>DB Type: int, ANSI, Not-Null, 0</para>
        /// </summary>
        public int RegionPid
        {
            get
            {
				ColumnInfo item = this.Store.Get("REGION_PID");
				if (item == null || item.Value == null || item.Value == System.DBNull.Value) 
				    return int.MinValue;
 
				return (Int32)item.Value;
            }
            set
            {
                if( value == ValueConverter.NullInt ) 
				    this.Store["REGION_PID"].Value = null;
				else 
				    this.Store["REGION_PID"].Value = value;
				
				this.Store["REGION_PID"].ValueSet = true;
            }
        }
        /// <summary>
        /// <para>DB Type: int, ANSI, Not-Null, 0</para>
        /// </summary>
        public int CompanyFid
        {
            get
            {
				ColumnInfo item = this.Store.Get("COMPANY_FID");
				if (item == null || item.Value == null || item.Value == System.DBNull.Value) 
				    return int.MinValue;
 
				return (Int32)item.Value;
            }
            set
            {
                if( value == ValueConverter.NullInt ) 
				    this.Store["COMPANY_FID"].Value = null;
				else 
				    this.Store["COMPANY_FID"].Value = value;
				
				this.Store["COMPANY_FID"].ValueSet = true;
            }
        }
        /// <summary>
        /// <para>DB Type: varchar(45), ANSI, Not-Null</para>
        /// </summary>
        public string Regioncode
        {
            get
            {
				ColumnInfo item = this.Store.Get("REGIONCODE");
				if (item == null || item.Value == null || item.Value == System.DBNull.Value) 
				    return String.Empty;
 
				return (String)item.Value;
            }
            set
            {
				this.Store["REGIONCODE"].Value = value;
				this.Store["REGIONCODE"].ValueSet = true;
            }
        }
        /// <summary>
        /// <para>DB Type: varchar(100), ANSI, Not-Null</para>
        /// </summary>
        public string Regionname
        {
            get
            {
				ColumnInfo item = this.Store.Get("REGIONNAME");
				if (item == null || item.Value == null || item.Value == System.DBNull.Value) 
				    return String.Empty;
 
				return (String)item.Value;
            }
            set
            {
				this.Store["REGIONNAME"].Value = value;
				this.Store["REGIONNAME"].ValueSet = true;
            }
        }
	}
}
