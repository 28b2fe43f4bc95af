using System;
using System.Collections.Generic;
using System.Data;
using HelperLib.Configurator;
using HelperLib.Data;
using HelperLib.Enums;
using HelperLib.MySql;
using TdsBAL.Model;
using TdsBAL.ORM;
using Xunit;

namespace EasyTDS.Tests
{
    [Collection("db")]
    public class DatabaseJobTests
    {
        private readonly DbFixture db;

        public DatabaseJobTests(DbFixture db)
        {
            this.db = db;
        }

        [Fact]
        public void BankAdd_InsertsRowAndLoadDataReadsItBack()
        {
            // The Hash that Bank_Add.btnSubmit_Click builds; Ctr.Create calls Save(Hash, CRUDMode.Save).
            var hash = new Dictionary<string, object>
            {
                ["Mode"] = "Bank_Save", ["BankPid"] = 0, ["BankCode"] = "DBJ-SBI", ["BankName"] = "State Bank",
                ["BankAddress"] = "Mumbai", ["AcLength"] = "11"
            };
            Assert.IsType<MySqlDataTier>(HCfg.NewDatatier);

            // The row is written, then the audit stops at MsSqlContext4's hidden Mode key.
            var ex = Assert.Throws<KeyNotFoundException>(() => new M_Bank().Save(hash, CRUDMode.Save));
            Assert.Contains("#2044104540", ex.Message);
            int id = Convert.ToInt32(hash["BankPid"]);
            Assert.True(id > 0);
            Assert.Equal("State Bank", db.Scalar("SELECT Bankname FROM BankMaster WHERE BankPid=@p0 AND Bankcode=@p1", id, "DBJ-SBI"));

            // Bank_Add.LoadData: Ctr.Load(new TblBank { BankPid = ItemID }).
            var model = new M_Bank();
            var bank = new TblBank { BankPid = id };
            model.Load(bank);
            Assert.Equal(Result.Ok, model.ResultType);
            Assert.Equal("DBJ-SBI", bank.Bankcode);
            Assert.Equal("Mumbai", bank.BankhOaddress);
            Assert.Equal(11, bank.Accountwidth);
        }

        [Fact]
        public void BankAdd_RefusesADuplicateCodeAndKeepsItsOwnOnUpdate()
        {
            Func<string, string, CRUDMode, Dictionary<string, object>> save = (pid, code, mode) =>
            {
                var hash = new Dictionary<string, object>
                {
                    ["Mode"] = "Bank_Save", ["BankPid"] = pid, ["BankCode"] = code, ["BankName"] = "Bank " + code,
                    ["BankAddress"] = "Pune", ["AcLength"] = "12"
                };
                // Each save ends at the audit's hidden Mode key, after the bank row is written or refused.
                Assert.Throws<KeyNotFoundException>(() => new M_Bank().Save(hash, mode));
                return hash;
            };
            Func<string, object> count = code => db.Scalar("SELECT COUNT(*) FROM BankMaster WHERE Bankcode=@p0", code);

            int first = Convert.ToInt32(save("0", "UNQ-A", CRUDMode.Save)["BankPid"]);
            save("0", "UNQ-B", CRUDMode.Save);
            save("0", "UNQ-A", CRUDMode.Save);
            Assert.Equal(1L, count("UNQ-A"));
            Assert.Equal(1L, count("UNQ-B"));

            // Editing the first bank and keeping its code updates it; taking the second's code does not.
            save(first.ToString(), "UNQ-A", CRUDMode.Update);
            Assert.Equal("Pune", db.Scalar("SELECT BankhOaddress FROM BankMaster WHERE BankPid=@p0", first));
            save(first.ToString(), "UNQ-B", CRUDMode.Update);
            Assert.Equal(1L, count("UNQ-A"));

            // The refusal is the tier's error, which SetResultStatus reports.
            var dtr = new MySqlDataTier(db.ConnString);
            var bank = new TblBank(dtr) { Bankcode = "UNQ-B", CompanyFid = (int)db.Scalar("SELECT CompanyFid FROM BankMaster WHERE BankPid=@p0", first) };
            bank.ColumnInfo["Bankcode"].SetUniqueConstraints("CompanyFid");
            Assert.False(bank.Create());
            Assert.Contains("UNQ-B", dtr.ErrorMessage);
        }

        [Fact]
        public void MySqlDataTier_PagingIdentityAndErrors()
        {
            var dtr = new MySqlDataTier(db.ConnString);

            // Identity: an auto primary key ColumnInfo without a value gets the new id; [names] resolve.
            var key = new ColumnInfo("BankPid", true, true, true, false, SqlDbType.Int, 0);
            for (int i = 1; i <= 5; i++)
            {
                key.Value = null;
                Assert.True(dtr.Execute("INSERT INTO [BankMaster] ([CompanyFid], [Bankcode]) VALUES (@c, @code)",
                    new Dictionary<string, object> { ["@BankPid"] = key, ["@c"] = 907, ["@code"] = "P" + i }), dtr.ErrorMessage);
                Assert.Equal(db.Scalar("SELECT MAX(BankPid) FROM BankMaster"), key.Value);
            }

            // Paging: zero-based page of LIMIT/OFFSET in sortKey order, total from the whole query.
            int total;
            var page = dtr.GetPagedList("SELECT [Bankcode] FROM [BankMaster] WHERE [CompanyFid]=@c",
                new Dictionary<string, object> { ["@c"] = 907 }, 1, 2, "BankPid", "Bankcode DESC", out total);
            Assert.Equal(5, total);
            Assert.Equal(new[] { "P3", "P2" }, page.ConvertAll(r => (string)r["Bankcode"]));

            // Errors: no exception, false/null and the server's text in ErrorMessage, cleared by the next call.
            Assert.False(dtr.Execute("UPDATE [NoSuchTable] SET [x]=@x", new Dictionary<string, object> { ["@x"] = 1 }));
            Assert.Contains("nosuchtable", dtr.ErrorMessage.ToLower());
            Assert.Null(dtr.GetValue("SELECT [x] FROM [NoSuchTable]", null));
            Assert.NotEmpty(dtr.ErrorMessage);
            Assert.Equal(5L, Convert.ToInt64(dtr.GetValue("SELECT COUNT(*) FROM [BankMaster] WHERE [CompanyFid]=@c", new Dictionary<string, object> { ["@c"] = 907 })));
            Assert.Equal(string.Empty, dtr.ErrorMessage);
        }
    }
}
