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
            Assert.True(Regex.IsMatch(error, @"#(\d{6,}|[A-Z]\w+)"), page + ": " + (int)res.StatusCode + " " + error);
        }
    }
}
