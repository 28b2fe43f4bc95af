/*
 * Carries out database maintenance through IQuery. Update and Exists each branch on the parameter
 * dictionary's process-type entry, do their work against a connection built from dictionary
 * entries, and return error text rather than SQL. Update can run setup scripts around a schema
 * comparison with a saved snapshot, stamp the application version, or restore rows from a
 * serialized DataSet backup. Exists opens a server connection and can check whether a database is
 * present. Status also flows back through the dictionary, because ApplyDatabaseChanges and Exists
 * write entries into it that the caller reads after the call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using HelperLib.Conversion;
using HelperLib.DAL;
using HelperLib.DatabaseCompare;
using HelperLib.Extensions;
using HelperLib.Queries;

internal sealed class MsSqlContext2 : DBContext, IDBEngine {
  /// <summary>
  /// Each read returns a new MsSqlQuery. The query keeps no fields, so no state carries over
  /// between calls.
  /// </summary>
  public override IQuery MsSql {
    get {
      return new MsSqlQuery();
    }
  }

  public sealed class MsSqlQuery : QueryBase, IQuery {
    String IQuery.Update(Dictionary<String, Object> param) {
      // Every branch reads the dictionary with its indexer, so a missing entry throws instead of
      // counting as false or empty.
      String processType = ValueConverter.Str(param[StringLookup.dk(2044104540)]);
      String separator = StringLookup.dk(2044119520);

      // Setup scripts and schema compare
      if (processType == StringLookup.dk(2044119481)) {
        // BuildConnectionString returns an empty string unless its flag entry is true, and the
        // scripts below are then handed that empty string.
        String connectionString = BuildConnectionString(param);
        String result = String.Empty;
        // The order matters: base scripts run first, then the schema changes from the saved
        // snapshot, then the secondary and final scripts. The schema step reports only through
        // dictionary entries, not through the returned text.
        if (ValueConverter.Bool(param[StringLookup.dk(2044119464)])) {
          result += ExecuteBaseScripts(connectionString) + separator;
          ApplyDatabaseChanges(ValueConverter.Str(param[StringLookup.dk(2044078589)]), connectionString, param);
          result += ExecuteSecondaryScripts(connectionString) + separator;
          result += ExecuteFinalScript(connectionString) + separator;
        }
        // This flag is checked independently of the first one. When both are set, the optional
        // script runs last.
        if (ValueConverter.Bool(param[StringLookup.dk(2044119463)])) {
          result += ExecuteOptionalScript(connectionString) + separator;
        }
        return result.Trim();
      }

      // Version stamp
      if (processType == StringLookup.dk(2044122978)) {
        // The application version is spliced in twice between three looked-up fragments to form
        // one statement.
        String versionSql = StringLookup.dk(2044078574) + TdsBAL.Globals.AppManager.Version
          + StringLookup.dk(2044078533) + TdsBAL.Globals.AppManager.Version
          + StringLookup.dk(2044078207);
        IDataTier versionTier = base.GetDataTier(BuildConnectionString(param));
        versionTier.Execute(versionSql, param);
        // The tier's error message is the only outcome returned for the version stamp.
        return versionTier.ErrorMessage;
      }

      // Restore data from the saved backup
      if (processType == StringLookup.dk(2044122960)) {
        DataSet backup = null;
        try {
          // The backup path is the folder entry plus a looked-up suffix. Any read or cast failure
          // returns the exception message joined to the inner exception's message, if there is
          // one.
          backup = (DataSet)HelperLib.FileIO.FileIO.Deserialize(ValueConverter.Str(param[StringLookup.dk(2044078589)]) + StringLookup.dk(2044078185));
        } catch (Exception ex) {
          return ex.Message + StringLookup.dk(2044103866) + (ex.InnerException != null ? ex.InnerException.Message : String.Empty);
        }
        if (backup == null) {
          return StringLookup.dk(2044078174);
        }

        IDataTier dataTier = base.GetDataTier(BuildConnectionString(param));
        String errors = String.Empty;

        // First stage: one named table is rebuilt from the backup. Each backup row takes four
        // column values from the live row with the same key, or a looked-up default when no live
        // row matches. All rows are then sent as one batch.
        if (ValueConverter.Bool(param[StringLookup.dk(2044117753)])) {
          String selectSql = StringLookup.dk(2044078146);
          DataTable source = backup.Tables[StringLookup.dk(2044101738)];
          // An absent or empty table ends the whole restore with the same message used for a null
          // backup, so the second stage is skipped as well.
          if (source == null || source.Rows.Count == 0) {
            return StringLookup.dk(2044078174);
          }
          DataTable current = dataTier.GetDataTable(selectSql, param);
          String keyName = StringLookup.dk(2044114961);
          // Setting primary keys on the shared key column is required for Rows.Find, which throws
          // MissingPrimaryKeyException on a table without a key.
          source.PrimaryKey = new DataColumn[] { source.Columns[keyName] };
          current.PrimaryKey = new DataColumn[] { current.Columns[keyName] };

          String[] copiedColumns = new String[] {
            StringLookup.dk(2044132464),
            StringLookup.dk(2044132523),
            StringLookup.dk(2044132507),
            StringLookup.dk(2044132492)
          };
          StringBuilder rowsSql = new StringBuilder();
          for (Int32 r = 0; r < source.Rows.Count; r++) {
            DataRow row = source.Rows[r];
            // The search key is passed as an Int32. A backup row with no live match gets the
            // default value in all four copied columns.
            DataRow match = current.Rows.Find(ValueConverter.Int(row[keyName]));
            foreach (String copied in copiedColumns) {
              // This overwrites values in the deserialized backup table itself, and the insert
              // text below is built from those new values.
              row[copied] = match != null ? ValueConverter.Str(match[copied]) : StringLookup.dk(2044116509);
            }

            rowsSql.Append(StringLookup.dk(2044078228));
            String values = String.Empty;
            String columns = String.Empty;
            for (Int32 col = 0; col < source.Columns.Count; col++) {
              String columnName = source.Columns[col].ColumnName;
              // Ignored columns are left out of both the column list and the value list, so the
              // two lists stay aligned.
              if (IsIgnoredColumn(columnName)) {
                continue;
              }
              columns += columnName + StringLookup.dk(2044103805);
              // String columns go through StrDBSafe. Every other column type is written through
              // ValueConverter.Dbl.
              if (source.Columns[col].DataType == typeof(String)) {
                values += StringLookup.dk(2044073687) + ValueConverter.StrDBSafe(row[col]) + StringLookup.dk(2044073460);
              } else {
                values += StringLookup.dk(2044073687) + ValueConverter.Dbl(row[col]) + StringLookup.dk(2044073460);
              }
            }
            values = values.TrimEnd(',');
            columns = columns.TrimEnd(',');
            rowsSql.Append(columns + StringLookup.dk(2044078322) + values + StringLookup.dk(2044078307));
          }

          // The row statements get one looked-up prefix and have trailing semicolons trimmed. A
          // failure adds to the error text but does not stop the second stage.
          String insertSql = StringLookup.dk(2044078300) + rowsSql.ToString().TrimEnd(';');
          dataTier.Execute(insertSql, param);
          if (dataTier.ErrorMessage != String.Empty) {
            errors += StringLookup.dk(2044081977) + dataTier.ErrorMessage;
          }
        }

        // Second stage: every other backup table is written row by row as an update followed by an
        // insert, and each table is sent as its own batch.
        if (ValueConverter.Bool(param[StringLookup.dk(2044119549)])) {
          String batch = String.Empty;
          for (Int32 t = 0; t < backup.Tables.Count; t++) {
            DataTable table = backup.Tables[t];
            // The table already restored in the first stage is skipped by comparing its lowercased
            // name with the same looked-up name.
            if (table.TableName.ToLower() == StringLookup.dk(2044101738)) {
              continue;
            }

            if (table.Rows.Count > 0) {
              // The key column name and the identity flag are read only from the first row and
              // then applied to every row of the table.
              String keyColumn = ValueConverter.Str(table.Rows[0][StringLookup.dk(2044081934)]);
              Boolean isIdentity = ValueConverter.Bool(table.Rows[0][StringLookup.dk(2044082033)]);

              String columnList = String.Empty;
              for (Int32 col = 0; col < table.Columns.Count; col++) {
                if (IsWritableColumn(table.Columns[col].ColumnName, keyColumn, isIdentity)) {
                  columnList += StringLookup.dk(2044082008) + table.Columns[col].ColumnName + StringLookup.dk(2044082000);
                }
              }
              // The column list is built once per table with the same IsWritableColumn test used
              // for each row's values, so the insert's columns and values line up.
              columnList = columnList.Trim(',');

              for (Int32 r = 0; r < table.Rows.Count; r++) {
                String keyValue = ValueConverter.Str(table.Rows[r][keyColumn]);
                // Rows with an empty key value produce neither an update nor an insert.
                if (keyValue == String.Empty) {
                  continue;
                }

                String updateSql = StringLookup.dk(2044103506) + table.TableName + StringLookup.dk(2044103488);
                String rowInsertSql = StringLookup.dk(2044081993) + table.TableName + StringLookup.dk(2044082109) + columnList + StringLookup.dk(2044082102);
                String valueList = String.Empty;
                String setList = String.Empty;
                for (Int32 col = 0; col < table.Columns.Count; col++) {
                  String columnName = table.Columns[col].ColumnName;
                  if (!IsWritableColumn(columnName, keyColumn, isIdentity)) {
                    continue;
                  }
                  String value = FormatValue(table.Columns[col].DataType, table.Rows[r][col]);
                  valueList += value + StringLookup.dk(2044103805);
                  // The key column is compared without case and left out of the SET list. It stays
                  // in the insert values unless the table uses identity.
                  if (columnName.ToLower() != keyColumn.ToLower()) {
                    setList += StringLookup.dk(2044082008) + columnName + StringLookup.dk(2044082065) + value + StringLookup.dk(2044103805);
                  }
                }
                valueList = valueList.Trim(',');
                setList = setList.Trim(',');

                // The WHERE clause matches on the key column, with its value passed through
                // StrDBSafe.
                updateSql += StringLookup.dk(2044103866) + setList + StringLookup.dk(2044103900) + keyColumn
                  + StringLookup.dk(2044082058) + ValueConverter.StrDBSafe(table.Rows[r][keyColumn]) + StringLookup.dk(2044082051);
                updateSql += StringLookup.dk(2044082174);
                rowInsertSql += valueList + StringLookup.dk(2044082137);
                // Each row adds its update and then its insert to the table's batch.
                batch += updateSql + rowInsertSql;
              }
            }

            batch = batch.Trim(';', ' ');
            if (batch != String.Empty) {
              dataTier.Execute(batch, param);
            }
            if (!BaseExtensions.IsBlank(dataTier.ErrorMessage)) {
              errors += StringLookup.dk(2044082132) + table.TableName + StringLookup.dk(2044081719) + dataTier.ErrorMessage;
            }
            // The batch is cleared after each table, so every table is executed and reported
            // separately under its own name.
            batch = String.Empty;
          }
          // This looked-up statement runs once after all tables, and its error message is not
          // added to the returned text.
          dataTier.Execute(StringLookup.dk(2044081703), param);
        }
        return ValueConverter.Str(errors).Trim();
      }

      // These two process types only return looked-up text and touch no database.
      if (processType == StringLookup.dk(2044122912)) {
        return StringLookup.dk(2044081488);
      }
      if (processType == StringLookup.dk(2044122897)) {
        return StringLookup.dk(2044082564);
      }
      return String.Empty;
    }

    String IQuery.Exists(Dictionary<String, Object> param) {
      String processType = ValueConverter.Str(param[StringLookup.dk(2044104540)]);

      if (processType == StringLookup.dk(2044082342)) {
        Boolean checkDatabase = ValueConverter.Bool(param[StringLookup.dk(2044082325)]);
        // When checkDatabase is true, the database entry is left out of the connection string, so
        // the connection is made at server level and the database is then looked up by name.
        String connectionString = StringLookup.dk(2044101817) + ValueConverter.Str(param[StringLookup.dk(2044078509)])
          + StringLookup.dk(2044101767) + ValueConverter.Str(param[StringLookup.dk(2044078473)])
          + StringLookup.dk(2044101875) + ValueConverter.Str(param[StringLookup.dk(2044078467)])
          + (!checkDatabase ? StringLookup.dk(2044101815) + ValueConverter.Str(param[StringLookup.dk(2044078490)]) : String.Empty);

        SqlConnection connection = new SqlConnection(connectionString);
        try {
          connection.Open();
          if (checkDatabase) {
            SqlCommand command = new SqlCommand();
            command.Connection = connection;
            command.CommandType = CommandType.Text;
            String databaseName = ValueConverter.Str(param[StringLookup.dk(2044078490)]);
            command.CommandText = StringLookup.dk(2044082308) + databaseName + StringLookup.dk(2044086078) + databaseName + StringLookup.dk(2044086027);
            // A positive count sets a result entry in the dictionary to true. A zero or null
            // result leaves that entry as it was.
            if (ValueConverter.Int(command.ExecuteScalar()) > 0) {
              param[StringLookup.dk(2044086129)] = true;
            }
          }
        } catch (Exception ex) {
          return ex.Message + StringLookup.dk(2044103866) + (ex.InnerException != null ? ex.InnerException.Message : String.Empty);
        } finally {
          // The finally block closes the connection on every path, including the early return from
          // the catch block.
          connection.Close();
        }
        return String.Empty;
      }

      if (processType == StringLookup.dk(2044122912)) {
        // Returns looked-up text followed by another dictionary entry converted with C2Str.
        return StringLookup.dk(2044086113) + param[StringLookup.dk(2044103677)].C2Str();
      }
      return String.Empty;
    }

    /// <summary>
    /// The match ignores case: the column name is lowercased before the looked-up prefix test.
    /// </summary>
    public Boolean IsIgnoredColumn(String columnName) {
      return columnName.ToLower().StartsWith(StringLookup.dk(2044086207));
    }

    /// <summary>
    /// Ignored columns are never writable. The key column is excluded only for identity tables. For
    /// example, with key "Id", a column "ID" is dropped when isIdentity is true and kept when it is
    /// false.
    /// </summary>
    private Boolean IsWritableColumn(String columnName, String keyColumn, Boolean isIdentity) {
      if (IsIgnoredColumn(columnName)) {
        return false;
      }
      return columnName.ToLower() != keyColumn.ToLower() || !isIdentity;
    }

    /// <summary>
    /// Empty values become a looked-up literal. Strings pass through StrDBSafe and dates through
    /// DbDateFormat. Everything else goes through Dbl and the current-culture ToString, so 3
    /// becomes "3" inside the quote fragment.
    /// </summary>
    private String FormatValue(Type dataType, Object value) {
      if (ValueConverter.IsEmpty(value)) {
        return StringLookup.dk(2044082086);
      }
      String quote = StringLookup.dk(2044073687);
      if (dataType == typeof(String)) {
        return quote + ValueConverter.StrDBSafe(value) + quote;
      }
      if (dataType == typeof(DateTime)) {
        return quote + ValueConverter.Date(value).ToString(TdsBAL.Globals.AppManager.DbDateFormat) + quote;
      }
      return quote + ValueConverter.Dbl(value).ToString() + quote;
    }

    /// <summary>
    /// Returns an empty string when the flag entry is false. Otherwise it joins four dictionary
    /// entries between looked-up fragments, in a fixed order.
    /// </summary>
    private String BuildConnectionString(Dictionary<String, Object> param) {
      if (!ValueConverter.Bool(param[StringLookup.dk(2044078527)])) {
        return String.Empty;
      }
      return StringLookup.dk(2044101817) + ValueConverter.Str(param[StringLookup.dk(2044078509)])
        + StringLookup.dk(2044101815) + ValueConverter.Str(param[StringLookup.dk(2044078490)])
        + StringLookup.dk(2044101767) + ValueConverter.Str(param[StringLookup.dk(2044078473)])
        + StringLookup.dk(2044101875) + ValueConverter.Str(param[StringLookup.dk(2044078467)]);
    }

    /// <summary>
    /// Compares the saved schema snapshot in the folder with the live database, then runs the
    /// generated change script one statement at a time. It reports only through six dictionary
    /// entries.
    /// </summary>
    private void ApplyDatabaseChanges(String folder, String connectionString, Dictionary<String, Object> param) {
      String failedKey = StringLookup.dk(2044119434);
      String failureKey = StringLookup.dk(2044122943);
      String hasErrorsKey = StringLookup.dk(2044119513);
      String scriptKey = StringLookup.dk(2044086191);
      String messagesKey = StringLookup.dk(2044119497);
      String snapshotKey = StringLookup.dk(2044086172);

      // All six status entries are reset first, so values from an earlier call cannot carry over.
      param[failedKey] = false;
      param[failureKey] = String.Empty;
      param[hasErrorsKey] = false;
      param[scriptKey] = String.Empty;
      param[messagesKey] = String.Empty;
      param[snapshotKey] = String.Empty;
      try {
        MsDatabase saved = (MsDatabase)HelperLib.FileIO.FileIO.Deserialize(folder + StringLookup.dk(2044086153));
        MsDatabase current = new MsDatabase(connectionString, String.Empty);
        current.LoadObjects();
        // The live snapshot is serialized into the dictionary before the comparison, so it is
        // stored even if a later step throws.
        param[snapshotKey] = HelperLib.FileIO.FileIO.Serialize(current);

        ArrayList differences = saved.CompareTo(current);
        String notation = String.Empty;
        String script = saved.GetChangeScriptFor(current, differences, notation);
        param[scriptKey] = script;
        IDataTier dataTier = base.GetDataTier(connectionString);

        if (script != String.Empty) {
          // Removal repeats until no occurrence remains, because one Replace pass can join
          // leftover text into a new occurrence.
          while (script.Contains(StringLookup.dk(2044086268))) {
            script = script.Replace(StringLookup.dk(2044086268), String.Empty);
          }
          String[] statements = script.Split(new String[] { StringLookup.dk(2044086261) }, StringSplitOptions.None);
          for (Int32 s = 0; s < statements.Length; s++) {
            statements[s] = statements[s].Trim();
            // Empty statements and three looked-up filler statements are skipped. Everything else
            // runs as its own command.
            if (statements[s] != String.Empty
              && statements[s].ToLower() != StringLookup.dk(2044086240)
              && statements[s] != StringLookup.dk(2044119520)
              && statements[s] != StringLookup.dk(2044100922)) {
              dataTier.Execute(statements[s]);
              if (dataTier.ErrorMessage != String.Empty) {
                param[hasErrorsKey] = true;
                // Each failure is put in front of the earlier messages, so the newest error comes
                // first.
                param[messagesKey] = StringLookup.dk(2044086233) + statements[s] + StringLookup.dk(2044086210)
                  + dataTier.ErrorMessage + StringLookup.dk(2044119131) + ValueConverter.Str(param[messagesKey]);
              }
            }
          }
        }
        // With no errors, the messages entry is set to a looked-up default text.
        if (ValueConverter.Str(param[messagesKey]) == String.Empty) {
          param[messagesKey] = StringLookup.dk(2044085770);
        }
      } catch (Exception ex) {
        // Any exception sets the failed flag and its message. The snapshot and script entries keep
        // whatever was stored before the throw.
        param[failedKey] = true;
        param[failureKey] = ex.Message + StringLookup.dk(2044128401) + (ex.InnerException != null ? ex.InnerException.Message : String.Empty);
      }
    }

    /// <summary>
    /// Runs sixteen looked-up scripts in array order on one tier. It does not inspect their errors
    /// and always returns an empty string.
    /// </summary>
    private String ExecuteBaseScripts(String connectionString) {
      IDataTier dataTier = base.GetDataTier(connectionString);
      Int32[] scripts = new Int32[] {
        2044085834, 2044085961, 2044085724, 2044085362,
        2044085489, 2044085124, 2044084762, 2044084889,
        2044084652, 2044084674, 2044084289, 2044088148,
        2044088298, 2044087831, 2044087904, 2044087955
      };
      foreach (Int32 script in scripts) {
        dataTier.Execute(StringLookup.dk(script));
      }
      return String.Empty;
    }

    /// <summary>
    /// Runs one looked-up statement and returns the tier's error messages joined with the
    /// separator, trimmed.
    /// </summary>
    private String ExecuteSecondaryScripts(String connectionString) {
      IDataTier dataTier = base.GetDataTier(connectionString);
      String separator = StringLookup.dk(2044119520);
      String errors = String.Empty;
      errors += dataTier.ErrorMessage + separator;
      errors += dataTier.ErrorMessage + separator;
      errors += dataTier.ErrorMessage + separator;
      dataTier.Execute(StringLookup.dk(2044087311));
      errors += dataTier.ErrorMessage + separator;
      return errors.Trim();
    }

    /// <summary>
    /// Runs one looked-up statement and returns the tier's error message, which is empty when
    /// nothing failed.
    /// </summary>
    private String ExecuteFinalScript(String connectionString) {
      IDataTier dataTier = base.GetDataTier(connectionString);
      dataTier.Execute(StringLookup.dk(2044086809));
      return dataTier.ErrorMessage;
    }

    /// <summary>
    /// The optional script is run on its own tier, and its error message is returned directly.
    /// </summary>
    private String ExecuteOptionalScript(String connectionString) {
      IDataTier dataTier = base.GetDataTier(connectionString);
      dataTier.Execute(StringLookup.dk(2044089240));
      return dataTier.ErrorMessage;
    }
  }
}
