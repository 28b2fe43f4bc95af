/*
 * Marks every page using this master as not cacheable through the Cache-Control header.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace EasyTDS.View
{
    public partial class MasterNothing : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.CacheControl = "no-cache";
        }
    }
}
