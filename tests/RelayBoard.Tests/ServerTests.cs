/*
 * Tests the relay board's TCP server end to end over real loopback sockets: login with a salted
 * SHA-512 hash, reading names and states, pressing and releasing relays, logging of refused
 * logins, and the broadcast of every relay change. Client reads each line on a task while pumping
 * the window's messages, because the server switches relays on the window's thread; without the
 * pumping a read would wait forever. Each test first takes a free port from the system and puts it
 * in the window's settings.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using RealyBoard;
using Xunit;

public class ServerTests : UiTest
{
    /// <summary>
    /// A remote client; while it waits for a line the window's messages are pumped, as the
    /// server switches relays on the window's thread.
    /// </summary>
    private sealed class Client : IDisposable
    {
        /// <summary>
        /// Assigned inside the Pump lambda, so it cannot be readonly.
        /// </summary>
        private TcpClient _tcp;
        private readonly StreamReader _reader;
        private readonly StreamWriter _writer;

        public Client(int port)
        {
            // The server may not be listening yet just after start, so connecting is retried while
            // messages pump until it succeeds.
            Pump(() =>
                {
                    try
                    {
                        _tcp = new TcpClient("127.0.0.1", port);
                        return true;
                    }
                    catch (SocketException)
                    {
                        return false;
                    }
                });
            _reader = new StreamReader(_tcp.GetStream(), Encoding.UTF8);
            // UTF8Encoding(false) writes no byte order mark, which would otherwise come before the
            // first command.
            _writer = new StreamWriter(_tcp.GetStream(), new UTF8Encoding(false));
        }

        public string Line()
        {
            // Reading on a task and pumping until it completes lets the window run the server
            // calls that produce the line.
            Task<string> line = _reader.ReadLineAsync();
            Pump(() => line.IsCompleted);
            return line.Result;
        }

        public string Ask(string command)
        {
            _writer.WriteLine(command);
            _writer.Flush();
            return Line();
        }

        public string Login(string password)
        {
            // The server sends its banner first, then a line whose second word is the seed.
            Assert.Equal("RelayBoardServer.Ver. 1.0.0", Line());
            string seed = Line().Split(' ')[1];
            // The hash covers the password followed by the seed, in UTF-8, and is sent as hex
            // through the server's own formatter so both sides produce the same text.
            byte[] hash = SHA512.Create().ComputeHash(Encoding.UTF8.GetBytes(password + seed));
            return Ask("AuthHash " + RelayBoardServerHandleClient.ByteArrayToHexString(hash));
        }

        public void Dispose()
        {
            _tcp.Close();
        }
    }

    /// <summary>
    /// Binding to port 0 lets the system choose a free port, which is released at once for the
    /// server to take.
    /// </summary>
    private static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    [Fact]
    public void ClientLogsInReadsAndSwitchesTheRelays()
    {
        int port = FreePort();
        FormMain form = Start(s =>
            {
                s.ServerPort = port;
                s.ServerPassword = "secret";
                s.EnableServerOnStart = true;
                s.relaySettings[0].RelayName = "Pump";
                s.relaySettings[3].Astabile = true;
            });
        var sessions = Find<Label>(form.serverControl1, "labelActiveSessionsValue");
        int shownOn = 0;
        // Records the thread that last changed the session count label, to check that the server's
        // updates run on the window's thread.
        sessions.TextChanged += (sender, e) => shownOn = Thread.CurrentThread.ManagedThreadId;
        using (var client = new Client(port))
        {
            Assert.Equal("AuthStatus OK", client.Login("secret"));
            // After a login the server also sends the relay count.
            Assert.Equal("RepCount 1", client.Line());
            // The server's threads report on the window's thread, the Server tab unseen.
            Assert.Equal("1", sessions.Text);
            Assert.Equal(Thread.CurrentThread.ManagedThreadId, shownOn);
            Assert.Equal("RepState 0 0", client.Ask("GetState"));
            // Each name follows a NUL, and the first relay shows its new name Pump.
            Assert.Equal("RepNames 0 \0Pump\0Relay 2\0Relay 3\0Relay 4\0Relay 5\0Relay 6\0Relay 7\0Relay 8\0",
                         client.Ask("GetNames"));
            // Relay 4 (index 3) is astabile, so the astabile mask is 8, that is 1 << 3.
            Assert.Equal("RepAstab 0 8", client.Ask("GetAstab"));
            Assert.Equal("RepCount 1", client.Ask("GetCount"));

            // Pressing relay 2 (index 1) gives state 2; the reply is followed by the broadcast of
            // the same change, which must also be read.
            Assert.Equal("RepState 0 2", client.Ask("SetPress 0 1"));
            Assert.Equal("RepState 0 2", client.Line());
            Assert.True(form.checkBoxesRelays[1].Checked);
            Assert.Equal("RepState 0 0", client.Ask("SetRelea 0 1"));
            Assert.Equal("RepState 0 0", client.Line());
            Assert.False(form.checkBoxesRelays[1].Checked);

            // A change made in the window is pushed to the client: relay 5, index 4, gives 16.
            form.checkBox_MouseDown(form.checkBoxesRelays[4], Left);
            Assert.Equal("RepState 0 16", client.Line());
        }
    }

    [Fact]
    public void WrongPasswordAndABadFirstLineAreRefusedAndLoggedRed()
    {
        int port = FreePort();
        FormMain form = Start(s => { s.ServerPort = port; s.ServerPassword = "secret"; });
        // The server is started here by its checkbox, not at startup.
        form.checkBoxServerEnabled.Checked = true;
        var log = Find<ListView>(form.serverControl1, "listView1");

        using (var client = new Client(port))
            Assert.Equal("AuthStatus Wrong Password", client.Login("guess"));
        using (var client = new Client(port))
        {
            // Skips the banner and the seed line.
            client.Line();
            client.Line();
            // Any first command other than AuthHash is refused as a protocol error.
            Assert.Equal("AuthStatus ERROR", client.Ask("hello"));
        }

        // Log rows are added later on the window's thread, so both are waited for.
        Pump(() => log.Items.Count == 2);
        Assert.Equal("Wrong password", log.Items[0].SubItems[3].Text);
        Assert.Equal("Protocol error", log.Items[1].SubItems[3].Text);
        Assert.All(log.Items.Cast<ListViewItem>(), row => Assert.Equal(System.Drawing.Color.Red, row.ForeColor));

        // Unchecking stops the listener, so a new connection is refused.
        form.checkBoxServerEnabled.Checked = false;
        Assert.False(form.serverControl1.Enabled);
        Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", port));
    }

    [Fact]
    public void RelayOutOfRangeIsIgnoredAndPressedRelaysAreReleasedOnDisconnect()
    {
        int port = FreePort();
        FormMain form = Start(s => { s.ServerPort = port; s.EnableServerOnStart = true; });

        using (var client = new Client(port))
        {
            Assert.Equal("AuthStatus OK", client.Login(""));
            client.Line();
            // Pressing relay 3 (index 2) gives state 4; its broadcast line is read off next.
            client.Ask("SetPress 0 2");
            client.Line();
            // Both commands go out in one write as two lines; index 8 is past the eight relays,
            // and the line read back shows the state still 4.
            Assert.Equal("RepState 0 4", client.Ask("SetPress 0 8\nGetState"));
        }
        // Closing the client releases relay 3 on the window's thread, so messages pump until it
        // clears.
        Pump(() => !form.checkBoxesRelays[2].Checked);
    }

    [Fact]
    public void EveryRelayChangeReachesTheClientsWhileOthersComeAndGo()
    {
        int port = FreePort();
        FormMain form = Start(s => { s.ServerPort = port; s.EnableServerOnStart = true; });
        using (var client = new Client(port))
        {
            client.Login("");
            client.Line();
            // Other clients connect and drop meanwhile, so the list of clients changes while
            // changes are being broadcast.
            Task others = Task.Run(() =>
                {
                    for (int i = 0; i < 40; i++)
                        new TcpClient("127.0.0.1", port).Close();
                });
            // The clients' threads go on as soon as the window has run their calls.
            for (int i = 0; i < 400; i++)
            {
                Application.DoEvents();
                // Alternates relay 1 on and off 400 times, pumping first so server threads waiting
                // on the window can go on.
                form.checkBoxesRelays[0].Checked = i % 2 == 0;
            }
            for (int i = 0; i < 400; i++)
                Assert.Equal("RepState 0 " + (i + 1) % 2, client.Line());
            others.Wait();
        }
    }
}
