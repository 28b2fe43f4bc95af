/*
 * Page base that replaces the framework's page state persister with a FileSystemPageStatePersister
 * whenever Globals.AppManager.PersistVSToFS is set, so view and control state go to files instead
 * of into the page.
 */
using System;
using System.Web;
using System.Web.UI;

namespace ViewStateToFS1
{
    /// <summary>
    /// Summary description for BasePageViewState
    /// </summary>
    public class BasePageViewState : System.Web.UI.Page
    {
        public BasePageViewState() { }

        private PageStatePersister _pageStatePersister;
        private string viewStateFile = "__ViewStateFile";


        private string viewStateFileID = Guid.NewGuid().ToString()
            + "-" + DateTime.Now.ToString("ddMMyyyyHHmmss");

        public string GetViewStateFilePath(string id)
        {
            // Builds View_State\<id>.Config under the application's physical root.
            return HttpRuntime.AppDomainAppPath + @"View_State\" + id + ".Config";
        }

        protected override PageStatePersister PageStatePersister
        {
            get
            {
                if (TdsBAL.Globals.AppManager.PersistVSToFS)
                {
                    // Created once per page object and then reused, so Load and Save in one
                    // request share the same instance.
                    if (_pageStatePersister == null)
                    {
                        _pageStatePersister = new FileSystemPageStatePersister(this);
                    }
                    return _pageStatePersister;
                }
                else
                {
                    return base.PageStatePersister;
                }
            }
        }

    }
}
