/*
 * When Globals.AppManager.PersistVSToFS is set, this page base writes LosFormatter-serialized view
 * state to a file under View_State and posts the path in a hidden __ViewStateFile field; when the
 * flag is off, both overrides defer to BasePageDefault. On postback the posted value goes through
 * C.Decrypt and must resolve inside View_State and exist, or loading throws.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using EasyTDS.Web;
using HelperLib.Conversion;
using TdsBAL;
using Globals = TdsBAL.Globals;

namespace ViewStateToFS
{
    /// <summary>
    /// Summary description for BasePageViewState
    /// </summary>
    public class BasePageViewState : BasePageDefault
    {
        public BasePageViewState() { }
        private string viewStateFile = "__ViewStateFile";

        /// <summary>
        /// This is new for each page object, so every request writes its own file. The name is a
        /// GUID, a dash and a 14-digit day-month-year-hour-minute-second stamp.
        /// </summary>
        private string viewStateFileID = Guid.NewGuid().ToString()
            + "-" + DateTime.Now.ToString("ddMMyyyyHHmmss");

        public string ViewStateFilePath
        {
            get
            {
                // Returns the path after C.Encrypt. Save runs C.Decrypt on it to get the path it
                // writes, and the hidden field carries this same value.
                return C.Encrypt(HttpRuntime.AppDomainAppPath + @"View_State\" + viewStateFileID + ".Config");
            }
        }

        protected override void SavePageStateToPersistenceMedium(object viewState)
        {
            if (!Globals.AppManager.PersistVSToFS)
            {
                base.SavePageStateToPersistenceMedium(viewState); return;
            }
            LosFormatter formatter = new LosFormatter();
            System.IO.StringWriter stringWriter = new System.IO.StringWriter();

            formatter.Serialize(stringWriter, viewState);
            System.IO.StreamWriter myWriter = System.IO.File.CreateText(C.Decrypt(ViewStateFilePath));
            myWriter.Write(stringWriter.ToString());
            myWriter.Close();
            ScriptManager.RegisterHiddenField(this, viewStateFile, ViewStateFilePath);
        }

        protected override object LoadPageStateFromPersistenceMedium()
        {
            if (!Globals.AppManager.PersistVSToFS)
            {
                return base.LoadPageStateFromPersistenceMedium();
            }
            string _viewStateFilePath = C.Decrypt(Request.Form[viewStateFile]);
            // The path is checked before the file is opened, so a posted value pointing elsewhere
            // fails here instead of being read.
            if (!IsInViewStateFolder(_viewStateFilePath) || !System.IO.File.Exists(_viewStateFilePath))
            {
                throw new Exception("A file not found=" + _viewStateFilePath + ". Exception from BasePageViewState");
            }

            LosFormatter formatter = new LosFormatter();
            System.IO.StreamReader sp = System.IO.File.OpenText(_viewStateFilePath);
            string strState = sp.ReadToEnd();
            sp.Close();

            object state = formatter.Deserialize(strState);

            return state;
        }

        private static bool IsInViewStateFolder(string path)
        {
            if (string.IsNullOrEmpty(path)) return false;
            // GetFullPath on both sides collapses .. segments. View_State\..\web.config resolves
            // to the app root, lacks the View_State prefix, and returns false; a path GetFullPath
            // rejects also returns false.
            string baseDir = System.IO.Path.GetFullPath(HttpRuntime.AppDomainAppPath + @"View_State\");
            string fullPath;
            try
            {
                fullPath = System.IO.Path.GetFullPath(path);
            }
            catch (Exception)
            {
                return false;
            }
            return fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
        }

    }
}
