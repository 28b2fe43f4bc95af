// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine), written from the project's calls.
// The .rpt layouts are not part of the project: a layout here is a text file whose lines name the report's
// stored procedure ("procedure <name>") and its parameter fields in the procedure's order
// ("parameter <name> number|date|string"). The procedure runs on the data source that the table's logon
// names (ConnectionInfo.DatabaseName, a connection string of the host's configuration, as a DSN would
// be), with the parameter values that the caller set, and its rows are the report's data.
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.IO;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    internal static class ReportLayout
    {
        internal static void Read(ReportDocument doc, string filename)
        {
            foreach (string line in File.ReadAllLines(filename))
            {
                string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (w.Length == 2 && w[0] == "procedure")
                    doc.Database.Tables.Add(new Table(w[1]));
                else if (w.Length == 3 && w[0] == "parameter")
                    doc.ParameterFields.Add(new ParameterField
                    {
                        Name = w[1],
                        ParameterValueType = w[2] == "number" ? ParameterValueKind.NumberParameter
                            : w[2] == "date" ? ParameterValueKind.DateParameter : ParameterValueKind.StringParameter
                    });
            }
        }

        // The rows of each procedure table that has its logon, as one DataSet; null when there is none.
        internal static DataSet Run(ReportDocument doc)
        {
            DataSet ds = new DataSet();
            foreach (Table t in doc.Database.Tables)
            {
                if (t.LogOnInfo == null)
                    continue;
                string name = t.LogOnInfo.ConnectionInfo.DatabaseName;
                ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings[name ?? string.Empty];
                if (cs == null)
                    throw new InvalidOperationException("No data source named '" + name + "' is configured.");
                using (DbConnection con = DbProviderFactories.GetFactory(cs.ProviderName).CreateConnection())
                {
                    con.ConnectionString = cs.ConnectionString;
                    con.Open();
                    DbCommand cmd = con.CreateCommand();
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = t.Location;
                    foreach (ParameterField f in doc.ParameterFields)
                    {
                        DbParameter p = cmd.CreateParameter();
                        p.ParameterName = "@" + f.Name;
                        p.Value = f.Value ?? DBNull.Value;
                        cmd.Parameters.Add(p);
                    }
                    DataTable dt = new DataTable(t.Name);
                    using (DbDataReader r = cmd.ExecuteReader())
                        dt.Load(r);
                    ds.Tables.Add(dt);
                }
            }
            return ds.Tables.Count > 0 ? ds : null;
        }
    }
}
