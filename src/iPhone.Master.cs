/*
 * Adds a startup script that calls StartLoad() to every page using this master.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Master : System.Web.UI.MasterPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The script is registered under the fixed key startloading and the page's type.
        System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "startloading", "StartLoad();", true);
    }
}
