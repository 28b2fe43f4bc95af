/*
 * Runs SQL Server queries and commands and returns readers, DataSets, DataTables, LiteSets,
 * dictionaries, scalars, CSV or paged JSON text, or a success flag. Many methods open a connection
 * from dbConfig, treat SQL without a space as a stored procedure name, and add parameters through
 * a SetSqlParameters overload, which first lets SetDefaultParams add date values and DataStore key
 * values. They then run in a transaction and commit or roll back. Failures are caught into
 * ErrorMessage and mostly come back as null, empty or false, and several wrappers retry deadlocks.
 * The shared conn, ErrorMessage and RecordsAffected describe the latest call on the instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Data;
using System.Data.SqlClient;
using HelperLib.Extensions;
using HelperLib.Data;
using HelperLib.Conversion;
using System.Text.RegularExpressions;
using System.Data.Common;
using System.IO.Compression;
using HelperLib.Store;
using HelperLib.Logging;
using HelperLib.Configurator;

namespace HelperLib.DAL
{
    /// <summary>
    ///  default ms sql implementaion
    /// </summary>
    public class MSDataTier : BaseDataTier, IDataTier
    {
        /// <summary>
        /// Instance connection shared by GetDataReader, _GetNewDataReader and _GetValue. Each of
        /// them sets its connection string and opens it, so it has to be closed with
        /// closeconnection or CloseConnection before the next of those calls. SqlConnection will
        /// neither change its connection string nor Open again while it is already open.
        /// </summary>
        private SqlConnection conn = new SqlConnection();
        /// <summary>
        /// Supplies the connection string for every call and caches the detected server major
        /// version in SqlVersion.
        /// </summary>
        private IDBConfiguration dbConfig;
        /// <summary>
        /// Connection opened by BeginConnection_Live and kept open across Execute_Live calls until
        /// CloseConnection_Live.
        /// </summary>
        private SqlConnection conn_Live;
        /// <summary>
        /// Serializable transaction on conn_Live that every Execute_Live statement joins.
        /// CloseConnection_Live is the only place that commits it.
        /// </summary>
        private SqlTransaction transaction_Live;
        /// <summary>
        /// Static CLR-to-SqlDbType map shared by every instance and built on the first GetSqlType
        /// call.
        /// </summary>
        private static Dictionary<Type, SqlDbType> clrToSql;
        /// <summary>
        /// Cleared at the start of most calls. On failure it is set to the exception message, plus
        /// a CRLF and the inner exception message when there is one. The retry loops read it to
        /// spot deadlocks.
        /// </summary>
        private string _errorMessage;
        /// <summary>
        /// Holds -1 before an execution and after a failed one, the ExecuteNonQuery row count after
        /// success, and 1 after a successful BulkInsert.
        /// </summary>
        private int _recordsAffected;

        /// <summary>
        /// Uses the given configuration as is; nothing is opened until a query method runs.
        /// </summary>
        public MSDataTier(IDBConfiguration cfg)
        {
            dbConfig = cfg;
        }

        /// <summary>
        /// A non-blank connection string is wrapped in a new MsSql DBConfiguration. A blank one
        /// falls back to the application-wide HCfg.DBConfig, the same as the parameterless
        /// constructor.
        /// </summary>
        public MSDataTier(string connectionString)
        {
            if (!connectionString.IsBlank())
                dbConfig = new DBConfiguration(connectionString, DatabaseEngine.MsSql);
            else
                dbConfig = HCfg.DBConfig;
        }
        /// <summary>
        /// Takes the application-wide HCfg.DBConfig.
        /// </summary>
        public MSDataTier()
        {
            dbConfig = HCfg.DBConfig;
        }

        /// <summary>
        /// Writable so callers can clear or set it. The deadlock retry loops in GetDataSet,
        /// GetDataTable, GetValue, GetNewDataReader and the Execute wrappers test its text.
        /// </summary>
        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }

        /// <summary>
        /// Also writable from outside; GetRecordByCols sets it to -1 on failure.
        /// </summary>
        public int RecordsAffected
        {
            get { return _recordsAffected; }
            set { _recordsAffected = value; }
        }

        /// <summary>
        /// Finalizer closes the shared conn and ignores whatever Close throws. conn_Live and the
        /// per-call connections are not touched here.
        /// </summary>
        ~MSDataTier()
        {
            try
            {
                if (conn.State != ConnectionState.Closed || conn.State != ConnectionState.Broken)
                {
                    conn.Close();
                }
            }
            catch { }
        }

        /// <summary>
        /// Asks the server for SERVERPROPERTY('ProductVersion') once and caches the major number as
        /// text in dbConfig.SqlVersion, so later calls on the same configuration skip the round
        /// trip. The query runs through GetValue and therefore uses the shared conn.
        /// </summary>
        private int GetSqlServerVersion()
        {
            if (dbConfig.SqlVersion.IsEmpty())
            {
                string sqlver = GetValue("select SERVERPROPERTY('ProductVersion')", null).Str();
                // Fallback when the reply has no dot; it equals MsSqlVersion.Sql2000.
                int ver = 8;
                if (sqlver.Contains("."))
                {
                    // Keeps the text before the first dot: a reply of '10.50.1600.1' gives '10'
                    // and so 10.
                    ver = sqlver.Substring(0, sqlver.IndexOf(".")).Int();
                }
                // Stored as text; C2Int on the return line turns it back into a number.
                dbConfig.SqlVersion = ver.ToString();
            }
            return dbConfig.SqlVersion.C2Int();
        }

        /// <summary>
        /// Used to Close any open connections, release resourcese.
        /// </summary>
        public void closeconnection()
        {
            // Closes the shared conn, which is left open by the GetDataReader overloads and by
            // callers of GetNewDataReader. SqlConnection.Close does not throw on an already closed
            // connection, so repeated calls do no harm.
            if (conn.State != ConnectionState.Closed || conn.State != ConnectionState.Broken)
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Used to Close any open connections, release resourcese.
        /// </summary>
        public void CloseConnection()
        {
            // Same body as closeconnection. Callers of the public GetDataReader overloads use it
            // after they finish reading, because those methods return with conn still open.
            if (conn.State != ConnectionState.Closed || conn.State != ConnectionState.Broken)
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Starts a transaction whose isolation level comes from the '#isolation' entry of
        /// parameters and defaults to ReadUncommitted, so reads neither take nor wait on shared
        /// locks by default. The '#' key never reaches the command, because the object-dictionary
        /// SetSqlParameters overloads only add keys starting with '@'.
        /// </summary>
        private SqlTransaction BeginTrans(SqlConnection connection, Dictionary<string, object> parameters)
        {
            IsolationLevel il = IsolationLevel.ReadUncommitted;
            if (parameters != null && parameters.ContainsKey("#isolation"))
            {
                try
                {
                    // An entry holding an IsolationLevel value, such as
                    // IsolationLevel.ReadCommitted, is used directly. A value of another type
                    // makes the unboxing cast throw, and the default is restored below.
                    il = (IsolationLevel)parameters["#isolation"];
                }
                catch
                {
                    il = IsolationLevel.ReadUncommitted;
                }
            }
            return connection.BeginTransaction(il);
        }

        /// <summary>
        /// Rolls back, then tries to close the transaction's connection, and swallows every
        /// exception so the caller's catch block can still record the original error. A null
        /// transaction, which is what remains when Open or BeginTrans failed, is ignored.
        /// </summary>
        private void RollBack(SqlTransaction transaction)
        {
            try
            {
                if (transaction != null)
                {
                    transaction.Rollback();
                    if (transaction.Connection != null)
                    {
                        if (transaction.Connection.State != ConnectionState.Closed || transaction.Connection.State != ConnectionState.Broken)
                            transaction.Connection.Close();
                    }
                }
            }
            catch { }
        }

        #region DataReader

        /// <summary>
        /// Executes a sql based on above Class property values and returns data in a data reader format
        /// </summary>
        /// <returns>Data reader with resulted records or null incase of any error</returns>
        public DbDataReader GetDataReader(string strsql, Dictionary<string, object> parameters)
        {
            // Chooses procedure mode from the text. 'GetOrders' has no space and runs as a stored
            // procedure; 'select * from Orders' runs as text.
            return GetDataReader(strsql, parameters, !strsql.Contains(" "));
        }

        /// <summary>
        /// Returns a live SqlDataReader on the shared conn, with no transaction and no time limit
        /// (CommandTimeout 0). The caller must read it and then call CloseConnection. On failure it
        /// returns null and ErrorMessage carries the reason; conn is not closed here in either
        /// case.
        /// </summary>
        public DbDataReader GetDataReader(string strsql, Dictionary<string, object> parameters, bool isProc)
        {
            if (Logger.SQLProfilerEnabled)
            {
                // When profiling is on, logs the SQL with declare/set statements for its
                // parameters in front, as built by ParamToSql.
                Logger.Profile(ParamToSql(strsql, parameters));
            }
            SqlCommand command = new SqlCommand();
            this._errorMessage = string.Empty;

            try
            {
                // Setting the string on a conn still open from an earlier reader throws. That is
                // caught below and reported through ErrorMessage.
                conn.ConnectionString = dbConfig.ConnString;
                conn.Open();
                command.Connection = conn;
                command.CommandTimeout = 0;
                command.CommandType = isProc?CommandType.StoredProcedure :CommandType.Text;
                command.CommandText = strsql;

                SetSqlParameters(command, parameters);

                SqlDataReader reader = command.ExecuteReader();

                if (reader != null)
                {
                    // Logs 1 for a result with rows and 0 for an empty one; -99 marks a missing
                    // reader.
                    Logger.Profile(reader.HasRows ? 1 : 0);
                }
                else
                {
                    Logger.Profile(-99);
                }
                return reader;
            }
            catch (Exception exp)
            {
                Logger.Profile(exp);
                // Message format shared by most methods: the outer message, then a CRLF and the
                // inner exception message when one is present.
                this._errorMessage = exp.Message + (exp.InnerException != null ? "\r\n" + exp.InnerException.Message : string.Empty);
                return null;
            }
        }

        /// <summary>
        /// Runs _GetNewDataReader and retries while the failure message contains 'deadlocked' in
        /// any letter case. Unlike the public methods, it throws when the final attempt still
        /// failed. On success, trn holds the open transaction, which the caller commits after
        /// closing the reader, and conn stays open until the caller's closeconnection.
        /// </summary>
        private DbDataReader GetNewDataReader(string strsql, Dictionary<string, object> parameters, out SqlTransaction trn)
        {
            trn = null;
            this._errorMessage = string.Empty;
            DbDataReader reader = _GetNewDataReader(strsql, parameters, out trn);
            int rettimes = 0;

            while (reader == null && ErrorMessage.ToLower().Contains("deadlocked"))
            {
                // The failed attempt can leave conn open; closing it lets the next attempt set the
                // connection string and Open again.
                closeconnection();
                rettimes++;
                // On the eleventh pass rettimes reaches 11 and the loop stops, so at most ten
                // retries follow the first attempt.
                if (rettimes > 10)
                {
                    break;
                }
                reader = _GetNewDataReader(strsql, parameters, out trn);
                if (reader == null)
                {
                    // The one-second pause comes only after a failed retry, so the first retry
                    // follows the original failure immediately.
                    System.Threading.Thread.Sleep(1000);
                }
            }

            // Turns the stored message into an exception. GetLiteSet, GetLiteTable, GetRecord,
            // RecordsFound and the paged list and JSON methods catch it.
            if (this._errorMessage != string.Empty)
                throw new Exception(this._errorMessage);

            return reader;
        }

        /// <summary>
        /// A single attempt. It opens the shared conn, adds parameters, begins a transaction
        /// through BeginTrans and executes the reader inside it. On failure it rolls that
        /// transaction back, stores the message and returns null. On success both conn and the
        /// transaction are left open for the caller.
        /// </summary>
        private DbDataReader _GetNewDataReader(string strsql, Dictionary<string, object> parameters, out SqlTransaction trn)
        {
            trn = null;
            SqlCommand command = new SqlCommand();
            this._errorMessage = string.Empty;

            try
            {

                conn.ConnectionString = dbConfig.ConnString;
                conn.Open();
                command.Connection = conn;
                command.CommandTimeout = 0;
                command.CommandType = (strsql.Contains(" ") ? CommandType.Text : CommandType.StoredProcedure);
                command.CommandText = strsql;

                SetSqlParameters(command, parameters);
                // The transaction starts after the parameters are set and is attached to the
                // command before ExecuteReader. SqlClient rejects a command on a connection with a
                // pending local transaction unless the command carries that transaction.
                trn = BeginTrans(conn, parameters);
                command.Transaction = trn;
                SqlDataReader reader = command.ExecuteReader();
                return reader;
            }
            catch (Exception exp)
            {
                RollBack(trn);
                this._errorMessage = exp.Message + (exp.InnerException != null ? "\r\n" + exp.InnerException.Message : string.Empty);
            }
            return null;
        }


        /// <summary>
        /// Reader overload for ColumnInfo parameters. It logs the raw SQL instead of a ParamToSql
        /// script and, like the other overload, leaves conn open with no transaction.
        /// GetRecordByCols reads from it.
        /// </summary>
        public DbDataReader GetDataReader(string strsql, Dictionary<string, ColumnInfo> parameters)
        {
            Logger.Profile(strsql);
            SqlCommand command = new SqlCommand();
            this._errorMessage = string.Empty;

            try
            {
                conn.ConnectionString = dbConfig.ConnString;
                conn.Open();
                command.Connection = conn;
                command.CommandTimeout = 0;
                command.CommandType = (strsql.Contains(" ") ? CommandType.Text : CommandType.StoredProcedure);
                command.CommandText = strsql;

                // Only auto primary keys with no value, and entries marked ValueSet, become
                // parameters; see the ColumnInfo SetSqlParameters overload.
                this.SetSqlParameters(command, parameters);

                SqlDataReader reader = command.ExecuteReader();

                if (reader != null)
                {
                    Logger.Profile(reader.HasRows ? 1 : 0);
                }
                else
                {
                    Logger.Profile(-99);
                }

                return reader;
            }
            catch (Exception exp)
            {
                Logger.Profile(exp);
                this._errorMessage = exp.Message + (exp.InnerException != null ? "\r\n" + exp.InnerException.Message : string.Empty);
                return null;
            }
        }
        #endregion

        #region DataSet

        /// <summary>
        /// Executes a sql based on above Class property values and returns data in a dataset format
        /// </summary>
        /// <returns>Dataset with resulted records or null incase of any error</returns>
        public DataSet GetDataSet(string strsql, Dictionary<string, object> parameters)
        {
            // Calls _GetDataSet and retries only while the result is null and ErrorMessage
            // mentions 'deadlocked': at most ten retries, with a one-second pause after each
            // failed one. Two deadlocks followed by success return the third attempt's DataSet;
            // any other error returns null at once.
            if (Logger.SQLProfilerEnabled)
            {
                Logger.Profile(ParamToSql(strsql, parameters));
            }

            this._errorMessage = string.Empty;
            DataSet dataset = _GetDataSet(strsql, parameters);
            int rettimes = 0;

            while (dataset == null && ErrorMessage.ToLower().Contains("deadlocked"))
            {
                rettimes++;
                if (rettimes > 10)
                {
                    break;
                }
                dataset = _GetDataSet(strsql, parameters);
                if (dataset == null)
                {
                    System.Threading.Thread.Sleep(1000);
                }
            }

            return dataset;

        }

        /// <summary>
        /// One attempt on a private connection, so the shared conn is untouched and finally closes
        /// this connection whatever happens. The fill runs inside a BeginTrans transaction, which
        /// is committed before any result-set naming.
        /// </summary>
        private DataSet _GetDataSet(string strsql, Dictionary<string, object> parameters)
        {
            SqlConnection connection = new SqlConnection();
            SqlCommand sqlSelectCommand = new SqlCommand();
            SqlDataAdapter da;
            DataSet ds = new DataSet();

            this._errorMessage = string.Empty;
            SqlTransaction trn = null;

            try
            {
                connection.ConnectionString = dbConfig.ConnString;
                connection.Open();
                sqlSelectCommand.Connection = connection;
                sqlSelectCommand.CommandType = (strsql.Contains(" ") ? CommandType.Text : CommandType.StoredProcedure);
                sqlSelectCommand.CommandText = strsql;
                sqlSelectCommand.CommandTimeout = 0;
                trn = BeginTrans(connection, parameters);
                sqlSelectCommand.Transaction = trn;
                SetSqlParameters(sqlSelectCommand, parameters);

                da = new SqlDataAdapter(sqlSelectCommand);
                da.Fill(ds);
                trn.Commit();

                // For text commands, each result set must be announced by a
                // '------getdataset<name>------' marker in the SQL. The leading '--' makes the
                // marker a line comment to SQL Server, so it does not change the query.
                if (sqlSelectCommand.CommandType == CommandType.Text)
                {
                    string reg = @"------getdataset<(.*?)>------";
                    Regex r = new Regex(reg);
                    MatchCollection ms = r.Matches(strsql);
                    // A count mismatch yields null with the message below. This includes text with
                    // no markers at all that returns one table. The transaction is already
                    // committed and finally still closes the connection. The message does not
                    // contain 'deadlocked', so GetDataSet does not retry it.
                    if (ds.Tables.Count != ms.Count)
                    {
                        this._errorMessage = "Number of named resultsets must be equal to number of selects in sql";
                        return null;
                    }
                    for (int i = 0; i < ms.Count; i++)
                    {
                        DataTable t = ds.Tables[i];
                        string name = ms[i].Value;
                        // The table name is the whole matched marker with surrounding spaces,
                        // hyphens and square brackets trimmed off. Markers are applied to the
                        // tables in order of appearance.
                        t.TableName = name.Trim(new char[] { ' ', '-', '[', ']' });
                    }
                }

                if (ds != null)
                {
                    Logger.Profile(ds.Tables.Count);
                }
                else
                {
                    Logger.Profile(-99);
                }
            }
            catch (Exception exp)
            {
                // trn is still null when Open or BeginTrans failed; RollBack ignores that case.
                RollBack(trn);
                Logger.Profile(exp);

                this._errorMessage = exp.Message + (exp.InnerException != null ? "\r\n" + exp.InnerException.Message : string.Empty);
                return null;
            }
            finally
            {
                if (connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }
            }
            return ds;
        }

        /// <summary>
        /// Single-attempt variant with no deadlock retry that names tables through adapter mappings
        /// instead of markers. CommandTimeout is not set here, so the SqlCommand default of 30
        /// seconds applies. On failure, the DataSet created at the start is returned rather than
        /// null, so callers must check ErrorMessage.
        /// </summary>
        public DataSet GetDataSet(string strsql, Dictionary<string, object> parameters, params string[] DataSetTables)
        {
            if (Logger.SQLProfilerEnabled)
            {
                Logger.Profile(ParamToSql(strsql, parameters));
            }
            SqlConnection connection = new SqlConnection();
            SqlCommand sqlSelectCommand = new SqlCommand();
            SqlDataAdapter da;
            DataSet ds = new DataSet();
            this._errorMessage = string.Empty;
            SqlTransaction trn = null;
            try
            {
                connection.ConnectionString = dbConfig.ConnString;
                connection.Open();
                sqlSelectCommand.Connection = connection;
                sqlSelectCommand.CommandType = (strsql.Contains(" ") ? CommandType.Text : CommandType.StoredProcedure);
                sqlSelectCommand.CommandText = strsql;
                trn = BeginTrans(connection, parameters);
                sqlSelectCommand.Transaction = trn;

                this.SetSqlParameters(sqlSelectCommand, parameters);
                da = new SqlDataAdapter(sqlSelectCommand);
                if (DataSetTables != null)
                {
                    for (int i = 0; i < DataSetTables.Length; i++)
                    {
                        // The adapter calls its results 'Table', 'Table1', 'Table2' and so on. The
                        // names ('Orders', 'Lines') therefore map the first result to Orders and
                        // the second to Lines.
                        da.TableMappings.Add("Table" + (i == 0 ? string.Empty : i.ToString()), DataSetTables[i]);
                    }
                }

                da.Fill(ds);
                trn.Commit();

                if (ds != null)
                {
                    Logger.Profile(ds.Tables.Count);
                }
                else
                {
                    Logger.Profile(-99);
                }
            }
            catch (Exception exp)
            {
                RollBack(trn);
                Logger.Profile(exp);
                this._errorMessage = exp.Message + (exp.InnerException != null ? "\r\n" + exp.InnerException.Message : string.Empty);
            }
            finally
            {
                if (connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }
            }
            return ds;
        }

        #endregion

        #region LiteSet
        /// <summary>
        /// Executes a sql based on above Class property values and returns data in a dataset format
        /// </summary>
        /// <returns>Dataset with resulted records or null incase of any error</returns>
        public LiteSet GetLiteSet(string strsql, Dictionary<string, object> parameters)
        {
            // Reads through GetNewDataReader, so it inherits those deadlock retries and the
            // transaction. Fill turns the reader into a LiteSet, and the transaction is committed
            // afterwards. Any failure, including the exception GetNewDataReader throws after its
            // retries, is rolled back, logged and returned as null with ErrorMessage set. finally
            // always closes the shared conn.
            if (Logger.SQLProfilerEnabled)
            {
                Logger.Profile(ParamToSql(strsql, parameters));
            }

            SqlCommand sqlSelectCommand = new SqlCommand();
            this._errorMessage = string.Empty;

            SqlTransaction trn = null;

            try
            {
                LiteSet _ret = Fill(GetNewDataReader(strsql, parameters, out trn), strsql, true);
                trn.Commit();
                if (_ret != null)
                {
                    Logger.Profile(_ret.Tables.Count);
                }
                else
                {
                    Logger.Profile(-99);
                }
                return _ret;
            }
            catch (Exception exp)
            {
                RollBack(trn);
                Logger.Profile(exp);
                this._errorMessage = exp.Message + (exp.InnerException != null ? "\r\n" + exp.InnerException.Message : string.Empty);
            }
            finally
            {
                closeconnection();
            }
            return null;
        }

        #endregion

        #region LiteTable

        /// <summary>
        /// Same flow as GetLiteSet, but FillTable builds a single LiteTable and the profile logs
        /// its row count.
        /// </summary>
        public LiteTable GetLiteTable(string strsql, Dictionary<string, object> parameters)
        {
            if (Logger.SQLProfilerEnabled)
            {
                Logger.Profile(ParamToSql(strsql, parameters));
            }
            SqlCommand sqlSelectCommand = new SqlCommand();
            this._errorMessage = string.Empty;

            SqlTransaction trn = null;
            try
            {
                LiteTable _ret = FillTable(GetNewDataReader(strsql, parameters, out trn));
                trn.Commit();

                if (_ret != null)
                {
                    Logger.Profile(_ret.Rows.Count);
                }
                else
                {
                    Logger.Profile(-99);
                }
                return _ret;
            }
            catch (Exception exp)
            {
                RollBack(trn);
                Logger.Profile(exp);
                this._errorMessage = exp.Message + (exp.InnerException != null ? "\r\n" + exp.InnerException.Message : string.Empty);
            }
            finally
            {
                closeconnection();
            }
            return null;
        }
        #endregion

        #region DataTable

        /// <summary>
        /// Convenience overload with no parameters; deadlock retries still apply.
        /// </summary>
        public DataTable GetDataTable(string strsql)
        {
            return GetDataTable(strsql, null);
        }

        /// <summary>
        /// Executes a sql based on above Class property values and returns data in a datatable format
        /// </summary>
        /// <returns>datatable with resulted records or null incase of any error</returns>
        public DataTable GetDataTable(string strsql, Dictionary<string, object> parameters)
        {
            // Retry wrapper around _GetDataTable with the same rules as GetDataSet: a null result
            // plus 'deadlocked' in ErrorMessage, at most ten retries, and a one-second pause after
            // each failed retry.
            if (Logger.SQLProfilerEnabled)
            {
                Logger.Profile(ParamToSql(strsql, parameters));
            }

            this._errorMessage = string.Empty;
            DataTable dataTable = _GetDataTable(strsql, parameters);
            int rettimes = 0;

            while (dataTable == null && ErrorMessage.ToLower().Contains("deadlocked"))
            {
                rettimes++;
                if (rettimes > 10)
                {
                    break;
                }
                dataTable = _GetDataTable(strsql, parameters);
                if (dataTable == null)
                {
                    System.Threading.Thread.Sleep(1000);
                }
            }

            return dataTable;

        }

        /// <summary>
        /// One attempt on a private connection inside a BeginTrans transaction, committed after the
        /// fill and closed in finally. Errors roll back and return null.
        /// </summary>
        private DataTable _GetDataTable(string strsql, Dictionary<string, object> parameters)
        {
            SqlConnection connection = new SqlConnection();
            SqlCommand sqlSelectCommand = new SqlCommand();
            SqlDataAdapter da;
            DataTable ds = new DataTable();

            this._errorMessage = string.Empty;
            SqlTransaction trn = null;

            try
            {

                connection.ConnectionString = dbConfig.ConnString;
                connection.Open();
                sqlSelectCommand.Connection = connection;
                sqlSelectCommand.CommandType = (strsql.Contains(" ") ? CommandType.Text : CommandType.StoredProcedure);
                sqlSelectCommand.CommandText = strsql;
                sqlSelectCommand.CommandTimeout = 0;
                trn = BeginTrans(connection, parameters);
                sqlSelectCommand.Transaction = trn;
                this.SetSqlParameters(sqlSelectCommand, parameters);


                da = new SqlDataAdapter(sqlSelectCommand);
                da.Fill(ds);
                trn.Commit();

                if (ds != null)
                {
                    Logger.Profile(ds.Rows.Count);
                }
                else
                {
                    Logger.Profile(-99);
                }
            }
            catch (Exception exp)
            {
                RollBack(trn);
                Logger.Profile(exp);
                this._errorMessage = exp.Message + (exp.InnerException != null ? "\r\n" + exp.InnerException.Message : string.Empty);
                return null;
            }
            finally
            {
                if (connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }
            }
            return ds;
        }
        #endregion

        #region Dictionary<string, object>
        /// <summary>
        /// Returns the first row as a dictionary keyed by column name, with case-insensitive lookup
        /// so row["name"] finds column 'Name'. No rows gives null, as does any error; ErrorMessage
        /// stays empty in the no-row case, which tells the two apart.
        /// </summary>
        public Dictionary<string, object> GetRecord(string strsql, Dictionary<string, object> parameters)
        {
            if (Logger.SQLProfilerEnabled)
            {
                Logger.Profile(ParamToSql(strsql, parameters));
            }

            Dictionary<string, object> row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            this._errorMessage = string.Empty;
            SqlTransaction trn = null;
            try
            {
                DbDataReader reader = GetNewDataReader(strsql, parameters, out trn);
                Logger.Profile(reader.HasRows ? 1 : 0);

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            // Duplicate column names collapse into one key, with the later column
                            // winning. Names that differ only in case collide as well.
                            row[reader.GetName(i)] = reader.GetValue(i);
                        }
                        // Stops after the first row even when the query returns more.
                        break;
                    }
                }
                else
                {
                    row = null;
                }

                // The reader is closed before Commit because SqlClient will not commit a
                // transaction while a data reader is open on its connection.
                if (!reader.IsClosed)
                {
                    reader.Close();
                }
                trn.Commit();
                return row;
            }
            catch (Exception exp)
            {
                RollBack(trn);
                Logger.Profile(exp);
                this._errorMessage = exp.Message + (exp.InnerException != null ? "\r\n" + exp.InnerException.Message : string.Empty);
                return null;
            }
            finally
            {
                closeconnection();
            }
        }

        /// <summary>
        /// Copies the first row into the ColumnInfo entries whose key matches a column name,
        /// setting Value and ValueSet, and returns true when a row was found. Reading goes through
        /// the ColumnInfo GetDataReader overload without a transaction, and finally closes the
        /// shared conn.
        /// </summary>
        public bool GetRecordByCols(string strsql, Dictionary<string, ColumnInfo> parameters)
        {
            try
            {
                DbDataReader reader = this.GetDataReader(strsql, parameters);
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            // parameters.Get returns null for a name with no entry, and that
                            // column is skipped.
                            ColumnInfo col = parameters.Get(reader.GetName(i));
                            if (col != null)
                            {
                                col.Value = reader.GetValue(i);
                                col.ValueSet = true;
                            }
                        }
                        break;
                    }
                    return true;
                }
                return false;
            }
            catch (Exception exp)
            {
                this._errorMessage = exp.Message + (exp.InnerException != null ? "\r\n" + exp.InnerException.Message : string.Empty);
                this.RecordsAffected = -1;
                return false;
            }
            finally
            {
                closeconnection();
            }
        }
        #endregion

        #region scalar



        /// <summary>
        /// Scalar query with deadlock retries. The loop tests only ErrorMessage, allows at most ten
        /// retries, and pauses a second after a retry that returned null. Output parameters are
        /// written back into parameters by _GetValue.
        /// </summary>
        public object GetValue(string strsql, Dictionary<string, object> parameters)
        {
            if (Logger.SQLProfilerEnabled)
            {
                Logger.Profile(ParamToSql(strsql, parameters));
            }
            this._errorMessage = string.Empty;

            object ret = _GetValue(strsql, parameters);

            int rettimes = 0;
            while (ErrorMessage.ToLower().Contains("deadlocked"))
            {
                rettimes++;
                if (rettimes > 10)
                {
                    break;
                }
                ret = _GetValue(strsql, parameters);
                if (ret == null)
                {
                    System.Threading.Thread.Sleep(1000);
                }
            }

            return ret;
        }

        /// <summary>
        /// One scalar attempt on the shared conn inside a BeginTrans transaction. CommandType is
        /// left at its Text default, whatever the SQL looks like.
        /// </summary>
        private object _GetValue(string strsql, Dictionary<string, object> parameters)
        {
            if (Logger.SQLProfilerEnabled)
            {
                Logger.Profile(ParamToSql(strsql, parameters));
            }
            SqlCommand command = new SqlCommand();
            object ret = null;
            SqlTransaction trn = null;

            this._errorMessage = string.Empty;
            try
            {
                conn.ConnectionString = dbConfig.ConnString;
                conn.Open();
                command.Connection = conn;
                command.CommandText = strsql;
                command.CommandTimeout = 0;
                trn = BeginTrans(conn, parameters);
                command.Transaction = trn;

                this.SetSqlParameters(command, parameters);

                // ExecuteScalar gives the first column of the first row: null when there is no
                // row, and DBNull.Value when that cell is NULL.
                ret = command.ExecuteScalar();
                command.Transaction.Commit();

                for (int i = 0; i < command.Parameters.Count; i++)
                {
                    if (command.Parameters[i].Direction == ParameterDirection.Output)
                    {
                        // Output values are copied back under the command's parameter name. An
                        // OuputParameter entry '@newId' can be read as parameters["@newId"] after
                        // the call.
                        parameters[command.Parameters[i].ParameterName] = command.Parameters[i].Value;
                    }
                }
                return ret;
            }
            catch (Exception exp)
            {
                RollBack(trn);
                Logger.Profile(exp);

                this._errorMessage = exp.Message + (exp.InnerException != null ? "\r\n" + exp.InnerException.Message : string.Empty);
                return null;
            }
            finally
            {
                // Closing here frees the shared conn for the next call, unlike GetDataReader.
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }

        }
        #endregion

        #region CSV
        /// <summary>
        /// Reads the first column of every row and joins the values. With newline on, each value
        /// ends in a CRLF; otherwise it ends in separator. numbering adds a '&lt;n&gt;' prefix
        /// counting from 1. Rows 'a' and 'b', with numbering on and separator ',', build
        /// '&lt;1&gt;a,&lt;2&gt;b,' and the trailing ',' is cut to give '&lt;1&gt;a,&lt;2&gt;b'.
        /// </summary>
        public string GetCsvResult(string strsql, Dictionary<string, object> parameters, bool newline, bool numbering, string separator)
        {
            string ret = string.Empty;
            this._errorMessage = string.Empty;
            int index = 0;

            DbDataReader reader = GetDataReader(strsql, parameters);

            try
            {
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        index++;
                        if (newline)
                        {
                            ret += numbering ? "<" + index + ">" + reader[0] + "\r\n" : reader[0] + "\r\n";
                        }
                        else
                        {
                            ret += numbering ? "<" + index + ">" + reader[0] + separator : reader[0] + separator;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                this._errorMessage = exp.Message + (exp.InnerException != null ? "\r\n" + exp.InnerException.Message : string.Empty);
            }
            finally
            {
                closeconnection();
            }
            // The length test skips trimming when fewer than two characters were built: one empty
            // value with separator ',' leaves ',' as it is.
            if (ret.Length > 1)// remove last separator char
            {
                if (newline)
                {
                    // Removes the two characters of the final CRLF.
                    ret = ret.Substring(0, ret.Length - 2);

                }
                else
                {
                    // Removes exactly one separator, whatever its length.
                    ret = ret.Substring(0, ret.Length - (separator.Length));
                }
            }
            return ret;
        }
        #endregion

        #region paging

        /// <summary>
        /// Implements paging for for Select Query
        /// Pagekey will be pagination count if set, else no pagination (default) meaning fetch all
        /// Pageindex sets the starting point of the batch, if set else 1
        /// Recordcount  is total no of records in the source table
        /// </summary>
        public DataTable GetPagedTable(string strsql, Dictionary<string, object> parameters, int pageIndex, int recordCount, string indexColumn, string sortKey, out int totalRecords)
        {
            // Drops the hidden helper column; see the overload with keepSysCols.
            return _GetPagedTable(strsql, parameters, pageIndex,  recordCount,  indexColumn,  sortKey, out totalRecords,false);
        }

        /// <summary>
        /// Implements paging for for Select Query
        /// Pagekey will be pagination count if set, else no pagination (default) meaning fetch all
        /// Pageindex sets the starting point of the batch, if set else 1
        /// Recordcount  is total no of records in the source table
        /// </summary>
        public DataTable GetPagedTable(string strsql, Dictionary<string, object> parameters, int pageIndex, int recordCount, 
            string indexColumn, string sortKey, out int totalRecords, bool keepSysCols)
        {
            return _GetPagedTable(strsql, parameters, pageIndex, recordCount, indexColumn, sortKey, out totalRecords, keepSysCols);
        }

        /// <summary>
        /// Rewrites strsql with GetPagedQuery and fills a DataTable on a private connection with no
        /// transaction. It then derives totalRecords and strips the helper columns. GetPagedQuery's
        /// version lookup runs on the shared conn before this connection opens.
        /// </summary>
        private DataTable _GetPagedTable(string strsql, Dictionary<string, object> parameters, int pageIndex, int recordCount,
            string indexColumn, string sortKey, out int totalRecords, bool keepSysCols)
        {
            if (Logger.SQLProfilerEnabled)
            {
                Logger.Profile(ParamToSql(strsql, parameters));
            }

            SqlConnection connection = new SqlConnection();
            SqlCommand sqlSelectCommand = new SqlCommand();
            SqlDataAdapter da;
            DataTable dt = new DataTable();

            totalRecords = 0;
            this._errorMessage = string.Empty;
            try
            {

                connection.ConnectionString = dbConfig.ConnString;
                connection.Open();
                sqlSelectCommand.Connection = connection;
                // The mode is chosen from the original strsql, while the text sent is the
                // rewritten paged query.
                sqlSelectCommand.CommandType = (strsql.Contains(" ") ? CommandType.Text : CommandType.StoredProcedure);
                sqlSelectCommand.CommandText = GetPagedQuery(strsql, pageIndex, recordCount, indexColumn, sortKey);
                sqlSelectCommand.CommandTimeout = 0;
                SetSqlParameters(sqlSelectCommand, parameters);

                da = new SqlDataAdapter(sqlSelectCommand);
                da.Fill(dt);
                Logger.Profile(dt.Rows.Count);
            }
            catch (Exception exp)
            {
                Logger.Profile(exp);
                this._errorMessage = exp.Message + (exp.InnerException != null ? "\r\n" + exp.InnerException.Message : string.Empty);
                return null;
            }
            finally
            {
                if (connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }
            }

            // With paging on and rows present, the first row's __recordcount value becomes
            // totalRecords and the column is removed from the result.
            if (dt != null && dt.Rows.Count > 0 && recordCount > -1)
            {
                totalRecords = dt.Rows[0]["__recordcount"].Int();
                dt.Columns.Remove("__recordcount");
            }

            //remove hidden columns
            if (dt != null && !keepSysCols && dt.Columns.Contains("__mormedsysnocol"))
            {
                // __mormedsysnocol is the constant column that GetPagedQuery puts in its counting
                // subquery; it is kept only when keepSysCols is true.
                dt.Columns.Remove("__mormedsysnocol");
            }


            // recordCount -1 means no paging, so the total is simply the number of rows returned.
            if (recordCount == -1)
                totalRecords = dt.Rows.Count;

            return dt;
        }


        /// <summary>
        /// Returns paged rows as a list of dictionaries with default case-sensitive keys, read
        /// through GetNewDataReader, so it gets deadlock retries and a BeginTrans transaction. The
        /// __recordcount and __mormedsysnocol columns are left out of every row. On failure the
        /// rows collected so far are returned, and ErrorMessage holds only the outer message.
        /// </summary>
        public List<Dictionary<string, object>> GetPagedList(
            string strsql,
            Dictionary<string, object> parameters,
            int pageIndex,
            int recordCount,
            string indexColumn,
            string sortKey,
            out int totalRecords)
        {
            if (Logger.SQLProfilerEnabled)
            {
                Logger.Profile(ParamToSql(strsql, parameters));
            }

            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
            this._errorMessage = string.Empty;
            totalRecords = 0;
            SqlTransaction trn = null;

            try
            {
                DbDataReader dr = GetNewDataReader(GetPagedQuery(strsql, pageIndex, recordCount, indexColumn, sortKey), parameters, out trn); 

                bool recordsetfetched = true;
                while (dr.Read())
                {
                    // Each row overwrites totalRecords with its own __recordcount value, so after
                    // the loop it holds the last row's value. When reading that column throws, the
                    // code switches to counting: the failing row and every later row add 1.
                    if (recordCount > -1)
                    {
                        try
                        {
                            totalRecords = dr["__recordcount"].Int();
                        }
                        catch
                        {
                            recordsetfetched = false;
                        }
                    }

                    if (!recordsetfetched)
                        totalRecords++;

                    Dictionary<string, object> row = new Dictionary<string, object>();
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        if (dr.GetName(i) == "__recordcount" || dr.GetName(i) == "__mormedsysnocol")
                            continue;

                        row[dr.GetName(i)] = dr.GetValue(i);
                    }
                    list.Add(row);
                }
                if (!dr.IsClosed)
                {
                    dr.Close();
                }
                trn.Commit();
                Logger.Profile(list.Count);
            }
            catch (Exception exp)
            {
                RollBack(trn);
                Logger.Profile(exp);
                this._errorMessage = exp.Message;
            }
            finally
            {
                closeconnection();
            }

            // Without paging, the count is the list size, which replaces anything computed in the
            // loop.
            if (recordCount == -1)
                totalRecords = list.Count;

            return list;
        }

        /// <summary>
        /// Returns paged rows as JSON text through the reader extension ToJSON, which receives
        /// recordCount and fills totalRecords. This overload passes empty column, format and date
        /// strings. Failures roll back, store only the outer message and return an empty string;
        /// finally closes the shared conn.
        /// </summary>
        public string GetPagedJSON(
          string strsql,
          Dictionary<string, object> parameters,
          int pageIndex,
          int recordCount,
          string indexColumn,
          string sortKey,
          out int totalRecords)
        {
            this._errorMessage = string.Empty;
            totalRecords = 0;
            string jsonString = string.Empty;

            if (Logger.SQLProfilerEnabled)
            {
                Logger.Profile(ParamToSql(strsql, parameters));
            }

            SqlTransaction trn = null;
            try
            {
                DbDataReader dr = GetNewDataReader(GetPagedQuery(strsql, pageIndex, recordCount, indexColumn, sortKey), parameters, out trn);
                jsonString = dr.ToJSON(out totalRecords, recordCount, string.Empty, string.Empty, string.Empty, true, true, false);

                Logger.Profile(dr.HasRows ? 1 : 0);

                if (!dr.IsClosed)
                {
                    dr.Close();
                }
                trn.Commit();
            }
            catch (Exception exp)
            {
                RollBack(trn);
                Logger.Profile(exp);
                this._errorMessage = exp.Message;
            }
            finally
            {
                closeconnection();
            }
            return jsonString;
        }

        /// <summary>
        /// Same flow as the shorter overload, but the caller chooses the columns, per-column
        /// formats, default date format and name case handling. keepSysCols is inverted before it
        /// is passed to ToJSON.
        /// </summary>
        public string GetPagedJSON(
            string strsql, 
            Dictionary<string, object> parameters, 
            int pageIndex, 
            int recordCount, 
            string indexColumn, 
            string sortKey, 
            out int totalRecords,
            bool keepSysCols,
            string columns,
            string columnDataFormats,
            string defaultDateFormat,
            bool ignoreColumnNameCase)
        {
            this._errorMessage = string.Empty;
            totalRecords = 0;
            string jsonString = string.Empty;

            if (Logger.SQLProfilerEnabled)
            {
                Logger.Profile(ParamToSql(strsql, parameters));
            }

            SqlTransaction trn = null;
            try
            {
                DbDataReader dr = GetNewDataReader(GetPagedQuery(strsql, pageIndex, recordCount, indexColumn, sortKey), parameters, out trn);
                jsonString = dr.ToJSON(out totalRecords, recordCount, columns, columnDataFormats, defaultDateFormat, !keepSysCols, ignoreColumnNameCase, false);

                Logger.Profile(dr.HasRows ? 1 : 0);

                if (!dr.IsClosed)
                {
                    dr.Close();
                }
                trn.Commit();
            }
            catch (Exception exp)
            {
                RollBack(trn);
                Logger.Profile(exp);
                this._errorMessage = exp.Message;
            }
            finally
            {
                closeconnection();
            }
            return jsonString;
        }

        /// <summary>
        /// Builds the paged form of a SELECT. Text that already mentions __recordcount is returned
        /// untouched. A recordCount of zero or less returns the query with the JOIN, FBEGIN and
        /// FEND markers removed, plus 'order by sortKey' when sortKey is not blank. Otherwise, the
        /// select list between FBEGIN and FEND is swapped for helper columns and the query is
        /// wrapped in ROW_NUMBER subqueries, with a separate form for servers older than Sql2005.
        /// </summary>
        private string GetPagedQuery(string sql, int pageIndex, int recordCount, string indexColumn, string sortKey)
        {
            if (sql.Contains("__recordcount"))
            {
                return sql;
            }

            // Padding with spaces lets the ' where ' and ' from ' searches match words at the very
            // start or end of the text.
            sql = " " + sql + " ";

            string prefix = string.Empty;

            // The search is case-sensitive, so only a lowercase ' where ' splits the text.
            // Everything before it becomes prefix, which is put back unchanged in front of the
            // rewritten rest.
            if (sql.Contains(" where "))
            {
                prefix = sql.Substring(0, sql.IndexOf(" where "));
                sql = sql.Substring(sql.IndexOf(" where "));
            }

            int fromPoint = sql.ToLower().IndexOf(" from ");
            // True when ' from ', in any case, occurs before the first FBEGIN marker. It decides
            // further down whether the text FBEGIN is written in front of the row-number column.
            bool wrapFBeginFEnd = (fromPoint > -1 && sql.Contains(FBEGIN) && fromPoint < sql.IndexOf(FBEGIN));

            if (recordCount <= 0)
            {
                sql = sql.Replace(JOIN, string.Empty).Replace(FBEGIN, string.Empty).Replace(FEND, string.Empty);
                return prefix+sql + (sortKey.IsBlank() ? string.Empty : " order by " + sortKey);
            }

            // One-based first row of the page, from a zero-based pageIndex: pageIndex 2 with
            // recordCount 20 gives 41. Only the pre-Sql2005 branch uses it.
            int firstRow = (recordCount * pageIndex) + 1;

            // Takes the text from two characters past the start of FBEGIN up to the next FEND as
            // the original select list, which is later replaced by the helper columns.
            string originalMainColumn = sql.Substring(sql.IndexOf(FBEGIN) + 2);
            originalMainColumn = originalMainColumn.Substring(0, originalMainColumn.IndexOf(FEND));

            //constructing subqueries
            string strselect = string.Empty;
            if (GetSqlServerVersion() < MsSqlVersion.Sql2005)
            {
                // Alias for the joined subquery, built from indexColumn with dots made
                // underscores: 'o.Id' becomes 'c_o_Id'.
                string newIndexCol = "c_" + indexColumn.Replace('.', '_');

                strselect = " from (select " + newIndexCol + ".* from (select ";
                strselect += "top 100 percent ";
                strselect = strselect + "ROW_NUMBER() over (order by #mormedsortcolumn# ) as __recordcount, " + sql.Replace(originalMainColumn, "COUNT(" + indexColumn + ")") + " OVER() AS TotalRecords";
                strselect = strselect + " where __recordcount <= " + (firstRow + recordCount - 1) + ") ";
                strselect = strselect + ") as tablecholder " + newIndexCol + " join (select " + sql.Replace(originalMainColumn, indexColumn) + " order by " + sortKey + ") ";
                strselect = strselect + " where __recordcount <= " + recordCount + ") ";
                strselect = strselect + sql.Replace(FBEGIN, " select ").Replace(JOIN, " on " + indexColumn + "=" + newIndexCol + " where __recordcount >= " + firstRow) + ") ";
                strselect += ")a";
            }
            else
            {
                strselect = " from (select ";
                // TOP covers every row up to the end of the requested page: pageIndex 2 and
                // recordCount 20 give TOP ((2 + 1) * 20), which is 60 rows. DISTINCT is carried
                // over only when the text contains it in upper case.
                strselect = strselect + (sql.Contains("DISTINCT") ? "DISTINCT " : string.Empty) + "TOP ((" + pageIndex + " + 1) * " + recordCount + ") ";
                if (sql.Contains("DISTINCT"))
                {
                    // The select list becomes the constant column '1 as __mormedsysnocol', with
                    // __recordcount from ROW_NUMBER and TotalRecords from COUNT(*) OVER().
                    strselect = strselect + "ROW_NUMBER() over (order by #mormedsortcolumn# ) as __recordcount, " + sql.Replace(originalMainColumn, "1 as __mormedsysnocol") + ", COUNT(*) OVER() AS TotalRecords";
                }
                else
                {
                    strselect = strselect + "ROW_NUMBER() over (order by #mormedsortcolumn# ) as __recordcount, " + sql.Replace(originalMainColumn, "1 as __mormedsysnocol") + ", COUNT(*) OVER() AS TotalRecords";
                }

                // A blank sortKey falls back to indexColumn. Because #mormedsortcolumn# is only
                // substituted at the end, the fallback also reaches the ROW_NUMBER already written
                // above.
                if (sortKey.Trim() == string.Empty)
                {
                    sortKey = indexColumn;
                }

                // The alias includes recordCount, such as tablecount20, and rows are matched to
                // tablecholder on equal __recordcount values.
                strselect = strselect + ") as tablecount" + recordCount + " where tablecount" + recordCount + ".__recordcount=tablecholder.__recordcount";
                strselect += " left join(";
                // tablecholder carries the original select list plus its own ROW_NUMBER ordered by
                // sortKey. When wrapFBeginFEnd is false, the text FBEGIN is written in front of
                // it.
                strselect = strselect + "select " + sql.Replace(originalMainColumn, (wrapFBeginFEnd ? string.Empty : "FBEGIN") + " ROW_NUMBER() over (order by " + sortKey + ") as __recordcount, " + originalMainColumn) + ") as tablecholder";
            }

            // Substitutes the sort column and removes the remaining markers before the prefix is
            // put back.
            sql = prefix + strselect.Replace("#mormedsortcolumn#", sortKey).Replace(JOIN, string.Empty).Replace(FBEGIN, string.Empty).Replace(FEND, string.Empty);

            return sql;
          
        }
        #endregion

        /// <summary>
        /// Reports whether the query returns at least one row, using GetNewDataReader with its
        /// retries and transaction. The reader is closed and the transaction committed in both
        /// cases. Any failure gives false with ErrorMessage set, so false alone does not prove
        /// there are no rows.
        /// </summary>
        public bool RecordsFound(string strsql, Dictionary<string, object> parameters)
        {
            this._errorMessage = string.Empty;
            if (Logger.SQLProfilerEnabled)
            {
                Logger.Profile(ParamToSql(strsql, parameters));
            }
            SqlTransaction trn = null;
            try
            {
                DbDataReader reader = GetNewDataReader(strsql, parameters, out trn);
                Logger.Profile(reader.HasRows ? 1 : 0);

                if (reader != null && reader.HasRows)
                {
                    if (!reader.IsClosed)
                        reader.Close();
                    trn.Commit();
                    closeconnection();
                    return true;
                }
                else
                {
                    if (!reader.IsClosed)
                        reader.Close();
                    trn.Commit();
                    closeconnection();
                    return false;
                }
            }
            catch (Exception exp)
            {
                RollBack(trn);
                Logger.Profile(exp);
                this._errorMessage = exp.Message + (exp.InnerException != null ? "\r\n" + exp.InnerException.Message : string.Empty);
            }
            finally
            {
                closeconnection();
            }
            return false;
        }

        /// <summary>
        /// Runs plain text with no parameters on a private connection inside a Serializable
        /// transaction. No parameter step runs, so SetDefaultParams adds neither dates nor
        /// DataStore keys, and there is no deadlock retry. Failure gives false, with ErrorMessage
        /// set and RecordsAffected -1.
        /// </summary>
        public bool Execute(string strsql)
        {
            Logger.Profile(strsql);
            SqlConnection connection = new SqlConnection();
            SqlCommand sqlSelectCommand = new SqlCommand();
            this._errorMessage = string.Empty;
            this._recordsAffected = -1;
            connection.ConnectionString = dbConfig.ConnString;
            sqlSelectCommand.Connection = connection;
            sqlSelectCommand.CommandText = strsql;
            sqlSelectCommand.CommandTimeout = 0;
            SqlTransaction trn = null;
            try
            {
                connection.Open();
                trn = connection.BeginTransaction(IsolationLevel.Serializable);
                sqlSelectCommand.Transaction = trn;
                // ExecuteNonQuery gives the number of rows touched by INSERT, UPDATE and DELETE
                // statements, and -1 for other statement types.
                this._recordsAffected = sqlSelectCommand.ExecuteNonQuery();
                Logger.Profile(RecordsAffected);
                trn.Commit();
                return true;
            }
            catch (Exception exp)
            {
                Logger.Profile(exp);

                this._errorMessage = exp.Message + (exp.InnerException != null ? "\r\n" + exp.InnerException.Message : string.Empty);
                this._recordsAffected = -1;
                RollBack(trn);
                return false;
            }
            finally
            {
                if (connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// for welridex designer use only
        /// </summary>
        public void BeginConnection_Live()
        {
            // Opens a fresh conn_Live and its Serializable transaction. It must be called before
            // Execute_Live, and a second call replaces both fields.
            this.conn_Live = new SqlConnection();
            conn_Live.ConnectionString = dbConfig.ConnString;
            conn_Live.Open();
            transaction_Live = conn_Live.BeginTransaction(IsolationLevel.Serializable);
        }

        /// <summary>
        /// Runs one statement on conn_Live inside transaction_Live without committing or closing. A
        /// failure only records ErrorMessage and RecordsAffected -1; nothing is rolled back, so the
        /// transaction stays open for later statements and CloseConnection_Live later commits it.
        /// Output parameter values are copied back into parameters.
        /// </summary>
        public bool Execute_Live(string strsql, Dictionary<string, object> parameters)
        {
            if (Logger.SQLProfilerEnabled)
            {
                Logger.Profile(ParamToSql(strsql, parameters));
            }

            SqlCommand sqlSelectCommand = new SqlCommand();

            this._errorMessage = string.Empty;
            this._recordsAffected = -1;

            // conn_Live and transaction_Live stay null until BeginConnection_Live runs.
            sqlSelectCommand.Connection = conn_Live;
            sqlSelectCommand.CommandText = strsql;
            sqlSelectCommand.CommandTimeout = 0;
            sqlSelectCommand.Transaction = transaction_Live;
            try
            {
                this.SetSqlParameters(sqlSelectCommand, parameters);
                this._recordsAffected = sqlSelectCommand.ExecuteNonQuery();
                Logger.Profile(RecordsAffected);

                for (int i = 0; i < sqlSelectCommand.Parameters.Count; i++)
                {
                    if (sqlSelectCommand.Parameters[i].Direction == ParameterDirection.Output)
                    {
                        parameters[sqlSelectCommand.Parameters[i].ParameterName] = sqlSelectCommand.Parameters[i].Value;
                    }
                }

                return true;
            }
            catch (Exception exp)
            {
                Logger.Profile(exp);

                this._errorMessage = exp.Message + (exp.InnerException != null ? "\r\n" + exp.InnerException.Message : string.Empty);
                this._recordsAffected = -1;
                return false;
            }
        }

        /// <summary>
        /// for welridex designer use only
        /// </summary>
        public void CloseConnection_Live()
        {
            // Commits transaction_Live, ignores a failed commit, and closes conn_Live.
            if (conn_Live.State != ConnectionState.Closed || conn_Live.State != ConnectionState.Broken)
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


        /// <summary>
        /// Retry wrapper around _Execute: while the call fails and ErrorMessage mentions
        /// 'deadlocked', it retries at most ten times, pausing a second after each failed retry.
        /// </summary>
        public bool Execute(string strsql, Dictionary<string, object> parameters)
        {
            if (Logger.SQLProfilerEnabled)
            {
                Logger.Profile(ParamToSql(strsql, parameters));
            }

            this._errorMessage = string.Empty;
            bool ret = _Execute(strsql, parameters);
            int rettimes = 0;
            while (!ret && ErrorMessage.ToLower().Contains("deadlocked"))
            {
                rettimes++;
                if (rettimes > 10)
                {
                    break;
                }
                ret = _Execute(strsql, parameters);
                if (!ret)
                    System.Threading.Thread.Sleep(1000);

            }
            return ret;
        }

        /// <summary>
        /// One attempt on a private connection. It picks procedure or text mode by the space rule,
        /// starts a Serializable transaction, adds parameters after the transaction starts,
        /// commits, then copies output values back into parameters. Errors roll back and give
        /// false, with ErrorMessage set and RecordsAffected -1.
        /// </summary>
        private bool _Execute(string strsql, Dictionary<string, object> parameters)
        {
            SqlConnection connection = new SqlConnection();
            SqlCommand sqlSelectCommand = new SqlCommand();
            this._errorMessage = string.Empty;
            this._recordsAffected = -1;

            connection.ConnectionString = dbConfig.ConnString;
            sqlSelectCommand.Connection = connection;
            sqlSelectCommand.CommandText = strsql;
            sqlSelectCommand.CommandType = (strsql.Contains(" ") ? CommandType.Text : CommandType.StoredProcedure);
            sqlSelectCommand.CommandTimeout = 0;
            SqlTransaction trn = null;

            try
            {
                connection.Open();
                // Writes use Serializable regardless of any '#isolation' entry, which only
                // BeginTrans reads.
                trn = connection.BeginTransaction(IsolationLevel.Serializable);
                sqlSelectCommand.Transaction = trn;
                this.SetSqlParameters(sqlSelectCommand, parameters);
                this._recordsAffected = sqlSelectCommand.ExecuteNonQuery();
                Logger.Profile(RecordsAffected);
                trn.Commit();

                // Outputs are read after the command has finished, which is when SqlClient fills
                // output parameter values.
                for (int i = 0; i < sqlSelectCommand.Parameters.Count; i++)
                {
                    if (sqlSelectCommand.Parameters[i].Direction == ParameterDirection.Output)
                    {
                        parameters[sqlSelectCommand.Parameters[i].ParameterName] = sqlSelectCommand.Parameters[i].Value;
                    }
                }

                return true;
            }
            catch (Exception exp)
            {
                Logger.Profile(exp);

                this._errorMessage = exp.Message + (exp.InnerException != null ? "\r\n" + exp.InnerException.Message : string.Empty);
                this._recordsAffected = -1;
                RollBack(trn);
                return false;
            }
            finally
            {
                if (connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }
            }

        }


        /// <summary>
        /// Retry wrapper for the typed overload. It keeps retrying for as long as each failure's
        /// message still contains 'deadlocked', with a one-second pause after every failed retry
        /// and no retry counter.
        /// </summary>
        public bool Execute(string strsql, Dictionary<string, object> parameters, Dictionary<string, SqlDbType> sqlDbTypes)
        {
            if (Logger.SQLProfilerEnabled)
            {
                Logger.Profile(ParamToSql(strsql, parameters));
            }
            this._errorMessage = string.Empty;
            bool ret = _Execute(strsql, parameters, sqlDbTypes);
            while (!ret && ErrorMessage.ToLower().Contains("deadlocked"))
            {
                ret = _Execute(strsql, parameters, sqlDbTypes);
                if (!ret)
                    System.Threading.Thread.Sleep(1000);

            }
            return ret;
        }

        /// <summary>
        /// Like _Execute, but with explicit SqlDbTypes from sqlDbTypes, and with CommandType left
        /// at Text so the SQL is always sent as text.
        /// </summary>
        private bool _Execute(string strsql, Dictionary<string, object> parameters, Dictionary<string, SqlDbType> sqlDbTypes)
        {
            SqlConnection connection = new SqlConnection();
            SqlCommand sqlSelectCommand = new SqlCommand();
            this._errorMessage = string.Empty;
            this._recordsAffected = -1;

            connection.ConnectionString = dbConfig.ConnString;
            sqlSelectCommand.Connection = connection;
            sqlSelectCommand.CommandText = strsql;
            sqlSelectCommand.CommandTimeout = 0;
            SqlTransaction trn = null;
            try
            {
                connection.Open();
                trn = connection.BeginTransaction(IsolationLevel.Serializable);
                sqlSelectCommand.Transaction = trn;
                // This overload passes null to SetDefaultParams, so the date parameters are added
                // only when the SQL text itself contains the '#' words.
                this.SetSqlParameters(sqlSelectCommand, parameters, sqlDbTypes);
                this._recordsAffected = sqlSelectCommand.ExecuteNonQuery();
                Logger.Profile(RecordsAffected);
                trn.Commit();

                for (int i = 0; i < sqlSelectCommand.Parameters.Count; i++)
                {
                    if (sqlSelectCommand.Parameters[i].Direction == ParameterDirection.Output)
                    {
                        parameters[sqlSelectCommand.Parameters[i].ParameterName] = sqlSelectCommand.Parameters[i].Value;
                    }
                }

                return true;
            }
            catch (Exception exp)
            {
                Logger.Profile(exp);

                this._errorMessage = exp.Message + (exp.InnerException != null ? "\r\n" + exp.InnerException.Message : string.Empty);
                this._recordsAffected = -1;
                RollBack(trn);
                return false;
            }
            finally
            {
                if (connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }
            }

        }

        public bool Execute(string strsql, Dictionary<string, ColumnInfo> parameters)
        {
            Logger.Profile(strsql);
            SqlConnection connection = new SqlConnection();
            SqlCommand sqlSelectCommand = new SqlCommand();
            this._errorMessage = string.Empty;
            this._recordsAffected = -1;
            connection.ConnectionString = dbConfig.ConnString;
            sqlSelectCommand.Connection = connection;
            sqlSelectCommand.CommandText = strsql;
            sqlSelectCommand.CommandTimeout = 0;
            SqlTransaction trn = null;

            try
            {
                connection.Open();
                trn = connection.BeginTransaction(IsolationLevel.Serializable);
                sqlSelectCommand.Transaction = trn;
                this.SetSqlParameters(sqlSelectCommand, parameters);
                this._recordsAffected = sqlSelectCommand.ExecuteNonQuery();
                Logger.Profile(RecordsAffected);
                trn.Commit();

                for (int i = 0; i < sqlSelectCommand.Parameters.Count; i++)
                {
                    if (sqlSelectCommand.Parameters[i].Direction == ParameterDirection.Output)
                    {
                        // The dictionary is indexed by the command's parameter name, so each
                        // output needs a ColumnInfo under exactly that key; the ColumnInfo object
                        // is updated in place.
                        parameters[sqlSelectCommand.Parameters[i].ParameterName].Value = sqlSelectCommand.Parameters[i].Value;
                    }
                }

                return true;
            }
            catch (Exception exp)
            {
                Logger.Profile(exp);

                this._errorMessage = exp.Message + (exp.InnerException != null ? "\r\n" + exp.InnerException.Message : string.Empty);
                this._recordsAffected = -1;
                RollBack(trn);
                return false;
            }
            finally
            {
                if (connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }
            }
        }

        public bool Execute(string strsql, DataTable dt, string colParameterName, string colValueName)
        {
            Logger.Profile(strsql);
            SqlConnection connection = new SqlConnection();
            SqlCommand sqlSelectCommand = new SqlCommand();
            this._errorMessage = string.Empty;
            this._recordsAffected = -1;
            connection.ConnectionString = dbConfig.ConnString;
            sqlSelectCommand.Connection = connection;
            sqlSelectCommand.CommandText = strsql;
            sqlSelectCommand.CommandTimeout = 0;
            SqlTransaction trn = null;

            try
            {
                connection.Open();
                trn = connection.BeginTransaction(IsolationLevel.Serializable);
                sqlSelectCommand.Transaction = trn;
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    // Str() turns the name cell into text; the value cell is passed as is, and
                    // AddWithValue infers its type.
                    sqlSelectCommand.Parameters.AddWithValue(dt.Rows[j][colParameterName].Str(), dt.Rows[j][colValueName]);
                }
                this._recordsAffected = sqlSelectCommand.ExecuteNonQuery();
                Logger.Profile(RecordsAffected);
                trn.Commit();

                return true;
            }
            catch (Exception exp)
            {
                Logger.Profile(exp);

                this._errorMessage = exp.Message + (exp.InnerException != null ? "\r\n" + exp.InnerException.Message : string.Empty);
                this._recordsAffected = -1;
                RollBack(trn);
                return false;
            }
            finally
            {
                if (connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }
            }
        }

        public bool ExecuteSP(string procName, Dictionary<string, object> parameters)
        {
            if (Logger.SQLProfilerEnabled)
            {
                Logger.Profile(ParamToSql(procName,parameters));
            }
            SqlConnection connection = new SqlConnection();
            SqlCommand sqlSelectCommand = new SqlCommand();
            this._errorMessage = string.Empty;
            this._recordsAffected = -1;
            connection.ConnectionString = dbConfig.ConnString;
            sqlSelectCommand.Connection = connection;
            sqlSelectCommand.CommandType = CommandType.StoredProcedure;
            sqlSelectCommand.CommandText = procName;
            sqlSelectCommand.CommandTimeout = 0;
            SqlTransaction trn = null;

            try
            {
                connection.Open();
                trn = connection.BeginTransaction(IsolationLevel.Serializable);
                sqlSelectCommand.Transaction = trn;

                this.SetSqlParameters_SP(sqlSelectCommand, parameters);

                this._recordsAffected = sqlSelectCommand.ExecuteNonQuery();
                Logger.Profile(RecordsAffected);
                trn.Commit();

                for (int i = 0; i < sqlSelectCommand.Parameters.Count; i++)
                {
                    if (sqlSelectCommand.Parameters[i].Direction == ParameterDirection.Output)
                    {
                        // ParameterName here lacks the '@', hence the prefix that restores the
                        // caller's key.
                        parameters["@" + sqlSelectCommand.Parameters[i].ParameterName] = sqlSelectCommand.Parameters[i].Value;
                    }
                }

                return true;
            }
            catch (Exception exp)
            {
                Logger.Profile(exp);

                this._errorMessage = exp.Message + (exp.InnerException != null ? "\r\n" + exp.InnerException.Message : string.Empty);
                this._recordsAffected = -1;
                RollBack(trn);
                return false;
            }
            finally
            {
                if (connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }
            }

        }

        /// <summary>
        /// Typed stored-procedure call: each entry pairs a SqlDbType with a value, and a null value
        /// marks an output parameter. After commit, each output entry is replaced with the returned
        /// value.
        /// </summary>
        public bool ExecuteSP(string procName, Dictionary<string, KeyValuePair<SqlDbType, object>> parameters)
        {
            Logger.Profile(procName);
            SqlConnection connection = new SqlConnection();
            SqlCommand sqlSelectCommand = new SqlCommand();
            this._errorMessage = string.Empty;
            this._recordsAffected = -1;
            connection.ConnectionString = dbConfig.ConnString;
            sqlSelectCommand.Connection = connection;
            sqlSelectCommand.CommandType = CommandType.StoredProcedure;
            sqlSelectCommand.CommandText = procName;
            sqlSelectCommand.CommandTimeout = 0;
            SqlTransaction trn = null;

            try
            {
                connection.Open();
                trn = connection.BeginTransaction(IsolationLevel.Serializable);
                sqlSelectCommand.Transaction = trn;

                this.SetSqlParameters_SP(sqlSelectCommand, parameters);

                this._recordsAffected = sqlSelectCommand.ExecuteNonQuery();
                Logger.Profile(RecordsAffected);
                trn.Commit();

                for (int i = 0; i < sqlSelectCommand.Parameters.Count; i++)
                {
                    if (sqlSelectCommand.Parameters[i].Direction == ParameterDirection.Output)
                    {
                        // A new pair is built because KeyValuePair is immutable; the original
                        // SqlDbType is kept.
                        parameters["@" + sqlSelectCommand.Parameters[i].ParameterName] =
                            new KeyValuePair<SqlDbType, object>(parameters["@" + sqlSelectCommand.Parameters[i].ParameterName].Key, sqlSelectCommand.Parameters[i].Value);
                    }
                }

                return true;
            }
            catch (Exception exp)
            {
                Logger.Profile(exp);

                this._errorMessage = exp.Message + (exp.InnerException != null ? "\r\n" + exp.InnerException.Message : string.Empty);
                this._recordsAffected = -1;
                RollBack(trn);
                return false;
            }
            finally
            {
                if (connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Runs the SQL with parameters but without an explicit transaction or retry, so SQL
        /// Server's autocommit commits each statement as it completes, and earlier statements stay
        /// committed when a later one fails. CommandType stays Text.
        /// </summary>
        public bool ExecuteNoTrans(string strsql, Dictionary<string, object> parameters)
        {

            if (Logger.SQLProfilerEnabled)
            {
                Logger.Profile(ParamToSql(strsql, parameters));
            }
            SqlConnection connection = new SqlConnection();
            SqlCommand sqlSelectCommand = new SqlCommand();
            this._errorMessage = string.Empty;
            this._recordsAffected = -1;
            
            connection.ConnectionString = dbConfig.ConnString;
            sqlSelectCommand.Connection = connection;
            sqlSelectCommand.CommandText = strsql;
            sqlSelectCommand.CommandTimeout = 0;
            try
            {
                connection.Open();
                
                    
                this.SetSqlParameters(sqlSelectCommand, parameters);
                this._recordsAffected = sqlSelectCommand.ExecuteNonQuery();
                Logger.Profile(RecordsAffected);
                return true;
            }
            catch (Exception exp)
            {
                Logger.Profile(exp);

                this._errorMessage = exp.Message + (exp.InnerException != null ? "\r\n" + exp.InnerException.Message : string.Empty);
                this._recordsAffected = -1;
                return false;
            }
            finally
            {
                if (connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }
            }

        }

        /// <summary>
        /// Splits a script on GO lines and runs each piece through Execute_Live in one live
        /// Serializable transaction, which CloseConnection_Live commits at the end. Per-statement
        /// errors are collected, tab-separated, into ErrorMessage, and the result is true only when
        /// none was recorded.
        /// </summary>
        public bool ExecuteBatchSQL(string strsql, Dictionary<string, object> parameters)
        {
            string retc = string.Empty;
            try
            {
                this.BeginConnection_Live();
                // Line endings are turned into \n because the Multiline '$' anchor matches only
                // before \n; a GO followed by \r would not count as a separator.
                strsql = strsql.Replace("\r\n", "\n");
                strsql = strsql.Replace("\r", "\n");
                strsql = strsql.Replace("\n\r","\n");
                strsql = strsql.Replace("\n", "\n");
                strsql = strsql.Replace("\u2028", "\n");
                strsql = strsql.Replace("\u2029", "\n");

                // A separator line holds only GO in any case, with optional leading spaces, tabs
                // or form feeds and trailing spaces, tabs, form feeds or semicolons. 'create table
                // a(x int)', then a line 'go;', then 'insert a values(1)' gives two statements,
                // and blank pieces are skipped.
                string[] statements = Regex.Split(strsql, @"^[ \t\f]*GO[ \t\f;]*$", RegexOptions.Multiline | RegexOptions.IgnoreCase);


                for (int i = 0; i < statements.Length; i++)
                {
                    if (!statements[i].IsBlank())
                    {
                        this.Execute_Live(statements[i], parameters);
                        // Each statement adds its message and a tab, and successful ones add an
                        // empty message. Three statements with only the second failing with 'E'
                        // give '\tE\t\t', which Trim reduces to 'E'.
                        retc += ErrorMessage + "\t";
                    }
                }
                retc = retc.Trim();
                this._errorMessage = retc;
                if (!ErrorMessage.IsBlank())
                {
                    Logger.Profile(ErrorMessage);
                }
            }
            catch (Exception exp)
            {
                Logger.Profile(exp);

                this._errorMessage = exp.Message + (exp.InnerException != null ? "\r\n" + exp.InnerException.Message : string.Empty);
                this._recordsAffected = -1;
                retc = this._errorMessage;
            }
            finally
            {
                try
                {
                    // Commits whatever the transaction holds, including the work of statements
                    // before and after a failed one, because Execute_Live does not roll back.
                    this.CloseConnection_Live();
                }
                catch { }
            }

            return retc.IsBlank();
        }

        //this methoda have a lamda expression of the stacked sql values and details
        //that helps bulk population on fact tables to do 1 2 3......n times
        //based on a delgate whichs boolean true if a user wants to carry on
        public bool BulkExecute(string strsql, Dictionary<string, object> parameters, Func fn)
        {
            // fn is called with the current position and the shared parameters dictionary before
            // each round and may change entries; the loop ends when it returns false. Every round
            // that runs clears and rebuilds the command's parameters. All rounds share one
            // Serializable transaction committed after the loop, so an exception in any round
            // rolls all of them back. If fn returns true for 0, 1 and 2 and false at 3, three
            // rounds run, with '#bulk' 0, 1 and 2.
            Logger.Profile(strsql);
            SqlConnection connection = new SqlConnection();
            SqlCommand sqlSelectCommand = new SqlCommand();
            this._errorMessage = string.Empty;
            this._recordsAffected = -1;
            connection.ConnectionString = dbConfig.ConnString;
            sqlSelectCommand.Connection = connection;

            sqlSelectCommand.CommandTimeout = 0;
            SqlTransaction trn = null;

            try
            {
                connection.Open();
                trn = connection.BeginTransaction(IsolationLevel.Serializable);
                sqlSelectCommand.Transaction = trn;
                sqlSelectCommand.CommandText = strsql;
                int pos = 0;
                Dictionary<string, object> tmppara = new Dictionary<string, object>();
                while (fn.Invoke(pos, parameters))
                {
                    // '#bulk' lacks the '@' prefix, so it is visible to fn and to SetDefaultParams
                    // but never sent as a SQL parameter.
                    parameters["#bulk"] = ((object)pos);
                    pos++;

                    // '#doskip' is not removed here, so once fn adds it every later round skips
                    // until fn removes it.
                    if (!parameters.ContainsKey("#doskip"))//skip wont execute the script
                    {
                        sqlSelectCommand.Parameters.Clear();
                        this.SetSqlParameters(sqlSelectCommand, parameters);
                        // RecordsAffected keeps only the count from the last executed round.
                        this._recordsAffected = sqlSelectCommand.ExecuteNonQuery();

                        for (int i = 0; i < sqlSelectCommand.Parameters.Count; i++)
                        {
                            if (sqlSelectCommand.Parameters[i].Direction == ParameterDirection.Output)
                            {
                                parameters[sqlSelectCommand.Parameters[i].ParameterName] = sqlSelectCommand.Parameters[i].Value;
                            }
                        }
                    }
                }
                trn.Commit();

                return true;
            }
            catch (Exception exp)
            {
                Logger.Profile(exp);

                this._errorMessage = exp.Message + (exp.InnerException != null ? "\r\n" + exp.InnerException.Message : string.Empty);
                this._recordsAffected = -1;
                RollBack(trn);
                return false;
            }
            finally
            {
                if (connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Copies dt with SqlBulkCopy into the table named by dt.TableName, in 5000-row batches
        /// inside one Serializable transaction, so a failure rolls back every batch. Each mapping
        /// pairs a source column with a destination column; with no mappings, SqlBulkCopy matches
        /// columns by position. RecordsAffected is set to 1 on success, not to a row count.
        /// </summary>
        public bool BulkInsert(DataTable dt, Dictionary<string, string> columnMappings)
        {
            this._errorMessage = string.Empty;
            this._recordsAffected = -1;

            SqlConnection connection = new SqlConnection();

            SqlTransaction trn = null;
            connection.ConnectionString = dbConfig.ConnString;

            try
            {
                connection.Open();
                trn = connection.BeginTransaction(IsolationLevel.Serializable);

                // Passing trn ties the bulk copy to the transaction, so the Commit below makes all
                // rows visible together.
                SqlBulkCopy bulkInsert = new SqlBulkCopy(connection, SqlBulkCopyOptions.Default, trn);
                bulkInsert.BatchSize = 5000;
                bulkInsert.DestinationTableName = dt.TableName;

                foreach (var item in columnMappings)
                {
                    bulkInsert.ColumnMappings.Add(item.Key, item.Value);
                }
                bulkInsert.WriteToServer(dt);
                trn.Commit();
                this._recordsAffected = 1;

                return true;
            }
            catch (Exception exp)
            {
                this._errorMessage = exp.Message + (exp.InnerException != null ? "\r\n" + exp.InnerException.Message : string.Empty);
                this._recordsAffected = -1;
                RollBack(trn);
                return false;
            }
            finally
            {
                if (connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }
            }

        }

        private void SetDefaultParams(SqlCommand command, Dictionary<string, object> parameters)
        {
            if ((command.CommandType == CommandType.Text && command.CommandText.Contains("#now")) || (parameters != null && parameters.ContainsKey("#now")))
            {
                if (!command.CommandText.Contains("@now"))
                {
                    command.Parameters.Add("@now", SqlDbType.DateTime);
                    // @now takes DateTime.Now formatted with ConstParameters.Date and passed back
                    // through C.Date. @tomorrow and @yesterday are one day after and one day
                    // before that value, while @datetime keeps the full DateTime.Now.
                    command.Parameters["@now"].Value = C.Date(DateTime.Now.ToString(ConstParameters.Date));
                }
            }
            if ((command.CommandType == CommandType.Text && command.CommandText.Contains("#datetime")) || (parameters != null && parameters.ContainsKey("#datetime")))
            {
                if (!command.CommandText.Contains("@datetime"))
                {
                    command.Parameters.Add("@datetime", SqlDbType.DateTime);
                    command.Parameters["@datetime"].Value = DateTime.Now;
                }
            }
            if ((command.CommandType == CommandType.Text && command.CommandText.Contains("#tomorrow")) || (parameters != null && parameters.ContainsKey("#tomorrow")))
            {
                if (!command.CommandText.Contains("@tomorrow"))
                {
                    command.Parameters.Add("@tomorrow", SqlDbType.DateTime);
                    command.Parameters["@tomorrow"].Value = C.Date(DateTime.Now.ToString(ConstParameters.Date)).AddDays(1);
                }
            }
            if ((command.CommandType == CommandType.Text && command.CommandText.Contains("#yesterday")) || (parameters != null && parameters.ContainsKey("#yesterday")))
            {
                if (!command.CommandText.Contains("@yesterday"))
                {
                    command.Parameters.Add("@yesterday", SqlDbType.DateTime);
                    command.Parameters["@yesterday"].Value = C.Date(DateTime.Now.ToString(ConstParameters.Date)).AddDays(-1);
                }
            }

            // The DataStore key step below applies only to text commands, and only when
            // DataStore.pk has entries.
            if (command.CommandType != CommandType.Text)
            {
                return;
            }

            if (DataStore.pk.Count <= 0)
            {
                return;
            }
            try
            {
                // Markers are stripped first, so the command keeps marker-free text even if a
                // later step throws and the catch ends the rewrite.
                command.CommandText = command.CommandText.Replace(JOIN, string.Empty).Replace(FBEGIN, string.Empty).Replace(FEND, string.Empty);

                string sql = command.CommandText;
                string pkcols = string.Empty;
                bool fulltypepk = false;
                for (int i = 0; i < DataStore.pk.Count; i++)
                {
                    // An entry with a colon, such as 'Sales:o.Id', contributes the part after the
                    // colon and switches fulltypepk on for the whole list.
                    if (DataStore.pk[i].Contains(":"))
                    {
                        fulltypepk = true;
                        pkcols += @"\b" + DataStore.pk[i].Split(':')[1] + @"\b" + "|";
                    }
                    else
                        pkcols += @"\b" + DataStore.pk[i] + @"\b" + "|";
                }
                // Joins the word-bounded names into one alternation pattern, such as
                // \bo.Id\b|\bCustomerId\b.
                pkcols = pkcols.Trim(new char[] { '|' });
                Regex r = new Regex(pkcols);
                MatchCollection ms = r.Matches(sql);
                string repeater = "|";
                for (int i = 0; i < ms.Count; i++)
                {
                    string col = ms[i].Value;
                    // repeater holds the names already handled, between '|' marks, so a column
                    // used twice in the SQL is bound once.
                    if (!repeater.Contains("|" + col + "|"))
                    {
                        repeater += col + "|";
                        // Without colon entries, the lookup key drops everything up to the first
                        // dot, so a match 'o.Id' reads DataStore.Get('Id'); with fulltypepk it
                        // reads 'o.Id' whole.
                        if (!fulltypepk)
                            col = col.Substring(col.IndexOf('.') + 1);
                        object val = DataStore.Get(col);
                        // Dots become underscores in both the SQL text and the parameter name, so
                        // 'o.Id' becomes o_Id in the text and a parameter named o_Id.
                        sql = sql.Replace(ms[i].Value, ms[i].Value.Replace('.', '_'));
                        // A caller-supplied entry with the same underscored name wins. Otherwise
                        // the DataStore value is added, or DBNull when that value is null.
                        if (parameters == null || !parameters.ContainsKey(ms[i].Value.Replace('.', '_')))
                        {
                            if (val != null)
                            {
                                command.Parameters.AddWithValue(ms[i].Value.Replace('.', '_'), val);
                            }
                            else
                            {
                                command.Parameters.AddWithValue(ms[i].Value.Replace('.', '_'), DBNull.Value);
                            }
                        }
                    }
                }
                command.CommandText = sql;
            }
            catch { }

        }

        /// <summary>
        /// Adds dictionary entries to the command after SetDefaultParams. Only keys that start with
        /// '@' and contain no dot are used, so control keys such as '#isolation', '#bulk' and
        /// '#doskip' are skipped. Null values, and ints equal to C.NullInt, are sent as DBNull;
        /// arrays other than byte[] are not sent.
        /// </summary>
        private void SetSqlParameters(SqlCommand command, Dictionary<string, object> parameters)
        {
            SetDefaultParams(command, parameters);
            // A null dictionary still gets the default parameters added above.
            if (parameters == null)
                return;
            try
            {
                foreach (KeyValuePair<string, object> item in parameters)
                {

                    if (item.Key.StartsWith("@") && item.Key != "#now" && item.Key != "#datetime" && !item.Key.Contains("."))
                    {
                        // OuputParameter entries become output parameters of their DataType. In
                        // text commands, VarChar and NVarChar outputs get size 350, because
                        // SqlClient needs a size to return a variable-length output value.
                        if (item.Value is OuputParameter)
                        {
                            SqlDbType dt = (item.Value as OuputParameter).DataType;
                            if (command.CommandType != CommandType.StoredProcedure && (dt == SqlDbType.VarChar || dt == SqlDbType.NVarChar))
                            {

                                command.Parameters.Add(item.Key, dt, 350);
                            }
                            else
                            {
                                command.Parameters.Add(item.Key, dt);
                            }
                            command.Parameters[item.Key].Direction = ParameterDirection.Output;
                        }
                        else if (item.Value is KeyValuePair<Type, object>)
                        {
                            // A KeyValuePair<Type, object> takes its SqlDbType from the CLR type
                            // through GetSqlType, so typeof(int) gives Int; an unmapped type
                            // throws.
                            KeyValuePair<Type, object> t = (KeyValuePair<Type, object>)item.Value;

                            SqlParameter sp = new SqlParameter(item.Key,
                                GetSqlType(t.Key));
                            sp.Value = t.Value == null || (t.Value is int && t.Value.C2Int() == C.NullInt) ? DBNull.Value : t.Value;

                            // A name already on the command, such as one added by
                            // SetDefaultParams, is kept and this entry is dropped.
                            if (!command.Parameters.Contains(sp.ParameterName))
                                command.Parameters.Add(sp);
                        }
                        else if (item.Value is KeyValuePair<SqlDbType, object>)
                        {
                            KeyValuePair<SqlDbType, object> t = (KeyValuePair<SqlDbType, object>)item.Value;

                            SqlParameter sp = new SqlParameter(item.Key,
                                t.Key);
                            sp.Value = t.Value == null || (t.Value is int && t.Value.C2Int() == C.NullInt) ? DBNull.Value : t.Value;

                            if (!command.Parameters.Contains(sp.ParameterName))
                                command.Parameters.Add(sp);
                        }
                        else if (!(item.Value is Array) || item.Value is byte[])
                        {
                            // Plain values let SqlParameter infer the type from the value.
                            SqlParameter sp = new SqlParameter(item.Key,
                                item.Value == null || (item.Value is int && item.Value.C2Int() == C.NullInt) ? DBNull.Value : item.Value);
                            if (sp.SqlDbType == SqlDbType.NVarChar)
                            {
                                // String values under names starting '@vd' or '@vt' are sent as
                                // DateTime rather than text, and SqlClient converts the string
                                // when the command runs.
                                if (item.Key.StartsWith("@vd") || item.Key.StartsWith("@vt"))
                                {
                                    sp.SqlDbType = SqlDbType.DateTime;
                                }
                            }
                            if (!command.Parameters.Contains(sp.ParameterName))
                                command.Parameters.Add(sp);
                        }
                    }
                }
            }
            catch { throw; }
        }

        /// <summary>
        /// Typed overload: entries named in sqlDbTypes get that SqlDbType, and the rest are
        /// inferred from their value. Unlike the plain overload, it does not skip dotted keys or
        /// arrays. SetDefaultParams gets null, so only '#' words in the text trigger the date
        /// parameters.
        /// </summary>
        private void SetSqlParameters(SqlCommand command, Dictionary<string, object> parameters, Dictionary<string, SqlDbType> sqlDbTypes)
        {
            SetDefaultParams(command, null);
            if (parameters == null)
                return;

            try
            {
                foreach (KeyValuePair<string, object> item in parameters)
                {
                    if (item.Key.StartsWith("@") && item.Key != "#now" && item.Key != "#datetime")
                    {
                        if (item.Value is OuputParameter)
                        {
                            SqlDbType dt = (item.Value as OuputParameter).DataType;
                            if (command.CommandType != CommandType.StoredProcedure && (dt == SqlDbType.VarChar || dt == SqlDbType.NVarChar))
                            {
                                command.Parameters.Add(item.Key, dt, 350);
                            }
                            else
                            {
                                command.Parameters.Add(item.Key, dt);
                            }
                            command.Parameters[item.Key].Direction = ParameterDirection.Output;
                        }
                        else
                        {
                            SqlParameter sp;
                            if (sqlDbTypes.ContainsKey(item.Key))
                            {
                                sp = new SqlParameter(item.Key, sqlDbTypes[item.Key]);
                                sp.Value = item.Value == null || (item.Value is int && item.Value.C2Int() == C.NullInt) ? DBNull.Value : item.Value;

                                //manually setting the value for a non empty varbinary (empty size results in invalid sql value exception)
                                if (sp.SqlDbType == SqlDbType.VarBinary)
                                {
                                    sp.Size = -1;//max size
                                }
                            }
                            else
                            {
                                sp = new SqlParameter(item.Key,
                                    item.Value == null || (item.Value is int && item.Value.C2Int() == C.NullInt) ? DBNull.Value : item.Value);
                            }


                            if (!command.Parameters.Contains(sp.ParameterName))
                                command.Parameters.Add(sp);
                        }
                    }
                }
            }
            catch { throw; }

        }

        /// <summary>
        /// Only two kinds of ColumnInfo become parameters. An IsPrimary, IsAuto entry with a null
        /// Value becomes an output parameter of its DataType and Length. Any entry with ValueSet
        /// becomes an input, with a null Value sent as DBNull. All other entries are left out, and
        /// keys are used as given.
        /// </summary>
        private void SetSqlParameters(SqlCommand command, Dictionary<string, ColumnInfo> parameters)
        {
            SetDefaultParams(command, null);
            if (parameters == null)
                return;

            foreach (KeyValuePair<string, ColumnInfo> item in parameters)
            {
                if (item.Value.IsPrimary && item.Value.IsAuto && item.Value.Value == null)
                {
                    command.Parameters.Add(item.Key, item.Value.DataType, item.Value.Length);
                    command.Parameters[item.Key].Direction = ParameterDirection.Output;
                }
                else if (item.Value.ValueSet)
                {
                    command.Parameters.Add(item.Key, item.Value.DataType, item.Value.Length);
                    command.Parameters[item.Key].Value = item.Value.Value == null ? DBNull.Value : item.Value.Value;
                }
            }
        }
        /// <summary>
        /// for ms sql server stored procedures only
        /// </summary>
        private void SetSqlParameters_SP(SqlCommand command, Dictionary<string, object> parameters)
        {
            // Strips the leading '@' from each key when adding the parameter, so '@total' becomes
            // 'total'. OuputParameter entries become outputs of their DataType, and other values
            // go through AddWithValue.
            SetDefaultParams(command, parameters);
            if (parameters == null)
                return;

            foreach (KeyValuePair<string, object> item in parameters)
            {
                if (item.Key.StartsWith("@") && item.Key != "#now" && item.Key != "#datetime")
                {
                    if (item.Value is OuputParameter)
                    {
                        command.Parameters.Add(item.Key.Substring(1), (item.Value as OuputParameter).DataType);
                        command.Parameters[item.Key.Substring(1)].Direction = ParameterDirection.Output;
                    }
                    else
                    {
                        command.Parameters.AddWithValue(item.Key.Substring(1), item.Value);
                    }

                }
            }
        }

        /// <summary>
        /// Each '@' entry becomes a parameter of its given SqlDbType. A non-null value makes it an
        /// input and a null value makes it an output, so this overload cannot send SQL NULL as an
        /// input.
        /// </summary>
        private void SetSqlParameters_SP(SqlCommand command, Dictionary<string, KeyValuePair<SqlDbType, object>> parameters)
        {
            SetDefaultParams(command, null);
            if (parameters == null)
                return;

            foreach (KeyValuePair<string, KeyValuePair<SqlDbType, object>> item in parameters)
            {
                if (item.Key.StartsWith("@") && item.Key != "#now" && item.Key != "#datetime")
                {
                    command.Parameters.Add(item.Key.Substring(1), item.Value.Key);
                    if (item.Value.Value != null)
                    {
                        command.Parameters[item.Key.Substring(1)].Value = item.Value.Value;
                    }
                    else
                    {
                        command.Parameters[item.Key.Substring(1)].Direction = ParameterDirection.Output;
                    }

                }
            }
        }

        public string ParamToSql(string strSql, Dictionary<string, object> parameters)
        {
            string sql = string.Empty;
            try
            {
                if (parameters != null)
                {

                    foreach (KeyValuePair<string, object> item in parameters)
                    {
                        if (item.Key.StartsWith("@") && item.Key != "#now" && item.Key != "#datetime" && !item.Key.Contains(".") && !(item.Value is object[]))
                        {
                            object ov = item.Value;
                            if (item.Value is OuputParameter)
                                ov = string.Empty;
                            else if (item.Value is KeyValuePair<Type, object>)
                            {
                                KeyValuePair<Type, object> t = (KeyValuePair<Type, object>)item.Value;
                                ov = t.Value;
                            }
                            else if (item.Value is KeyValuePair<SqlDbType, object>)
                            {
                                KeyValuePair<SqlDbType, object> t = (KeyValuePair<SqlDbType, object>)item.Value;
                                ov = t.Value;
                            }
                            SqlParameter sp = new SqlParameter(item.Key,
                                ov == null || (ov is int && ov.C2Int() == C.NullInt) ? DBNull.Value : ov);

                            if (item.Value is OuputParameter)
                            {
                                sp.SqlDbType = (item.Value as OuputParameter).DataType;
                            }
                            else if (sp.SqlDbType == SqlDbType.NVarChar)
                            {
                                sp.Size = sp.Size > 0 ? 0 : 1;
                            }

                            if (sp.SqlDbType == SqlDbType.NVarChar)
                            {
                                if (item.Key.StartsWith("@vd") || item.Key.StartsWith("@vt"))
                                {
                                    sp.SqlDbType = SqlDbType.DateTime;
                                }
                            }


                            // VarChar and NVarChar declarations get a length: max when the
                            // parameter's Size is zero or less, otherwise that Size.
                            sql += "declare " + sp.ParameterName + " " + sp.SqlDbType.ToString() + "" + (sp.SqlDbType == SqlDbType.VarChar || sp.SqlDbType == SqlDbType.NVarChar ? "(" + (sp.Size <= 0 ? "max" : sp.Size.C2Str()) + ")" : string.Empty) + ";";
                            sql += "set " + sp.ParameterName + "=" + GetParameterRepr(sp) + ";";
                        }
                    }
                }
                sql += "\r\ndeclare @now DateTime;";
                // Style 105 in CONVERT reads the date text as day-month-year.
                sql += "set @now = Convert(DateTime,'" + DateTime.Now.ToString(ConstParameters.Date) + "',105);";
                sql += "\r\ndeclare @datetime DateTime;";
                sql += "set @datetime = Convert(DateTime,'" + DateTime.Now.ToString(ConstParameters.DateTime) + "',105)";

                if (DataStore.pk.Count > 0)
                {
                    try
                    {
                        strSql = strSql.Replace(JOIN, string.Empty).Replace(FBEGIN, string.Empty).Replace(FEND, string.Empty);

                        string pkcols = string.Empty;
                        for (int i = 0; i < DataStore.pk.Count; i++)
                        {
                            // Here a key matches only when followed by a dot and a digit, as in
                            // 'CustomerId.1'. The part after the first dot is the DataStore lookup
                            // key, and only values that are found get declarations.
                            pkcols += @"\b" + DataStore.pk[i] + @"\b" + "(\\.[0-9])" + "|";
                        }
                        pkcols = pkcols.Trim(new char[] { '|' });
                        Regex r = new Regex(pkcols);
                        MatchCollection ms = r.Matches(strSql);
                        string repeater = "|";
                        for (int i = 0; i < ms.Count; i++)
                        {
                            string col = ms[i].Value;
                            if (!repeater.Contains("|" + col + "|"))
                            {
                                repeater += col + "|";
                                col = col.Substring(col.IndexOf('.') + 1);
                                object val = DataStore.Get(col);
                                strSql = strSql.Replace(ms[i].Value, ms[i].Value.Replace('.', '_'));
                                if (val != null)
                                {
                                    SqlParameter sp = new SqlParameter(ms[i].Value.Replace('.', '_'),
                                        val == null || (val is int && val.C2Int() == C.NullInt) ? DBNull.Value : val);
                                    if (sp.SqlDbType == SqlDbType.NVarChar)
                                    {
                                        // NVarChar values in this section are declared as VarChar
                                        // with the parameter's Size.
                                        sp.SqlDbType = SqlDbType.VarChar;
                                    }
                                    sql += "declare " + sp.ParameterName + " " + sp.SqlDbType.ToString() + "" + (sp.SqlDbType == SqlDbType.VarChar ? "(" + sp.Size.C2Str() + ")" : string.Empty) + ";";
                                    sql += "set " + sp.ParameterName + "=" + GetParameterRepr(sp) + ";";
                                }
                            }
                        }
                    }
                    catch { }
                }
            }
            catch { }
            return sql + "\r\n" + strSql;
        }

        /// <summary>
        /// Renders a parameter value as a T-SQL literal for the profiler script. Text, date, time
        /// and xml types are quoted with single quotes doubled, so it's becomes 'it''s'. Bit
        /// becomes 0 or 1, and anything else is its ToString with quotes doubled.
        /// </summary>
        private string GetParameterRepr(SqlParameter sp)
        {
            switch (sp.SqlDbType)
            {
                case SqlDbType.Date:
                case SqlDbType.DateTime2:
                case SqlDbType.DateTimeOffset:
                case SqlDbType.Time:
                case SqlDbType.Xml:
                case SqlDbType.Char:
                case SqlDbType.DateTime:
                case SqlDbType.NChar:
                case SqlDbType.NText:
                case SqlDbType.NVarChar:
                case SqlDbType.Text:
                case SqlDbType.VarChar:
                    return "'" + sp.Value.ToString().Replace("'", "''") + "'";
                case SqlDbType.Bit:
                    return sp.Value.C2Bool() == false ? "0" : "1";
                default:
                    return sp.Value.ToString().Replace("'", "''");
            }
        }

        /// <summary>
        /// Renders a cell as a literal for GenerateInsertUpdateSql. null and DBNull give null; int,
        /// float, decimal and double go through C2Dbl and C2Str unquoted; DateTime is quoted as
        /// day-month-year with hyphens; bool becomes a number through C2Int. Every other type, long
        /// included, is quoted after C2StrDBSafe.
        /// </summary>
        private string GetClrTypeRepr(Type dt, object val)
        {
            if (val == null || val == DBNull.Value)
            {
                return "null";
            }
            if (dt == typeof(int) || dt == typeof(float) || dt == typeof(decimal) || dt == typeof(double))
            {
                return val.C2Dbl().C2Str();
            }
            if (dt == typeof(DateTime))
            {
                return "'" + val.C2Date().ToString("dd-MM-yyyy") + "'";
            }
            if (dt == typeof(bool))
            {
                return val.C2Bool().C2Int().C2Str();
            }
            return "'" + val.C2StrDBSafe() + "'";
        }

        /// <summary>
        /// Maps a CLR type to its SqlDbType, such as string to NVarChar and byte[] to Image. The
        /// static map is filled on first use. A type not in it, such as float, makes the dictionary
        /// indexer throw KeyNotFoundException.
        /// </summary>
        private SqlDbType GetSqlType(Type dt)
        {
            if (clrToSql == null)
            {
                clrToSql = new Dictionary<Type, SqlDbType>();
                clrToSql.Add(typeof(bool), SqlDbType.Bit);
                clrToSql.Add(typeof(short), SqlDbType.SmallInt);
                clrToSql.Add(typeof(int), SqlDbType.Int);
                clrToSql.Add(typeof(long), SqlDbType.BigInt);
                clrToSql.Add(typeof(double), SqlDbType.Float);
                clrToSql.Add(typeof(decimal), SqlDbType.Decimal);
                clrToSql.Add(typeof(string), SqlDbType.NVarChar);
                clrToSql.Add(typeof(DateTime), SqlDbType.DateTime);
                clrToSql.Add(typeof(byte[]), SqlDbType.Image);
                clrToSql.Add(typeof(Guid), SqlDbType.UniqueIdentifier);
            }
            return clrToSql[dt];
        }

        /// <summary>
        /// Runs sql through GetDataTable and returns script text with one group of statements per
        /// row. mode is upper-cased, and a blank mode means INSERT. UPDATE writes an update with
        /// pidCol left out of the set list, INSERT writes an insert of every column, and BOTH
        /// writes the update followed by the insert wrapped in the literal placeholder lines below.
        /// An unknown mode produces no statements, and a null table gives an empty string.
        /// </summary>
        public string GenerateInsertUpdateSql(string mode, string sql, string tableName, string pidCol, bool autoIncr, Dictionary<string, object> parameters) // mode=insert,update to generate script
        {
            mode = mode.ToUpper();
            mode = mode.IsBlank() ? "INSERT" : mode;
            DataTable dtor = GetDataTable(sql, parameters);

            if (dtor == null)
            {
                return string.Empty;
            }

            //loop through rows compute the outcome sqls
            StringBuilder ret = new StringBuilder();
            for (int j = 0; j < dtor.Rows.Count; j++)
            {
                DataRow dr = dtor.Rows[j];
                string fields = string.Empty;
                string values = string.Empty;
                string expr = string.Empty;

                //loop through columns to construct sqls
                for (int i = 0; i < dtor.Columns.Count; i++)
                {
                    DataColumn dc = dtor.Columns[i];
                    string val = GetClrTypeRepr(dc.DataType, dr[i]);

                    if (mode == "INSERT" || mode == "BOTH")
                    {
                        fields += dc.ColumnName + ",";
                        values += val + ",";
                    }
                    if (mode == "UPDATE" || mode == "BOTH")
                    {
                        // The key column is matched case-insensitively and left out of the set
                        // list.
                        if (!(dc.ColumnName.ToUpper() == pidCol.ToUpper()))
                        {
                            expr += dc.ColumnName + "=" + val + ",";
                        }
                    }
                }
                fields = fields.Trim(new char[] { ',', ' ' });
                values = values.Trim(new char[] { ',', ' ' });
                expr = expr.Trim(new char[] { ',', ' ' });

                if (mode == "UPDATE" || mode == "BOTH")
                {
                    // The key value is written with C2Str and no quotes. Table Items with pidCol
                    // Id gives 'update Items set Name=..., Qty=... where Id=...;', with the set
                    // values coming from GetClrTypeRepr.
                    ret.AppendLine("update " + tableName + " set " + expr + " where " + pidCol + "=" + dr[pidCol].C2Str() + ";");
                }

                if (mode == ("BOTH"))
                {
                    ret.AppendLine("if(not exists(...)){");
                }

                if (mode == "INSERT" || mode == "BOTH")
                {
                    ret.AppendLine("insert into " + tableName + "(" + fields + ") values (" + values + ");");
                }

                if (mode == "BOTH")
                {
                    ret.AppendLine("} //add this to end of if statement");
                }
            }

            return ret.ToString();
        }

        /// <summary> 
        /// ms sql version
        /// </summary>
        public struct MsSqlVersion
        {
            /// <summary>
            /// Major version numbers in the form returned by GetSqlServerVersion; GetPagedQuery
            /// compares against Sql2005 to pick its query form.
            /// </summary>
            public static readonly int NotSet = 0;
            public static readonly int Sql2000 = 8;
            public static readonly int Sql2005 = 9;
            public static readonly int Sql2008 = 10;
            public static readonly int Sql2010 = 11;
        }
    }
}
