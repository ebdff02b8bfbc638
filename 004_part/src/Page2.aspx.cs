/*
 * Code-behind for a third Web Forms page, matching the other two in having no logic.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Page2 : System.Web.UI.Page
{
    /// <summary>
    /// Runs on each request but has an empty body, so it does nothing.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
