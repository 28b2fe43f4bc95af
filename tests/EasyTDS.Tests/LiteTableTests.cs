using System.Collections.Generic;
using System.Data;
using HelperLib.Data;
using HelperLib.Extensions;
using Xunit;

namespace EasyTDS.Tests
{
    public class LiteTableTests
    {
        private static LiteTable Make()
        {
            LiteTable t = new LiteTable { TableName = "Pay" };
            t.Columns.Add("Code");
            t.Columns.Add("Amount", typeof(double));
            foreach (var v in new[] { new object[] { "A", 10.0 }, new object[] { "B", 20.5 }, new object[] { "C", 30.0 } })
            {
                LiteRow r = t.NewRow();
                r["Code"] = v[0];
                r["Amount"] = v[1];
                t.Rows.Add(r);
            }
            t.PrimaryKey = new LiteColumn[] { t.Columns["Code"] };
            return t;
        }

        [Fact]
        public void SelectFindSumFilterAndJson()
        {
            LiteTable t = Make();
            List<LiteRow> big = t.Select(r => r["Amount"].C2Dbl() > 15);
            Assert.Equal(2, big.Count);
            Assert.Equal("C", t.SelectFirst(r => r["Amount"].C2Dbl() > 25)["Code"]);
            Assert.Null(t.SelectFirst(r => r["Amount"].C2Dbl() > 100));
            Assert.Equal(60.5, t.Sum(r => r["Amount"].C2Dbl()));
            Assert.Equal(50.5, t.Sum(r => r["Amount"].C2Dbl(), r => (string)r["Code"] != "A"));
            Assert.Same(t.Rows[1], t.Rows.Find("b"));

            t.DefaultView.RowFilter = r => (string)r["Code"] != "B";
            LiteTable view = t.DefaultView.ToTable();
            Assert.Equal(2, view.Rows.Count);

            DataTable dt = t.ToDataTable();
            Assert.Equal(3, dt.Rows.Count);
            Assert.Equal(20.5, dt.Rows[1]["Amount"]);

            string json = t.ToJSON("Code");
            Assert.Contains("\"Code\":\"B\"", json.Replace(" ", "").Replace("\r", "").Replace("\n", ""));
            Assert.DoesNotContain("Amount", json);
            Assert.StartsWith("{\"data\": [", json);
        }
    }
}
