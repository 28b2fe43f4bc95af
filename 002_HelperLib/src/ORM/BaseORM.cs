using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using HelperLib.Configurator;
using HelperLib.DAL;
using HelperLib.Data;
using HelperLib.Extensions;

namespace HelperLib.ORM
{
    /// <summary>
    /// Base of the O/R table classes. Store holds one ColumnInfo per column (also exposed as
    /// ColumnInfo); Meta names the table (Meta[Table], else Meta["Class"] or the class name),
    /// its key columns (Meta[PrimaryKeyName],
    /// comma separated; else the IsPrimary columns) and whether the key is an identity
    /// (Meta[HasIdentity]; else the key's IsAuto). Load/Create/Update/Delete build parameterised
    /// SQL (names in [brackets], values as "@column") and run it through the data tier. Create and
    /// Update refuse a value that another row holds in a column marked unique (SetUniqueConstraints).
    /// </summary>
    public abstract class BaseORM
    {
        public const string Table = "TableName";
        public const string PrimaryKeyName = "PrimaryKeyName";
        public const string HasIdentity = "AutoIncrement";
        public const string Schema = "Schema";

        private IDataTier dtr;

        protected BaseORM()
        {
            Store = new Dictionary<string, ColumnInfo>(StringComparer.OrdinalIgnoreCase);
            Meta = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        }

        protected BaseORM(IDataTier dtr) : this()
        {
            this.dtr = dtr;
        }

        protected Dictionary<string, ColumnInfo> Store { get; set; }

        public Dictionary<string, ColumnInfo> ColumnInfo
        {
            get { return Store; }
        }

        public Dictionary<string, object> Meta { get; set; }

        protected IDataTier Dtr
        {
            get { return dtr ?? (dtr = HCfg.NewDatatier); }
        }

        public void SetDAL(IDataTier dtr)
        {
            this.dtr = dtr;
        }

        public ColumnInfo GetColumnInfo(string field)
        {
            return Store.Get(field);
        }

        public void Load(string where)
        {
            Load(where, false, false);
        }

        /// <summary>
        /// Fills the columns from the first row that matches where (SQL condition) or, when where
        /// is blank, the values set on this object. resetValueSet clears ValueSet afterwards, so a
        /// later Update writes only columns set after the load; throwOnError throws the tier's error.
        /// </summary>
        public void Load(string where, bool resetValueSet, bool throwOnError)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            string sql = "SELECT " + string.Join(", ", Store.Keys.Select(Quote)) + " FROM " + Quote(TableName);
            if (!where.IsBlank())
            {
                sql += where.Trim().StartsWith("WHERE ", StringComparison.OrdinalIgnoreCase) ? " " + where.Trim() : " WHERE " + where;
            }
            else
            {
                List<string> cond = new List<string>();
                foreach (KeyValuePair<string, ColumnInfo> col in Store)
                {
                    if (col.Value.ValueSet && col.Value.Value != null && col.Value.Value != DBNull.Value)
                    {
                        cond.Add(Quote(col.Key) + "=" + AddParameter(parameters, col.Key));
                    }
                }
                if (cond.Count > 0)
                    sql += " WHERE " + string.Join(" AND ", cond);
            }

            Dictionary<string, object> record = Dtr.GetRecord(sql, parameters);
            if (throwOnError && !Dtr.ErrorMessage.IsBlank())
                throw new Exception(Dtr.ErrorMessage);

            if (record != null)
            {
                Dictionary<string, object> row = new Dictionary<string, object>(record, StringComparer.OrdinalIgnoreCase);
                foreach (KeyValuePair<string, ColumnInfo> col in Store)
                {
                    object value;
                    if (row.TryGetValue(col.Key, out value))
                    {
                        col.Value.Value = ToClrValue(value, col.Value.DataType);
                        col.Value.ValueSet = true;
                    }
                }
            }

            if (resetValueSet)
            {
                foreach (ColumnInfo col in Store.Values)
                    col.ValueSet = false;
            }
        }

        /// <summary>
        /// Inserts the columns set on this object. An identity key is left out and read back
        /// into its column.
        /// </summary>
        public bool Create()
        {
            if (!UniqueValuesFree())
                return false;
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            string identity = IdentityColumn;
            List<string> names = new List<string>();
            List<string> values = new List<string>();
            foreach (KeyValuePair<string, ColumnInfo> col in Store)
            {
                if (col.Value.ValueSet && !col.Key.Equals(identity, StringComparison.OrdinalIgnoreCase))
                {
                    names.Add(Quote(col.Key));
                    values.Add(AddParameter(parameters, col.Key));
                }
            }

            string sql = "INSERT INTO " + Quote(TableName) + " (" + string.Join(", ", names) + ") VALUES (" + string.Join(", ", values) + ")";
            if (identity == null)
                return Dtr.Execute(sql, parameters);

            sql += "; SELECT " + (Dtr is MSDataTier ? "SCOPE_IDENTITY()" : "LAST_INSERT_ID()");
            object id = Dtr.GetValue(sql, parameters);
            if (!Dtr.ErrorMessage.IsBlank())
                return false;
            if (id != null && id != DBNull.Value)
            {
                ColumnInfo col = Store[identity];
                col.Value = ToClrValue(id, col.DataType);
                col.ValueSet = true;
            }
            return true;
        }

        /// <summary>
        /// Updates the columns set on this object in the row of its key.
        /// </summary>
        public bool Update()
        {
            if (!UniqueValuesFree())
                return false;
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            List<string> keys = KeyColumns;
            List<string> sets = new List<string>();
            foreach (KeyValuePair<string, ColumnInfo> col in Store)
            {
                if (col.Value.ValueSet && !keys.Contains(col.Key, StringComparer.OrdinalIgnoreCase))
                {
                    sets.Add(Quote(col.Key) + "=" + AddParameter(parameters, col.Key));
                }
            }

            string sql = "UPDATE " + Quote(TableName) + " SET " + string.Join(", ", sets) + KeyCondition(keys, parameters);
            return Dtr.Execute(sql, parameters);
        }

        /// <summary>
        /// Deletes the row of this object's key.
        /// </summary>
        public bool Delete()
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            string sql = "DELETE FROM " + Quote(TableName) + KeyCondition(KeyColumns, parameters);
            return Dtr.Execute(sql, parameters);
        }

        /// <summary>
        /// False, with the tier's ErrorMessage set, when another row holds the value of a set column
        /// marked unique, matched within the columns that its UniqueConstraints name; the row of this
        /// object's key (when set) is not counted.
        /// </summary>
        private bool UniqueValuesFree()
        {
            List<string> own = KeyColumns.Where(k => Store.ContainsKey(k) && Store[k].Value != null).ToList();
            foreach (KeyValuePair<string, ColumnInfo> col in Store)
            {
                if (!col.Value.IsUnique || !col.Value.ValueSet)
                    continue;
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                IEnumerable<string> scope = new[] { col.Key }.Concat(col.Value.UniqueConstraints ?? new string[0]);
                string sql = "SELECT 1 FROM " + Quote(TableName) + " WHERE " + string.Join(" AND ", scope.Select(c => Quote(c) + "=" + AddParameter(parameters, c)));
                if (own.Count > 0)
                    sql += " AND NOT (" + string.Join(" AND ", own.Select(k => Quote(k) + "=" + AddParameter(parameters, k))) + ")";
                bool found = Dtr.RecordsFound(sql, parameters);
                if (!Dtr.ErrorMessage.IsBlank())
                    return false;
                if (found)
                {
                    Dtr.ErrorMessage = (col.Value.DisplayName ?? col.Key) + " '" + col.Value.Value + "' already exists.";
                    return false;
                }
            }
            return true;
        }

        private string TableName
        {
            get
            {
                string table = Meta == null ? null : Meta.Get(Table) as string;
                // no table name given: the class names the table (Meta["Class"], else its own name)
                if (table.IsBlank() && Meta != null)
                    table = (Meta.Get("Class") as string) ?? GetType().Name;
                if (table.IsBlank())
                    throw new InvalidOperationException(GetType().Name + ": Meta[\"" + Table + "\"] is not set (Meta keys: " + string.Join(", ", Meta == null ? new string[0] : new List<string>(Meta.Keys).ToArray()) + ").");
                return table;
            }
        }

        private List<string> KeyColumns
        {
            get
            {
                string names = Meta == null ? null : Meta.Get(PrimaryKeyName) as string;
                if (!names.IsBlank())
                    return names.Split(',').Select(x => x.Trim()).Where(x => x.Length > 0).ToList();
                return Store.Where(x => x.Value.IsPrimary).Select(x => x.Key).ToList();
            }
        }

        /// <summary>
        /// The single key column when it is an identity, else null.
        /// </summary>
        private string IdentityColumn
        {
            get
            {
                List<string> keys = KeyColumns;
                if (keys.Count != 1 || !Store.ContainsKey(keys[0]))
                    return null;
                object flag = Meta == null ? null : Meta.Get(HasIdentity);
                bool identity = flag != null ? flag.C2Bool() : Store[keys[0]].IsAuto;
                return identity ? keys[0] : null;
            }
        }

        private string KeyCondition(List<string> keys, Dictionary<string, object> parameters)
        {
            if (keys.Count == 0)
                throw new InvalidOperationException(GetType().Name + ": no primary key.");
            return " WHERE " + string.Join(" AND ", keys.Select(k => Quote(k) + "=" + AddParameter(parameters, k)));
        }

        private string AddParameter(Dictionary<string, object> parameters, string column)
        {
            ColumnInfo col = Store.Get(column);
            string name = "@" + column;
            parameters[name] = col == null || col.Value == null ? DBNull.Value : col.Value;
            return name;
        }

        private static string Quote(string name)
        {
            return "[" + name + "]";
        }

        /// <summary>
        /// A read value as the CLR type of the column's SqlDbType (the table classes cast Value),
        /// DBNull as null.
        /// </summary>
        private static object ToClrValue(object value, SqlDbType type)
        {
            if (value == null || value == DBNull.Value)
                return null;
            if (!(value is IConvertible))
                return value;
            switch (type)
            {
                case SqlDbType.Bit: return Convert.ToBoolean(value);
                case SqlDbType.TinyInt: return Convert.ToByte(value);
                case SqlDbType.SmallInt: return Convert.ToInt16(value);
                case SqlDbType.Int: return Convert.ToInt32(value);
                case SqlDbType.BigInt: return Convert.ToInt64(value);
                case SqlDbType.Real: return Convert.ToSingle(value);
                case SqlDbType.Float: return Convert.ToDouble(value);
                case SqlDbType.Decimal:
                case SqlDbType.Money:
                case SqlDbType.SmallMoney: return Convert.ToDecimal(value);
                case SqlDbType.Char:
                case SqlDbType.NChar:
                case SqlDbType.VarChar:
                case SqlDbType.NVarChar:
                case SqlDbType.Text:
                case SqlDbType.NText: return Convert.ToString(value);
                case SqlDbType.Date:
                case SqlDbType.DateTime:
                case SqlDbType.DateTime2:
                case SqlDbType.SmallDateTime: return Convert.ToDateTime(value);
                default: return value;
            }
        }
    }
}
