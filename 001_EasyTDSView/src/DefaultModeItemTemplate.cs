/*
 * Builds a small drop-down for each row of a Telerik grid column, offering the values L and S.
 * When the row is data-bound, it selects whichever value is stored in that row's named field. The
 * field name is fixed when the template is created and is read back during each row's binding.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using HelperLib.Extensions;


namespace EasyTDS.View
{
    public class DefaultModeItemTemplate : ITemplate
    {
        string fieldName = string.Empty;

        public DefaultModeItemTemplate(string FieldName)
        {
            this.fieldName = FieldName;
        }

        public void InstantiateIn(System.Web.UI.Control container)
        {
           DropDownList ddlLocalMode = new DropDownList();

           ddlLocalMode.ID = @"ddlLocalMode";
           // This width only lasts until binding, because the binding handler widens the list to
           // 50 pixels.
           ddlLocalMode.Width = Unit.Pixel(20);
           ddlLocalMode.DataBinding += new EventHandler(ddlLocalMode_DataBinding);
           ddlLocalMode.Attributes.Add(@"style", @"font-family:Calibri; font-size:11px;");
           container.Controls.Add(ddlLocalMode);
        }

        public void ddlLocalMode_DataBinding(object sender, System.EventArgs e)
        {

            DropDownList ddlLocalMode = (DropDownList)(sender);

            Telerik.Web.UI.GridDataItem data = (Telerik.Web.UI.GridDataItem)ddlLocalMode.NamingContainer;


            DataRowView rowView = (DataRowView)data.DataItem;

            ddlLocalMode.Width = Unit.Pixel(50); 

            ddlLocalMode.Items.Add(new ListItem("LR", "L"));
            ddlLocalMode.Items.Add(new ListItem("SR", "S"));

            string strMode = rowView.Row[fieldName].C2Str();

            // A stored value other than L or S leaves the selection unset, so the list keeps its
            // default.
            if (ddlLocalMode.Items.FindByValue(strMode) != null)
                ddlLocalMode.SelectedValue = strMode;

        }
    }
}
