using System.Collections.Generic;
using System.IO;
using System.Web.UI;
using HelperLib.Conversion;
using HelperLib.DatabaseCompare;
using MySql.Data.MySqlClient;
using Xunit;

namespace EasyTDS.Tests
{
    /// <summary>Visible jobs: the support console's master-combo entry and the schema serialiser.</summary>
    [Collection("db")]
    public class SupportJobTests
    {
        private readonly DbFixture db;

        public SupportJobTests(DbFixture db) { this.db = db; }

        static Dictionary<string, object> Combo(string mode, string columns, params object[] values)
        {
            var data = new Dictionary<string, object>
            {
                ["_combo_rights"] = C.Encrypt("IUD"), ["_crudmode"] = mode, ["_tablename"] = "tblRegion",
                ["_autoidcolumn"] = "REGION_PID", ["_columnvalues"] = columns, ["_executeWith"] = ""
            };
            for (int i = 0; i < values.Length; i += 2) data[(string)values[i]] = values[i + 1];
            return data;
        }

        // Server.ComboMasterEntry (page method): insert, update and delete of the new row; the insert's answer
        // then stops in the hidden audit, not on a missing "@" key.
        [Fact]
        public void ComboMasterEntryInsertsAndUpdates()
        {
            var cols = "[tblRegion.REGIONCODE]=REGIONCODE,[tblRegion.REGIONNAME]=REGIONNAME";
            var ins = (Dictionary<string, object>)EasyTDS.View.Server.ComboMasterEntry(Combo("I", cols, "@REGIONCODE", "CMB", "@REGIONNAME", "Combo Region"));
            var id = C.Int(ins["@REGION_PID"]);
            Assert.True(id > 0);
            Assert.DoesNotContain("'@'", C.Str(ins["##ERROR##"]));

            EasyTDS.View.Server.ComboMasterEntry(Combo("U", "[tblRegion.REGIONNAME]=REGIONNAME", "@REGIONNAME", "Combo Region 2", "@REGION_PID", id));
            Assert.Equal("CMB:Combo Region 2", db.Scalar("SELECT CONCAT(REGIONCODE, ':', REGIONNAME) FROM tblRegion WHERE REGION_PID = @p0", id));
            EasyTDS.View.Server.ComboMasterEntry(Combo("D", "", "_AutoDefaultHandling", "", "@REGION_PID", id));
            Assert.Equal(0, C.Int(db.Scalar("SELECT COUNT(*) FROM tblRegion WHERE REGION_PID = @p0", id)));

            var denied = (Dictionary<string, object>)EasyTDS.View.Server.ComboMasterEntry(new Dictionary<string, object> { ["_crudmode"] = "I" });
            Assert.Equal("No Authorisation", denied["##ERROR##"]);
        }

        // DataBase_Serialise.btnSerializer_Click (MySQL): the schema of the connection's database, written with LosFormatter.
        [Fact]
        public void SchemaIsSerialised()
        {
            db.Scalar("CREATE OR REPLACE VIEW vregion10 AS SELECT RegionName FROM tblRegion WHERE REGION_PID > 10");
            var schema = new MyDatabase(db.ConnString, new MySqlConnectionStringBuilder(db.ConnString).Database);
            schema.LoadObjects();
            var writer = new StringWriter();
            new LosFormatter().Serialize(writer, schema);

            var back = (MyDatabase)new LosFormatter().Deserialize(writer.ToString());
            Assert.True(back.UserTables.ContainsKey("tblregion"));
            Assert.True(back.StoredProcs.ContainsKey("CertificateRegisterReport"));
            var name = (Column)((UserTable)back.UserTables["tblregion"]).Columns["RegionName"];
            Assert.Equal(new[] { "VARCHAR(100)", "YES" }, new[] { name.Length, name.IsNull });
            Assert.Equal("create or replace view `vregion10` as select `tblregion`.`regionname` as `regionname` from `tblregion` where `tblregion`.`region_pid` > 10;",
                ((HelperLib.DatabaseCompare.View)back.Views["vregion10"]).TextDefinition);
        }
    }
}
