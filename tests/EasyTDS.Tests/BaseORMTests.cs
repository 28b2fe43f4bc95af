using System;
using System.Collections.Generic;
using System.Data;
using HelperLib.DAL;
using HelperLib.Data;
using HelperLib.ORM;
using Xunit;

namespace EasyTDS.Tests
{
    public class BaseORMTests
    {
        /// <summary>Records the last statement; answers GetValue/GetRecord with set values.</summary>
        private sealed class FakeTier : IDataTier
        {
            public string Sql;
            public Dictionary<string, object> Params;
            public object Value;
            public Dictionary<string, object> Record;

            private T Keep<T>(string sql, Dictionary<string, object> p, T result) { Sql = sql; Params = p; return result; }

            public string ErrorMessage { get; set; } = string.Empty;
            public bool Execute(string strsql) { return Keep(strsql, null, true); }
            public bool Execute(string strsql, Dictionary<string, object> p) { return Keep(strsql, p, true); }
            public bool BulkExecute(string strsql, Dictionary<string, object> p, Func fn) { return false; }
            public void BeginConnection_Live() { }
            public bool Execute_Live(string strsql, Dictionary<string, object> p) { return false; }
            public void CloseConnection_Live() { }
            public LiteTable GetLiteTable(string strsql, Dictionary<string, object> p) { return null; }
            public LiteSet GetLiteSet(string strsql, Dictionary<string, object> p) { return null; }
            public Dictionary<string, object> GetRecord(string strsql, Dictionary<string, object> p) { return Keep(strsql, p, Record); }
            public object GetValue(string strsql, Dictionary<string, object> p) { return Keep(strsql, p, Value); }
            public DataTable GetDataTable(string strsql, Dictionary<string, object> p) { return null; }
            public DataSet GetDataSet(string strsql, Dictionary<string, object> p) { return null; }
            public List<Dictionary<string, object>> GetPagedList(string strsql, Dictionary<string, object> p, int pageIndex, int recordCount, string indexColumn, string sortKey, out int totalRecords) { totalRecords = 0; return null; }
            public bool RecordsFound(string strsql, Dictionary<string, object> p) { return false; }
        }

        /// <summary>Metadata as TblBank's.</summary>
        private sealed class Bank : BaseORM
        {
            public Bank(IDataTier dtr) : base(dtr)
            {
                Store = new Dictionary<string, ColumnInfo>(StringComparer.OrdinalIgnoreCase);
                Meta = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                Meta["TableName"] = "BankMaster";
                Meta["PrimaryKeyName"] = "BankPid";
                Meta["AutoIncrement"] = true;
                Store["CompanyFid"] = new ColumnInfo("CompanyFid", false, false, false, false, SqlDbType.Int, 0);
                Store["BankPid"] = new ColumnInfo("BankPid", true, true, true, false, SqlDbType.Int, 0);
                Store["Bankcode"] = new ColumnInfo("Bankcode", false, false, false, true, SqlDbType.VarChar, 45);
            }

            public void Set(string column, object value)
            {
                Store[column].Value = value;
                Store[column].ValueSet = true;
            }

            public object Get(string column) { return Store[column].Value; }
        }

        [Fact]
        public void CreateInsertsSetColumnsAndReadsBackIdentity()
        {
            FakeTier tier = new FakeTier { Value = 42UL };
            Bank bank = new Bank(tier);
            bank.Set("CompanyFid", 7);
            bank.Set("Bankcode", "SBI");
            bank.Set("BankPid", null);

            Assert.True(bank.Create());
            Assert.Equal("INSERT INTO [BankMaster] ([CompanyFid], [Bankcode]) VALUES (@CompanyFid, @Bankcode); SELECT LAST_INSERT_ID()", tier.Sql);
            Assert.Equal(2, tier.Params.Count);
            Assert.Equal(7, tier.Params["@CompanyFid"]);
            Assert.Equal("SBI", tier.Params["@Bankcode"]);
            Assert.Equal(42, bank.Get("BankPid"));
        }

        [Fact]
        public void UpdateAndDeleteUseTheKey()
        {
            FakeTier tier = new FakeTier();
            Bank bank = new Bank(tier);
            bank.Set("BankPid", 5);
            bank.Set("Bankcode", null);

            bank.Update();
            Assert.Equal("UPDATE [BankMaster] SET [Bankcode]=@Bankcode WHERE [BankPid]=@BankPid", tier.Sql);
            Assert.Equal(DBNull.Value, tier.Params["@Bankcode"]);
            Assert.Equal(5, tier.Params["@BankPid"]);

            bank.Delete();
            Assert.Equal("DELETE FROM [BankMaster] WHERE [BankPid]=@BankPid", tier.Sql);
            Assert.Single(tier.Params);
            Assert.Equal(5, tier.Params["@BankPid"]);
        }

        [Fact]
        public void LoadSelectsBySetValuesAndFillsFirstRow()
        {
            FakeTier tier = new FakeTier
            {
                Record = new Dictionary<string, object> { { "companyfid", 3L }, { "BankPid", 5 }, { "Bankcode", DBNull.Value } }
            };
            Bank bank = new Bank(tier);
            bank.Set("BankPid", 5);

            bank.Load(string.Empty);
            Assert.Equal("SELECT [CompanyFid], [BankPid], [Bankcode] FROM [BankMaster] WHERE [BankPid]=@BankPid", tier.Sql);
            Assert.Equal(5, tier.Params["@BankPid"]);
            Assert.Equal(3, bank.Get("CompanyFid"));
            Assert.Null(bank.Get("Bankcode"));

            bank.Load("Bankcode = @code");
            Assert.Equal("SELECT [CompanyFid], [BankPid], [Bankcode] FROM [BankMaster] WHERE Bankcode = @code", tier.Sql);
        }
    }
}
