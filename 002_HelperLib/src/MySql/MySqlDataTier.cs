using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using HelperLib.Configurator;
using HelperLib.Conversion;
using HelperLib.DAL;
using HelperLib.Data;
using HelperLib.Logging;
using HelperLib.Store;
using MySql.Data.MySqlClient;

namespace HelperLib.MySql
{
    /// <summary>
    /// MySQL / MariaDB implementation of IDataTier on MySql.Data, the counterpart of MSDataTier.
    /// Every connection runs in sql_mode MSSQL so that [bracketed] names in the given SQL work;
    /// output parameters are session user variables read back after the statement.
    /// </summary>
    public class MySqlDataTier : BaseDataTier, IDataTier
    {
        private readonly string connString;
        private MySqlConnection conn_Live;
        private MySqlTransaction transaction_Live;
        private string _errorMessage = string.Empty;
        private int _recordsAffected;

        public MySqlDataTier()
            : this(HCfg.DBConfig.ConnString)
        {
        }

        public MySqlDataTier(string connString)
        {
            if (string.IsNullOrWhiteSpace(connString))
                connString = HCfg.DBConfig.ConnString;
            MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder(connString);
            // @names that are not command parameters (SET @out = ...) are session variables.
            builder.AllowUserVariables = true;
            this.connString = builder.ConnectionString;
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }

        #region connection

        private MySqlConnection OpenConnection()
        {
            MySqlConnection connection = new MySqlConnection(connString);
            connection.Open();
            using (MySqlCommand cmd = new MySqlCommand("SET SESSION sql_mode='MSSQL'", connection))
            {
                cmd.ExecuteNonQuery();
            }
            return connection;
        }

        private MySqlTransaction BeginTrans(MySqlConnection connection, Dictionary<string, object> parameters)
        {
            IsolationLevel il = IsolationLevel.ReadUncommitted;
            if (parameters != null && parameters.ContainsKey("#isolation"))
            {
                try
                {
                    il = (IsolationLevel)parameters["#isolation"];
                }
                catch
                {
                    il = IsolationLevel.ReadUncommitted;
                }
            }
            return connection.BeginTransaction(il);
        }

        private void RollBack(MySqlTransaction transaction)
        {
            try
            {
                if (transaction != null)
                    transaction.Rollback();
            }
            catch { }
        }

        private MySqlCommand NewCommand(MySqlConnection connection, MySqlTransaction trn, string strsql)
        {
            MySqlCommand command = new MySqlCommand();
            command.Connection = connection;
            command.Transaction = trn;
            command.CommandTimeout = 0;
            command.CommandType = (strsql.Contains(" ") ? CommandType.Text : CommandType.StoredProcedure);
            command.CommandText = strsql;
            return command;
        }

        private void SetError(Exception exp)
        {
            this._errorMessage = exp.Message + (exp.InnerException != null ? "\r\n" + exp.InnerException.Message : string.Empty);
        }

        private bool Deadlocked()
        {
            return _errorMessage != null && _errorMessage.ToLower().Contains("deadlock");
        }

        /// <summary>
        /// Runs fn again (up to 10 times, a second apart) while it failed on a deadlock, as MSDataTier does.
        /// </summary>
        private T Retry<T>(Func<T> fn, Func<T, bool> failed)
        {
            T ret = fn();
            int rettimes = 0;
            while (failed(ret) && Deadlocked() && rettimes < 10)
            {
                rettimes++;
                System.Threading.Thread.Sleep(1000);
                ret = fn();
            }
            return ret;
        }

        #endregion

        #region Lite / DataSet / DataTable

        public LiteSet GetLiteSet(string strsql, Dictionary<string, object> parameters)
        {
            Profile(strsql, parameters);
            this._errorMessage = string.Empty;
            return Retry(() => Read(strsql, parameters, cmd =>
            {
                // result sets named by ------getdataset<name>------ markers, as GetDataSet names them
                MatchCollection names = new Regex(@"------getdataset<(.*?)>------").Matches(strsql);
                LiteSet ret = Fill(cmd.ExecuteReader(), strsql, names.Count == 0);
                for (int i = 0; i < names.Count && i < ret.Tables.Count; i++)
                    ret.Tables[i].TableName = names[i].Groups[1].Value;
                Logger.Profile(ret != null ? ret.Tables.Count : -99);
                return ret;
            }), r => r == null);
        }

        public LiteTable GetLiteTable(string strsql, Dictionary<string, object> parameters)
        {
            Profile(strsql, parameters);
            this._errorMessage = string.Empty;
            return Retry(() => Read(strsql, parameters, cmd =>
            {
                LiteTable ret = FillTable(cmd.ExecuteReader());
                Logger.Profile(ret != null ? ret.Rows.Count : -99);
                return ret;
            }), r => r == null);
        }

        public DataSet GetDataSet(string strsql, Dictionary<string, object> parameters)
        {
            Profile(strsql, parameters);
            this._errorMessage = string.Empty;
            return Retry(() => Read(strsql, parameters, cmd =>
            {
                DataSet ds = new DataSet();
                new MySqlDataAdapter(cmd).Fill(ds);
                if (cmd.CommandType == CommandType.Text)
                {
                    MatchCollection ms = new Regex(@"------getdataset<(.*?)>------").Matches(strsql);
                    if (ds.Tables.Count != ms.Count)
                        throw new Exception("Number of named resultsets must be equal to number of selects in sql");
                    for (int i = 0; i < ms.Count; i++)
                        ds.Tables[i].TableName = ms[i].Value.Trim(new char[] { ' ', '-', '[', ']' });
                }
                Logger.Profile(ds.Tables.Count);
                return ds;
            }), r => r == null);
        }

        public DataTable GetDataTable(string strsql, Dictionary<string, object> parameters)
        {
            Profile(strsql, parameters);
            this._errorMessage = string.Empty;
            return Retry(() => Read(strsql, parameters, cmd =>
            {
                DataTable dt = new DataTable();
                new MySqlDataAdapter(cmd).Fill(dt);
                Logger.Profile(dt.Rows.Count);
                return dt;
            }), r => r == null);
        }

        public DataTable GetDataTable(string strsql)
        {
            return GetDataTable(strsql, null);
        }

        #endregion

        #region record / value

        public Dictionary<string, object> GetRecord(string strsql, Dictionary<string, object> parameters)
        {
            Profile(strsql, parameters);
            this._errorMessage = string.Empty;
            return Read(strsql, parameters, cmd =>
            {
                Dictionary<string, object> row = null;
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Logger.Profile(reader.HasRows ? 1 : 0);
                    if (reader.Read())
                    {
                        row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                        for (int i = 0; i < reader.FieldCount; i++)
                            row[reader.GetName(i)] = reader.GetValue(i);
                    }
                }
                return row;
            });
        }

        public object GetValue(string strsql, Dictionary<string, object> parameters)
        {
            Profile(strsql, parameters);
            this._errorMessage = string.Empty;
            return Retry(() => Read(strsql, parameters, cmd =>
            {
                object ret = cmd.ExecuteScalar();
                ReadBack(cmd, parameters);
                return ret;
            }), r => r == null);
        }

        public bool RecordsFound(string strsql, Dictionary<string, object> parameters)
        {
            Profile(strsql, parameters);
            this._errorMessage = string.Empty;
            return Read(strsql, parameters, cmd =>
            {
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Logger.Profile(reader.HasRows ? 1 : 0);
                    return reader.HasRows;
                }
            });
        }

        /// <summary>
        /// Opens a connection and a read transaction, runs fn on the prepared command and commits;
        /// an error goes to ErrorMessage and gives default(T).
        /// </summary>
        private T Read<T>(string strsql, Dictionary<string, object> parameters, Func<MySqlCommand, T> fn)
        {
            MySqlTransaction trn = null;
            try
            {
                using (MySqlConnection connection = OpenConnection())
                {
                    trn = BeginTrans(connection, parameters);
                    using (MySqlCommand cmd = NewCommand(connection, trn, strsql))
                    {
                        SetSqlParameters(cmd, parameters);
                        T ret = fn(cmd);
                        trn.Commit();
                        return ret;
                    }
                }
            }
            catch (Exception exp)
            {
                RollBack(trn);
                Logger.Profile(exp);
                SetError(exp);
                return default(T);
            }
        }

        #endregion

        #region paging

        /// <summary>
        /// pageIndex is zero based; recordCount &lt;= 0 fetches all rows. The total comes from a
        /// count over the same query.
        /// </summary>
        public List<Dictionary<string, object>> GetPagedList(string strsql, Dictionary<string, object> parameters, int pageIndex, int recordCount, string indexColumn, string sortKey, out int totalRecords)
        {
            Profile(strsql, parameters);
            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
            this._errorMessage = string.Empty;
            totalRecords = 0;

            string sql = StripMarkers(strsql).Trim().TrimEnd(';');
            string orderBy = !string.IsNullOrWhiteSpace(sortKey) ? sortKey : (recordCount > 0 ? indexColumn : null);
            string pagedSql = sql + (string.IsNullOrWhiteSpace(orderBy) ? string.Empty : " ORDER BY " + orderBy);
            if (recordCount > 0)
                pagedSql += " LIMIT " + recordCount + " OFFSET " + (pageIndex * recordCount);

            MySqlTransaction trn = null;
            try
            {
                using (MySqlConnection connection = OpenConnection())
                {
                    trn = BeginTrans(connection, parameters);
                    if (recordCount > 0)
                    {
                        using (MySqlCommand count = NewCommand(connection, trn, "SELECT COUNT(*) FROM (" + sql + ") AS __recordcount"))
                        {
                            SetSqlParameters(count, parameters);
                            totalRecords = Convert.ToInt32(count.ExecuteScalar());
                        }
                    }
                    using (MySqlCommand cmd = NewCommand(connection, trn, pagedSql))
                    {
                        SetSqlParameters(cmd, parameters);
                        using (DbDataReader dr = cmd.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                Dictionary<string, object> row = new Dictionary<string, object>();
                                for (int i = 0; i < dr.FieldCount; i++)
                                    row[dr.GetName(i)] = dr.GetValue(i);
                                list.Add(row);
                            }
                        }
                    }
                    trn.Commit();
                    Logger.Profile(list.Count);
                }
            }
            catch (Exception exp)
            {
                RollBack(trn);
                Logger.Profile(exp);
                this._errorMessage = exp.Message;
            }

            if (recordCount <= 0)
                totalRecords = list.Count;

            return list;
        }

        #endregion

        #region execute

        public bool Execute(string strsql)
        {
            Logger.Profile(strsql);
            this._errorMessage = string.Empty;
            return Write(strsql, null, CommandType.Text);
        }

        public bool Execute(string strsql, Dictionary<string, object> parameters)
        {
            Profile(strsql, parameters);
            this._errorMessage = string.Empty;
            return Retry(() => Write(strsql, parameters, strsql.Contains(" ") ? CommandType.Text : CommandType.StoredProcedure), r => !r);
        }

        private bool Write(string strsql, Dictionary<string, object> parameters, CommandType type)
        {
            this._errorMessage = string.Empty;
            this._recordsAffected = -1;
            MySqlTransaction trn = null;
            try
            {
                using (MySqlConnection connection = OpenConnection())
                {
                    trn = connection.BeginTransaction(IsolationLevel.Serializable);
                    using (MySqlCommand cmd = NewCommand(connection, trn, strsql))
                    {
                        cmd.CommandType = type;
                        SetSqlParameters(cmd, parameters);
                        this._recordsAffected = cmd.ExecuteNonQuery();
                        Logger.Profile(_recordsAffected);
                        ReadBack(cmd, parameters);
                        trn.Commit();
                    }
                }
                return true;
            }
            catch (Exception exp)
            {
                Logger.Profile(exp);
                SetError(exp);
                this._recordsAffected = -1;
                RollBack(trn);
                return false;
            }
        }

        //runs strsql once per fn(pos, parameters) == true, in one transaction; "#doskip" skips a round
        public bool BulkExecute(string strsql, Dictionary<string, object> parameters, Func fn)
        {
            Logger.Profile(strsql);
            this._errorMessage = string.Empty;
            this._recordsAffected = -1;
            MySqlTransaction trn = null;
            try
            {
                using (MySqlConnection connection = OpenConnection())
                {
                    trn = connection.BeginTransaction(IsolationLevel.Serializable);
                    using (MySqlCommand cmd = NewCommand(connection, trn, strsql))
                    {
                        int pos = 0;
                        while (fn.Invoke(pos, parameters))
                        {
                            parameters["#bulk"] = ((object)pos);
                            pos++;

                            if (!parameters.ContainsKey("#doskip"))
                            {
                                cmd.Parameters.Clear();
                                cmd.CommandText = strsql;
                                SetSqlParameters(cmd, parameters);
                                this._recordsAffected = cmd.ExecuteNonQuery();
                                ReadBack(cmd, parameters);
                            }
                        }
                    }
                    trn.Commit();
                }
                return true;
            }
            catch (Exception exp)
            {
                Logger.Profile(exp);
                SetError(exp);
                this._recordsAffected = -1;
                RollBack(trn);
                return false;
            }
        }

        public void BeginConnection_Live()
        {
            conn_Live = OpenConnection();
            transaction_Live = conn_Live.BeginTransaction(IsolationLevel.Serializable);
        }

        public bool Execute_Live(string strsql, Dictionary<string, object> parameters)
        {
            Profile(strsql, parameters);
            this._errorMessage = string.Empty;
            this._recordsAffected = -1;
            try
            {
                using (MySqlCommand cmd = NewCommand(conn_Live, transaction_Live, strsql))
                {
                    cmd.CommandType = CommandType.Text;
                    SetSqlParameters(cmd, parameters);
                    this._recordsAffected = cmd.ExecuteNonQuery();
                    Logger.Profile(_recordsAffected);
                    ReadBack(cmd, parameters);
                }
                return true;
            }
            catch (Exception exp)
            {
                Logger.Profile(exp);
                SetError(exp);
                this._recordsAffected = -1;
                return false;
            }
        }

        public void CloseConnection_Live()
        {
            if (conn_Live != null && conn_Live.State != ConnectionState.Closed)
            {
                try
                {
                    transaction_Live.Commit();
                }
                catch (Exception)
                {
                }
                conn_Live.Close();
            }
        }

        #endregion

        #region parameters

        private string StripMarkers(string sql)
        {
            return sql.Replace(JOIN, string.Empty).Replace(FBEGIN, string.Empty).Replace(FEND, string.Empty);
        }

        // Given SQL is T-SQL that even sql_mode MSSQL rejects: drop WITH (NOLOCK) hints and turn a
        // bracketed "(SELECT TOP n ...)" with no inner brackets into "(SELECT ... LIMIT n)".
        private static string AdaptDialect(string sql)
        {
            sql = Regex.Replace(sql, @"\s+WITH\s*\(\s*NOLOCK\s*\)", " ", RegexOptions.IgnoreCase);
            return Regex.Replace(sql, @"\(\s*SELECT\s+TOP\s+(\d+)\s+([^()]*?)\s*\)", "(SELECT $2 LIMIT $1)", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// The #now/#datetime/#tomorrow/#yesterday values and the session key columns (DataStore.pk),
        /// as MSDataTier.SetDefaultParams.
        /// </summary>
        private void SetDefaultParams(MySqlCommand command, Dictionary<string, object> parameters)
        {
            bool text = command.CommandType == CommandType.Text;
            if ((text && command.CommandText.Contains("#now")) || (parameters != null && parameters.ContainsKey("#now")))
            {
                if (!command.CommandText.Contains("@now"))
                    command.Parameters.Add("@now", MySqlDbType.DateTime).Value = C.Date(DateTime.Now.ToString(ConstParameters.Date));
            }
            if ((text && command.CommandText.Contains("#datetime")) || (parameters != null && parameters.ContainsKey("#datetime")))
            {
                if (!command.CommandText.Contains("@datetime"))
                    command.Parameters.Add("@datetime", MySqlDbType.DateTime).Value = DateTime.Now;
            }
            if ((text && command.CommandText.Contains("#tomorrow")) || (parameters != null && parameters.ContainsKey("#tomorrow")))
            {
                if (!command.CommandText.Contains("@tomorrow"))
                    command.Parameters.Add("@tomorrow", MySqlDbType.DateTime).Value = C.Date(DateTime.Now.ToString(ConstParameters.Date)).AddDays(1);
            }
            if ((text && command.CommandText.Contains("#yesterday")) || (parameters != null && parameters.ContainsKey("#yesterday")))
            {
                if (!command.CommandText.Contains("@yesterday"))
                    command.Parameters.Add("@yesterday", MySqlDbType.DateTime).Value = C.Date(DateTime.Now.ToString(ConstParameters.Date)).AddDays(-1);
            }

            if (!text)
                return;

            command.CommandText = AdaptDialect(StripMarkers(command.CommandText));

            if (DataStore.pk.Count <= 0)
                return;
            try
            {
                string sql = command.CommandText;
                string pkcols = string.Empty;
                bool fulltypepk = false;
                for (int i = 0; i < DataStore.pk.Count; i++)
                {
                    if (DataStore.pk[i].Contains(":"))
                    {
                        fulltypepk = true;
                        pkcols += @"\b" + DataStore.pk[i].Split(':')[1] + @"\b" + "|";
                    }
                    else
                        pkcols += @"\b" + DataStore.pk[i] + @"\b" + "|";
                }
                pkcols = pkcols.Trim(new char[] { '|' });
                MatchCollection ms = new Regex(pkcols).Matches(sql);
                string repeater = "|";
                for (int i = 0; i < ms.Count; i++)
                {
                    string col = ms[i].Value;
                    if (!repeater.Contains("|" + col + "|"))
                    {
                        repeater += col + "|";
                        if (!fulltypepk)
                            col = col.Substring(col.IndexOf('.') + 1);
                        object val = DataStore.Get(col);
                        string name = ms[i].Value.Replace('.', '_');
                        sql = sql.Replace(ms[i].Value, name);
                        if ((parameters == null || !parameters.ContainsKey(name)) && !command.Parameters.Contains(name))
                            command.Parameters.AddWithValue(name, val ?? DBNull.Value);
                    }
                }
                command.CommandText = sql;
            }
            catch { }
        }

        /// <summary>
        /// "@" keys become parameters. OuputParameter keys stay session variables (read back by
        /// ReadBack); ColumnInfo values are passed when set, an auto primary key without value waits
        /// for LAST_INSERT_ID.
        /// </summary>
        private void SetSqlParameters(MySqlCommand command, Dictionary<string, object> parameters)
        {
            SetDefaultParams(command, parameters);
            if (parameters == null)
                return;

            foreach (KeyValuePair<string, object> item in parameters)
            {
                if (!item.Key.StartsWith("@") || item.Key.Contains(".") || command.Parameters.Contains(item.Key))
                    continue;

                object value = item.Value;
                if (value is OuputParameter)
                {
                    if (command.CommandType == CommandType.StoredProcedure)
                    {
                        MySqlParameter op = command.Parameters.Add(item.Key, ToMySqlType((value as OuputParameter).DataType));
                        op.Direction = ParameterDirection.Output;
                    }
                    continue;
                }
                if (value is ColumnInfo)
                {
                    ColumnInfo ci = (ColumnInfo)value;
                    if (ci.IsPrimary && ci.IsAuto && ci.Value == null)
                        value = null;
                    else if (ci.ValueSet)
                        value = ci.Value;
                    else
                        continue;
                }
                else if (value is KeyValuePair<Type, object>)
                    value = ((KeyValuePair<Type, object>)value).Value;
                else if (value is KeyValuePair<SqlDbType, object>)
                    value = ((KeyValuePair<SqlDbType, object>)value).Value;
                else if (value is Array && !(value is byte[]))
                    continue;

                if (value is int && (int)value == C.NullInt)
                    value = null;
                if (value is string && (item.Key.StartsWith("@vd") || item.Key.StartsWith("@vt")))
                {
                    DateTime d;
                    if (DateTime.TryParse((string)value, out d))
                        value = d;
                }
                command.Parameters.AddWithValue(item.Key, value ?? DBNull.Value);
            }
        }

        /// <summary>
        /// Copies output values back into the dictionary: procedure output parameters, session
        /// variables of OuputParameter keys, and LAST_INSERT_ID into an auto primary key ColumnInfo.
        /// </summary>
        private void ReadBack(MySqlCommand command, Dictionary<string, object> parameters)
        {
            if (parameters == null)
                return;

            List<string> vars = new List<string>();
            foreach (KeyValuePair<string, object> item in parameters)
            {
                if (item.Value is OuputParameter && item.Key.StartsWith("@") && command.CommandType == CommandType.Text)
                    vars.Add(item.Key);
            }
            for (int i = 0; i < command.Parameters.Count; i++)
            {
                if (command.Parameters[i].Direction == ParameterDirection.Output)
                    parameters[command.Parameters[i].ParameterName] = command.Parameters[i].Value;
            }

            foreach (KeyValuePair<string, object> item in parameters)
            {
                ColumnInfo ci = item.Value as ColumnInfo;
                if (ci != null && ci.IsPrimary && ci.IsAuto && ci.Value == null && command.LastInsertedId > 0)
                {
                    if (ci.DataType == SqlDbType.BigInt)
                        ci.Value = command.LastInsertedId;
                    else
                        ci.Value = Convert.ToInt32(command.LastInsertedId);
                }
            }

            if (vars.Count == 0)
                return;
            using (MySqlCommand sel = new MySqlCommand("SELECT " + string.Join(", ", vars), command.Connection, command.Transaction))
            using (DbDataReader dr = sel.ExecuteReader())
            {
                if (dr.Read())
                {
                    for (int i = 0; i < vars.Count; i++)
                        parameters[vars[i]] = dr.GetValue(i);
                }
            }
        }

        private static MySqlDbType ToMySqlType(SqlDbType type)
        {
            switch (type)
            {
                case SqlDbType.BigInt: return MySqlDbType.Int64;
                case SqlDbType.Int: return MySqlDbType.Int32;
                case SqlDbType.SmallInt: return MySqlDbType.Int16;
                case SqlDbType.TinyInt: return MySqlDbType.UByte;
                case SqlDbType.Bit: return MySqlDbType.Bit;
                case SqlDbType.Decimal:
                case SqlDbType.Money:
                case SqlDbType.SmallMoney: return MySqlDbType.Decimal;
                case SqlDbType.Float: return MySqlDbType.Double;
                case SqlDbType.Real: return MySqlDbType.Float;
                case SqlDbType.Date: return MySqlDbType.Date;
                case SqlDbType.DateTime:
                case SqlDbType.DateTime2:
                case SqlDbType.SmallDateTime: return MySqlDbType.DateTime;
                case SqlDbType.Binary:
                case SqlDbType.VarBinary:
                case SqlDbType.Image: return MySqlDbType.Blob;
                default: return MySqlDbType.VarChar;
            }
        }

        private void Profile(string strsql, Dictionary<string, object> parameters)
        {
            if (!Logger.SQLProfilerEnabled)
                return;
            string sql = string.Empty;
            if (parameters != null)
            {
                foreach (KeyValuePair<string, object> item in parameters)
                {
                    if (!item.Key.StartsWith("@") || item.Key.Contains("."))
                        continue;
                    object v = item.Value is ColumnInfo ? ((ColumnInfo)item.Value).Value : item.Value;
                    sql += "SET " + item.Key + " = " + (v == null || v == DBNull.Value || v is OuputParameter ? "NULL" : "'" + Convert.ToString(v).Replace("'", "''") + "'") + ";\r\n";
                }
            }
            Logger.Profile(sql + strsql);
        }

        #endregion
    }
}
