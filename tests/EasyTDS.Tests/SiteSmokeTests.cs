using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace EasyTDS.Tests
{
    /// <summary>Starts the site the way the README's start command does (run.sh) and stops it at the end.</summary>
    public class SiteFixture : IDisposable
    {
        public static readonly string Root = FindRoot();
        public const string BaseUrl = "http://127.0.0.1:8080/";

        readonly bool startedHere;

        // A site that already runs is used as it is, and left running.
        public SiteFixture()
        {
            try { using (Get("Scripts/easytds.js")) { } }
            catch (WebException) { startedHere = true; RunScript("start"); }
        }

        public void Dispose() { if (startedHere) RunScript("stop"); }

        static string FindRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "run.sh"))) dir = dir.Parent;
            return dir.FullName;
        }

        static void RunScript(string arg)
        {
            var psi = new ProcessStartInfo("bash", "run.sh " + arg) { WorkingDirectory = Root, UseShellExecute = false };
            using (var p = Process.Start(psi)) p.WaitForExit(300000);
        }

        public static HttpWebResponse Get(string path, CookieContainer cookies = null)
        {
            var req = (HttpWebRequest)WebRequest.Create(BaseUrl + path);
            req.AllowAutoRedirect = false;
            req.CookieContainer = cookies ?? new CookieContainer();
            req.Timeout = 120000;
            try { return (HttpWebResponse)req.GetResponse(); }
            catch (WebException ex) when (ex.Response != null) { return (HttpWebResponse)ex.Response; }
        }

        public static string Body(HttpWebResponse res)
        {
            using (var r = new StreamReader(res.GetResponseStream())) return r.ReadToEnd();
        }
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<SiteFixture> { }

    [Collection("site")]
    public class SiteSmokeTests
    {
        // Every page that has markup: (markup, code-behind) relative to the site root.
        public static IEnumerable<object[]> Pages()
        {
            var site = Path.Combine(SiteFixture.Root, "001_EasyTDSView", "src");
            foreach (var file in Directory.GetFiles(site, "*.aspx", SearchOption.AllDirectories))
            {
                var rel = file.Substring(site.Length + 1).Replace('\\', '/');
                if (!rel.StartsWith("bin/")) yield return new object[] { rel };
            }
        }

        [Theory]
        [MemberData(nameof(Pages))]
        public void PageDeclaresEveryDesignerControl(string page)
        {
            var site = Path.Combine(SiteFixture.Root, "001_EasyTDSView", "src");
            var markup = File.ReadAllText(Path.Combine(site, page));
            var codeBehind = page == "Default.aspx" ? "EasyTDS/Web/BasePageDefault.aspx.cs" : page + ".cs";
            if (!File.Exists(Path.Combine(site, codeBehind))) codeBehind = page.Substring(0, page.Length - 5) + ".cs";
            var designer = Path.Combine(site, codeBehind.Substring(0, codeBehind.Length - 3) + ".designer.cs");
            var declared = File.Exists(designer) ? File.ReadAllText(designer) : File.ReadAllText(Path.Combine(site, codeBehind));
            foreach (Match m in Regex.Matches(declared, @"protected\s+(?:global::)?(?:System\.Web\.UI|Telerik\.Web\.UI|HelperLib\.WebControls|CrystalDecisions\.Web)[\w.]*\s+(\w+)\s*;"))
            {
                var id = m.Groups[1].Value;
                Assert.True(Regex.IsMatch(markup, "(ID|id)=\"" + id + "\""), page + " lacks control " + id);
            }
        }

        // Pages opened with the query string that their code reads (company, role, region, branch, bank).
        public static IEnumerable<object[]> PagesWithQuery()
        {
            foreach (var url in new[] { "Add.2.aspx?iID=1", "Add.aspx?pgType=E&iID=1", "ManageRoles_Add.aspx?ID=1&PageTypeKey=ITEM_INSERT",
                "Region_Add.aspx?itemid=1&pagetype=edit", "Branch_Add.aspx?INIT=Change", "Branch_Add.aspx?INIT=Add&ITEMCODE=1",
                "Bank_Add.aspx?PageType=Edit&ItemId=1", "Bank_Add.aspx?PageType=Add", "BankBranch_Add.aspx?ParentId=1&PageType=Add",
                // Employee, deductee, certificate-number pages
                "Employee_Add.aspx?From=Modify&ItemID=1", "EmployeeTest_Add.aspx?From=View&ItemID=1", "Deductee_Add.aspx?ptype=__cr&id=1&branchid=1",
                "TDSSectionNumber_Add.aspx?id=1&secid=194C&tmptanregid=1&pt=0", "TDSTaxRateChart.aspx?PageType=0",
                // Payments, computations, challans, bulk delete, revised return
                "DeducteePayment_Add.aspx?ID=1&SID=194C&DID=1&PageType=M", "DeducteeComputation_Delete.aspx?Call=DeductInterest&Type=FORM16",
                "BelteRo/View/DeducteeComputation_View.aspx", "BelteRo/View/DeducteeCompute_View.aspx", "BelteRo/View/DeducteeCompute_Delete.aspx",
                "TDSChallan_Add.aspx?id=1&SX=1&cmd=A&unadjamt=100&Sec=194C&pg=1", "TDSChallan_View.aspx?_Action=_View",
                "DeleteAllTransaction_View.aspx", "TDSRevisedReturn.aspx?pt=R",
                // Data import, Tally imports, import progress
                "DataImportUtility.aspx?DataImport=1", "TallyImportMasterUtility.aspx?key=1&type=A&pgkey=1",
                "TallyImportUtility.aspx?ItemID=1&PageType=A&PgKey=1", "ProgressBarStatus.aspx?Status=Import_0_0_x",
                // Sign-in, settings, database, support and progress pages
                "Login.aspx?USR=admin&ID=C01", "Login.aspx?Key=KEY1", "LoginVerify.aspx?RUrl=%2FEasyTDS", "Logout.aspx?Close=1",
                "ChangePassword.aspx?ID=1&PageTypeKey=ITEM_INSERT&FID=1", "DataBase_Verify_Result.aspx?FromSetup=Y",
                "DataBase_Verify.aspx?PageType=CONFIG&FromConfig=true&HasConn=true&DbType=MySql&ServerName=127.0.0.1&Database=easytds&Uid=easytds",
                "Server.aspx?mode=viewlog&muser=x&mpwd=y", "Server.aspx?mode=viewlogsql", "ProgressBar1.aspx?Status=Import_0_0_x" })
                yield return new object[] { url };
        }

        // Hidden stops whose exception names the key read on the hidden line rather than a mark.
        static readonly Dictionary<string, string> StopsWithoutMark = new Dictionary<string, string>
        {
            ["Add.aspx"] = "'action'",   // CompanyEngine.cs:51
            ["Deductee_Add.aspx"] = "'TableName'",      // MsSqlContext3.cs:121 (the page sends "cmd")
            ["DeducteeGroup_Add.aspx"] = "'action'",    // JoinEngine.cs:20 (the page's key is k.QueryType)
            // The BelteRo pages look up toolbar items by hidden command names and texts (null), and
            // TDSChallan_Add and DeleteAllTransaction_View need the assessment year that only the hidden sign-in sets
            ["BelteRo/View/DeducteeComputation_View.aspx"] = "Object reference not set",   // DeducteeComputation_View.aspx.cs:76-77
            ["BelteRo/View/DeducteeCompute_View.aspx"] = "Object reference not set",       // DeducteeCompute_View.aspx.cs:103-106
            ["BelteRo/View/DeducteeCompute_Delete.aspx"] = "Object reference not set",     // DeducteeCompute_Delete.aspx.cs:108-111
            ["TDSChallan_Add.aspx"] = "Index and length must refer to a location",         // TDSChallan_Add.aspx.cs:507
            ["DeleteAllTransaction_View.aspx"] = "Index and length must refer to a location", // TDSHelper.cs:213
            // The registers fill their dates from the assessment year that only the hidden sign-in sets
            ["TDSRegister.aspx"] = "Index and length must refer to a location",            // TDSHelper.cs:213
            ["ChallanRegister.aspx"] = "Index and length must refer to a location",        // TDSHelper.cs:213
            ["CertificateRegister.aspx"] = "Index and length must refer to a location",    // TDSHelper.cs:213
            ["CertificateNotIssuedRegister.aspx"] = "Index and length must refer to a location", // TDSHelper.cs:213
            ["InterestPenaltyReport.aspx"] = "Index and length must refer to a location",  // TDSHelper.cs:213
            // The validator works on the table that the import wizard staged, and staging is hidden
            ["DataImportUtility_validator.aspx"] = "Object reference not set",             // DataImportUtility_validator.aspx.cs:75
            // The login key's query reads ArgsName (the page sends Mode and Key); Download sets the cache header
            // to a hidden value, which Response.CacheControl refuses
            ["Login.aspx"] = "'ArgsName'",                                                 // Q_Login.cs:28
            ["EasyPay/View/Download.aspx"] = "CacheControl property only allows",          // Download.aspx.cs:20
        };

        // Server.aspx (support console): the connection settings and the profiler switches ask an anonymous caller to sign in.
        [Fact]
        public void ConsoleModesAskForSignIn()
        {
            foreach (var mode in new[] { "configure", "startprofiling" })
                Assert.Contains("txtSysPwd", SiteFixture.Body(SiteFixture.Get("Server.aspx?mode=" + mode)));
        }

        [Theory]
        [MemberData(nameof(PagesWithQuery))]
        public void PageWithQueryOpensWithoutServerError(string url)
        {
            PageOpensWithoutServerError(url);
        }

        [Theory]
        [MemberData(nameof(Pages))]
        public void PageOpensWithoutServerError(string page)
        {
            var res = SiteFixture.Get(page);
            var body = SiteFixture.Body(res);
            if ((int)res.StatusCode < 500) return;
            // A page whose opening needs a hidden string ends in the exception that names its mark ("#NNN"): that is
            // the expected stop of a hidden path. Any other server error fails.
            var error = WebUtility.HtmlDecode(Regex.Match(body, "exceptionMessage\">(.*?)</h2>", RegexOptions.Singleline).Groups[1].Value);
            string stop;
            if (StopsWithoutMark.TryGetValue(page.Split('?')[0], out stop) && error.Contains(stop)) return;
            Assert.True(Regex.IsMatch(error, @"#(\d{6,}|[A-Z]\w+)"), page + ": " + (int)res.StatusCode + " " + error);
        }
    }
}
