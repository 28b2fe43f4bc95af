/*
 * Maps one contract-type row onto a case-insensitive dictionary of ColumnInfo entries inherited
 * from BaseORM. It also fills a Meta dictionary that names the class, the key column and whether
 * that key is generated. Both constructors run Initialize, and Initialize must fill Store before
 * any setter runs, because the setters index Store directly. The two string properties read and
 * write those entries and set ValueSet on each write.
 */
using HelperLib.Data;
using HelperLib.Extensions;
using HelperLib.ORM;
using System;
using System.Collections.Generic;
using System.Data;

namespace TdsBAL.ORM
{
    public sealed class TblContracttype : BaseORM
    {
        public TblContracttype()
        {
            Initialize();
        }

        public TblContracttype(HelperLib.DAL.IDataTier dtr)
            : base(dtr)
        {
            Initialize();
        }
        public void Initialize()
        {
            // Store is rebuilt from scratch, so calling Initialize again on a live instance drops
            // every value already assigned.
            Store = new Dictionary<string, ColumnInfo>(System.StringComparer.OrdinalIgnoreCase);
            Meta = new Dictionary<string, object>(System.StringComparer.OrdinalIgnoreCase);
            Meta["Class"] = "TblContracttype";
            Meta["PrimaryKeyName"] = "ContracttypePid";
            // False here, and the key entry below is declared VarChar with length 45, so this key
            // is a string rather than an integer.
            Meta["AutoIncrement"] = false;

            Store["ContracttypePid"] = new HelperLib.Data.ColumnInfo("ContracttypePid", true, true, false, false, SqlDbType.VarChar, 45);
            Store["Contracttypename"] = new HelperLib.Data.ColumnInfo("Contracttypename", false, false, false, true, SqlDbType.VarChar, 45);
        }
        public string ContracttypePid
        {
            get
            {
                ColumnInfo info = Store.Get("ContracttypePid");
                // A null result from Store.Get, a null value and DBNull.Value all read back as
                // string.Empty, so an unset key and an empty one look the same to callers.
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return string.Empty;
                return (string)info.Value;
            }
            set
            {
                Store["ContracttypePid"].Value = value;
                Store["ContracttypePid"].ValueSet = true;
            }
        }
        public string Contracttypename
        {
            get
            {
                ColumnInfo info = Store.Get("Contracttypename");
                if (info == null || info.Value == null || info.Value == DBNull.Value)
                    return string.Empty;
                return (string)info.Value;
            }
            set
            {
                Store["Contracttypename"].Value = value;
                Store["Contracttypename"].ValueSet = true;
            }
        }
    }
}
