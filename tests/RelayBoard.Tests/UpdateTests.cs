/*
 * Tests the update check against a one-shot HTTP server on loopback, set as the default web proxy
 * so that every request, whatever its address, reaches it. The served file has lines the check
 * reads: the assembly's GUID, a version, a download link and the changelog. Check waits until the
 * status label leaves its checking text. Other tests cover which address is opened and closing the
 * window while the check is still running.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using RealyBoard;
using Xunit;

public class UpdateTests : UiTest
{
    /// <summary>
    /// The GUID from the assembly attribute, which the file's first line must match.
    /// </summary>
    private static readonly string Guid =
        typeof(FormMain).Assembly.GetCustomAttributes(typeof(GuidAttribute), false).Cast<GuidAttribute>().Single().Value;

    /// <summary>
    /// Runs a check against a proxy on 127.0.0.1 that answers once with the given file, as the
    /// update server stand-in does, and returns the window once it shows the result.
    /// </summary>
    private static FormUpdate Check(string file, bool automatic = false)
    {
        Serve(file, null);
        var form = new FormUpdate(new Language());
        // An automatic check starts with the window hidden, to be shown only when a newer version
        // exists.
        if (!automatic) form.Show();
        form.CheckForUpdate(automatic);
        Label comment = Find<Label>(form, "labelComment");
        Pump(() => comment.Text != "Checking for update...");
        return form;
    }

    /// <summary>
    /// Answers once with the file, after the given event is set when there is one.
    /// </summary>
    private static void Serve(string file, ManualResetEventSlim answer)
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // The default proxy sends every WebRequest to this listener whatever its host.
        WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
        Task.Run(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    var reader = new StreamReader(stream);
                    // Reads and drops the request headers up to the blank line before answering.
                    while (reader.ReadLine() != "") { }
                    // The optional event holds the answer back so the test can act first.
                    if (answer != null) answer.Wait();
                    byte[] body = Encoding.UTF8.GetBytes(file);
                    // HTTP/1.0 with a Content-Length lets the client read the whole body before
                    // the connection closes.
                    byte[] head = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: " + body.Length + "\r\n\r\n");
                    stream.Write(head, 0, head.Length);
                    stream.Write(body, 0, body.Length);
                }
                listener.Stop();
            });
    }

    private static string Version
    {
        get { return typeof(FormMain).Assembly.GetName().Version.ToString(); }
    }

    [Fact]
    public void CheckTellsUpToDateNewVersionOrFailure()
    {
        // The same version as the assembly means up to date, and the window stays hidden.
        using (FormUpdate form = Check(Guid + "\n" + Version + "\nhttp://localhost/a.zip\nchanges", true))
        {
            Assert.Equal("You're up to date.", Find<Label>(form, "labelComment").Text);
            Assert.False(form.Visible);
        }

        // With CRLF line ends, every line after the link forms the changelog.
        using (FormUpdate form = Check(Guid + "\r\n9.0.0.0\r\nhttp://localhost/a.zip\r\n9.0: faster\r\n8.0: smaller", true))
        {
            Assert.Equal("New version available: 9.0.0.0", Find<Label>(form, "labelComment").Text);
            Assert.True(form.Visible);
            Find<Button>(form, "buttonInfo").PerformClick();
            ScrollableMessageBox changelog = Application.OpenForms.OfType<ScrollableMessageBox>().Last();
            Assert.Equal("Changelog", changelog.Text);
            Assert.Equal("9.0: faster" + Environment.NewLine + "8.0: smaller", changelog.Controls[0].Text);
            changelog.Close();
        }

        // A GUID other than the assembly's counts as failed update information.
        using (FormUpdate form = Check("{00000000-0000-0000-0000-000000000000}\n" + Version + "\n"))
            Assert.Equal("Unable to get the update information.", Find<Label>(form, "labelComment").Text);
    }

    [Fact]
    public void OnlyAnHttpDownloadLinkIsOpenedElseTheHomePage()
    {
        string folder = Path.Combine(Path.GetTempPath(), "RelayBoardExplorer");
        string opened = Path.Combine(folder, "opened");
        Directory.CreateDirectory(folder);
        // A fake explorer.exe shell script, put first on PATH, writes the argument it is started
        // with to a file.
        File.WriteAllText(Path.Combine(folder, "explorer.exe"), "#!/bin/sh\necho \"$1\" > \"" + opened + "\"\n");
        System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(folder, "explorer.exe")).WaitForExit();
        Environment.SetEnvironmentVariable("PATH", folder + ":" + Environment.GetEnvironmentVariable("PATH"));

        // Each pair is the served link and the address expected to open: an https link is opened
        // as given, a file link falls back to the home page.
        foreach (string[] link in new[] { new[] { "https://localhost/b.zip", "https://localhost/b.zip" },
                                          new[] { "file:///etc/passwd", "http://www.brivinia.eu" } })
            using (FormUpdate form = Check(Guid + "\n9.0.0.0\n" + link[0] + "\nchanges"))
            {
                File.Delete(opened);
                Find<Button>(form, "buttonGoToPage").PerformClick();
                // Opening runs in another process, so messages pump until the file is written.
                Pump(() => File.Exists(opened) && File.ReadAllText(opened) != "");
                Assert.Equal(link[1] + "\n", File.ReadAllText(opened));
            }
    }

    [Fact]
    public void ClosingTheWindowBeforeTheAnswerLeavesTheCheckToEndQuietly()
    {
        var answer = new ManualResetEventSlim();
        Serve(Guid + "\n" + Version + "\n", answer);
        var form = new FormUpdate(new Language());
        // Reads private fields by name through reflection.
        Func<string, object> field = name =>
            typeof(FormUpdate).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        form.Show();
        form.CheckForUpdate(false);
        // The window closes before the server answers, and only then is the answer let go.
        Find<Button>(form, "buttonClose").PerformClick();
        answer.Set();
        // The worker thread must end within five seconds.
        Assert.True(((Thread)field("t")).Join(5000));
        // The worker's last step, after the result would have been shown, is reached.
        Assert.True((bool)field("isTaskFinished"));
    }
}
