/*
 * Code-behind for an ASP.NET Web Forms page that adds no server-side logic.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class _Default : System.Web.UI.Page
{
    /// <summary>
    /// Runs on every request, postbacks included, and leaves the page unchanged.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
