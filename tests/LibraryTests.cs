/*
 * Unit tests drive the library classes in-process. A Timer subclass seeds recorded durations, and
 * hand-built HttpContext objects with StringWriter-backed responses capture what the module and
 * handler write. A web part's child HyperLink is rendered to HTML text. The one test that sets
 * HttpContext.Current clears it again before asserting.
 */
using System;
using System.IO;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using HandlerWithSessionStateLib;
using WebPartLib;
using Xunit;

public class LibraryTests
{
    /// <summary>
    /// Seeds the inherited total and count as though each given duration had been recorded, so
    /// averages can be checked without timing real requests.
    /// </summary>
    class RecordedTimer : TimingModule.Timer
    {
        public RecordedTimer(params long[] durationTicks)
        {
            foreach (long ticks in durationTicks)
            {
                _lAllRequestTicks += ticks;
                _lRequestCount++;
            }
        }
    }

    [Fact]
    public void TimerAveragesRecordedDurationsInWholeTicks()
    {
        // No durations must give zero rather than dividing by a zero count. For 3 and 4, the total
        // is 7 ticks over 2 requests, and the expected 3 is 3.5 cut to whole ticks.
        Assert.Equal(TimeSpan.Zero, new RecordedTimer().GetAverageLengthOfRequest());
        Assert.Equal(new TimeSpan(3), new RecordedTimer(3, 4).GetAverageLengthOfRequest());
    }

    [Fact]
    public void TimerLeavesAResponseOtherThanHtmlAsItIs()
    {
        StringWriter output = new StringWriter();
        HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(output));
        TimingModule.Timer timer = new TimingModule.Timer();
        timer.OnBeginRequest(null, EventArgs.Empty);
        // The content type changes after the begin event but before the end event, so the timer
        // should see a non-HTML response and append nothing.
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write("{}");
        timer.OnEndRequest(null, EventArgs.Empty);
        HttpContext.Current.Response.Flush();
        HttpContext.Current = null;

        Assert.Equal("{}", output.ToString());
    }

    [Fact]
    public void HandlerKeepsAndWritesTheValueAlreadyInTheSession()
    {
        StringWriter output = new StringWriter();
        HttpContext ctx = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(output));
        SessionStateItemCollection items = new SessionStateItemCollection();
        items["SomeSessionData"] = "schon da";
        // The attached container already holds the key, which checks that the handler writes the
        // existing value instead of replacing it.
        SessionStateUtility.AddHttpSessionStateToContext(ctx, new HttpSessionStateContainer("id", items,
            new HttpStaticObjectsCollection(), 20, false, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));

        new HandlerWithSessionState().ProcessRequest(ctx);
        ctx.Response.Flush();

        Assert.Equal("schon da", ctx.Session["SomeSessionData"]);
        Assert.Equal("Dies befand sich im Sitzungszustand: schon da", output.ToString());
    }

    [Fact]
    public void WebPartLinkTakesUrlAndDisplayNameWhicheverComesFirst()
    {
        HyperLinkWebPart part = new HyperLinkWebPart();
        part.URL = "http://example.org/vorher";
        // Looking up any control makes the part build its child controls. URL is therefore set
        // before the HyperLink exists and DisplayName after it.
        part.FindControl("none");
        part.DisplayName = "danach";

        StringWriter html = new StringWriter();
        ((HyperLink)part.Controls[0]).RenderControl(new HtmlTextWriter(html));

        Assert.Contains("href=\"http://example.org/vorher\"", html.ToString());
        Assert.Contains(">danach</a>", html.ToString());
    }
}
