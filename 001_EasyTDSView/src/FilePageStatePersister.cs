/*
 * Keeps a page's view state in text files: Load reads the file named by _oldFile and Save writes
 * to _newFile, both given by the creator. A round trip works only if the next request's old file
 * is the one this request wrote.
 */
using System.IO;
using System.Web;
using System.Web.UI;

public class FilePageStatePersister : PageStatePersister
{
    public FilePageStatePersister(Page page, string _oldFile, string _newFile) : base(page)
    {
        _oldFileName = _oldFile;
        _newFileName = _newFile;
    }

    string _oldFileName = string.Empty;
    string _newFileName = string.Empty;

    /// <summary>
    /// Only ViewState passes through here; ControlState is neither read nor written. A missing old
    /// file makes File.OpenText throw.
    /// </summary>
    public override void Load()
    {
        //Load state of the current user form
        string viewState = LoadState();
        //deserializes the state (string)
        this.ViewState = StateFormatter.Deserialize(viewState);
    }

    public override void Save()
    {
        //Serialize the current state of the form
        string viewState = StateFormatter.Serialize(ViewState);
        //Save the state of the form on the hard drive
        SaveState(viewState);
    }

    private void SaveState(string state)
    {
        StreamWriter writer = null;
        // File.CreateText replaces any file already at that path.
        try
        {
            //target file
            writer = File.CreateText(_newFileName);
            //Write the state of the file to the text file on HD
            writer.Write(state);
            writer.Close();
        }
        //finally close the file
        finally
        {
            // This also runs when Write throws. After the Close in try has already run, a second
            // Close does nothing.
            if (writer != null)
            {
                writer.Close();
            }
        }
    }

    //Retreives the state of the web form.
    private string LoadState()
    {
        string viewState = string.Empty;
        StreamReader reader = null;
        try
        {
            reader = File.OpenText(_oldFileName);
            viewState = reader.ReadToEnd();
            reader.Close();
            return viewState;
        }
        finally
        {
            if (reader != null)
            {
                reader.Close();
            }
        }
    }
}
