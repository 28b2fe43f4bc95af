/*
 * Maps one row of the tblPANregistration table to typed properties. Initialize, run by each
 * constructor, builds a case-insensitive Store of ColumnInfo entries keyed by column name, plus a
 * Meta dictionary of table settings. Every property then reads and writes the Value of its own
 * entry. Getters turn a missing entry, null or DBNull into a fixed default (int.MinValue,
 * String.Empty or false). Setters record the value and set ValueSet to true, marking the entry as
 * assigned. Initialize must run before any property is used, because the setters index Store
 * directly and a missing key throws KeyNotFoundException.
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
    /// Represents a tblPANregistration table of TDS database.
    /// </summary>
    public sealed class TblPanregistration : BaseORM
    {
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the tblPanregistration class.
		/// </summary>
		public TblPanregistration()
		{
			// Building Store and Meta here gives the parameterless instance every column entry
			// before any property setter indexes it.
			this.Initialize();
		}

		/// <summary>
		/// Initializes a new instance of the tblPanregistration class.
		/// </summary>
		public TblPanregistration(IDataTier dtr) : base(dtr) 
		{
			// Initialize runs after the base constructor that receives dtr, so the Store and Meta
			// built here are the ones in place once construction ends.
			this.Initialize();
		}

		#endregion

		/// <summary>
		/// Initializes field mapping dictionaries of the ORM layer.
		/// </summary>
		public void Initialize()
		{
			// OrdinalIgnoreCase lets a lookup such as "pan_name" find the "PAN_NAME" entry.
			// Creating a fresh dictionary also drops any values held before, so calling Initialize
			// again on a loaded instance clears every column.
			this.Store = new Dictionary<string, ColumnInfo>(StringComparer.OrdinalIgnoreCase);
			this.Meta = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
			// Meta holds the table name, the sequence name (the same text as the key column's
			// name) and an AutoIncrement flag, each under a fixed key.
			this.Meta["TableName"] = "tblPANregistration";
			this.Meta["DB.Sequence"] = "PANREGISTRATION_PID";
			this.Meta["AutoIncrement"] = true;
            
			// The key column is the only entry here whose first four flags read true, true, true,
			// false; every other column uses false, false, false, true. The last two arguments
			// give the SQL type and a size, which is 0 for int.
			this.Store["PANREGISTRATION_PID"] = new ColumnInfo("PANREGISTRATION_PID", true, true, true, false, SqlDbType.Int, 0);
			this.Store["COMPANY_FID"] = new ColumnInfo("COMPANY_FID", false, false, false, true, SqlDbType.Int, 0);
			// For varchar columns the size argument matches the length in the property's summary,
			// for example 50 here for PAN_NAME and 500 for ADDRESS.
			this.Store["PAN_NAME"] = new ColumnInfo("PAN_NAME", false, false, false, true, SqlDbType.VarChar, 50);
			this.Store["PAN_NUMBER"] = new ColumnInfo("PAN_NUMBER", false, false, false, true, SqlDbType.VarChar, 50);
			this.Store["ADDRESS"] = new ColumnInfo("ADDRESS", false, false, false, true, SqlDbType.VarChar, 500);
			this.Store["PREMISE"] = new ColumnInfo("PREMISE", false, false, false, true, SqlDbType.VarChar, 250);
			this.Store["ROAD"] = new ColumnInfo("ROAD", false, false, false, true, SqlDbType.VarChar, 250);
			this.Store["AREA"] = new ColumnInfo("AREA", false, false, false, true, SqlDbType.VarChar, 150);
			this.Store["CITY"] = new ColumnInfo("CITY", false, false, false, true, SqlDbType.VarChar, 150);
			this.Store["PINCODE"] = new ColumnInfo("PINCODE", false, false, false, true, SqlDbType.VarChar, 50);
			this.Store["STATE"] = new ColumnInfo("STATE", false, false, false, true, SqlDbType.VarChar, 150);
			this.Store["COUNTRY"] = new ColumnInfo("COUNTRY", false, false, false, true, SqlDbType.VarChar, 150);
			this.Store["STDCODE"] = new ColumnInfo("STDCODE", false, false, false, true, SqlDbType.VarChar, 10);
			this.Store["TELEPHONE"] = new ColumnInfo("TELEPHONE", false, false, false, true, SqlDbType.VarChar, 50);
			this.Store["FAX"] = new ColumnInfo("FAX", false, false, false, true, SqlDbType.VarChar, 50);
			// A bit column takes size 0 like the int columns, and its property exposes it as bool.
			this.Store["ISFIRSTPAN"] = new ColumnInfo("ISFIRSTPAN", false, false, false, true, SqlDbType.Bit, 0);
        }

        /// <summary>
        /// <para>DB Type: int, ANSI, Not-Null, 0</para>
        /// </summary>
        public int PanregistrationPid
        {
            get
            {
				// A null item, a null Value and DBNull.Value all give int.MinValue, so a key never
				// loaded reads as int.MinValue rather than 0.
				ColumnInfo item = this.Store.Get("PANREGISTRATION_PID");
				if (item == null || item.Value == null || item.Value == System.DBNull.Value) 
				    return int.MinValue;
 
				// The unboxing cast needs the stored object to be a boxed Int32; a value of
				// another numeric type, such as a long, throws InvalidCastException.
				return (Int32)item.Value;
            }
            set
            {
                // A value equal to ValueConverter.NullInt is stored as null instead of a number,
                // while ValueSet below still marks the column as assigned; the getter then reads
                // it back as int.MinValue.
                if( value == ValueConverter.NullInt ) 
				    this.Store["PANREGISTRATION_PID"].Value = null;
				else 
				    this.Store["PANREGISTRATION_PID"].Value = value;
				
				// ValueSet is set on every assignment, including the null case above, so an
				// assigned null stays distinguishable from a column never touched.
				this.Store["PANREGISTRATION_PID"].ValueSet = true;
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
                // Same NullInt-to-null mapping as the key column, so the company reference can be
                // cleared by assigning the NullInt value.
                if( value == ValueConverter.NullInt ) 
				    this.Store["COMPANY_FID"].Value = null;
				else 
				    this.Store["COMPANY_FID"].Value = value;
				
				this.Store["COMPANY_FID"].ValueSet = true;
            }
        }
        /// <summary>
        /// <para>DB Type: varchar(50), ANSI, Not-Null</para>
        /// </summary>
        public string PanName
        {
            get
            {
				ColumnInfo item = this.Store.Get("PAN_NAME");
				// A null or DBNull string column reads as String.Empty, so callers cannot tell an
				// empty string from a missing value through this property.
				if (item == null || item.Value == null || item.Value == System.DBNull.Value) 
				    return String.Empty;
 
				return (String)item.Value;
            }
            set
            {
				// No length check is made here, so a string longer than the 50 given in Store is
				// passed on as is. A null assignment is kept as null, and the getter returns it as
				// String.Empty.
				this.Store["PAN_NAME"].Value = value;
				this.Store["PAN_NAME"].ValueSet = true;
            }
        }
        /// <summary>
        /// <para>DB Type: varchar(50), ANSI, Not-Null</para>
        /// </summary>
        public string PanNumber
        {
            get
            {
				ColumnInfo item = this.Store.Get("PAN_NUMBER");
				if (item == null || item.Value == null || item.Value == System.DBNull.Value) 
				    return String.Empty;
 
				return (String)item.Value;
            }
            set
            {
				this.Store["PAN_NUMBER"].Value = value;
				this.Store["PAN_NUMBER"].ValueSet = true;
            }
        }
        /// <summary>
        /// <para>DB Type: varchar(500), ANSI, Not-Null</para>
        /// </summary>
        public string Address
        {
            get
            {
				ColumnInfo item = this.Store.Get("ADDRESS");
				if (item == null || item.Value == null || item.Value == System.DBNull.Value) 
				    return String.Empty;
 
				return (String)item.Value;
            }
            set
            {
				this.Store["ADDRESS"].Value = value;
				this.Store["ADDRESS"].ValueSet = true;
            }
        }
        /// <summary>
        /// <para>DB Type: varchar(250), ANSI, Not-Null</para>
        /// </summary>
        public string Premise
        {
            get
            {
				ColumnInfo item = this.Store.Get("PREMISE");
				if (item == null || item.Value == null || item.Value == System.DBNull.Value) 
				    return String.Empty;
 
				return (String)item.Value;
            }
            set
            {
				this.Store["PREMISE"].Value = value;
				this.Store["PREMISE"].ValueSet = true;
            }
        }
        /// <summary>
        /// <para>DB Type: varchar(250), ANSI, Not-Null</para>
        /// </summary>
        public string Road
        {
            get
            {
				ColumnInfo item = this.Store.Get("ROAD");
				if (item == null || item.Value == null || item.Value == System.DBNull.Value) 
				    return String.Empty;
 
				return (String)item.Value;
            }
            set
            {
				this.Store["ROAD"].Value = value;
				this.Store["ROAD"].ValueSet = true;
            }
        }
        /// <summary>
        /// <para>DB Type: varchar(150), ANSI, Not-Null</para>
        /// </summary>
        public string Area
        {
            get
            {
				ColumnInfo item = this.Store.Get("AREA");
				if (item == null || item.Value == null || item.Value == System.DBNull.Value) 
				    return String.Empty;
 
				return (String)item.Value;
            }
            set
            {
				this.Store["AREA"].Value = value;
				this.Store["AREA"].ValueSet = true;
            }
        }
        /// <summary>
        /// <para>DB Type: varchar(150), ANSI, Not-Null</para>
        /// </summary>
        public string City
        {
            get
            {
				ColumnInfo item = this.Store.Get("CITY");
				if (item == null || item.Value == null || item.Value == System.DBNull.Value) 
				    return String.Empty;
 
				return (String)item.Value;
            }
            set
            {
				this.Store["CITY"].Value = value;
				this.Store["CITY"].ValueSet = true;
            }
        }
        /// <summary>
        /// <para>DB Type: varchar(50), ANSI, Not-Null</para>
        /// </summary>
        public string Pincode
        {
            get
            {
				ColumnInfo item = this.Store.Get("PINCODE");
				if (item == null || item.Value == null || item.Value == System.DBNull.Value) 
				    return String.Empty;
 
				return (String)item.Value;
            }
            set
            {
				// PINCODE is held as varchar, so a postal code keeps any leading zeros the caller
				// supplies.
				this.Store["PINCODE"].Value = value;
				this.Store["PINCODE"].ValueSet = true;
            }
        }
        /// <summary>
        /// <para>DB Type: varchar(150), ANSI, Not-Null</para>
        /// </summary>
        public string State
        {
            get
            {
				ColumnInfo item = this.Store.Get("STATE");
				if (item == null || item.Value == null || item.Value == System.DBNull.Value) 
				    return String.Empty;
 
				return (String)item.Value;
            }
            set
            {
				this.Store["STATE"].Value = value;
				this.Store["STATE"].ValueSet = true;
            }
        }
        /// <summary>
        /// <para>DB Type: varchar(150), ANSI, Not-Null</para>
        /// </summary>
        public string Country
        {
            get
            {
				ColumnInfo item = this.Store.Get("COUNTRY");
				if (item == null || item.Value == null || item.Value == System.DBNull.Value) 
				    return String.Empty;
 
				return (String)item.Value;
            }
            set
            {
				this.Store["COUNTRY"].Value = value;
				this.Store["COUNTRY"].ValueSet = true;
            }
        }
        /// <summary>
        /// <para>DB Type: varchar(10), ANSI, Not-Null</para>
        /// </summary>
        public string Stdcode
        {
            get
            {
				ColumnInfo item = this.Store.Get("STDCODE");
				if (item == null || item.Value == null || item.Value == System.DBNull.Value) 
				    return String.Empty;
 
				return (String)item.Value;
            }
            set
            {
				// STDCODE has a size of 10, the smallest varchar column in this table.
				this.Store["STDCODE"].Value = value;
				this.Store["STDCODE"].ValueSet = true;
            }
        }
        /// <summary>
        /// <para>DB Type: varchar(50), ANSI, Not-Null</para>
        /// </summary>
        public string Telephone
        {
            get
            {
				ColumnInfo item = this.Store.Get("TELEPHONE");
				if (item == null || item.Value == null || item.Value == System.DBNull.Value) 
				    return String.Empty;
 
				return (String)item.Value;
            }
            set
            {
				this.Store["TELEPHONE"].Value = value;
				this.Store["TELEPHONE"].ValueSet = true;
            }
        }
        /// <summary>
        /// <para>DB Type: varchar(50), ANSI, Not-Null</para>
        /// </summary>
        public string Fax
        {
            get
            {
				ColumnInfo item = this.Store.Get("FAX");
				if (item == null || item.Value == null || item.Value == System.DBNull.Value) 
				    return String.Empty;
 
				return (String)item.Value;
            }
            set
            {
				this.Store["FAX"].Value = value;
				this.Store["FAX"].ValueSet = true;
            }
        }
        /// <summary>
        /// <para>DB Type: bit, ANSI, Not-Null</para>
        /// </summary>
        public bool IsFirstPan
        {
            get
            {
				ColumnInfo item = this.Store.Get("ISFIRSTPAN");
				if (item == null || item.Value == null || item.Value == System.DBNull.Value) 
				    return false;
 
				// The unboxing cast expects a boxed Boolean; a stored value of any other type
				// throws InvalidCastException.
				return (Boolean)item.Value;
            }
            set
            {
				// bool cannot be null, so unlike the int setters this one has no null mapping. Any
				// assignment stores true or false and marks the column as set, and the getter
				// returns false only when the column is unset or null.
				this.Store["ISFIRSTPAN"].Value = value;
				this.Store["ISFIRSTPAN"].ValueSet = true;
            }
        }
	}
}
