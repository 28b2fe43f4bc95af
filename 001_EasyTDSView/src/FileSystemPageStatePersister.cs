/*
 * Stores view state and control state as one serialized Pair in a file under ~/View_State. The
 * browser gets only that file's name, in a hidden __VIEWSTATEFILEPATH field, and Load reads the
 * field back on postback to reload the Pair; if the field is absent, the state stays unset.
 */
using System;
using System.Web;

using System.IO;
using System.Web.UI;


public class FileSystemPageStatePersister : PageStatePersister
{
    public FileSystemPageStatePersister(Page p) : base(p) { }

    public override void Load()
    {
        string filePath = HttpContext.Current.Request.Form["__VIEWSTATEFILEPATH"];
        if (!string.IsNullOrEmpty(filePath))
        {
            // GetFileName drops any folder part of the posted value, so the read always targets a
            // file directly inside View_State.
            string fileName = Path.GetFileName(filePath);
            string tempFilePath = HttpContext.Current.Server.MapPath("~/View_State/" + fileName);
            string savedData = File.ReadAllText(tempFilePath);
            Pair vs_cs = (Pair)StateFormatter.Deserialize(savedData);
            if (vs_cs != null)
            {
                ViewState = vs_cs.First;
                ControlState = vs_cs.Second;
            }
        }
    }

    public override void Save()
    {
        if (Page.Form != null)
        {
            if (ControlState != null || ViewState != null)
            {
                // The name is the tick count in hex, a dash, the session ID and a trailing dash
                // before .aspx. It needs session state, and every save writes a new file.
                string fileName = System.Convert.ToString(DateTime.Now.Ticks, 16) + "-" + HttpContext.Current.Session.SessionID + "-" + ".aspx";
                string localPath = HttpContext.Current.Server.MapPath("~/View_State/" + fileName);
                Pair vs_cs = new Pair(ViewState, ControlState);
                File.WriteAllText(localPath, StateFormatter.Serialize(vs_cs));
                string serverPath = string.Format("{0}<input type=\"hidden\" name=\"{1}\" value=\"{2}\" />", Environment.NewLine, "__VIEWSTATEFILEPATH", fileName);
                Page.Form.Controls.AddAt(0, new LiteralControl(serverPath));
            }
        }
    }
}
