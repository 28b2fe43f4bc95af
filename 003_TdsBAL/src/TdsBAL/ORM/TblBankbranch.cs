/*
 * Maps one record of a table onto a typed object. Initialize fills two case-insensitive
 * dictionaries inherited from BaseORM: Meta gets three table-level entries and Store gets one
 * ColumnInfo per column. Each property then reads or writes its column through Store by the same
 * lookup key. Getters turn a missing entry, null or DBNull into a fixed default (Int32.MinValue,
 * String.Empty or false) instead of returning null, and setters write the value and flag the
 * column as assigned. Both constructors run Initialize, so the entries exist before any property
 * is used.
 */
using HelperLib.DAL;
using HelperLib.Data;
using HelperLib.Extensions;
using HelperLib.Conversion;
using HelperLib.ORM;
using System;
using System.Collections.Generic;
using System.Data;

namespace TdsBAL.ORM
{
        /// <summary>
        /// Sealed, so no subclass can add columns; Store and Meta are members of BaseORM, filled
        /// here by Initialize.
        /// </summary>
        public sealed class TblBankbranch : BaseORM
    {
        #region Constructor

        /// <summary>
        /// Builds the column map without a data tier; Initialize runs after the BaseORM
        /// constructor, so the dictionaries it creates replace any the base set up.
        /// </summary>
        public TblBankbranch() 
        {
            Initialize();
        }
        
        /// <summary>
        /// Hands the data tier to BaseORM, then builds the same column map as the parameterless
        /// constructor.
        /// </summary>
        public TblBankbranch(IDataTier dtr) : base(dtr) 
        {
            Initialize();
        }

        #endregion
        
        #region Methods

        /// <summary>
        /// Creates fresh dictionaries on every call, so calling it again discards each assigned
        /// value and ValueSet flag and returns the object to its empty state.
        /// </summary>
        public void Initialize()
        {
            // OrdinalIgnoreCase lets a key match in any letter case, so lookups by column name do
            // not depend on capitalisation.
            Store = new Dictionary<String, ColumnInfo>(StringComparer.OrdinalIgnoreCase);
            Meta = new Dictionary<String, Object>(StringComparer.OrdinalIgnoreCase);

            Meta[StringLookup.Get(2044127871)] = StringLookup.Get(2044127819);
            // The value stored here is the same lookup key used for the BankbranchPid column
            // below, tying this Meta entry to that column.
            Meta[StringLookup.Get(2044127852)] = StringLookup.Get(2044120424);
            Meta[StringLookup.Get(2044127835)] = true;

            // Each ColumnInfo gets the key it is stored under as its name, four flags, its
            // SqlDbType and a size; integer and bit columns pass size 0, and VarChar columns pass
            // their character length.
            Store[StringLookup.Get(2044120855)] = new ColumnInfo(StringLookup.Get(2044120855),false,false,false,false,SqlDbType.Int,0);
            // Of the fourteen columns, only this one has the first and third flags set, and its
            // key also appears as a Meta value above.
            Store[StringLookup.Get(2044120424)] = new ColumnInfo(StringLookup.Get(2044120424),true,false,true,false,SqlDbType.Int,0);
            // BankFid is the only column here with the second flag set; the three integer columns
            // leave the fourth flag clear, while every VarChar and Bit column sets it.
            Store[StringLookup.Get(2044127920)] = new ColumnInfo(StringLookup.Get(2044127920),false,true,false,false,SqlDbType.Int,0);
            Store[StringLookup.Get(2044120866)] = new ColumnInfo(StringLookup.Get(2044120866),false,false,false,true,SqlDbType.VarChar,45);
            Store[StringLookup.Get(2044127919)] = new ColumnInfo(StringLookup.Get(2044127919),false,false,false,true,SqlDbType.VarChar,135);
            // The size given here is 8000, against 45 or 135 for the other text columns; the
            // setter does not check length, so a longer string is stored as given.
            Store[StringLookup.Get(2044127892)] = new ColumnInfo(StringLookup.Get(2044127892),false,false,false,true,SqlDbType.VarChar,8000);
            Store[StringLookup.Get(2044127996)] = new ColumnInfo(StringLookup.Get(2044127996),false,false,false,true,SqlDbType.VarChar,45);
            Store[StringLookup.Get(2044127974)] = new ColumnInfo(StringLookup.Get(2044127974),false,false,false,true,SqlDbType.VarChar,45);
            Store[StringLookup.Get(2044127957)] = new ColumnInfo(StringLookup.Get(2044127957),false,false,false,true,SqlDbType.VarChar,45);
            Store[StringLookup.Get(2044127939)] = new ColumnInfo(StringLookup.Get(2044127939),false,false,false,true,SqlDbType.VarChar,45);
            Store[StringLookup.Get(2044127536)] = new ColumnInfo(StringLookup.Get(2044127536),false,false,false,true,SqlDbType.VarChar,45);
            Store[StringLookup.Get(2044127534)] = new ColumnInfo(StringLookup.Get(2044127534),false,false,false,true,SqlDbType.Bit,0);
            Store[StringLookup.Get(2044127506)] = new ColumnInfo(StringLookup.Get(2044127506),false,false,false,true,SqlDbType.VarChar,45);
            Store[StringLookup.Get(2044127490)] = new ColumnInfo(StringLookup.Get(2044127490),false,false,false,true,SqlDbType.VarChar,45);
        }
        #endregion
        
        #region Properties

        /// <summary>
        /// Integer columns follow one pattern: the getter maps an absent value to Int32.MinValue
        /// and the setter maps ValueConverter.NullInt to null.
        /// </summary>
        public int CompanyFid
        {
            get
            {
                var value = Store.Get<String, ColumnInfo>(StringLookup.Get(2044120855));
                // A null result from Store.Get is treated the same as a null or DBNull value, so
                // the getter returns Int32.MinValue rather than failing.
                if (value == null || value.Value == null || value.Value == DBNull.Value) return Int32.MinValue;
                // The unboxing cast requires the stored object to be exactly an int; a boxed long
                // or decimal would throw InvalidCastException.
                return (int)value.Value;
            }
            set
            {
                // A value equal to ValueConverter.NullInt is stored as null, so it reads back
                // through the getter as Int32.MinValue.
                if (value == ValueConverter.NullInt) Store[StringLookup.Get(2044120855)].Value = null;
                else Store[StringLookup.Get(2044120855)].Value = value;
                // ValueSet is raised even when null was stored, marking the column as assigned;
                // the indexer throws KeyNotFoundException if Initialize has not created the entry.
                Store[StringLookup.Get(2044120855)].ValueSet = true;
            }
        }
        
        public int BankbranchPid
        {
            get
            {
                var value = Store.Get<String, ColumnInfo>(StringLookup.Get(2044120424));
                if (value == null || value.Value == null || value.Value == DBNull.Value) return Int32.MinValue;
                return (int)value.Value;
            }
            set
            {
                if (value == ValueConverter.NullInt) Store[StringLookup.Get(2044120424)].Value = null;
                else Store[StringLookup.Get(2044120424)].Value = value;
                Store[StringLookup.Get(2044120424)].ValueSet = true;
            }
        }
        
        public int BankFid
        {
            get
            {
                var value = Store.Get<String, ColumnInfo>(StringLookup.Get(2044127920));
                if (value == null || value.Value == null || value.Value == DBNull.Value) return Int32.MinValue;
                return (int)value.Value;
            }
            set
            {
                if (value == ValueConverter.NullInt) Store[StringLookup.Get(2044127920)].Value = null;
                else Store[StringLookup.Get(2044127920)].Value = value;
                Store[StringLookup.Get(2044127920)].ValueSet = true;
            }
        }
        
        /// <summary>
        /// Text columns use String.Empty as the absent value and store whatever string is given,
        /// with no NullInt-style sentinel.
        /// </summary>
        public string Bankbranchcode
        {
            get
            {
                var value = Store.Get<String, ColumnInfo>(StringLookup.Get(2044120866));
                if (value == null || value.Value == null || value.Value == DBNull.Value) return String.Empty;
                return (string)value.Value;
            }
            set
            {
                // Assigning null stores null, which the getter then reports as String.Empty, so an
                // empty result cannot tell null from an empty string.
                Store[StringLookup.Get(2044120866)].Value = value;
                Store[StringLookup.Get(2044120866)].ValueSet = true;
            }
        }
        
        public string Bankbranchname
        {
            get
            {
                var value = Store.Get<String, ColumnInfo>(StringLookup.Get(2044127919));
                if (value == null || value.Value == null || value.Value == DBNull.Value) return String.Empty;
                return (string)value.Value;
            }
            set
            {
                Store[StringLookup.Get(2044127919)].Value = value;
                Store[StringLookup.Get(2044127919)].ValueSet = true;
            }
        }
        
        public string Bankbranchaddress
        {
            get
            {
                var value = Store.Get<String, ColumnInfo>(StringLookup.Get(2044127892));
                if (value == null || value.Value == null || value.Value == DBNull.Value) return String.Empty;
                return (string)value.Value;
            }
            set
            {
                Store[StringLookup.Get(2044127892)].Value = value;
                Store[StringLookup.Get(2044127892)].ValueSet = true;
            }
        }
        
        public string Bankbranchtelephone
        {
            get
            {
                var value = Store.Get<String, ColumnInfo>(StringLookup.Get(2044127996));
                if (value == null || value.Value == null || value.Value == DBNull.Value) return String.Empty;
                return (string)value.Value;
            }
            set
            {
                Store[StringLookup.Get(2044127996)].Value = value;
                Store[StringLookup.Get(2044127996)].ValueSet = true;
            }
        }
        
        public string Micrcode
        {
            get
            {
                var value = Store.Get<String, ColumnInfo>(StringLookup.Get(2044127974));
                if (value == null || value.Value == null || value.Value == DBNull.Value) return String.Empty;
                return (string)value.Value;
            }
            set
            {
                Store[StringLookup.Get(2044127974)].Value = value;
                Store[StringLookup.Get(2044127974)].ValueSet = true;
            }
        }
        
        public string Bsrcode
        {
            get
            {
                var value = Store.Get<String, ColumnInfo>(StringLookup.Get(2044127957));
                if (value == null || value.Value == null || value.Value == DBNull.Value) return String.Empty;
                return (string)value.Value;
            }
            set
            {
                Store[StringLookup.Get(2044127957)].Value = value;
                Store[StringLookup.Get(2044127957)].ValueSet = true;
            }
        }
        
        public string Userno
        {
            get
            {
                var value = Store.Get<String, ColumnInfo>(StringLookup.Get(2044127939));
                if (value == null || value.Value == null || value.Value == DBNull.Value) return String.Empty;
                return (string)value.Value;
            }
            set
            {
                Store[StringLookup.Get(2044127939)].Value = value;
                Store[StringLookup.Get(2044127939)].ValueSet = true;
            }
        }
        
        public string Ifscode
        {
            get
            {
                var value = Store.Get<String, ColumnInfo>(StringLookup.Get(2044127536));
                if (value == null || value.Value == null || value.Value == DBNull.Value) return String.Empty;
                return (string)value.Value;
            }
            set
            {
                Store[StringLookup.Get(2044127536)].Value = value;
                Store[StringLookup.Get(2044127536)].ValueSet = true;
            }
        }
        
        /// <summary>
        /// The only Boolean property; an absent value reads as false, so false alone does not show
        /// whether the column was ever set.
        /// </summary>
        public bool Foreignbranch
        {
            get
            {
                var value = Store.Get<String, ColumnInfo>(StringLookup.Get(2044127534));
                if (value == null || value.Value == null || value.Value == DBNull.Value) return false;
                return (bool)value.Value;
            }
            set
            {
                // There is no null sentinel here: both true and false are stored as given and
                // flagged as set.
                Store[StringLookup.Get(2044127534)].Value = value;
                Store[StringLookup.Get(2044127534)].ValueSet = true;
            }
        }
        
        public string Swiftcode
        {
            get
            {
                var value = Store.Get<String, ColumnInfo>(StringLookup.Get(2044127506));
                if (value == null || value.Value == null || value.Value == DBNull.Value) return String.Empty;
                return (string)value.Value;
            }
            set
            {
                Store[StringLookup.Get(2044127506)].Value = value;
                Store[StringLookup.Get(2044127506)].ValueSet = true;
            }
        }
        
        public string Bsbcode
        {
            get
            {
                var value = Store.Get<String, ColumnInfo>(StringLookup.Get(2044127490));
                if (value == null || value.Value == null || value.Value == DBNull.Value) return String.Empty;
                return (string)value.Value;
            }
            set
            {
                Store[StringLookup.Get(2044127490)].Value = value;
                Store[StringLookup.Get(2044127490)].ValueSet = true;
            }
        }
        #endregion
    }
}
