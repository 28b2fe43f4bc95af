using System;
using System.Data;
using System.Data.Common;
using HelperLib.Data;

using System.Text.RegularExpressions;

namespace HelperLib.DAL
{
    public abstract class BaseDataTier
    {
        protected readonly string FBEGIN = "^"; //frequent begin
        protected readonly string FEND = "&"; //frequent end
        protected readonly string JOIN = "|"; //frequent join

        public BaseDataTier() { }

        #region DataReader Fillers
        protected virtual LiteSet Fill(DbDataReader dr, string sql, bool enforceTableName)
        {
            if (dr == null)
                return null;

            int suf = 1;
            var ls = new LiteSet();
            do
            {
                var dt = ls.Tables.Add();

                for (int i = 0; i < dr.FieldCount; i++)
                {
                    if (dt.Columns.Contains(dr.GetName(i)))
                        dt.Columns.Add(dr.GetName(i) + suf++, dr.GetFieldType(i));
                    else
                        dt.Columns.Add(dr.GetName(i), dr.GetFieldType(i));
                }

                if (dr.HasRows)
                    while (dr.Read())
                    {
                        var newRow = dt.NewRow();
                        dt.Rows.Add(newRow);
                        for (int i = 0; i < dr.FieldCount; i++)
                            newRow[i] = dr.GetValue(i);
                    }
            } while (dr.NextResult());

            if (enforceTableName && sql.Contains("SELECT") && !sql.Contains("INNER JOIN")) {
                string pattern = @"(?<= FROM )\s*[\w\[\]]+"; // Regex: the table name after ' FROM '
                var regex = new Regex(pattern, RegexOptions.IgnoreCase);
                var colMatches = regex.Matches(sql);

                if(colMatches.Count > 0 && ls.Tables.Count != colMatches.Count)
                    throw new Exception("DataSet tables and Regex Tables has MisMatch");

                // Loop and set
                for (int i = 0; i < colMatches.Count; i++) {
                    var dt = ls.Tables[i];
                    string val = colMatches[i].Value;
                    dt.TableName = val.Trim(' ', '-', '[', ']');
                }
            }

            if (!dr.IsClosed)
                dr.Close();
            return ls;
        }


        protected virtual LiteTable FillTable(DbDataReader dr)
        {
            if (dr == null)
                return null;

            int suf = 1;
            var dt = new LiteTable();
            for (int i = 0; i < dr.FieldCount; i++)
            {
                if (dt.Columns.Contains(dr.GetName(i)))
                    dt.Columns.Add(dr.GetName(i) + suf++, dr.GetFieldType(i));
                else
                    dt.Columns.Add(dr.GetName(i), dr.GetFieldType(i));
            }

            if (dr.HasRows)
                while (dr.Read())
                {
                    var newRow = dt.NewRow();
                    dt.Rows.Add(newRow);
                    for (int i = 0; i < dr.FieldCount; i++)
                        newRow[i] = dr.GetValue(i);
                }

            if (!dr.IsClosed)
                dr.Close();
            return dt;
        }
        #endregion
    }

}
