/*
 * Answers a progress poll for an import. It reads the stored status for the key given in the
 * Status query value and replies with script that writes code, name or count, and the percentage
 * into the top window's 'progress' frame. When the percentage reaches 100, the stored status is
 * replaced with a new entity.
 */
using TdsBAL.DataImport;

namespace EasyTDS.View
{
    using System;
    using HelperLib;
    using HelperLib.Extensions;

    public partial class ProgressBarStatus : System.Web.UI.Page
    {
        private double percComplete = 0.0;

        protected void Page_Load(object sender, EventArgs e)
        {
            Response.CacheControl = TdsBAL.Keys.Common.OnNoStore;
            EntityProgStatus entity = ProgressInfo.GetEntityStatus(Request.QueryString[TdsBAL.Keys.Import.Status].C2Str());
            // Empty titles fall back to the default Name and Code labels.
            string nameTitle = entity.NameTitle == string.Empty ? TdsBAL.Keys.Import.Name : entity.NameTitle;
            string codeTitle = entity.CodeTitle == string.Empty ? TdsBAL.Keys.Import.Code : entity.CodeTitle;

            // The 'if' block opened here is closed by the brace appended when the script block is
            // registered.
            string showText = "if (top.frames['progress'] != null) { top.frames['progress'].document.all['";
            showText += TdsBAL.Keys.Import.StatusCode + "'].innerText = '" + codeTitle + " : " + entity.Code.JSEncode();
            showText += "'; top.frames['progress'].document.all['" + TdsBAL.Keys.Import.StatusName + "'].innerText = '" + nameTitle + " : ";
            showText += entity.Name.JSEncode() + "'; ";

            if (entity.ShowCount)
            {
                // With ShowCount the name element is overwritten with position/count, for example
                // 45/200.
                showText += "top.frames['progress'].document.all['" + TdsBAL.Keys.Import.StatusName + "'].innerText = '";
                showText += entity.CurrentPosition + "/" + entity.Count + "'; ";
            }

            // A Count of zero gives 0 percent instead of dividing by zero.
            if (entity.Count > 0)
                percComplete = Math.Floor(entity.CurrentPosition / entity.Count * 100);
            else
                percComplete = 0.0;

            // showText = showText.Replace("'", "\\'");  (the text is the script itself, not a quoted string)

            ClientScript.RegisterClientScriptBlock(this.GetType(), TdsBAL.Keys.Import.ShowStatus,
                @"<script language=" + TdsBAL.Keys.Common.Chr34 + @"Javascript" + TdsBAL.Keys.Common.Chr34 + ">" + showText + @"}</script>", false);

            ClientScript.RegisterClientScriptBlock(this.GetType(), TdsBAL.Keys.Import.ProgBar,
                @"<script language=" + TdsBAL.Keys.Common.Chr34 + @"Javascript" + TdsBAL.Keys.Common.Chr34 + ">" +
                TdsBAL.Keys.Import.JsProgBar + percComplete + @"%'; }</script>", false);

            // Resetting at 100 means the next poll for this key starts from a fresh status.
            if (percComplete == 100)
            {
                entity = new EntityProgStatus();
                ProgressInfo.SetEntityStatus(Request.QueryString[TdsBAL.Keys.Import.Status].C2Str(), entity);
            }
        }
    }
}
