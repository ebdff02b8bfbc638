using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using Xunit;

/// <summary>Runs the project's start command on a folder and port; Dispose stops it by its id.</summary>
sealed class Served : IDisposable
{
    readonly Process _server;
    public readonly string Address;

    public Served(string folder, int port)
    {
        string root = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "serve")))
            root = Path.GetDirectoryName(root.TrimEnd('/'));
        _server = Process.Start(new ProcessStartInfo("bash", "serve " + folder + " " + port)
            { WorkingDirectory = root, UseShellExecute = false });
        Address = "http://127.0.0.1:" + port + "/";
        for (int tries = 0; ; tries++)
        {
            try { Get(""); return; }
            catch (WebException e) when (e.Response != null && ((HttpWebResponse)e.Response).StatusCode != HttpStatusCode.BadGateway) { return; }
            catch (WebException) when (tries < 120) { Thread.Sleep(500); }
        }
    }

    public string Get(string path, CookieContainer cookies = null)
    {
        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Address + path);
        request.CookieContainer = cookies;
        using (WebResponse response = request.GetResponse())
        using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            return reader.ReadToEnd();
    }

    public void Dispose()
    {
        Process.Start("kill", _server.Id.ToString()).WaitForExit();
        _server.WaitForExit();
    }
}

public class ServedTests
{
    const string TimingLine = "<b> Aus TimingModule: Anforderungsdauer ";

    [Fact]
    public void SiteServesItsLinkedPagesTimedAndTheSessionHandler()
    {
        using (Served site = new Served("004_part/src", 8084))
        {
            foreach (string[] page in new[] {
                new[] { "Default.aspx", "Page2.aspx", "Page1.aspx" },
                new[] { "Page1.aspx", "Default.aspx", "Page2.aspx" },
                new[] { "Page2.aspx", "Default.aspx", "Page1.aspx" } })
            {
                string html = site.Get(page[0]);
                int firstLink = html.IndexOf("href=\"" + page[1] + "\"");
                int secondLink = html.IndexOf("href=\"" + page[2] + "\"");
                Assert.True(firstLink > 0 && secondLink > firstLink, html);
                Assert.True(html.IndexOf(TimingLine) > secondLink, html);
            }

            CookieContainer cookies = new CookieContainer();
            string stored = "Dies befand sich im Sitzungszustand: Dies wird im Sitzungszustand abgelegt:" + TimingLine;
            Assert.StartsWith(stored, site.Get("HandlerWithSessionState.ashx", cookies));
            Assert.NotNull(cookies.GetCookies(new Uri(site.Address))["ASP.NET_SessionId"]);
            Assert.StartsWith(stored, site.Get("HandlerWithSessionState.ashx", cookies));
        }
    }
}
