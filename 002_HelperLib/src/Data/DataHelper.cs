/*
 * Turns ADO.NET data sources and LiteTable rows into a page of rows, a JSON text or a list of
 * dictionaries. For JSON, the public or internal JsonSerialize overload calls one private worker.
 * The worker writes a {"data": [ ... ]} wrapper and, depending on the source type, passes each row
 * to a per-row serializer. Each per-row serializer returns an object ending in "},", and the
 * worker trims the last comma. The row serializers and the dictionary converters share the same
 * column rules: a pipe-separated, case-insensitive column list, an optional skip of
 * underscore-prefixed names, and optional lowercasing of output names. No state is kept between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Data;
using System.Data.Common;
using HelperLib.Conversion;

namespace HelperLib.Data
{
	/// <summary>
	/// Declares no members.
	/// </summary>
	public class Data
	{
	}

	/// <summary>
	/// All members are static and keep no state, so every call works only on the arguments it is
	/// given.
	/// </summary>
	public sealed class DataHelper
	{
		#region Get Paged Records 

		/// <summary>
		/// Returns the rows of one zero-based page as an array that holds the table's own DataRow
		/// objects, not copies. A null or empty table yields null rather than an empty array.
		/// </summary>
		public static DataRow[] GetPagedRecords(DataTable dt, int pageIndex, int recordCount)
		{
			if (dt == null || dt.Rows.Count <= 0)
			{
				return null;
			}

			// Index of the first row on the page; for example, page 2 with 4 records per page
			// starts at row 8.
			int startIndex = pageIndex * recordCount;
			// Exclusive end index of a full page; for page 2 of size 4 this is 12.
			int extraRecs = (pageIndex * recordCount) + recordCount;
			// A full page is used while its end stays inside the table; otherwise only the
			// remaining rows are taken. With 10 rows, page 2 of size 4 gives max(0, 10 - 8) = 2
			// rows (8 and 9). Page 3 gives max(0, 10 - 12) = 0, an empty array.
			int arrSize = ((extraRecs >= dt.Rows.Count)) ? Math.Max(0, dt.Rows.Count - startIndex) : recordCount;

			DataRow[] pagedRecs = new DataRow[arrSize];

			for (int j = 0; j < pagedRecs.Length; j++)
			{
				// startIndex is advanced along with j, so the array holds a contiguous run of rows
				// beginning at the page start.
				pagedRecs[j] = dt.Rows[startIndex];
				startIndex++;
			}

			return pagedRecs;
		}

        #endregion Get Paged Records 

        #region json convertion - Data Object

        /// <summary>
        /// Data object To json string
        /// </summary>
		public static string JsonSerialize(object data, string columns, string columnDataFormats, string defaultDateFormat, bool ignoreSysCols, bool ignoreColumnNameCase)
		{
			// Passes rows = -1, so a DbDataReader source counts its rows one by one into total.
			// That count is then discarded.
			int total = 0;
			return (JsonSerialize(data, columns, columnDataFormats, defaultDateFormat, ignoreSysCols, ignoreColumnNameCase, out total, -1));
		}

        /// <summary>
        /// Data object To json string
        /// </summary>
        internal static string JsonSerialize(object data, out int total, int rows, string columns, string columnDataFormats, string defaultDateFormat, bool ignoreSysCols, bool ignoreColumnNameCase)
        {
            // Reorders the arguments for the private worker. When rows is -1 or greater, it
            // selects how total is filled for a DbDataReader source.
            return (JsonSerialize(data, columns, columnDataFormats, defaultDateFormat, ignoreSysCols, ignoreColumnNameCase, out total, rows));
        }

    
		/// <summary>
		/// Builds the {"data": [ ... ]} wrapper by appending one serialized object per row. Sources
		/// of any type not listed below produce an empty array. total stays 0 unless the source is
		/// a DbDataReader.
		/// </summary>
		private static string JsonSerialize(object data, string columns, string columnDataFormats, string defaultDateFormat, bool ignoreSysCols, bool ignoreColumnNameCase, out int total, int rows)
		{
			StringBuilder json = new StringBuilder();
			// The opening text of the wrapper. When no rows are added, the final trim leaves
			// {"data": [ followed by ]}, which is an empty data array.
			json.AppendLine("{\"data\": [");

			 total = 0;
			// Convert for DataTable
			if (data is DataTable)
			{
				DataTable dt = (DataTable)data;
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					DataRow dr = dt.Rows[i];
                    
					json.Append(JsonSerializeDataRow(dr, columns, columnDataFormats, defaultDateFormat, ignoreSysCols, ignoreColumnNameCase));
				}
			}//   Convert for LiteTable  
			// This test starts a new if chain rather than continuing the DataTable branch. A
			// DataTable source is therefore still checked against the DataView, DataRow[] and
			// reader branches below.
			if (data is LiteTable)
			{
				LiteTable dt = (LiteTable)data;
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					LiteRow dr = dt.Rows[i];
					json.Append(JsonSerializeLiteRow(dr, columns, columnDataFormats, defaultDateFormat, ignoreSysCols, ignoreColumnNameCase));
				}
			}
			// Convert for DataView
			else if (data is DataView)
			{
				DataView dv = (DataView)data;
				for (int j = 0; j < dv.Count; j++)
				{
					// Takes each row through the view, so the view's current sort order and row
					// filter decide which rows appear and in what order.
					DataRow dr = dv[j].Row;
					json.Append(JsonSerializeDataRow(dr, columns, columnDataFormats, defaultDateFormat, ignoreSysCols, ignoreColumnNameCase));
				}
			}
				// Convert for DataRow[]
			else if (data is DataRow[])
			{
				DataRow[] dr = (DataRow[])data;
				for (int i = 0; i < dr.Length; i++)
				{
					json.Append(JsonSerializeDataRow(dr[i], columns, columnDataFormats, defaultDateFormat, ignoreSysCols, ignoreColumnNameCase));
				}
			}
			// Convert for DbDataReader
			else if (data is DbDataReader)
			{
				// The reader is consumed forward by Read(). The caller gets it back positioned
				// past its last row.
				DbDataReader dr = (DbDataReader)data;
				if (dr.HasRows)
				{
					while (dr.Read())
					{
						// With a rows value of 0 or more, total is read from each row's panelcount
						// column, and the value from the last row read is kept. With -1, total is
						// the number of rows read.
						if (rows > -1)
						{
							total = C.Int(dr["panelcount"]);
						}
						else
						{
							total = total + 1;
						}
                        // The row serializer reads only the reader's current row, so this call
                        // must stay inside the Read() loop.
                        json.Append(JsonSerializeDbDataReader(dr, columns, columnDataFormats, defaultDateFormat, ignoreSysCols, ignoreColumnNameCase));
					}
				}
			}
			// Each row text ends in "},". Trimming commas from the ends removes the comma after
			// the last row before the array and object are closed.
			return json.ToString().Trim().Trim(",".ToCharArray()) + "]}";
		}

        /// <summary>
        /// Data.DataRow To json string
        /// </summary>
        public static string JsonSerializeDataRow(DataRow dr, string columns, string columnDataFormats, string defaultDateFormat, bool ignoreSysCols, bool ignoreColumnNameCase)
        {
            StringBuilder json = new StringBuilder();

            // Process ignore columns.
            DataTable dt = dr.Table;
            // Removes spaces, trims outer spaces and pipes, lowercases, then wraps the result in
            // pipes. For example, " Id | Name " becomes |id|name|. An empty list becomes ||, which
            // later selects every column.
            columns = "|" + columns.Replace(" ", String.Empty).Trim(" |".ToCharArray()).ToLower() + "|";

            // Create Json output
            json.AppendLine("{");

            // Process column data formats
            columnDataFormats = columnDataFormats.Trim().Replace(" ", String.Empty).ToLower();
            defaultDateFormat = defaultDateFormat.Trim();
            // Splits the lowercased formats on pipes into name:format entries. The split is done
            // before the pipe wrapping on the next line, so the first and last entries carry no
            // empty pipe pieces.
            string[] colFormats = columnDataFormats.Split("|".ToCharArray());
            // Wrapping in pipes lets the Contains test below match |name: at the start of any
            // entry, including the first one.
            columnDataFormats = "|" + columnDataFormats + "|";


            for (int i = 0; i < dt.Columns.Count; i++)
            {
                // A column is skipped only when ignoreSysCols is true and its name starts with an
                // underscore.
                if (!dt.Columns[i].ColumnName.StartsWith("_")
                    || !ignoreSysCols)
                {
                    // Comparing against |name| matches whole names only, so a column named id does
                    // not match an entry userid.
                    if (columns == "||" || columns.Contains("|" + dt.Columns[i].ColumnName.ToLower() + "|"))
                    {
                        if (ignoreColumnNameCase)
                        {
                            json.Append("\"" + dt.Columns[i].ColumnName.ToLower() + "\":");
                        }
                        else
                        {
                            json.Append("\"" + dt.Columns[i].ColumnName + "\":");
                        }

                        string datavalue = string.Empty;

                        // Apply client side data formatting.
                        if (dr[i] == null
                            || dr[i] == DBNull.Value)
                        {
                            // Null and DBNull values are written as an empty quoted string, and
                            // the format and date rules below are skipped.
                            datavalue = "\"\"";
                        }
                        else if (columnDataFormats.Contains("|" + dt.Columns[i].ColumnName.ToLower() + ":"))
                        {
                            // Walks every split entry, so when several entries match, the last
                            // matching one sets the value.
                            for (int j = 0; j < colFormats.Length; j++)
                            {
                                if (dt.Columns[i].ColumnName.ToLower() + ":" == colFormats[j])
                                {
                                    // Takes the text after the first colon, wraps it in single
                                    // quotes, and uses it as a composite format string with the
                                    // cell value as argument 0. The result is then placed inside
                                    // double quotes.
                                    datavalue = "\"" + string.Format("'" + colFormats[j].Split(':').GetValue(1) + "'", dr[i]) + "\"";
                                }
                            }
                        }
                        else if (dr[i] is DateTime)
                        {
                            // Date values with no column-specific format use defaultDateFormat,
                            // which is handled in one of three ways below.
                            if (defaultDateFormat == string.Empty)
                            {
                                datavalue = "\"" + string.Format("{0:yyyy-MM-dd HH:mm:ss.fff}", dr[i]) + "\"";
                            }
                            else if (defaultDateFormat.Contains("{"))
                            {
                                // A default format that contains a brace is treated as a complete
                                // composite format string, for example {0:d}. Its output is
                                // written without added quotes.
                                datavalue = string.Format(defaultDateFormat, dr[i]) + ",";
                            }
                            else
                            {
                                datavalue = "\"" + string.Format("'" + defaultDateFormat + "'", dr[i]) + "\"";
                            }
                        }
                        else
                        {
                            // Every value that is not null, has no column format and is not a
                            // DateTime is passed to C.JSEncode and followed by a comma.
                            datavalue = C.JSEncode(dr[i]) + ",";
                        }

                        json.AppendLine(datavalue);

                    }
                }
            }

            // Trims the comma after the last value and closes the object with "}," so the calling
            // worker can join rows directly.
            return json.ToString().Trim().Trim(",".ToCharArray()) + "},";
        }

        /// <summary>
        /// LiteRow To json string
        /// </summary>
        public static string JsonSerializeLiteRow(LiteRow dr, string columns, string columnDataFormats, string defaultDateFormat, bool ignoreSysCols, bool ignoreColumnNameCase)
        {
            StringBuilder json = new StringBuilder();

            // Process ignore columns.
            LiteTable dt = dr.Table;
            // Produces the same pipe-wrapped, lowercased column list as the DataRow serializer, so
            // both row types use the same selection syntax.
            columns = "|" + columns.Replace(" ", String.Empty).Trim(" |".ToCharArray()).ToLower() + "|";

            // Create Json output
            json.AppendLine("{");

            // Process column data formats
            columnDataFormats = columnDataFormats.Trim().Replace(" ", String.Empty).ToLower();
            defaultDateFormat = defaultDateFormat.Trim();
            string[] colFormats = columnDataFormats.Split("|".ToCharArray());
            columnDataFormats = "|" + columnDataFormats + "|";

            // Columns are visited in table order, so the output fields follow the LiteTable's
            // column order.
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                if (!dt.Columns[i].ColumnName.StartsWith("_")
                    || !ignoreSysCols)
                {
                    if (columns == "||" || columns.Contains("|" + dt.Columns[i].ColumnName.ToLower() + "|"))
                    {
                        if (ignoreColumnNameCase)
                        {
                            json.Append("\"" + dt.Columns[i].ColumnName.ToLower() + "\":");
                        }
                        else
                        {
                            json.Append("\"" + dt.Columns[i].ColumnName + "\":");
                        }

                        string datavalue = string.Empty;

                        // Apply client side data formatting.
                        if (dr[i] == null
                            || dr[i] == DBNull.Value)
                        {
                            datavalue = "\"\"";
                        }
                        else if (columnDataFormats.Contains("|" + dt.Columns[i].ColumnName.ToLower() + ":"))
                        {
                            for (int j = 0; j < colFormats.Length; j++)
                            {
                                if (dt.Columns[i].ColumnName.ToLower() + ":" == colFormats[j])
                                {
                                    datavalue = "\"" + string.Format("'" + colFormats[j].Split(':').GetValue(1) + "'", dr[i]) + "\"";
                                }
                            }
                        }
                        else if (dr[i] is DateTime)
                        {
                            if (defaultDateFormat == string.Empty)
                            {
                                datavalue = "\"" + string.Format("{0:yyyy-MM-dd HH:mm:ss.fff}", dr[i]) + "\"";
                            }
                            else if (defaultDateFormat.Contains("{"))
                            {
                                datavalue = string.Format(defaultDateFormat, dr[i]) + ",";
                            }
                            else
                            {
                                datavalue = "\"" + string.Format("'" + defaultDateFormat + "'", dr[i]) + "\"";
                            }
                        }
                        else
                        {
                            datavalue = C.JSEncode(dr[i]) + ",";
                        }

                        
                        json.AppendLine(datavalue);

                    }
                }
            }

            // The trailing "}," lets the worker join LiteTable rows in the same way as DataTable
            // rows.
            return json.ToString().Trim().Trim(",".ToCharArray()) + "},";
        }

        /// <summary>
        /// DbDataReader To json string
        /// </summary>
        private static string JsonSerializeDbDataReader(DbDataReader dr, string columns, string columnDataFormats, string defaultDateFormat, bool ignoreSysCols, bool ignoreColumnNameCase)
        {
            StringBuilder json = new StringBuilder();

            // Process ignore columns.
            columns = "|" + columns.Replace(" ", String.Empty).Trim(" |".ToCharArray()).ToLower() + "|";

            // Create Json output
            json.AppendLine("{");

            // Process column data formats
            columnDataFormats = columnDataFormats.Trim().Replace(" ", String.Empty).ToLower();
            defaultDateFormat = defaultDateFormat.Trim();
            string[] colFormats = columnDataFormats.Split("|".ToCharArray());
            columnDataFormats = "|" + columnDataFormats + "|";

            // VisibleFieldCount limits the output to the fields the provider exposes as visible.
            for (int i = 0; i < dr.VisibleFieldCount; i++)
            {
                if (!dr.GetName(i).StartsWith("_")
                    || !ignoreSysCols)
                {
                    // Matching uses the lowercased field name, so the column list is
                    // case-insensitive here as well.
                    if (columns == "||" || columns.Contains("|" + dr.GetName(i).ToLower() + "|"))
                    {
                        if (ignoreColumnNameCase)
                        {
                            json.Append("\"" + dr.GetName(i).ToLower() + "\":");
                        }
                        else
                        {
                            json.Append("\"" + dr.GetName(i) + "\":");
                        }

                        string datavalue = string.Empty;

                        // Apply client side data formatting.
                        if (dr[i] == null
                            || dr[i] == DBNull.Value)
                        {
                            datavalue = "\"\"";
                        }
                        else if (columnDataFormats.Contains("|" + dr.GetName(i).ToLower() + ":"))
                        {
                            for (int j = 0; j < colFormats.Length; j++)
                            {
                                if (dr.GetName(i).ToLower() + ":" == colFormats[j])
                                {
                                    datavalue = "\"" + string.Format("'" + colFormats[j].Split(':').GetValue(1) + "'", dr[i]) + "\"";
                                }
                            }
                        }
                        else if (dr[i] is DateTime)
                        {
                            if (defaultDateFormat == string.Empty)
                            {
                                datavalue = "\"" + string.Format("{0:yyyy-MM-dd HH:mm:ss.fff}", dr[i]) + "\"";
                            }
                            else if (defaultDateFormat.Contains("{"))
                            {
                                datavalue = string.Format(defaultDateFormat, dr[i]) + ",";
                            }
                            else
                            {
                                datavalue = "\"" + string.Format("'" + defaultDateFormat + "'", dr[i]) + "\"";
                            }
                        }
                        else
                        {
                            datavalue = C.JSEncode(dr[i]) + ",";
                        }

                        json.AppendLine(datavalue);

                    }
                }
            }

           

            // Returns the current reader row as an object ending in "}," for the worker to join.
            return json.ToString().Trim().Trim(",".ToCharArray()) + "},";
        }

        #endregion json convertion 

        #region Data Object According to Dictionary Array  

		/// <summary>
        /// From DataTable, DataView Convert to Dictionary Array
        /// </summary>
		/// <returns> List<Dictionary<string, object>> </returns>
		public static List<Dictionary<string, object>> ToDictionaryArray(object data)
		{
            // Uses an empty column list with both flags off, so every column is included under its
            // original name.
            return (ToDictionaryArray(data, string.Empty, false, false));
        }

        /// <summary>
        /// From DataTable, DataView Convert to Dictionary Array
        /// </summary>
        /// <returns> List<Dictionary<string, object>> </returns>
        public static List<Dictionary<string, object>> ToDictionaryArray(object data, string columns, bool ignoreSysCols, bool ignoreColumnNameCase)
        {
            List<Dictionary<string, object>> arrValues = new List<Dictionary<string, object>>();

            if (data is DataTable)
			{
                // Convert for DataTable
				DataTable dt = (DataTable)data;

				for (int i = 0; i < dt.Rows.Count; i++)
				{
					DataRow dr = dt.Rows[i];

                    arrValues.Add(ToDictionary(dr, columns, ignoreSysCols, ignoreColumnNameCase));
				}
			}
            // Convert for LiteTable
            else if (data is LiteTable)
            {
                LiteTable dt = (LiteTable)data;

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    LiteRow dr = dt.Rows[i];

                    arrValues.Add(ToDictionary(dr, columns, ignoreSysCols, ignoreColumnNameCase));
                }
            }
            // Convert for DataView
            else if (data is DataView)
			{
                // Convert for DataView
				DataView dv = (DataView)data;
				for (int j = 0; j < dv.Count; j++)
				{
					// Rows come through the view, so the view's sort order and row filter decide
					// the order and contents of the list.
					DataRow dr = dv[j].Row;
                    
                    arrValues.Add(ToDictionary(dr, columns, ignoreSysCols, ignoreColumnNameCase));
				}
			}

			return arrValues;
		}

        /// <summary>
        /// From DataRow Convert to Dictionary
        /// </summary>
        /// <returns> Dictionary<string, object> </returns>
        private static Dictionary<string, object> ToDictionary(DataRow dr, string columns, bool ignoreSysCols, bool ignoreColumnNameCase)
        {
            Dictionary<string, object> kvPairs = new Dictionary<string, object>();

            DataTable dt = dr.Table;
            // Uses the same pipe-wrapped column list as the JSON serializers; an empty list
            // becomes || and keeps every column.
            columns = "|" + columns.Replace(" ", String.Empty).Trim(" |".ToCharArray()).ToLower() + "|";

            for (int i = 0; i < dt.Columns.Count; i++)
            {
                if (!dt.Columns[i].ColumnName.StartsWith("_")
                    || !ignoreSysCols)
                {
                    if (columns == "||" || columns.Contains("|" + dt.Columns[i].ColumnName.ToLower() + "|"))
                    {
                        string strKey = string.Empty;

                        if (ignoreColumnNameCase)
                        {
                            strKey = dt.Columns[i].ColumnName.ToLower();
                        }
                        else
                        {
                            strKey = dt.Columns[i].ColumnName;
                        }

                        // The indexer overwrites existing keys. With ignoreColumnNameCase set, two
                        // columns whose names differ only in case end up under one key, and the
                        // later column's value is kept.
                        kvPairs[strKey] = dr[i];
                    }
                }
            }

            return kvPairs;
        }

        /// <summary>
        /// From LiteRow Convert to Dictionary
        /// </summary>
        /// <returns> Dictionary<string, object> </returns>
        private static Dictionary<string, object> ToDictionary(LiteRow dr, string columns, bool ignoreSysCols, bool ignoreColumnNameCase)
        {
            Dictionary<string, object> kvPairs = new Dictionary<string, object>();

            LiteTable dt = dr.Table;
            columns = "|" + columns.Replace(" ", String.Empty).Trim(" |".ToCharArray()).ToLower() + "|";

            for (int i = 0; i < dt.Columns.Count; i++)
            {
                if (!dt.Columns[i].ColumnName.StartsWith("_")
                    || !ignoreSysCols)
                {
                    if (columns == "||" || columns.Contains("|" + dt.Columns[i].ColumnName.ToLower() + "|"))
                    {
                        string strKey = string.Empty;

                        if (ignoreColumnNameCase)
                        {
                            strKey = dt.Columns[i].ColumnName.ToLower();
                        }
                        else
                        {
                            strKey = dt.Columns[i].ColumnName;
                        }

                        // Assignment through the indexer means a repeated lowercased key keeps the
                        // value of the last column with that name.
                        kvPairs[strKey] = dr[i];
                    }
                }
            }

            return kvPairs;             
        }

        #endregion Data Object According to Dictionary Array  
    }
}
