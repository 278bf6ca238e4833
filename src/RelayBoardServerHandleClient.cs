/*
 * Serves one TCP client of the relay board server on a thread of its own. StartClient records the
 * remote address and starts Run, which opens UTF-8 reader and writer on the socket stream and runs
 * a challenge-response login in Authorize. It then reads one command per line, dispatches it
 * through ParseCommand and writes back any reply. Replies and state reports pushed from other
 * threads through ChangeRelayState and ChangeInputState share the writer, guarded by a lock on
 * this instance. Relays pressed through SetPress are tracked in a bitmask and released when the
 * session ends.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace RealyBoard
{
    public class RelayBoardServerHandleClient
    {
        /// <summary>
        /// Command names are matched exactly against the first space-separated token of a received
        /// line.
        /// </summary>
        private const string CmdSetPressed = "SetPress";
        private const string CmdSetReleased = "SetRelea";
        private const string CmdSetState = "SetState";
        private const string CmdGetState = "GetState";
        private const string CmdGetCount = "GetCount";
        private const string CmdGetAstab = "GetAstab";
        private const string CmdGetName = "GetNames";

        /// <summary>
        /// Reply prefixes; RepInState is only sent as a pushed report from ChangeInputState.
        /// </summary>
        private const string CmdRepState = "RepState";
        private const string CmdRepInState = "RepInState";
        private const string CmdRepNames = "RepNames";
        private const string CmdRepAstab = "RepAstab";
        private const string CmdRepCount = "RepCount";

        public enum ActionToReport
        {
            StatusClientConnected,
            StatusClientDisconnected,
            ErrorClientWrongPassword,
            ErrorClientProtocolError,
        }

        /// <summary>
        /// Set by Stop or by a failed send, and checked only between reads in Run, so the loop ends
        /// after the next line arrives or the read fails.
        /// </summary>
        private bool _stop;

        private readonly SHA512Managed _sha512Managed = new SHA512Managed();

        private RelayBoardServer _rbServer;

        private TcpClient _clientSocket;

        private Thread _thread;

        private FormMain _formMain;

        /// <summary>
        /// Bit i is set while relay i is held pressed by this client; for example "SetPress 0 2 5"
        /// leaves 0b00100100, which is 36.
        /// </summary>
        private byte _pressedRelays;

        private string _remoteIpAddress;

        private StreamReader _reader;
        private StreamWriter _writer;
        private Stream _stream;
        /// <summary>
        /// Challenge sent to the client, 128 uppercase hex characters from a 64-byte SHA-512
        /// digest.
        /// </summary>
        private string _seed;

        public RelayBoardServerHandleClient(RelayBoardServer rbServer, FormMain formMain)
        {
            _rbServer = rbServer;
            _formMain = formMain;
        }

        public void StartClient(TcpClient clientSocket)
        {
            _clientSocket = clientSocket;
            // Captured once so that reports can still name the client after the socket is closed.
            _remoteIpAddress = ((System.Net.IPEndPoint)clientSocket.Client.RemoteEndPoint).Address.ToString();
            // Run owns the reader for the rest of the session; only writes are shared with other
            // threads.
            _thread = new Thread(Run);
            _thread.Start();
        }

        public static string ByteArrayToHexString(byte[] ba)
        {
            // Two uppercase hex digits per byte, so { 0x0A, 0xFF } becomes "0AFF".
            StringBuilder hex = new StringBuilder(ba.Length * 2);
            for (int i = 0; i < ba.Length; i++)
            {
                hex.AppendFormat("{0:X2}", ba[i]);
            }
            return hex.ToString();
        }

        public void SendLineToSocket(string command)
        {
            _rbServer.RelayBoardServerNotifier.BlinkTx();
            // Serializes writes from the Run thread and from threads pushing state; a write
            // failure marks the session for stopping instead of throwing to the caller.
            lock (this)
            {
                try
                {
                    _writer.WriteLine(command);
                    _writer.Flush();
                }
                catch (Exception)
                {
                    _stop = true;
                }
            }
        }

        private bool Authorize()
        {
            try
            {

                // Generate seed

                byte[] seedBytes = new byte[64];
                using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                {
                    rng.GetBytes(seedBytes);
                }
                // The random bytes are hashed and hex-encoded, so the seed is always 128
                // characters long.
                seedBytes = _sha512Managed.ComputeHash(seedBytes);
                _seed = ByteArrayToHexString(seedBytes);

                // Send Seed. Relay changes may already be pushed to this client from the UI
                // thread, so the writer is locked here as in SendLineToSocket.
                lock (this)
                {
                    _writer.WriteLine("RelayBoardServer.Ver. 1.0.0");
                    _writer.WriteLine("Hash " + _seed);
                    _writer.Flush();
                }
                _rbServer.RelayBoardServerNotifier.BlinkTx();

                // Get auth hash
                string auth = _reader.ReadLine();
                _rbServer.RelayBoardServerNotifier.BlinkRx();

                // Check proto and hash
                string[] parts = auth.Split(' ');
                // The reply must be exactly "AuthHash <hex>"; a null line from a closed stream
                // makes Split throw, which the catch turns into a false result.
                if (parts.Length != 2 || parts[0] != "AuthHash")
                {
                    _rbServer.RelayBoardServerNotifier.ReportAction(_remoteIpAddress, ActionToReport.ErrorClientProtocolError);
                    SendLineToSocket("AuthStatus ERROR");
                    _rbServer.RelayBoardServerNotifier.BlinkTx();
                    return false;
                }

                // Password check
                string confirmationHash = _rbServer.Password + _seed;
                // The client must answer with the uppercase hex SHA-512 of the password followed
                // by the seed, encoded with RelayBoardServer.MyEncoder; the string comparison is
                // case-sensitive, so lowercase hex is rejected.
                byte[] expectedHashBytes = _sha512Managed.ComputeHash(RelayBoardServer.MyEncoder.GetBytes(confirmationHash));
                string expectedHash = ByteArrayToHexString(expectedHashBytes);
                if (parts[1] != expectedHash)
                {
                    _rbServer.RelayBoardServerNotifier.ReportAction(_remoteIpAddress, ActionToReport.ErrorClientWrongPassword);
                    SendLineToSocket("AuthStatus Wrong Password");
                    _rbServer.RelayBoardServerNotifier.BlinkTx();
                    return false;
                }

                // Report status
                _rbServer.RelayBoardServerNotifier.ReportAction(_remoteIpAddress, ActionToReport.StatusClientConnected);
                // A successful login is answered with the status and the board count in a single
                // flush.
                lock (this)
                {
                    _writer.WriteLine("AuthStatus OK");
                    _writer.WriteLine("RepCount 1");
                    _writer.Flush();
                }
                _rbServer.RelayBoardServerNotifier.BlinkTx();
                return true;

            }
            catch (Exception)
            {
                // Seed exchange fail
                return false;
            }
        }

        private void Run()
        {
            // Reader and writer must exist before Authorize, which uses both.
            _stream = _clientSocket.GetStream();
            _writer = new StreamWriter(_stream, Encoding.UTF8);
            _reader = new StreamReader(_stream, Encoding.UTF8);

            // A failed login only closes the socket and unregisters the handler; no disconnect is
            // reported and no relays are released, since none can have been pressed yet.
            if (!Authorize())
            {
                try
                {
                    if (_clientSocket.Connected)
                    {
                        _clientSocket.Close();
                    }
                }
                catch (Exception)
                {
                }
                _rbServer.RemoveSocket(this);
                return;
            }

            try
            {
                while (!_stop)
                {
                    // ReadLine returns null once the client closes the connection; ParseCommand
                    // then fails on the null line and the catch below ends the session.
                    string line = _reader.ReadLine();
                    _rbServer.RelayBoardServerNotifier.BlinkRx();
                    string res = ParseCommand(line);
                    // A null reply means the command was ignored, for example because its
                    // arguments were invalid, and nothing is sent.
                    if (res != null)
                    {
                        SendLineToSocket(res);
                    }
                }
                if (_clientSocket.Connected)
                {
                    _clientSocket.Close();
                }
            }
            catch (Exception)
            {
                // The socket is closed here too when the read or a command failed.
                _clientSocket.Close();
            }
            // Cleanup order: report the disconnect, release every relay this client still holds
            // pressed, then remove the handler from the server.
            _rbServer.RelayBoardServerNotifier.ReportAction(_remoteIpAddress, ActionToReport.StatusClientDisconnected);
            UnPressRelayas();
            _rbServer.RemoveSocket(this);
        }

        public void Stop()
        {
            // Closing the socket makes a blocked read in Run fail, so the thread does not wait for
            // another line.
            _stop = true;
            try
            {
                _clientSocket.Close();
            }
            catch (Exception)
            {
                // Ignore
            }
        }

        public void UnPressRelayas()
        {
            if (_pressedRelays == 0)
            {
                return;
            }
            // Tests each of the eight bits; a mask of 36 releases relays 2 and 5.
            for (int i = 0; i < 8; i++)
            {
                if ((_pressedRelays & (1 << i)) == (1 << i))
                {
                    _formMain.UnClickCheckBoxSafe(i);
                }
            }
        }

        public void ChangeRelayState(byte board, byte value)
        {
            // The board parameter is not used; reports always name board 0, so value 5 becomes
            // "RepState 0 5".
            SendLineToSocket(CmdRepState + " 0 " + value);
        }

        public void ChangeInputState(byte board, byte value)
        {
            SendLineToSocket(CmdRepInState + " 0 " + value);
        }

        public string ParseCommand(string command)
        {
            // Every command name is 8 characters. Arguments follow after a space; a bare command
            // such as "GetState" gets no arguments, which GetNames, GetAstab, GetCount and GetState
            // accept.
            if (command.Length < 8)
            {
                // Shorter lines, including empty ones, get no reply and keep the session open.
                return null;
            }
            // Splits at the first space only, so "SetPress 0 2 5" gives command "SetPress" and
            // arguments "0 2 5".
            string[] parts = command.Split(new[] { ' ' }, 2);
            string cmd = parts[0];
            string args = parts.Length == 2 ? parts[1] : "";
            switch (cmd)
            {
                case CmdSetPressed:
                    return CMDSetPressed(args);
                case CmdSetReleased:
                    return CMDSetReleased(args);
                case CmdSetState:
                    return CMDSetState(args);
                case CmdGetState:
                    return CMDGetState(args);
                case CmdGetName:
                    return CMDGetName(args);
                case CmdGetAstab:
                    return CMDGetAstab(args);
                case CmdGetCount:
                    return CMDGetCount(args);
                default:
                    throw new NotSupportedException();
            }
        }

        public static int[] StringArgsToIntArray(string text)
        {
            // Repeated spaces are tolerated; empty text yields an empty array rather than null,
            // and any token that is not an integer makes the whole result null.
            string[] argsTab = text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            var result = new int[argsTab.Length];
            for (int i = 0; i < argsTab.Length; i++)
            {
                if (!int.TryParse(argsTab[i], out result[i]))
                {
                    return null;
                }
            }
            return result;
        }

        public string GetRelayStateString()
        {
            // Reports board 0 followed by the text form of _formMain.CheckBoxes.
            return CmdRepState + " 0 " + _formMain.CheckBoxes;
        }
        // SetPress 0 0
        public string CMDSetPressed(string arguments)
        {
            int[] args = StringArgsToIntArray(arguments);
            // The first number is the board and the rest are relay numbers 0 to 7; the board
            // number is not checked here.
            if (args == null || args.Length < 2)
            {
                return null;
            }
            for (int i = 1; i < args.Length; i++)
            {
                // Each relay number is checked just before it is used, so relays listed before an
                // out-of-range number are already pressed when null is returned.
                if (args[i] < 0 || args[i] > 7)
                {
                    return null;
                }
                // Relay 3, for example, sets bit value 8 in the mask.
                _pressedRelays |= (byte)(1 << (args[i]));
                _formMain.ClickCheckBoxSafe(args[i]);
            }
            return GetRelayStateString();
        }

        // SetRelea 0 0
        public string CMDSetReleased(string arguments)
        {
            int[] args = StringArgsToIntArray(arguments);
            if (args == null || args.Length < 2)
            {
                return null;
            }
            // Only board 0 is accepted for release.
            if (args[0] != 0)
            {
                return null;
            }
            for (int i = 1; i < args.Length; i++)
            {
                if (args[i] < 0 || args[i] > 7)
                {
                    return null;
                }
                // Clears just the bit of this relay, leaving other held relays marked.
                _pressedRelays &= (byte)~(1 << (args[i]));
                _formMain.UnClickCheckBoxSafe(args[i]);
            }
            return GetRelayStateString();
        }

        // SetState 0 1
        public string CMDSetState(string arguments)
        {
            int[] args = StringArgsToIntArray(arguments);
            if (args == null || args.Length != 2)
            {
                return null;
            }
            if (args[1] > 7)
            {
                return null;
            }
            throw new NotSupportedException();
        }

        // GetState 0
        public string CMDGetState(string arguments)
        {
            // Arguments are ignored; any GetState line gets the current relay state.
            return GetRelayStateString();
        }

        // GetNames
        public string CMDGetName(string arguments)
        {
            int[] args = StringArgsToIntArray(arguments);
            // Accepts either no argument or a single board number, which must be 0.
            if (args == null || args.Length > 1)
            {
                return null;
            }
            if (args.Length == 1 && args[0] != 0)
            {
                return null;
            }
            // Board name and the eight relay names are separated by NUL characters. Line breaks,
            // "\n" or "\r\n", become spaces so the reply stays on one line.
            string result = CmdRepNames + " 0 " + _formMain.BoardName() + "\0";
            for (int i = 0; i < 8; i++)
            {
                result += _formMain.RelayName(i).Replace("\r", "").Replace("\n", " ") + "\0";
            }
            return result;
        }

        // GetAstab
        public string CMDGetAstab(string arguments)
        {
            int[] args = StringArgsToIntArray(arguments);
            if (args == null || args.Length > 1)
            {
                return null;
            }
            if (args.Length == 1 && args[0] != 0)
            {
                return null;
            }
            // Appends the result of RelayConfigAstabile for board 0.
            return CmdRepAstab + " 0 " + _formMain.RelayConfigAstabile();
        }

        // GetCount
        public string CMDGetCount(string arguments)
        {
            // Arguments are ignored and the count is always one, the same count sent right after
            // login.
            return CmdRepCount + " 1";
        }
    }
}
