/*
 * Test page with two jobs. Page_Load2 uses one Stopwatch to time the same 100,000-row fill and
 * filter work on a DataTable and on HelperLib's LiteTable. LoadData builds a 100-row LiteTable for
 * the dgData grid, and it runs whenever RadGrid asks for data through dgData_NeedDataSource.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using HelperLib.Conversion;

namespace EasyTDS
{
    public class WebForm1 : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        protected System.Web.UI.ScriptManager ScriptManager1;

        protected HelperLib.WebControls.ActionMessage act;

        protected HelperLib.WebControls.IconButton IconButton1;

        protected HelperLib.WebControls.IconButton IconButton2;

        protected HelperLib.WebControls.IconButton IconButton3;

        protected HelperLib.WebControls.IconButton IconButton4;

        protected HelperLib.WebControls.IconButton IconButton5;

        protected HelperLib.WebControls.IconButton IconButton6;

        protected HelperLib.WebControls.IconButton IconButton7;

        protected Telerik.Web.UI.RadGrid dgData;

        protected void Page_Load(object sender, EventArgs e)
        {
            act.ShowError("Hello World", "Welcome");
        }

        protected void Page_Load2(object sender, EventArgs e)
        {
            int ocnt;
            var sw = new System.Diagnostics.Stopwatch();

            // Reset before Start so each of the four timings below begins at zero, since the same
            // Stopwatch serves every phase.
            sw.Reset();
            sw.Start();

            var dateTime = DateTime.Now;
            var dt = new DataTable();
            dt.Columns.Add("col1");
            dt.Columns.Add("col2");
            dt.Columns.Add("col3", typeof(int));
            dt.Columns.Add("orders", typeof(int));
            dt.Columns.Add("lastDate", typeof(DateTime));
            // The key on col3 makes DataTable check each added row for a unique col3. The
            // LiteTable run below has no key, so the two insert timings do not cover the same
            // work.
            dt.PrimaryKey = new DataColumn[] { dt.Columns["col3"] };
            for (int cnt = 0; cnt < 100000; cnt++)
            {
                DataRow dr = dt.NewRow();
                // col1 holds "1" for even cnt and "2" for odd; col2 holds "1" only when cnt is a
                // multiple of 3.
                dr["col1"] = ((cnt % 2 == 0) ? 1 : 2).ToString();
                dr["col2"] = ((cnt % 3 == 0) ? 1 : 2).ToString();
                dr["col3"] = cnt;
                dr["lastDate"] = dateTime.AddDays(cnt);
                dt.Rows.Add(dr);
            }
            sw.Stop();
            var time_Insert = sw.ElapsedMilliseconds;

            sw.Reset();
            sw.Start();
            var dt1 = new HelperLib.Data.LiteTable();
            dt1.Columns.Add("col1");
            dt1.Columns.Add("col2");
            dt1.Columns.Add("col3", typeof(int));
            dt1.Columns.Add("orders", typeof(int));
            dt1.Columns.Add("lastDate", typeof(DateTime));
            for (int cnt = 0; cnt < 100000; cnt++)
            {
                HelperLib.Data.LiteRow dr = dt1.NewRow();
                dr["col1"] = ((cnt % 2 == 0) ? 1 : 2).ToString();
                dr["col2"] = ((cnt % 3 == 0) ? 1 : 2).ToString();
                dr["col3"] = cnt;
                dr["lastDate"] = dateTime.AddDays(cnt);
                dt1.Rows.Add(dr);
            }
            sw.Stop();
            var time_Insert_Lit = sw.ElapsedMilliseconds;

            sw.Reset();
            sw.Start();
            // Matches even-cnt rows dated after dateTime. Row 0 has lastDate equal to dateTime and
            // is left out, so the view holds cnt 2, 4, ..., 99998, which is 49,999 rows.
            dt.DefaultView.RowFilter = "col1 = 1 and lastDate > #" + dateTime.ToString("d/MMM/yyyy") + "#";
            ocnt = 0;
            for (int cnt = 0; cnt < dt.DefaultView.Count; cnt++)
            {
                ocnt++;
                // orders is not part of the filter, so writing it does not change which rows the
                // view holds while the loop walks it by index. Each row gets its 1-based position.
                dt.DefaultView[cnt]["orders"] = ocnt;
            }
            sw.Stop();
            var time = sw.ElapsedMilliseconds;

            sw.Reset();
            sw.Start();
            // Both col1 and col2 must be "1", so only rows whose cnt is a multiple of 6 can pass;
            // the col3 and lastDate bounds narrow that further.
            var rows = dt1.Select(po => (po["col1"]).ToString() == "1" && (po["col2"]).ToString() == "1" && C.Int(po["col3"]) > 100 && C.Int(po["col3"]) < 1000000 && C.Date(po["lastDate"]) > dateTime);
            var cnta = 0;
            foreach (var row in rows)
            {
                row["orders"] = ocnt;
                cnta++;
            }
            sw.Stop();
            var timeS = sw.ElapsedMilliseconds;
            dgData.DataSource = dt1;
        }

        protected void Page_Load1(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// RadGrid raises this whenever it needs rows, such as on first load, paging or sorting.
        /// Setting DataSource here is enough, because the grid binds it itself.
        /// </summary>
        protected void dgData_NeedDataSource(object sender, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
        {
            LoadData();
        }

        private void LoadData()
        {
            new DataTable();
            HelperLib.Data.LiteTable dt = new HelperLib.Data.LiteTable();
            dt.Columns.Add("col1", typeof(string));
            dt.Columns.Add("col2", typeof(int));
            for (int cnt = 0; cnt < 100; cnt++)
            {
                var nr = dt.NewRow();
                // Rows run from Hello0 with col2 = 0 up to Hello99 with col2 = 99.
                nr["col1"] = "Hello" + cnt;
                nr["col2"] = cnt;
                dt.Rows.Add(nr);
            }
            dt.Rows.Where(er => C.Int(er["col2"]) < 15);
            dgData.DataSource = dt;
        }
    }
}
