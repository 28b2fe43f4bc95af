#pragma warning disable 1591
namespace HelperLib.WebControls
{
    using System.ComponentModel;
    using System.Web.UI.WebControls;

    /// <summary>
    /// Submit button of the pages; posts back and raises Click like a Button.
    /// </summary>
    [DefaultProperty("Text")]
    public class IconButton : Button
    {
    }
}
