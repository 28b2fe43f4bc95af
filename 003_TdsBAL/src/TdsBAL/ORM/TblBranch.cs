/*
 * Maps one record of a second table onto a typed object in the same way as the bank-branch
 * mapping. Initialize builds case-insensitive Meta and Store dictionaries inherited from BaseORM,
 * and each property reads or writes one Store entry by lookup key. Getters replace a missing, null
 * or DBNull value with Int32.MinValue or String.Empty, and setters store the value and mark the
 * column assigned. Setters index Store directly, so they rely on Initialize having created each
 * entry first.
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
        /// Sealed subclass of BaseORM whose Store and Meta are rebuilt by Initialize from either
        /// constructor.
        /// </summary>
        public sealed class TblBranch : BaseORM
    {
        #region Constructor

        /// <summary>
        /// Initialize runs after the BaseORM constructor, so its dictionaries replace any the base
        /// created.
        /// </summary>
        public TblBranch() 
        {
            Initialize();
        }
        
        /// <summary>
        /// Passes the data tier to BaseORM, then builds the same maps as the parameterless
        /// constructor.
        /// </summary>
        public TblBranch(IDataTier dtr) : base(dtr) 
        {
            Initialize();
        }

        #endregion
        
        #region Methods

        /// <summary>
        /// Each call allocates new dictionaries, dropping every stored value and ValueSet flag.
        /// </summary>
        public void Initialize()
        {
            Store = new Dictionary<String, ColumnInfo>(StringComparer.OrdinalIgnoreCase);
            Meta = new Dictionary<String, Object>(StringComparer.OrdinalIgnoreCase);

            // Meta holds three table-level entries under the same three keys as the bank-branch
            // mapping, with different values for the first two.
            Meta[StringLookup.Get(2044127871)] = StringLookup.Get(2044102776);
            // The second Meta value is the lookup key of the BranchPid column, the same link the
            // bank-branch mapping makes to its own first-flagged column.
            Meta[StringLookup.Get(2044127852)] = StringLookup.Get(2044105799);
            Meta[StringLookup.Get(2044127835)] = true;

            // BranchPid is the only column here with the first three flags all set; in the
            // bank-branch mapping, the matching key column has the second flag clear.
            Store[StringLookup.Get(2044105799)] = new ColumnInfo(StringLookup.Get(2044105799),true,true,true,false,SqlDbType.Int,0);
            // CompanyFid uses the same lookup key and all-false flags as the CompanyFid column of
            // the bank-branch mapping.
            Store[StringLookup.Get(2044120855)] = new ColumnInfo(StringLookup.Get(2044120855),false,false,false,false,SqlDbType.Int,0);
            Store[StringLookup.Get(2044102819)] = new ColumnInfo(StringLookup.Get(2044102819),false,false,false,true,SqlDbType.VarChar,45);
            // RegionFid sets the second flag, as BankFid does in the bank-branch mapping, and
            // keeps the fourth flag clear.
            Store[StringLookup.Get(2044102903)] = new ColumnInfo(StringLookup.Get(2044102903),false,true,false,false,SqlDbType.Int,0);
            Store[StringLookup.Get(2044102790)] = new ColumnInfo(StringLookup.Get(2044102790),false,false,false,true,SqlDbType.VarChar,100);
            // The four address lines, city, pincode, state and country are all VarChar 255; the
            // setters do not enforce these sizes.
            Store[StringLookup.Get(2044106642)] = new ColumnInfo(StringLookup.Get(2044106642),false,false,false,true,SqlDbType.VarChar,255);
            Store[StringLookup.Get(2044106743)] = new ColumnInfo(StringLookup.Get(2044106743),false,false,false,true,SqlDbType.VarChar,255);
            Store[StringLookup.Get(2044106700)] = new ColumnInfo(StringLookup.Get(2044106700),false,false,false,true,SqlDbType.VarChar,255);
            Store[StringLookup.Get(2044106273)] = new ColumnInfo(StringLookup.Get(2044106273),false,false,false,true,SqlDbType.VarChar,255);
            Store[StringLookup.Get(2044106241)] = new ColumnInfo(StringLookup.Get(2044106241),false,false,false,true,SqlDbType.VarChar,255);
            Store[StringLookup.Get(2044106336)] = new ColumnInfo(StringLookup.Get(2044106336),false,false,false,true,SqlDbType.VarChar,255);
            Store[StringLookup.Get(2044106304)] = new ColumnInfo(StringLookup.Get(2044106304),false,false,false,true,SqlDbType.VarChar,255);
            Store[StringLookup.Get(2044106400)] = new ColumnInfo(StringLookup.Get(2044106400),false,false,false,true,SqlDbType.VarChar,255);
            // TanregistrationFid sets both the second and fourth flags, unlike BranchPid,
            // CompanyFid and RegionFid.
            Store[StringLookup.Get(2044104053)] = new ColumnInfo(StringLookup.Get(2044104053),false,true,false,true,SqlDbType.Int,0);
            Store[StringLookup.Get(2044127600)] = new ColumnInfo(StringLookup.Get(2044127600),false,false,false,true,SqlDbType.Int,0);
        }
        #endregion
        
        #region Properties

        /// <summary>
        /// Same integer pattern as the other mapping: Int32.MinValue stands for an absent value on
        /// read, and ValueConverter.NullInt becomes null on write.
        /// </summary>
        public int BranchPid
        {
            get
            {
                var value = Store.Get<String, ColumnInfo>(StringLookup.Get(2044105799));
                // A missing entry, null or DBNull all give Int32.MinValue, so a caller testing for
                // an unset key should compare against that value.
                if (value == null || value.Value == null || value.Value == DBNull.Value) return Int32.MinValue;
                return (int)value.Value;
            }
            set
            {
                // Assigning NullInt stores null and still flags the column as set, so the getter
                // then returns Int32.MinValue.
                if (value == ValueConverter.NullInt) Store[StringLookup.Get(2044105799)].Value = null;
                else Store[StringLookup.Get(2044105799)].Value = value;
                // Indexing Store directly throws KeyNotFoundException if Initialize did not create
                // the entry.
                Store[StringLookup.Get(2044105799)].ValueSet = true;
            }
        }
        
        public int CompanyFid
        {
            get
            {
                var value = Store.Get<String, ColumnInfo>(StringLookup.Get(2044120855));
                if (value == null || value.Value == null || value.Value == DBNull.Value) return Int32.MinValue;
                return (int)value.Value;
            }
            set
            {
                if (value == ValueConverter.NullInt) Store[StringLookup.Get(2044120855)].Value = null;
                else Store[StringLookup.Get(2044120855)].Value = value;
                Store[StringLookup.Get(2044120855)].ValueSet = true;
            }
        }
        
        /// <summary>
        /// Text properties store the given string unchanged, including null, and read back
        /// String.Empty for null or DBNull.
        /// </summary>
        public string Branchcode
        {
            get
            {
                var value = Store.Get<String, ColumnInfo>(StringLookup.Get(2044102819));
                if (value == null || value.Value == null || value.Value == DBNull.Value) return String.Empty;
                return (string)value.Value;
            }
            set
            {
                Store[StringLookup.Get(2044102819)].Value = value;
                Store[StringLookup.Get(2044102819)].ValueSet = true;
            }
        }
        
        /// <summary>
        /// Like every integer property here, RegionFid reads by unboxing, so the stored object must
        /// be an int or the cast throws.
        /// </summary>
        public int RegionFid
        {
            get
            {
                var value = Store.Get<String, ColumnInfo>(StringLookup.Get(2044102903));
                if (value == null || value.Value == null || value.Value == DBNull.Value) return Int32.MinValue;
                return (int)value.Value;
            }
            set
            {
                if (value == ValueConverter.NullInt) Store[StringLookup.Get(2044102903)].Value = null;
                else Store[StringLookup.Get(2044102903)].Value = value;
                Store[StringLookup.Get(2044102903)].ValueSet = true;
            }
        }
        
        public string Branchname
        {
            get
            {
                var value = Store.Get<String, ColumnInfo>(StringLookup.Get(2044102790));
                if (value == null || value.Value == null || value.Value == DBNull.Value) return String.Empty;
                return (string)value.Value;
            }
            set
            {
                Store[StringLookup.Get(2044102790)].Value = value;
                Store[StringLookup.Get(2044102790)].ValueSet = true;
            }
        }
        
        public string Branchaddress1
        {
            get
            {
                var value = Store.Get<String, ColumnInfo>(StringLookup.Get(2044106642));
                if (value == null || value.Value == null || value.Value == DBNull.Value) return String.Empty;
                return (string)value.Value;
            }
            set
            {
                Store[StringLookup.Get(2044106642)].Value = value;
                Store[StringLookup.Get(2044106642)].ValueSet = true;
            }
        }
        
        public string Branchaddress2
        {
            get
            {
                var value = Store.Get<String, ColumnInfo>(StringLookup.Get(2044106743));
                if (value == null || value.Value == null || value.Value == DBNull.Value) return String.Empty;
                return (string)value.Value;
            }
            set
            {
                Store[StringLookup.Get(2044106743)].Value = value;
                Store[StringLookup.Get(2044106743)].ValueSet = true;
            }
        }
        
        public string Branchaddress3
        {
            get
            {
                var value = Store.Get<String, ColumnInfo>(StringLookup.Get(2044106700));
                if (value == null || value.Value == null || value.Value == DBNull.Value) return String.Empty;
                return (string)value.Value;
            }
            set
            {
                Store[StringLookup.Get(2044106700)].Value = value;
                Store[StringLookup.Get(2044106700)].ValueSet = true;
            }
        }
        
        public string Branchaddress4
        {
            get
            {
                var value = Store.Get<String, ColumnInfo>(StringLookup.Get(2044106273));
                if (value == null || value.Value == null || value.Value == DBNull.Value) return String.Empty;
                return (string)value.Value;
            }
            set
            {
                Store[StringLookup.Get(2044106273)].Value = value;
                Store[StringLookup.Get(2044106273)].ValueSet = true;
            }
        }
        
        public string Branchcity
        {
            get
            {
                var value = Store.Get<String, ColumnInfo>(StringLookup.Get(2044106241));
                if (value == null || value.Value == null || value.Value == DBNull.Value) return String.Empty;
                return (string)value.Value;
            }
            set
            {
                Store[StringLookup.Get(2044106241)].Value = value;
                Store[StringLookup.Get(2044106241)].ValueSet = true;
            }
        }
        
        public string Branchpincode
        {
            get
            {
                var value = Store.Get<String, ColumnInfo>(StringLookup.Get(2044106336));
                if (value == null || value.Value == null || value.Value == DBNull.Value) return String.Empty;
                return (string)value.Value;
            }
            set
            {
                Store[StringLookup.Get(2044106336)].Value = value;
                Store[StringLookup.Get(2044106336)].ValueSet = true;
            }
        }
        
        public string Branchstate
        {
            get
            {
                var value = Store.Get<String, ColumnInfo>(StringLookup.Get(2044106304));
                if (value == null || value.Value == null || value.Value == DBNull.Value) return String.Empty;
                return (string)value.Value;
            }
            set
            {
                Store[StringLookup.Get(2044106304)].Value = value;
                Store[StringLookup.Get(2044106304)].ValueSet = true;
            }
        }
        
        public string Branchcountry
        {
            get
            {
                var value = Store.Get<String, ColumnInfo>(StringLookup.Get(2044106400));
                if (value == null || value.Value == null || value.Value == DBNull.Value) return String.Empty;
                return (string)value.Value;
            }
            set
            {
                Store[StringLookup.Get(2044106400)].Value = value;
                Store[StringLookup.Get(2044106400)].ValueSet = true;
            }
        }
        
        /// <summary>
        /// The last property follows the integer pattern; the second and fourth flags set for its
        /// entry in Initialize are not consulted by the property itself.
        /// </summary>
        public int TanregistrationFid
        {
            get
            {
                var value = Store.Get<String, ColumnInfo>(StringLookup.Get(2044104053));
                if (value == null || value.Value == null || value.Value == DBNull.Value) return Int32.MinValue;
                return (int)value.Value;
            }
            set
            {
                if (value == ValueConverter.NullInt) Store[StringLookup.Get(2044104053)].Value = null;
                else Store[StringLookup.Get(2044104053)].Value = value;
                Store[StringLookup.Get(2044104053)].ValueSet = true;
            }
        }
        #endregion
    }
}
