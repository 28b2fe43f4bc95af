/*
 * Maps one row of the tbl_tanregistration table onto a typed object for the HelperLib BaseORM
 * layer. Initialize fills Meta with the physical table name, the id column name and its identity
 * flag. It also fills Store with one ColumnInfo per column, each holding the column name, four
 * flags, a SqlDbType and a size. Each property then reads and writes its own Store entry: getters
 * turn a missing entry, a null or a DBNull into a default (Int32.MinValue, String.Empty or false)
 * and cast anything else, while setters write the value and raise the entry's ValueSet flag. Both
 * constructors call Initialize after the base constructor, so Store and Meta exist before any
 * property is used.
 */
using System;
using System.Collections.Generic;
using System.Data;
using HelperLib;
using HelperLib.DAL;
using HelperLib.ORM;
using HelperLib.Data;
using HelperLib.Extensions;
using HelperLib.Conversion;

namespace TdsBAL.ORM
{
	/// <summary>
	/// Sealed, so no subclass can add to the column map. A new column needs two matching pieces: a
	/// Store entry in Initialize and a property below that uses the same key string.
	/// </summary>
	public sealed class TblTanregistration : BaseORM
	{		
		#region Constructors

        /// <summary>
        /// Runs the parameterless base constructor and then builds the column map.
        /// </summary>
        public TblTanregistration(): base()
		{
            Initialize();
		}

        /// <summary>
        /// Passes the data tier on to the base class, then builds the same column map as the
        /// parameterless constructor, so both ways of constructing the object start with identical
        /// fresh Store and Meta contents.
        /// </summary>
        public TblTanregistration(IDataTier dtr): base(dtr)
		{  
            Initialize();   
		}
        
        /// <summary>
        /// Public, so callers can run it again. A second call assigns brand-new dictionaries to
        /// Store and Meta, which drops every value and every ValueSet flag assigned since the last
        /// call.
        /// </summary>
        public void Initialize()
        {
            // The dictionary uses OrdinalIgnoreCase, so a lookup of "GSTNO" or "Gstno" finds the
            // "gstno" entry. Two keys that differ only in letter case would share one slot, and
            // the later assignment in this method would replace the earlier one.
            this.Store = new Dictionary<string, ColumnInfo>(StringComparer.OrdinalIgnoreCase);
            // Meta holds table-level settings, kept apart from the per-column entries in Store and
            // keyed case-insensitively in the same way.
            this.Meta = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            this.Meta[O.PPhysicalTableName] = @"tbl_tanregistration";
            // The id column named here must match a Store key exactly, apart from case.
            // TanregistrationPid is also the only entry below whose first three flags are all
            // true, so change both places together if the key column changes.
            this.Meta[O.PIdColumnName] = @"TanregistrationPid";
            // Stored as a boxed bool under the identity key, next to the id column name above.
            this.Meta[O.PIsIdentity] = true;
            // CompanyFid and TanregistrationPid are the only two entries whose fifth argument is
            // false; every other entry passes true. Int and Bit columns pass 0 as the size, and
            // VarChar columns pass a positive size.
            this.Store[@"CompanyFid"] = new ColumnInfo(@"CompanyFid", false, false, false, false, SqlDbType.Int, 0);
            this.Store[@"TanregistrationPid"] = new ColumnInfo(@"TanregistrationPid", true, true, true, false, SqlDbType.Int, 0);
            // From here on the VarChar entries carry sizes between 1 and 500, e.g. 45 for the name
            // and number columns and 255 for most address parts.
            this.Store[@"Tanregistrationname"] = new ColumnInfo(@"Tanregistrationname", false, false, false, true, SqlDbType.VarChar, 45);
            this.Store[@"Tanregistrationno"] = new ColumnInfo(@"Tanregistrationno", false, false, false, true, SqlDbType.VarChar, 45);
            this.Store[@"Tdscircle"] = new ColumnInfo(@"Tdscircle", false, false, false, true, SqlDbType.VarChar, 255);
            this.Store[@"Address"] = new ColumnInfo(@"Address", false, false, false, true, SqlDbType.VarChar, 255);
            this.Store[@"Premise"] = new ColumnInfo(@"Premise", false, false, false, true, SqlDbType.VarChar, 255);
            this.Store[@"Road"] = new ColumnInfo(@"Road", false, false, false, true, SqlDbType.VarChar, 255);
            this.Store[@"Area"] = new ColumnInfo(@"Area", false, false, false, true, SqlDbType.VarChar, 255);
            this.Store[@"Tanregistrationcity"] = new ColumnInfo(@"Tanregistrationcity", false, false, false, true, SqlDbType.VarChar, 255);
            this.Store[@"Tanregistrationpincode"] = new ColumnInfo(@"Tanregistrationpincode", false, false, false, true, SqlDbType.VarChar, 255);
            this.Store[@"Tanregistrationstate"] = new ColumnInfo(@"Tanregistrationstate", false, false, false, true, SqlDbType.VarChar, 255);
            this.Store[@"Tanregistrationcountry"] = new ColumnInfo(@"Tanregistrationcountry", false, false, false, true, SqlDbType.VarChar, 255);
            this.Store[@"Tansigningauthority"] = new ColumnInfo(@"Tansigningauthority", false, false, false, true, SqlDbType.VarChar, 255);
            this.Store[@"Tansigningauthoritydesignation"] = new ColumnInfo(@"Tansigningauthoritydesignation", false, false, false, true, SqlDbType.VarChar, 255);
            // The smallest VarChar size in the map is 1, used by Tantype.
            this.Store[@"Tantype"] = new ColumnInfo(@"Tantype", false, false, false, true, SqlDbType.VarChar, 1);
            this.Store[@"Tanregistrationemail"] = new ColumnInfo(@"Tanregistrationemail", false, false, false, true, SqlDbType.VarChar, 150);
            this.Store[@"Tanregistrationstdcode"] = new ColumnInfo(@"Tanregistrationstdcode", false, false, false, true, SqlDbType.VarChar, 50);
            // Bit columns are paired with bool properties below. Imported is the only other Bit
            // column.
            this.Store[@"Tanregistrationchangeofaddress"] = new ColumnInfo(@"Tanregistrationchangeofaddress", false, false, false, true, SqlDbType.Bit, 0);
            this.Store[@"Tanregistrationplace"] = new ColumnInfo(@"Tanregistrationplace", false, false, false, true, SqlDbType.VarChar, 150);
            this.Store[@"TanregistrationpaoCode"] = new ColumnInfo(@"TanregistrationpaoCode", false, false, false, true, SqlDbType.VarChar, 150);
            this.Store[@"TanregistrationddoCode"] = new ColumnInfo(@"TanregistrationddoCode", false, false, false, true, SqlDbType.VarChar, 150);
            this.Store[@"TanregistrationMinistryName"] = new ColumnInfo(@"TanregistrationMinistryName", false, false, false, true, SqlDbType.VarChar, 150);
            this.Store[@"TanregistrationMinistryNameOther"] = new ColumnInfo(@"TanregistrationMinistryNameOther", false, false, false, true, SqlDbType.VarChar, 150);
            this.Store[@"TanregistrationpaoRegistration"] = new ColumnInfo(@"TanregistrationpaoRegistration", false, false, false, true, SqlDbType.VarChar, 150);
            this.Store[@"TanregistrationddoRegistration"] = new ColumnInfo(@"TanregistrationddoRegistration", false, false, false, true, SqlDbType.VarChar, 150);
            this.Store[@"Tanregistrationtelephoneno"] = new ColumnInfo(@"Tanregistrationtelephoneno", false, false, false, true, SqlDbType.VarChar, 150);
            // 500 is the largest size in the map; the related city and pincode columns below use
            // 50.
            this.Store[@"Tanregistrationcitaddress"] = new ColumnInfo(@"Tanregistrationcitaddress", false, false, false, true, SqlDbType.VarChar, 500);
            this.Store[@"Tanregistrationcitcity"] = new ColumnInfo(@"Tanregistrationcitcity", false, false, false, true, SqlDbType.VarChar, 50);
            this.Store[@"Tanregistrationcitpincode"] = new ColumnInfo(@"Tanregistrationcitpincode", false, false, false, true, SqlDbType.VarChar, 50);
            this.Store[@"Imported"] = new ColumnInfo(@"Imported", false, false, false, true, SqlDbType.Bit, 0);
            this.Store[@"Tanregistrationmobile"] = new ColumnInfo(@"Tanregistrationmobile", false, false, false, true, SqlDbType.VarChar, 50);
            this.Store[@"AltTanregistrationno"] = new ColumnInfo(@"AltTanregistrationno", false, false, false, true, SqlDbType.VarChar, 45);
            this.Store[@"EmprStdcode"] = new ColumnInfo(@"EmprStdcode", false, false, false, true, SqlDbType.VarChar, 45);
            this.Store[@"EmprTelephoneno"] = new ColumnInfo(@"EmprTelephoneno", false, false, false, true, SqlDbType.VarChar, 45);
            this.Store[@"EmprEmail"] = new ColumnInfo(@"EmprEmail", false, false, false, true, SqlDbType.VarChar, 45);
            this.Store[@"RespStdcode"] = new ColumnInfo(@"RespStdcode", false, false, false, true, SqlDbType.VarChar, 45);
            this.Store[@"RespTelephoneno"] = new ColumnInfo(@"RespTelephoneno", false, false, false, true, SqlDbType.VarChar, 45);
            this.Store[@"RespEmail"] = new ColumnInfo(@"RespEmail", false, false, false, true, SqlDbType.VarChar, 45);
            // PanregistrationFid is the only entry besides TanregistrationPid with true as its
            // second flag. Unlike CompanyFid, the other Int column that ends in Fid, it passes
            // true as the fifth flag.
            this.Store[@"PanregistrationFid"] = new ColumnInfo(@"PanregistrationFid", false, true, false, true, SqlDbType.Int, 0);            
            // RespPan uses a size of 20, smaller than the other responsible-person text columns.
            this.Store[@"RespPan"] = new ColumnInfo(@"RespPan", false, false, false, true, SqlDbType.VarChar, 20);
            // The responsible person's address is stored as five separate 255-size columns, each
            // with its own property rather than one combined field.
            this.Store[@"ResponsiblePersonAddress1"] = new ColumnInfo(@"ResponsiblePersonAddress1", false, false, false, true, SqlDbType.VarChar, 255);
            this.Store[@"ResponsiblePersonAddress2"] = new ColumnInfo(@"ResponsiblePersonAddress2", false, false, false, true, SqlDbType.VarChar, 255);
            this.Store[@"ResponsiblePersonAddress3"] = new ColumnInfo(@"ResponsiblePersonAddress3", false, false, false, true, SqlDbType.VarChar, 255);
            this.Store[@"ResponsiblePersonAddress4"] = new ColumnInfo(@"ResponsiblePersonAddress4", false, false, false, true, SqlDbType.VarChar, 255);
            this.Store[@"ResponsiblePersonAddress5"] = new ColumnInfo(@"ResponsiblePersonAddress5", false, false, false, true, SqlDbType.VarChar, 255);            
            this.Store[@"ResponsiblePersonState"] = new ColumnInfo(@"ResponsiblePersonState", false, false, false, true, SqlDbType.VarChar, 255);
            this.Store[@"ResponsiblePersonPIN"] = new ColumnInfo(@"ResponsiblePersonPIN", false, false, false, true, SqlDbType.VarChar, 255);
            this.Store[@"ResPersonAltStdCode"] = new ColumnInfo(@"ResPersonAltStdCode", false, false, false, true, SqlDbType.VarChar, 255);
            this.Store[@"ResPersonAltTelNo"] = new ColumnInfo(@"ResPersonAltTelNo", false, false, false, true, SqlDbType.VarChar, 255);
            this.Store[@"ResPersonAltEmail"] = new ColumnInfo(@"ResPersonAltEmail", false, false, false, true, SqlDbType.VarChar, 255);
            this.Store[@"ResponsiblePersonPlace"] = new ColumnInfo(@"ResponsiblePersonPlace", false, false, false, true, SqlDbType.VarChar, 255);
            // This key is all lower case, and so is its property name; the case-insensitive
            // dictionary would still match other casings.
            this.Store[@"tanbranchname"] = new ColumnInfo(@"tanbranchname", false, false, false, true, SqlDbType.VarChar, 255);
            // gstno is sized 250, not the 255 used by its neighbours.
            this.Store[@"gstno"] = new ColumnInfo(@"gstno", false, false, false, true, SqlDbType.VarChar, 250);
        }
        #endregion Constructors

        #region Properties

		/// <summary>
		/// Int column read through the Store entry; an unset or null column reads as Int32.MinValue
		/// rather than 0, so 0 stays a real value.
		/// </summary>
		public int CompanyFid
		{
			get
			{
				// Store.Get is used here rather than the indexer, and the null check on its result
				// covers a missing entry. The value is then checked for both null and DBNull,
				// since the entry may hold either depending on how it was filled.
				var v = this.Store.Get(@"CompanyFid"); if(v == null || v.Value == null || v.Value == DBNull.Value) { return Int32.MinValue; }
				// This is an unboxing cast, so the stored object must be a boxed Int32 exactly. A
				// boxed long, short or decimal throws InvalidCastException instead of converting.
				return (Int32)(v.Value);
			}
			set
			{
				// A value equal to ValueConverter.NullInt is stored as null, not as that number;
				// every other value is stored as a boxed Int32.
				if(value == ValueConverter.NullInt) { this.Store[@"CompanyFid"].Value = null; }
				else { this.Store[@"CompanyFid"].Value = (Int32)value; }
				// ValueSet is raised after either branch, so clearing the column to null is still
				// recorded as an assignment.
				this.Store[@"CompanyFid"].ValueSet = true;
			}
		}

		/// <summary>
		/// Same int pattern as CompanyFid, applied to the column Meta names as the identity id. The
		/// setter does not block writes to it.
		/// </summary>
		public int TanregistrationPid
		{
			get
			{
				var v = this.Store.Get(@"TanregistrationPid"); if(v == null || v.Value == null || v.Value == DBNull.Value) { return Int32.MinValue; }
				return (Int32)(v.Value);
			}
			set
			{
				if(value == ValueConverter.NullInt) { this.Store[@"TanregistrationPid"].Value = null; }
				else { this.Store[@"TanregistrationPid"].Value = (Int32)value; }
				this.Store[@"TanregistrationPid"].ValueSet = true;
			}
		}

		/// <summary>
		/// String columns read as String.Empty when the entry is missing, null or DBNull, so a
		/// caller cannot tell an empty string from a null column through this getter.
		/// </summary>
		public string Tanregistrationname
		{
			get
			{
				var v = this.Store.Get(@"Tanregistrationname"); if(v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				// Reference cast: the stored object must be a string or null. Any other type, such
				// as a char or a number, throws InvalidCastException.
				return (String)(v.Value);
			}
			set
			{
				// The indexer throws KeyNotFoundException if the key is absent from Store, so this
				// setter depends on Initialize having registered the key. The value is stored as
				// given, with no trimming and no check against the size in the ColumnInfo.
				this.Store[@"Tanregistrationname"].Value = value;
				// Flag raised even when value is null, so assigning null still marks the column as
				// set.
				this.Store[@"Tanregistrationname"].ValueSet = true;
			}
		}

		/// <summary>
		/// Registered with size 45; the getter and setter do not limit length, so any limit applies
		/// only where the ColumnInfo size is used.
		/// </summary>
		public string Tanregistrationno
		{
			get
			{
				var v = this.Store.Get(@"Tanregistrationno"); if(v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
				this.Store[@"Tanregistrationno"].Value = value;
				this.Store[@"Tanregistrationno"].ValueSet = true;
			}
		}

		/// <summary>
		/// Plain text column with the same read defaults and write rules as Tanregistrationname.
		/// </summary>
		public string Tdscircle
		{
			get
			{
				var v = this.Store.Get(@"Tdscircle"); if(v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
				this.Store[@"Tdscircle"].Value = value;
				this.Store[@"Tdscircle"].ValueSet = true;
			}
		}

		/// <summary>
		/// Address is a single 255-size column, separate from the Premise, Road and Area parts that
		/// follow.
		/// </summary>
		public string Address
		{
			get
			{
				var v = this.Store.Get(@"Address"); if(v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
				this.Store[@"Address"].Value = value;
				this.Store[@"Address"].ValueSet = true;
			}
		}

		/// <summary>
		/// Premise, Road and Area are stored as separate 255-size columns, each with its own
		/// property.
		/// </summary>
		public string Premise
		{
			get
			{
				var v = this.Store.Get(@"Premise"); if(v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
				this.Store[@"Premise"].Value = value;
				this.Store[@"Premise"].ValueSet = true;
			}
		}

        /// <summary>
        /// First of five address-line properties for the responsible person, each backed by its own
        /// Store key. A blank line reads back as String.Empty whether the column is null or empty.
        /// </summary>
        public string ResponsiblePersonAddress1
		{
			get
			{
                // The same lookup and null/DBNull check as the other string getters, with a space
                // after the if keyword as the only difference.
                var v = this.Store.Get(@"ResponsiblePersonAddress1"); if (v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
                this.Store[@"ResponsiblePersonAddress1"].Value = value;
                this.Store[@"ResponsiblePersonAddress1"].ValueSet = true;
			}
		}

        public string ResponsiblePersonAddress2
		{
			get
			{
                var v = this.Store.Get(@"ResponsiblePersonAddress2"); if (v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
                this.Store[@"ResponsiblePersonAddress2"].Value = value;
                this.Store[@"ResponsiblePersonAddress2"].ValueSet = true;
			}
		}

        /// <summary>
        /// The third address line, with the same read and write rules as lines one and two.
        /// </summary>
        public string ResponsiblePersonAddress3
		{
			get
			{
                var v = this.Store.Get(@"ResponsiblePersonAddress3"); if (v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
                this.Store[@"ResponsiblePersonAddress3"].Value = value;
                this.Store[@"ResponsiblePersonAddress3"].ValueSet = true;
			}
		}

        public string ResponsiblePersonAddress4
		{
			get
			{
                var v = this.Store.Get(@"ResponsiblePersonAddress4"); if (v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
                this.Store[@"ResponsiblePersonAddress4"].Value = value;
                this.Store[@"ResponsiblePersonAddress4"].ValueSet = true;
			}
		}

        /// <summary>
        /// The fifth and last address line; there is no sixth column in Store.
        /// </summary>
        public string ResponsiblePersonAddress5
		{
			get
			{
                var v = this.Store.Get(@"ResponsiblePersonAddress5"); if (v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
                this.Store[@"ResponsiblePersonAddress5"].Value = value;
                this.Store[@"ResponsiblePersonAddress5"].ValueSet = true;
			}
		}

        /// <summary>
        /// Kept as text, so any validation of the state value has to happen outside this class.
        /// </summary>
        public string ResponsiblePersonState
		{
			get
			{
                var v = this.Store.Get(@"ResponsiblePersonState"); if (v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
                this.Store[@"ResponsiblePersonState"].Value = value;
                this.Store[@"ResponsiblePersonState"].ValueSet = true;
			}
		}

        /// <summary>
        /// The PIN is held as VarChar 255, not as a number, so values keep their exact text,
        /// including leading zeros.
        /// </summary>
        public string ResponsiblePersonPIN
		{
			get
			{
                var v = this.Store.Get(@"ResponsiblePersonPIN"); if (v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
                this.Store[@"ResponsiblePersonPIN"].Value = value;
                this.Store[@"ResponsiblePersonPIN"].ValueSet = true;
			}
		}

        /// <summary>
        /// Follows the same string pattern as the other responsible-person fields.
        /// </summary>
        public string ResponsiblePersonPlace
		{
			get
			{
                var v = this.Store.Get(@"ResponsiblePersonPlace"); if (v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
                this.Store[@"ResponsiblePersonPlace"].Value = value;
                this.Store[@"ResponsiblePersonPlace"].ValueSet = true;
			}
		}

        /// <summary>
        /// The property name is lower case to match its Store key exactly. This avoids relying on
        /// the dictionary's case-insensitive comparer, even though the comparer would also find the
        /// entry.
        /// </summary>
        public string tanbranchname
        {
            get
            {
                var v = this.Store.Get(@"tanbranchname"); if (v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
                return (String)(v.Value);
            }
            set
            {
                this.Store[@"tanbranchname"].Value = value;
                this.Store[@"tanbranchname"].ValueSet = true;
            }
        }

        /// <summary>
        /// The lower-case name matches the "gstno" key. The size registered for it is 250.
        /// </summary>
        public string gstno
        {
            get
            {
                var v = this.Store.Get(@"gstno"); if (v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
                return (String)(v.Value);
            }
            set
            {
                this.Store[@"gstno"].Value = value;
                this.Store[@"gstno"].ValueSet = true;
            }
        }

        /// <summary>
        /// The first of three alternate contact fields for the responsible person; its Store entry
        /// uses size 255, while RespStdcode uses 45.
        /// </summary>
        public string ResPersonAltStdCode
        {
            get
            {
                var v = this.Store.Get(@"ResPersonAltStdCode"); if (v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
                return (String)(v.Value);
            }
            set
            {
                this.Store[@"ResPersonAltStdCode"].Value = value;
                this.Store[@"ResPersonAltStdCode"].ValueSet = true;
            }
        }

        /// <summary>
        /// Alternate telephone number, kept as text like every other phone field in this class.
        /// </summary>
        public string ResPersonAltTelNo
        {
            get
            {
                var v = this.Store.Get(@"ResPersonAltTelNo"); if (v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
                return (String)(v.Value);
            }
            set
            {
                this.Store[@"ResPersonAltTelNo"].Value = value;
                this.Store[@"ResPersonAltTelNo"].ValueSet = true;
            }
        }

        /// <summary>
        /// Alternate email, sized 255, which is wider than the 45 used by RespEmail.
        /// </summary>
        public string ResPersonAltEmail
        {
            get
            {
                var v = this.Store.Get(@"ResPersonAltEmail"); if (v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
                return (String)(v.Value);
            }
            set
            {
                this.Store[@"ResPersonAltEmail"].Value = value;
                this.Store[@"ResPersonAltEmail"].ValueSet = true;
            }
        }

        /// <summary>
        /// Road, Area, city, pincode, state and country are all registered as VarChar 255 and
        /// follow the same string pattern.
        /// </summary>
        public string Road
		{
			get
			{
				var v = this.Store.Get(@"Road"); if(v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
				this.Store[@"Road"].Value = value;
				this.Store[@"Road"].ValueSet = true;
			}
		}

		public string Area
		{
			get
			{
				var v = this.Store.Get(@"Area"); if(v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
				this.Store[@"Area"].Value = value;
				this.Store[@"Area"].ValueSet = true;
			}
		}

		public string Tanregistrationcity
		{
			get
			{
				var v = this.Store.Get(@"Tanregistrationcity"); if(v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
				this.Store[@"Tanregistrationcity"].Value = value;
				this.Store[@"Tanregistrationcity"].ValueSet = true;
			}
		}

		/// <summary>
		/// The pincode is a string column, so no numeric parsing happens on read or write.
		/// </summary>
		public string Tanregistrationpincode
		{
			get
			{
				var v = this.Store.Get(@"Tanregistrationpincode"); if(v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
				this.Store[@"Tanregistrationpincode"].Value = value;
				this.Store[@"Tanregistrationpincode"].ValueSet = true;
			}
		}

		public string Tanregistrationstate
		{
			get
			{
				var v = this.Store.Get(@"Tanregistrationstate"); if(v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
				this.Store[@"Tanregistrationstate"].Value = value;
				this.Store[@"Tanregistrationstate"].ValueSet = true;
			}
		}

		/// <summary>
		/// The country is text, with no default filled in; an unset value reads as String.Empty.
		/// </summary>
		public string Tanregistrationcountry
		{
			get
			{
				var v = this.Store.Get(@"Tanregistrationcountry"); if(v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
				this.Store[@"Tanregistrationcountry"].Value = value;
				this.Store[@"Tanregistrationcountry"].ValueSet = true;
			}
		}

		/// <summary>
		/// The signing authority and its designation are two separate 255-size columns.
		/// </summary>
		public string Tansigningauthority
		{
			get
			{
				var v = this.Store.Get(@"Tansigningauthority"); if(v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
				this.Store[@"Tansigningauthority"].Value = value;
				this.Store[@"Tansigningauthority"].ValueSet = true;
			}
		}

		public string Tansigningauthoritydesignation
		{
			get
			{
				var v = this.Store.Get(@"Tansigningauthoritydesignation"); if(v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
				this.Store[@"Tansigningauthoritydesignation"].Value = value;
				this.Store[@"Tansigningauthoritydesignation"].ValueSet = true;
			}
		}

		/// <summary>
		/// Registered with size 1, yet the setter accepts a string of any length without checking
		/// it.
		/// </summary>
		public string Tantype
		{
			get
			{
				var v = this.Store.Get(@"Tantype"); if(v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
				this.Store[@"Tantype"].Value = value;
				this.Store[@"Tantype"].ValueSet = true;
			}
		}

		/// <summary>
		/// Registered with size 150, wider than the 45-size EmprEmail and RespEmail columns.
		/// </summary>
		public string Tanregistrationemail
		{
			get
			{
				var v = this.Store.Get(@"Tanregistrationemail"); if(v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
				this.Store[@"Tanregistrationemail"].Value = value;
				this.Store[@"Tanregistrationemail"].ValueSet = true;
			}
		}

		/// <summary>
		/// The STD code is kept as text with size 50, separate from the telephone number column.
		/// </summary>
		public string Tanregistrationstdcode
		{
			get
			{
				var v = this.Store.Get(@"Tanregistrationstdcode"); if(v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
				this.Store[@"Tanregistrationstdcode"].Value = value;
				this.Store[@"Tanregistrationstdcode"].ValueSet = true;
			}
		}

		/// <summary>
		/// The bool getter reads a missing, null or DBNull value as false, so an unset flag and an
		/// explicit false look the same to callers.
		/// </summary>
		public bool Tanregistrationchangeofaddress
		{
			get
			{
				var v = this.Store.Get(@"Tanregistrationchangeofaddress"); if(v == null || v.Value == null || v.Value == DBNull.Value) { return false; }
				// Unboxing cast: the stored object must be a boxed Boolean. A 0/1 integer from a
				// data source would throw InvalidCastException here.
				return (Boolean)(v.Value);
			}
			set
			{
				// The setter has no null branch because a bool can't be null, so once assigned
				// through this property the column can't be cleared back to null.
				this.Store[@"Tanregistrationchangeofaddress"].Value = value;
				this.Store[@"Tanregistrationchangeofaddress"].ValueSet = true;
			}
		}

		/// <summary>
		/// The place column has size 150, which is also used by the PAO, DDO and ministry columns
		/// that follow.
		/// </summary>
		public string Tanregistrationplace
		{
			get
			{
				var v = this.Store.Get(@"Tanregistrationplace"); if(v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
				this.Store[@"Tanregistrationplace"].Value = value;
				this.Store[@"Tanregistrationplace"].ValueSet = true;
			}
		}

		public string TanregistrationpaoCode
		{
			get
			{
				var v = this.Store.Get(@"TanregistrationpaoCode"); if(v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
				this.Store[@"TanregistrationpaoCode"].Value = value;
				this.Store[@"TanregistrationpaoCode"].ValueSet = true;
			}
		}

		public string TanregistrationddoCode
		{
			get
			{
				var v = this.Store.Get(@"TanregistrationddoCode"); if(v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
				this.Store[@"TanregistrationddoCode"].Value = value;
				this.Store[@"TanregistrationddoCode"].ValueSet = true;
			}
		}

		/// <summary>
		/// A name column and a separate Other column are both stored, and this class sets no rule
		/// that ties one to the other.
		/// </summary>
		public string TanregistrationMinistryName
		{
			get
			{
				var v = this.Store.Get(@"TanregistrationMinistryName"); if(v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
				this.Store[@"TanregistrationMinistryName"].Value = value;
				this.Store[@"TanregistrationMinistryName"].ValueSet = true;
			}
		}

		public string TanregistrationMinistryNameOther
		{
			get
			{
				var v = this.Store.Get(@"TanregistrationMinistryNameOther"); if(v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
				this.Store[@"TanregistrationMinistryNameOther"].Value = value;
				this.Store[@"TanregistrationMinistryNameOther"].ValueSet = true;
			}
		}

		public string TanregistrationpaoRegistration
		{
			get
			{
				var v = this.Store.Get(@"TanregistrationpaoRegistration"); if(v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
				this.Store[@"TanregistrationpaoRegistration"].Value = value;
				this.Store[@"TanregistrationpaoRegistration"].ValueSet = true;
			}
		}

		public string TanregistrationddoRegistration
		{
			get
			{
				var v = this.Store.Get(@"TanregistrationddoRegistration"); if(v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
				this.Store[@"TanregistrationddoRegistration"].Value = value;
				this.Store[@"TanregistrationddoRegistration"].ValueSet = true;
			}
		}

		/// <summary>
		/// Registered with size 150, wider than the 45 used by EmprTelephoneno and RespTelephoneno.
		/// </summary>
		public string Tanregistrationtelephoneno
		{
			get
			{
				var v = this.Store.Get(@"Tanregistrationtelephoneno"); if(v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
				this.Store[@"Tanregistrationtelephoneno"].Value = value;
				this.Store[@"Tanregistrationtelephoneno"].ValueSet = true;
			}
		}

		/// <summary>
		/// This column has size 500, the largest in the map; the matching city and pincode columns
		/// below it are size 50.
		/// </summary>
		public string Tanregistrationcitaddress
		{
			get
			{
				var v = this.Store.Get(@"Tanregistrationcitaddress"); if(v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
				this.Store[@"Tanregistrationcitaddress"].Value = value;
				this.Store[@"Tanregistrationcitaddress"].ValueSet = true;
			}
		}

		public string Tanregistrationcitcity
		{
			get
			{
				var v = this.Store.Get(@"Tanregistrationcitcity"); if(v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
				this.Store[@"Tanregistrationcitcity"].Value = value;
				this.Store[@"Tanregistrationcitcity"].ValueSet = true;
			}
		}

		public string Tanregistrationcitpincode
		{
			get
			{
				var v = this.Store.Get(@"Tanregistrationcitpincode"); if(v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
				this.Store[@"Tanregistrationcitpincode"].Value = value;
				this.Store[@"Tanregistrationcitpincode"].ValueSet = true;
			}
		}

		/// <summary>
		/// The second Bit column, with the same false default and the same lack of a null path as
		/// Tanregistrationchangeofaddress.
		/// </summary>
		public bool Imported
		{
			get
			{
				var v = this.Store.Get(@"Imported"); if(v == null || v.Value == null || v.Value == DBNull.Value) { return false; }
				return (Boolean)(v.Value);
			}
			set
			{
				this.Store[@"Imported"].Value = value;
				this.Store[@"Imported"].ValueSet = true;
			}
		}

		/// <summary>
		/// The mobile column has size 50 and follows the usual string pattern.
		/// </summary>
		public string Tanregistrationmobile
		{
			get
			{
				var v = this.Store.Get(@"Tanregistrationmobile"); if(v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
				this.Store[@"Tanregistrationmobile"].Value = value;
				this.Store[@"Tanregistrationmobile"].ValueSet = true;
			}
		}

		/// <summary>
		/// A second registration-number column, sized 45 like Tanregistrationno.
		/// </summary>
		public string AltTanregistrationno
		{
			get
			{
				var v = this.Store.Get(@"AltTanregistrationno"); if(v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
				this.Store[@"AltTanregistrationno"].Value = value;
				this.Store[@"AltTanregistrationno"].ValueSet = true;
			}
		}

		/// <summary>
		/// The employer STD code, telephone and email columns are each sized 45.
		/// </summary>
		public string EmprStdcode
		{
			get
			{
				var v = this.Store.Get(@"EmprStdcode"); if(v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
				this.Store[@"EmprStdcode"].Value = value;
				this.Store[@"EmprStdcode"].ValueSet = true;
			}
		}

		public string EmprTelephoneno
		{
			get
			{
				var v = this.Store.Get(@"EmprTelephoneno"); if(v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
				this.Store[@"EmprTelephoneno"].Value = value;
				this.Store[@"EmprTelephoneno"].ValueSet = true;
			}
		}

		public string EmprEmail
		{
			get
			{
				var v = this.Store.Get(@"EmprEmail"); if(v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
				this.Store[@"EmprEmail"].Value = value;
				this.Store[@"EmprEmail"].ValueSet = true;
			}
		}

        /// <summary>
        /// The responsible person's STD code, telephone and email columns mirror the employer
        /// columns above, each sized 45.
        /// </summary>
        public string RespStdcode
		{
			get
			{
                var v = this.Store.Get(@"RespStdcode"); if (v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
                this.Store[@"RespStdcode"].Value = value;
                this.Store[@"RespStdcode"].ValueSet = true;
			}
		}

        public string RespTelephoneno
		{
			get
			{
                var v = this.Store.Get(@"RespTelephoneno"); if (v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
                this.Store[@"RespTelephoneno"].Value = value;
                this.Store[@"RespTelephoneno"].ValueSet = true;
			}
		}

        public string RespEmail
		{
			get
			{
                var v = this.Store.Get(@"RespEmail"); if (v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
                this.Store[@"RespEmail"].Value = value;
                this.Store[@"RespEmail"].ValueSet = true;
			}
		}

        /// <summary>
        /// RespPan is limited to size 20 in its ColumnInfo, but the setter does not check length.
        /// </summary>
        public string RespPan
		{
			get
			{
                var v = this.Store.Get(@"RespPan"); if (v == null || v.Value == null || v.Value == DBNull.Value) { return String.Empty; }
				return (String)(v.Value);
			}
			set
			{
                this.Store[@"RespPan"].Value = value;
                this.Store[@"RespPan"].ValueSet = true;
			}
		}

        /// <summary>
        /// Follows the same int pattern as CompanyFid: it reads as Int32.MinValue when null and
        /// stores null when assigned ValueConverter.NullInt.
        /// </summary>
        public int PanregistrationFid
        {
            get
            {
                // Int32.MinValue, not 0, signals that the column is empty, so callers must compare
                // against that value before treating the result as a key.
                var v = this.Store.Get(@"PanregistrationFid"); if (v == null || v.Value == null || v.Value == DBNull.Value) { return Int32.MinValue; }
                return (Int32)(v.Value);
            }
            set
            {
                // A value equal to NullInt becomes a null column value, and any other int is boxed
                // and stored.
                if (value == ValueConverter.NullInt) { this.Store[@"PanregistrationFid"].Value = null; }
                else { this.Store[@"PanregistrationFid"].Value = (Int32)value; }
                // ValueSet is raised for both the null and non-null cases, matching the other int
                // setters.
                this.Store[@"PanregistrationFid"].ValueSet = true;
            }
        }        
		#endregion Properties
	}
}
