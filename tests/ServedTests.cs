/*
 * Integration tests start real servers with the project's serve script and talk to them over HTTP.
 * Served finds the script, launches it, polls the root until something answers, and kills the
 * process when disposed. Each test wraps its work in a using block, so the server stops even when
 * an assertion fails. One test checks pages, their link order, the timing line and session reuse
 * through cookies. The other runs the ConsumeWebService client against a stub quote server and
 * reads its console output.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Xunit;

/// <summary>Runs the project's start command on a folder and port; Dispose stops it by its id.</summary>
sealed class Served : IDisposable
{
    readonly Process _server;
    public readonly string Address;

    public Served(string folder, int port)
    {
        string root = AppDomain.CurrentDomain.BaseDirectory;
        // Walks up from the test binaries' folder until one holds the serve script. Trimming the
        // trailing slash first makes GetDirectoryName return the parent instead of the same
        // folder.
        while (!File.Exists(Path.Combine(root, "serve")))
            root = Path.GetDirectoryName(root.TrimEnd('/'));
        _server = Process.Start(new ProcessStartInfo("bash", "serve " + folder + " " + port)
            { WorkingDirectory = root, UseShellExecute = false });
        Address = "http://127.0.0.1:" + port + "/";
        // Polls every half second for up to 120 retries, about a minute. A status other than 502
        // means the server answers, even with an error page. No response or a 502 means it is
        // still starting. Past the limit, or on any other exception, the process is stopped before
        // the error is rethrown.
        for (int tries = 0; ; tries++)
        {
            try { Get(""); return; }
            catch (WebException e) when (e.Response != null && ((HttpWebResponse)e.Response).StatusCode != HttpStatusCode.BadGateway) { return; }
            catch (WebException) when (tries < 120) { Thread.Sleep(500); }
            catch { Dispose(); throw; }
        }
    }

    /// <summary>
    /// Returns the body as text. A null container sends and keeps no cookies, and error statuses
    /// arrive as WebException.
    /// </summary>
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
        // Signals the started bash process by its id, then waits for both the kill command and the
        // server to exit.
        Process.Start("kill", _server.Id.ToString()).WaitForExit();
        _server.WaitForExit();
    }
}

public class ServedTests
{
    /// <summary>
    /// Start of the line the timing module appends to HTML output; tests expect it after the page
    /// content.
    /// </summary>
    const string TimingLine = "<b> Aus TimingModule: Anforderungsdauer ";

    [Fact]
    public void SiteServesItsLinkedPagesTimedAndTheSessionHandler()
    {
        using (Served site = new Served("004_part/src", 8084))
        {
            // Each row is a page followed by the two links expected on it, in that order, and the
            // timing line must come after both.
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
            // Sending the same cookie again must give the same prefix, so the session is reused
            // rather than started anew.
            Assert.StartsWith(stored, site.Get("HandlerWithSessionState.ashx", cookies));
        }
    }

    [Fact]
    public async Task ConsumeWebServiceGetsAddsAndListsQuotesAndGetsOneAsynchronously()
    {
        string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConsumeWebService.exe");
        // The stub server is started on the port of the client's single configured endpoint, so
        // the client reaches it unchanged.
        Uri endpoint = new Uri(XDocument.Load(exe + ".config").Descendants("endpoint").Single().Attribute("address").Value);
        using (new Served("stubs/QuoteServer", endpoint.Port))
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", exe) { UseShellExecute = false,
                RedirectStandardInput = true, RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8 };
            // A UTF-8 locale for mono makes the umlauts in the client's output decode the same as
            // the expected strings.
            info.EnvironmentVariables["LANG"] = "C.UTF-8";
            Process program = Process.Start(info);
            List<string> lines = new List<string>();
            // Collects output lines on a background task. It finishes true once a line starting
            // with Urheber follows the callback line, or false if output ends first.
            Task<bool> callback = Task.Run(() => {
                for (string line; (line = program.StandardOutput.ReadLine()) != null; )
                {
                    lines.Add(line);
                    if (line.StartsWith(" Urheber:") && lines[lines.Count - 2].StartsWith("Dies ist der Rückruf"))
                        return true;
                }
                return false;
            });
            // Waits at most 60 seconds; on timeout the second operand is never evaluated.
            bool called = await Task.WhenAny(callback, Task.Delay(60000)) == callback && await callback;
            // On success an empty line is written to standard input. Otherwise a still-running
            // program is killed, so WaitForExit cannot hang.
            if (called)
                program.StandardInput.WriteLine();
            else if (!program.HasExited)
                program.Kill();
            program.WaitForExit();
            string output = string.Join("\n", lines);

            Assert.True(called, output);
            // Exactly ten quote lines must appear before the add prompt, and the added quote must
            // be listed after the confirmation.
            Assert.Equal(10, lines.TakeWhile(l => !l.StartsWith("Zitat hinzufügen")).Count(l => l.StartsWith("Zitat: ")));
            Assert.Contains("256K RAM sollten ausreichen Gates Bill", lines.SkipWhile(l => !l.StartsWith("Zitat hinzugefügt")));
            // With lines joined by newlines, this requires the callback text and a non-blank quote
            // on the same line.
            Assert.Matches("Dies ist der Rückruf für GetAQuoteZitat: \\S", output);
        }
    }
}
