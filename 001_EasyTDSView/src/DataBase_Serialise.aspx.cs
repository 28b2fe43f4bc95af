/*
 * Captures a database's schema objects and the rows of chosen tables and writes each to an XML
 * file under the site's XML folder, with MySQL or SQL Server picked by radio buttons.
 * btnSerializer_Click builds a MyDatabase or MsDatabase from a connection string, loads its
 * objects, serialises the whole object with LosFormatter and saves the text as Schema.Xml. btnMenu
 * reads a comma-separated table list from a hidden field and runs one multi-statement SELECT
 * batch. It fills a DataSet, renames its tables after that list and passes it to C.Serialize.
 * GetFilter adds a row filter for a single table.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
// using TdsBAL.Controller; (namespace not in the project)
using TdsBAL.Model;
using HelperLib.DatabaseCompare;
using System.Data.SqlClient;
using HelperLib.Conversion;

namespace EasyTDS.View
{
    public partial class DataBase_Serialise : EasyTDS.Web.BasePageDefault
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        protected void btnSerializer_Click(object sender, EventArgs e)
        {
            string Path = string.Empty;
            object _output = new object();

            if (rdoMy.Checked )
            {
                Path = "~/XML/MySQL/Schema.Xml";
                // The database name comes from parsing the same connection string, so
                // "Server=h;Database=shop" yields "shop"; the SQL Server branch passes
                // string.Empty instead.
                _output = new MyDatabase(this.txtMY_Db.Text, new MySql.Data.MySqlClient.MySqlConnectionStringBuilder(this.txtMY_Db.Text).Database);
                ((MyDatabase)_output).LoadObjects();
            }
            else if (rdoMs.Checked)
            {
                Path = "~/XML/SQL/Schema.Xml";
                _output = new MsDatabase(this.txtMS_Db.Text, string.Empty);
                ((MsDatabase)_output).LoadObjects();  
            }


            // LosFormatter turns the whole object graph into one text string, so the object is
            // written entirely in memory before any file is opened.
            System.Web.UI.LosFormatter formatter = new System.Web.UI.LosFormatter();
            System.IO.StringWriter writer = new System.IO.StringWriter();
            formatter.Serialize(writer, _output);
            string serial = writer.ToString();
            // FileMode.Create replaces any existing Schema.Xml at that path.
            System.IO.FileStream fs = new System.IO.FileStream(Server.MapPath(Path), System.IO.FileMode.Create);
            System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);
            writer.Close();
            sw.Write(serial);
            // Closing the StreamWriter flushes the buffered text before the underlying FileStream
            // is closed.
            sw.Close();
            fs.Close();            
        }

        protected void btnMenu(object sender, EventArgs e)
        {
            string tables = hdnTables.Value;
            // A value such as "Menu, MenuItem," splits into "Menu", " MenuItem" and "", and the
            // empty piece is skipped by the trimmed-empty checks below.
            string[] arr = tables.Split(',');
            DataSet ds = new DataSet();
            string sql = string.Empty;
            string Path = string.Empty;
            if (rdoMy.Checked)
            {
                Path = "~/XML/MySQL/EasyTDS.xml";
                // Backticks inside a name are doubled; "MenuItem" becomes "SELECT * FROM
                // `MenuItem` where IsMobile = 0; ", and each statement adds one table to the
                // DataSet.
                foreach (string item in arr)
                    if (item.Trim(new char[] { ',', ' ' }) != String.Empty)
                        sql += "SELECT * FROM `" + item.Trim(new char[] { ',', ' ' }).Replace("`", "``") + "`" + GetFilter(item.Trim(new char[] { ',', ' ' })) + "; ";
                MySql.Data.MySqlClient.MySqlConnection con = new MySql.Data.MySqlClient.MySqlConnection(txtMY_Menu.Text);
                MySql.Data.MySqlClient.MySqlDataAdapter sda = new MySql.Data.MySqlClient.MySqlDataAdapter(sql, con);
                sda.Fill(ds);
                con.Close();
            }
            else if (rdoMs.Checked)
            {
                for (int i = 0; i < arr.Length; i++)
                {

                    string item = arr[i];
                    string tblName = item.Trim(new char[] { ',', ' ' });
                    string IDS = "IDENTITY_INSERT [" + tblName + "] ON";

                    if (tblName != String.Empty)
                        sql += "PRINT N'" + tblName.Replace("'", "''") + ": " + IDS.Replace("'", "''") + "'; SELECT * FROM [" + tblName.Replace("]", "]]") + "]" + GetFilter(tblName) + ";  ";
                }
                sql = sql.Trim(new char[] { ';' });
                Path = "~/XML/SQL/EasyTDS.xml";
                SqlConnection con = new SqlConnection(txtMS_Menu.Text);
                SqlDataAdapter sda = new SqlDataAdapter(sql, con);
                sda.Fill(ds);
                con.Close();
            }

            if (ds != null)
            {
                // The adapter names result tables Table, Table1 and so on in statement order; this
                // loop replaces each with the list entry at the same position.
                for (int i = 0; i < ds.Tables.Count; i++)
                {
                    string item = arr[i];
                    if (item.Trim(new char[] { ',', ' ' }) != string.Empty)
                    {
                        ds.Tables[i].TableName = arr[i].Trim(new char[] { ',', ' ' });
                    }
                }
                C.Serialize(Server.MapPath(Path),ds);
            }
        }

        public string GetFilter(string tbl)
        {
            // The match ignores case, and the returned text starts with a space so it can follow
            // the closing quote of the table name directly.
            if (tbl.ToLower()=="menuitem") {
                return " where IsMobile = 0";
            }
            return string.Empty ;

        }
            
    }
}
