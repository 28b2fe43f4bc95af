using System.Configuration;
using System.IO;
using HelperLib.Configurator;
using HelperLib.Data;
using TdsBAL.Configurator;
using TdsBAL.Globals;
using Xunit;

// Tests share static configuration (HCfg, AppManager): run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EasyTDS.Tests
{
    public class StartJobTests
    {
        // Application_Start: Configure.ApplicationConfigure with the site's web.config, then Session_Start's
        // PreUserConfigure hands the engine and connection that web.config names to HCfg.
        [Fact]
        public void ApplicationConfigureLoadsTheSiteWebConfig()
        {
            var saved = HCfg.DBConfig;
            var site = Path.Combine(SiteFixture.Root, "001_EasyTDSView", "src");
            var map = new ExeConfigurationFileMap { ExeConfigFilename = Path.Combine(site, "web.config") };
            Configure.ApplicationConfigure(site + "/", () => ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None));
            var altconn = Configure.GetConfig().AppSettings.Settings["altconn"].Value;

            Assert.Equal(DatabaseEngine.MySql, AppManager.DatabaseEngine);
            Assert.Equal(altconn, AppManager.AltConnString);
            Assert.False(AppManager.IsLicensed);

            Configure.PreUserConfigure();
            Assert.Equal(DatabaseEngine.MySql, HCfg.DBConfig.DBEngine);
            var conn = HCfg.DBConfig.ConnString;
            HCfg.DBConfig = saved;
            Assert.Contains("port=3307", conn);
        }
    }
}
