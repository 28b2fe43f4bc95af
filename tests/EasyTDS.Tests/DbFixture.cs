using System;
using System.IO;
using HelperLib.Configurator;
using HelperLib.Data;
using MySql.Data.MySqlClient;
using Xunit;

namespace EasyTDS.Tests
{
    /// <summary>
    /// A fresh database on the test MariaDB that test.sh starts (port EASYTDS_TEST_DB_PORT, default 3317),
    /// loaded from 003_TdsBAL/db/schema.sql, with HCfg pointed at it through the mysql engine.
    /// </summary>
    public class DbFixture
    {
        public readonly string ConnString;

        public DbFixture()
        {
            var port = Environment.GetEnvironmentVariable("EASYTDS_TEST_DB_PORT") ?? "3317";
            var server = "server=127.0.0.1;port=" + port + ";uid=root;pwd=;AllowUserVariables=true;";
            var schema = File.ReadAllText(Path.Combine(SiteFixture.Root, "003_TdsBAL", "db", "schema.sql"));
            using (var con = new MySqlConnection(server))
            {
                con.Open();
                new MySqlCommand("DROP DATABASE IF EXISTS easytds_test; CREATE DATABASE easytds_test; USE easytds_test;", con).ExecuteNonQuery();
                var script = new MySqlScript(con, schema);
                script.Execute();
            }
            ConnString = server + "database=easytds_test;";
            HCfg.CreateDBConfiguration(ConnString, DatabaseEngine.MySql);
        }

        public object Scalar(string sql, params object[] values)
        {
            using (var con = new MySqlConnection(ConnString))
            {
                con.Open();
                var cmd = new MySqlCommand(sql, con);
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                return cmd.ExecuteScalar();
            }
        }
    }

    [CollectionDefinition("db")]
    public class DbCollection : ICollectionFixture<DbFixture> { }
}
