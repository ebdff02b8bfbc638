/*
 * Code-behind for a second Web Forms page, which also has no server-side logic.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Page1 : System.Web.UI.Page
{
    /// <summary>
    /// Runs on each load and does no work, so the markup renders as written.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
