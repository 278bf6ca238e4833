/*
 * Runs a TCP listener on a background thread. The thread wraps each accepted client in a
 * RelayBoardServerHandleClient and keeps it in a list shared across threads. Relay status changes
 * raised by FormMain are pushed to every client in that list, while server status and the client
 * count go out through IRelayBoardServerNotifier. Start launches the accept thread; Stop clears
 * the loop flag, stops the listener to break the blocking accept, and stops each client.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace RealyBoard
{
    public class RelayBoardServer
    {
        public int Port { get; private set; }
        public bool IsWorking { get; private set; }
        public string Password = "";
        public static Encoding MyEncoder = Encoding.UTF8;

        /// <summary>
        /// Live client handlers, touched by the accept thread, the relay-change handler,
        /// RemoveSocket, Start and Stop, so every iteration or change of it locks on the list
        /// itself.
        /// </summary>
        List<RelayBoardServerHandleClient> _listRBSHC = new List<RelayBoardServerHandleClient>();

        public enum ServerStatus { Ok, Off, Failed }

        public const string ProtocolVersion = "1.0.0";

        private Thread _thread;
        private TcpListener _socketServer;
        /// <summary>
        /// Cleared by Stop from another thread; the accept loop tests it only after AcceptTcpClient
        /// returns or throws.
        /// </summary>
        private bool _shouldWork;
        private FormMain _formMain;

        public IRelayBoardServerNotifier RelayBoardServerNotifier;

        public RelayBoardServer(int port, FormMain formMain, IRelayBoardServerNotifier notifier)
        {
            Port = port;
            IsWorking = false;
            RelayBoardServerNotifier = notifier;
            _formMain = formMain;

            _formMain.OnRelayStatusChange += FormMain_onRelayStatusChanged;
        }

        void FormMain_onRelayStatusChanged(object sender, FormMain.RelayStatusChangedEventArgs e)
        {

            // Clients are added and removed on other threads, so the list is locked while it is
            // read or changed.
            lock (_listRBSHC)
            foreach (RelayBoardServerHandleClient rbshc in _listRBSHC)
            {
                try
                {
                    rbshc.ChangeRelayState(e.Board, e.Status);
                }
                catch
                {
                    // do nothing, we need all clients to get the message, but some can cause error
                }
            }
        }

        public void Start()
        {
            // Handlers left in the list from an earlier run are stopped before a new accept thread
            // is started.
            if (_listRBSHC != null)
            lock (_listRBSHC)
            {
                foreach (RelayBoardServerHandleClient rbshc in _listRBSHC)
                {
                    if (rbshc != null) rbshc.Stop();
                }
            }
            RelayBoardServerNotifier.ActiveClients(_listRBSHC.Count);
            _shouldWork = true;
            _thread = new Thread(new ThreadStart(Run));
            _thread.Start();    
        }

        private void Run()
        {
            try
            {
                _socketServer = new TcpListener(IPAddress.Any, Port);
                _socketServer.Start();
            }
            catch(Exception e)
            {
                // A bind failure, such as the port already being in use, reports Failed with the
                // exception message and ends the thread.
                RelayBoardServerNotifier.SetStatus(ServerStatus.Failed, e.Message);
                return;
            }


            RelayBoardServerNotifier.SetStatus(ServerStatus.Ok, "Working OK.");
            while(_shouldWork)
            {
                try
                {
                    // Blocks until a client connects; when Stop stops the listener this call
                    // throws, the catch absorbs it and the loop then sees _shouldWork false.
                    TcpClient client = _socketServer.AcceptTcpClient();
                    RelayBoardServerHandleClient rbshc = new RelayBoardServerHandleClient(this, _formMain);
                    rbshc.StartClient(client);
                    lock (_listRBSHC) _listRBSHC.Add(rbshc);
                    RelayBoardServerNotifier.ActiveClients(_listRBSHC.Count);
                }
                catch(Exception)
                {
                    // do nothong because when Cliend DISC the server form client then error is occured
                }

            }
            // Stop may have run before the listener was made, so it is stopped here as well.
            _socketServer.Stop();
            RelayBoardServerNotifier.SetStatus(ServerStatus.Off, "Turned Off.");
        }

        public void RemoveSocket(RelayBoardServerHandleClient rbshc)
        {
            lock (_listRBSHC) _listRBSHC.Remove(rbshc);
            RelayBoardServerNotifier.ActiveClients(_listRBSHC.Count);
        }

        public void Stop()
        {
            // The flag is cleared before the listener is stopped, so the accept that throws as a
            // result ends the loop instead of waiting for another client.
            _shouldWork = false;
            try
            {
                _socketServer.Stop();
            }
            catch{}

            lock (_listRBSHC)
            foreach (RelayBoardServerHandleClient rbshc in _listRBSHC)
            {
                try
                {
                    rbshc.Stop();
                }
                catch{}
            }

        }
    }
}
