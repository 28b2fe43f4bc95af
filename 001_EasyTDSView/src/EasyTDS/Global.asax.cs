/*
 * Prepares the web application at start-up by emptying two folders under the application root. It
 * then hands the root path and a configuration loader to the business layer's configurator, and
 * runs a per-user configuration step as each session begins. Each folder is cleared in its own try
 * block, so a missing folder or a failed delete is logged and the remaining start-up steps still
 * run.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using Logging   = HelperLib.Logging.Logger;
using Configure = TdsBAL.Configurator.Configure;
using WebConfigurationManager = System.Web.Configuration.WebConfigurationManager;

namespace EasyTDS
{
    public class Global : System.Web.HttpApplication
    {
        public Global()
        {

        }

        protected void Application_Start(object sender, EventArgs e)
        {
            try
            {
                System.IO.DirectoryInfo dir =
                    new System.IO.DirectoryInfo(
                        System.Web.HttpRuntime.AppDomainAppPath + k.bi(808740718));
                // Only files directly inside the folder are deleted; subfolders and their contents
                // stay.
                foreach (System.IO.FileInfo the_file in dir.GetFiles())
                {
                    // A delete that throws skips the rest of that folder's files, because the
                    // catch sits outside the loop.
                    the_file.Delete();
                }
            }
            catch (Exception ex)
            {
                Logging.WriteException(ex, true);
            }
            try
            {
                System.IO.DirectoryInfo dir =
                    new System.IO.DirectoryInfo(
                        System.Web.HttpRuntime.AppDomainAppPath + k.bi(808740728));
                foreach (System.IO.FileInfo the_file in dir.GetFiles())
                {
                    the_file.Delete();
                }
            }
            catch (Exception ex)
            {
                Logging.WriteException(ex, true);
            }



            // The loader is passed as a method reference, so the configuration file is opened only
            // when the configurator calls it.
            Configure.ApplicationConfigure(System.Web.HttpRuntime.AppDomainAppPath, GetConfigFile);
        }
        private System.Configuration.Configuration GetConfigFile()
        {
            return
                WebConfigurationManager.OpenWebConfiguration(k.bi(808740695));
        }
        protected void Session_Start(object sender, EventArgs e)
        {
            Configure.PreUserConfigure();
        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {

        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {

        }

        protected void Application_Error(object sender, EventArgs e)
        {

        }

        protected void Session_End(object sender, EventArgs e)
        {

        }

        protected void Application_End(object sender, EventArgs e)
        {

        }
    }
}
