/*
 * Maps one row of the TdsSchema table keyed by PageId onto typed C# properties. Both constructors
 * call Initialize, which builds two case-insensitive dictionaries shared with BaseORM: Meta,
 * holding table-level settings, and Store, holding one ColumnInfo per column with its SQL type and
 * size. Each property getter reads its column's ColumnInfo.Value and turns a missing entry, null
 * or DBNull into a fixed default. Each setter writes Value and sets ValueSet, so the object
 * records which columns were assigned since Initialize last ran.
 */
namespace TdsBAL.ORM
{   
	using System;
	using System.Collections.Generic;
	using HelperLib.ORM;
	using HelperLib.DAL;
	using HelperLib.Data;
	using System.Data;
	using HelperLib.Conversion;
	using HelperLib.Extensions;

	/// <summary>
	/// Sealed row class whose state lives entirely in the inherited Store and Meta dictionaries. No
	/// backing fields are used, so every property goes through a dictionary lookup by column name.
	/// </summary>
	public sealed class TblPages : BaseORM
	{
		/// <summary>
		/// The parameterless form passes no data tier to BaseORM. It still runs Initialize, so the
		/// column set is the same as with the other constructor.
		/// </summary>
		public TblPages() : base() 
		{
			this.Initialize(); 
		}

		/// <summary>
		/// Hands the data tier to BaseORM and then builds the column map. Initialize runs after the
		/// base constructor, so BaseORM's constructor cannot see these dictionaries.
		/// </summary>
		public TblPages(IDataTier dtr) : base(dtr)
		{
			this.Initialize();
		}
		
		/// <summary>
		/// Public and callable again at any time. A second call replaces both dictionaries, which
		/// drops every stored value and every ValueSet flag.
		/// </summary>
		public void Initialize()
		{
			// OrdinalIgnoreCase lets a lookup such as "PAGEID" or "Elemtype" reach the same entry,
			// so column names may differ in case from the database without breaking lookups.
			Store = new Dictionary<string, ColumnInfo>(StringComparer.OrdinalIgnoreCase);
			Meta = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
			// The keys Schema, PrimaryKeyName and HasIdentity come from BaseORM; this class only
			// fills in their values.
			Meta[Schema] = "TdsSchema";
			Meta[PrimaryKeyName] = "PageId";
			// HasIdentity is recorded as false for this table, alongside PageId being named as the
			// primary key.
			Meta[HasIdentity] = false;
			
			// PageId is the only column whose first flag is true, matching the primary key
			// recorded in Meta. It is also the only column whose last flag is false. Int columns
			// pass 0 as their size.
			Store["PageId"] = new ColumnInfo("PageId", true, false, false, false, SqlDbType.Int, 0);
			// VarChar columns carry their maximum length as the last argument, for example 45 here
			// and 275 for title.
			Store["elemtype"] = new ColumnInfo("elemtype", false, false, false, true, SqlDbType.VarChar, 45);
			Store["title"] = new ColumnInfo("title", false, false, false, true, SqlDbType.VarChar, 275);
			// Bit and Float columns pass 0 as their size, the same as Int.
			Store["isroot"] = new ColumnInfo("isroot", false, false, false, true, SqlDbType.Bit, 0);
			Store["isparent"] = new ColumnInfo("isparent", false, false, false, true, SqlDbType.Bit, 0);
			Store["parentid"] = new ColumnInfo("parentid", false, false, false, true, SqlDbType.VarChar, 75);
			Store["menuindex"] = new ColumnInfo("menuindex", false, false, false, true, SqlDbType.Float, 0);
			Store["prefix"] = new ColumnInfo("prefix", false, false, false, true, SqlDbType.VarChar, 245);
			Store["url"] = new ColumnInfo("url", false, false, false, true, SqlDbType.VarChar, 65);
			Store["pagetype"] = new ColumnInfo("pagetype", false, false, false, true, SqlDbType.VarChar, 245);
			Store["querystring"] = new ColumnInfo("querystring", false, false, false, true, SqlDbType.VarChar, 245);
			Store["suffix"] = new ColumnInfo("suffix", false, false, false, true, SqlDbType.VarChar, 245);
			Store["img"] = new ColumnInfo("img", false, false, false, true, SqlDbType.VarChar, 50);
			Store["tip"] = new ColumnInfo("tip", false, false, false, true, SqlDbType.VarChar, 85);
			Store["tgt"] = new ColumnInfo("tgt", false, false, false, true, SqlDbType.VarChar, 45);
			// Text columns pass 2147483647, which is int.MaxValue, as their size. usertype,
			// AddRights, EditRights and DeleteRights follow this pattern.
			Store["usertype"] = new ColumnInfo("usertype", false, false, false, true, SqlDbType.Text, 2147483647);
			Store["toolbaritem"] = new ColumnInfo("toolbaritem", false, false, false, true, SqlDbType.Bit, 0);
			Store["relatedmenuid"] = new ColumnInfo("relatedmenuid", false, false, false, true, SqlDbType.Int, 0);
			Store["isnotapplicable"] = new ColumnInfo("isnotapplicable", false, false, false, true, SqlDbType.Int, 0);
			Store["AddRights"] = new ColumnInfo("AddRights", false, false, false, true, SqlDbType.Text, 2147483647);
			Store["EditRights"] = new ColumnInfo("EditRights", false, false, false, true, SqlDbType.Text, 2147483647);
			Store["DeleteRights"] = new ColumnInfo("DeleteRights", false, false, false, true, SqlDbType.Text, 2147483647);
			Store["ResFid"] = new ColumnInfo("ResFid", false, false, false, true, SqlDbType.VarChar, 150);
			Store["NotresFid"] = new ColumnInfo("NotresFid", false, false, false, true, SqlDbType.VarChar, 150);
			Store["specialcss"] = new ColumnInfo("specialcss", false, false, false, true, SqlDbType.VarChar, 200);
			Store["isgroup"] = new ColumnInfo("isgroup", false, false, false, true, SqlDbType.Bit, 0);
			Store["DebugItem"] = new ColumnInfo("DebugItem", false, false, false, true, SqlDbType.Bit, 0);
			Store["relatedtools"] = new ColumnInfo("relatedtools", false, false, false, true, SqlDbType.VarChar, 250);                
		}
		
        public int PageId
        {
			get
			{
				// Store.Get is used instead of the indexer, so a missing key yields null rather
				// than throwing. The check on the next line relies on that null.
				var ci = Store.Get("PageId");
				// A missing, null or DBNull value reads as int.MinValue. Otherwise the unboxing
				// cast needs a boxed int exactly; a boxed long or short would throw
				// InvalidCastException.
				if (ci == null || ci.Value == null || ci.Value == DBNull.Value) return int.MinValue;
				 return (int)ci.Value; }
                
            set { 
				// Assigning ValueConverter.NullInt stores null instead of the number, so the
				// column holds no value. A later read of that null returns int.MinValue.
				if (value == ValueConverter.NullInt)
				{
					Store["PageId"].Value = null;
				}
				else
				{
	                Store["PageId"].Value = value;
				}
				// ValueSet is set in both branches, so assigning NullInt still marks the column as
				// assigned. The indexer throws KeyNotFoundException if the key is missing, which
				// cannot happen while Initialize has run.
				Store["PageId"].ValueSet = true;
			}
        }
        

        /// <summary>
        /// Pattern shared by every string property down to Relatedtools: a missing, null or DBNull
        /// value reads as string.Empty.
        /// </summary>
        public string Elemtype
        {
			get
			{
				var ci = Store.Get("elemtype");
				// Because null and DBNull both read as empty, a caller cannot tell an empty string
				// in the column from no value through this getter.
				if (ci == null || ci.Value == null || ci.Value == DBNull.Value) return string.Empty;
				 return (string)ci.Value; }
                
            set {
                // The value is stored as given, null included, and nothing here checks the
                // 45-character limit declared in Initialize.
                Store["elemtype"].Value = value;
				Store["elemtype"].ValueSet = true;
			}
        }
        

        public string Title
        {
			get
			{
				var ci = Store.Get("title");
				if (ci == null || ci.Value == null || ci.Value == DBNull.Value) return string.Empty;
				 return (string)ci.Value; }
                
            set {
                Store["title"].Value = value;
				Store["title"].ValueSet = true;
			}
        }
        

        /// <summary>
        /// Pattern shared by Isparent, Toolbaritem, Isgroup and DebugItem: a missing, null or
        /// DBNull value reads as false.
        /// </summary>
        public bool Isroot
        {
			get
			{
				var ci = Store.Get("isroot");
				if (ci == null || ci.Value == null || ci.Value == DBNull.Value) return false;
				 // The unboxing cast needs the stored value to be a boxed bool exactly.
				 return (bool)ci.Value; }
                
            set {
                // A bool setter can never store null, so once it is set, a read returns exactly
                // the assigned value.
                Store["isroot"].Value = value;
				Store["isroot"].ValueSet = true;
			}
        }
        

        public bool Isparent
        {
			get
			{
				var ci = Store.Get("isparent");
				if (ci == null || ci.Value == null || ci.Value == DBNull.Value) return false;
				 return (bool)ci.Value; }
                
            set {
                Store["isparent"].Value = value;
				Store["isparent"].ValueSet = true;
			}
        }
        

        public string Parentid
        {
			get
			{
				var ci = Store.Get("parentid");
				if (ci == null || ci.Value == null || ci.Value == DBNull.Value) return string.Empty;
				 return (string)ci.Value; }
                
            set {
                Store["parentid"].Value = value;
				Store["parentid"].ValueSet = true;
			}
        }
        

        /// <summary>
        /// Unlike the int properties, this setter has no null sentinel, so any double,
        /// double.MinValue included, is stored as a number.
        /// </summary>
        public double Menuindex
        {
			get
			{
				var ci = Store.Get("menuindex");
				// A missing, null or DBNull value reads as double.MinValue. The unboxing cast on
				// the next line needs a boxed double exactly; a stored float or decimal would
				// throw InvalidCastException.
				if (ci == null || ci.Value == null || ci.Value == DBNull.Value) return double.MinValue;
				 return (double)ci.Value; }
                
            set {
                Store["menuindex"].Value = value;
				Store["menuindex"].ValueSet = true;
			}
        }
        

        public string Prefix
        {
			get
			{
				var ci = Store.Get("prefix");
				if (ci == null || ci.Value == null || ci.Value == DBNull.Value) return string.Empty;
				 return (string)ci.Value; }
                
            set {
                Store["prefix"].Value = value;
				Store["prefix"].ValueSet = true;
			}
        }
        

        public string Url
        {
			get
			{
				var ci = Store.Get("url");
				if (ci == null || ci.Value == null || ci.Value == DBNull.Value) return string.Empty;
				 return (string)ci.Value; }
                
            set {
                Store["url"].Value = value;
				Store["url"].ValueSet = true;
			}
        }
        

        public string Pagetype
        {
			get
			{
				var ci = Store.Get("pagetype");
				if (ci == null || ci.Value == null || ci.Value == DBNull.Value) return string.Empty;
				 return (string)ci.Value; }
                
            set {
                Store["pagetype"].Value = value;
				Store["pagetype"].ValueSet = true;
			}
        }
        

        public string Querystring
        {
			get
			{
				var ci = Store.Get("querystring");
				if (ci == null || ci.Value == null || ci.Value == DBNull.Value) return string.Empty;
				 return (string)ci.Value; }
                
            set {
                Store["querystring"].Value = value;
				Store["querystring"].ValueSet = true;
			}
        }
        

        public string Suffix
        {
			get
			{
				var ci = Store.Get("suffix");
				if (ci == null || ci.Value == null || ci.Value == DBNull.Value) return string.Empty;
				 return (string)ci.Value; }
                
            set {
                Store["suffix"].Value = value;
				Store["suffix"].ValueSet = true;
			}
        }
        

        public string Img
        {
			get
			{
				var ci = Store.Get("img");
				if (ci == null || ci.Value == null || ci.Value == DBNull.Value) return string.Empty;
				 return (string)ci.Value; }
                
            set {
                Store["img"].Value = value;
				Store["img"].ValueSet = true;
			}
        }
        

        public string Tip
        {
			get
			{
				var ci = Store.Get("tip");
				if (ci == null || ci.Value == null || ci.Value == DBNull.Value) return string.Empty;
				 return (string)ci.Value; }
                
            set {
                Store["tip"].Value = value;
				Store["tip"].ValueSet = true;
			}
        }
        

        public string Tgt
        {
			get
			{
				var ci = Store.Get("tgt");
				if (ci == null || ci.Value == null || ci.Value == DBNull.Value) return string.Empty;
				 return (string)ci.Value; }
                
            set {
                Store["tgt"].Value = value;
				Store["tgt"].ValueSet = true;
			}
        }
        

        public string Usertype
        {
			get
			{
				var ci = Store.Get("usertype");
				if (ci == null || ci.Value == null || ci.Value == DBNull.Value) return string.Empty;
				 return (string)ci.Value; }
                
            set {
                Store["usertype"].Value = value;
				Store["usertype"].ValueSet = true;
			}
        }
        

        public bool Toolbaritem
        {
			get
			{
				var ci = Store.Get("toolbaritem");
				if (ci == null || ci.Value == null || ci.Value == DBNull.Value) return false;
				 return (bool)ci.Value; }
                
            set {
                Store["toolbaritem"].Value = value;
				Store["toolbaritem"].ValueSet = true;
			}
        }
        

        /// <summary>
        /// Same null handling as PageId: a read of no value gives int.MinValue, and assigning
        /// ValueConverter.NullInt stores null.
        /// </summary>
        public int Relatedmenuid
        {
			get
			{
				var ci = Store.Get("relatedmenuid");
				if (ci == null || ci.Value == null || ci.Value == DBNull.Value) return int.MinValue;
				 return (int)ci.Value; }
                
            set { 
				// Any other value, including 0 and negative numbers, is stored as given.
				if (value == ValueConverter.NullInt)
				{
					Store["relatedmenuid"].Value = null;
				}
				else
				{
	                Store["relatedmenuid"].Value = value;
				}
				Store["relatedmenuid"].ValueSet = true;
			}
        }
        

        /// <summary>
        /// Although the name suggests a flag, this column is declared SqlDbType.Int and follows the
        /// int pattern, not the bool pattern.
        /// </summary>
        public int Isnotapplicable
        {
			get
			{
				var ci = Store.Get("isnotapplicable");
				// Reads int.MinValue when the column holds no value, so callers testing for "not
				// set" must compare against int.MinValue rather than 0.
				if (ci == null || ci.Value == null || ci.Value == DBNull.Value) return int.MinValue;
				 return (int)ci.Value; }
                
            set { 
				if (value == ValueConverter.NullInt)
				{
					Store["isnotapplicable"].Value = null;
				}
				else
				{
	                Store["isnotapplicable"].Value = value;
				}
				Store["isnotapplicable"].ValueSet = true;
			}
        }
        

        /// <summary>
        /// AddRights, EditRights and DeleteRights are the Text columns sized as int.MaxValue. They
        /// read and write as plain strings with string.Empty for no value.
        /// </summary>
        public string AddRights
        {
			get
			{
				var ci = Store.Get("AddRights");
				if (ci == null || ci.Value == null || ci.Value == DBNull.Value) return string.Empty;
				 return (string)ci.Value; }
                
            set {
                Store["AddRights"].Value = value;
				Store["AddRights"].ValueSet = true;
			}
        }
        

        public string EditRights
        {
			get
			{
				var ci = Store.Get("EditRights");
				if (ci == null || ci.Value == null || ci.Value == DBNull.Value) return string.Empty;
				 return (string)ci.Value; }
                
            set {
                Store["EditRights"].Value = value;
				Store["EditRights"].ValueSet = true;
			}
        }
        

        public string DeleteRights
        {
			get
			{
				var ci = Store.Get("DeleteRights");
				if (ci == null || ci.Value == null || ci.Value == DBNull.Value) return string.Empty;
				 return (string)ci.Value; }
                
            set {
                Store["DeleteRights"].Value = value;
				Store["DeleteRights"].ValueSet = true;
			}
        }
        

        /// <summary>
        /// The Store key keeps the mixed case "ResFid" given in Initialize. Since the dictionary
        /// ignores case, a lookup in any casing reaches this entry.
        /// </summary>
        public string ResFid
        {
			get
			{
				var ci = Store.Get("ResFid");
				if (ci == null || ci.Value == null || ci.Value == DBNull.Value) return string.Empty;
				 return (string)ci.Value; }
                
            set {
                Store["ResFid"].Value = value;
				Store["ResFid"].ValueSet = true;
			}
        }
        

        public string NotresFid
        {
			get
			{
				var ci = Store.Get("NotresFid");
				if (ci == null || ci.Value == null || ci.Value == DBNull.Value) return string.Empty;
				 return (string)ci.Value; }
                
            set {
                Store["NotresFid"].Value = value;
				Store["NotresFid"].ValueSet = true;
			}
        }
        

        public string Specialcss
        {
			get
			{
				var ci = Store.Get("specialcss");
				if (ci == null || ci.Value == null || ci.Value == DBNull.Value) return string.Empty;
				 return (string)ci.Value; }
                
            set {
                Store["specialcss"].Value = value;
				Store["specialcss"].ValueSet = true;
			}
        }
        

        public bool Isgroup
        {
			get
			{
				var ci = Store.Get("isgroup");
				if (ci == null || ci.Value == null || ci.Value == DBNull.Value) return false;
				 return (bool)ci.Value; }
                
            set {
                Store["isgroup"].Value = value;
				Store["isgroup"].ValueSet = true;
			}
        }
        

        /// <summary>
        /// DebugItem is the last Bit column declared in Initialize. It follows the same
        /// false-on-missing-or-null rule as the other bool properties.
        /// </summary>
        public bool DebugItem
        {
			get
			{
				var ci = Store.Get("DebugItem");
				if (ci == null || ci.Value == null || ci.Value == DBNull.Value) return false;
				 return (bool)ci.Value; }
                
            set {
                Store["DebugItem"].Value = value;
				Store["DebugItem"].ValueSet = true;
			}
        }
        

        /// <summary>
        /// Last column in the map, a VarChar sized 250.
        /// </summary>
        public string Relatedtools
        {
			get
			{
				var ci = Store.Get("relatedtools");
				if (ci == null || ci.Value == null || ci.Value == DBNull.Value) return string.Empty;
				 return (string)ci.Value; }
                
            set {
                // Setting ValueSet after Value keeps the two in step. Every setter in the class
                // follows this same order.
                Store["relatedtools"].Value = value;
				Store["relatedtools"].ValueSet = true;
			}
        }
    }
}
