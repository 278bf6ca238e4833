/*
 * A user control that shows the relay-board server's state and a connection log, and serves as the
 * server's IRelayBoardServerNotifier. Setting Enabled to true builds and starts a RelayBoardServer
 * from the port and password in FormMain's settings; setting it false stops and drops that server.
 * Calls from the server's threads enter through the public wrappers at the end, which use Invoke
 * to move onto the UI thread before the matching ...Safe method touches controls. The Rx and Tx
 * lamps turn red on activity, and the 10 ms timer turns them back green.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using RelayBoardLib;
using RealyBoard.Properties;

namespace RealyBoard
{
    public partial class ServerControl : UserControl, 
        IRelayBoardServerNotifier
    {
        /// <summary>
        /// Number of timer ticks a lamp stays red after activity, about 100 ms at the designer's 10
        /// ms interval; a counter equal to this value means no blink is pending.
        /// </summary>
        private const int BlinkCounterMax = 10;

        private FormMain _fm;
        public DateTime currentDateTime;
        private int _blinkTxCounter = BlinkCounterMax; // Blink Tx counter (in 10 x ms periods), set BlinkCounterMax to suspend
        private int _blinkRxCounter = BlinkCounterMax; // Blink Rx counter (in 10 x ms periods), set BlinkCounterMax to suspend

        private RelayBoardServer _relayBoardServer;

        /// <summary>
        /// The action behind each log row, kept index-aligned with listView1.Items so rows can be
        /// retranslated; each add, trim and clear changes both lists together.
        /// </summary>
        private System.Collections.Generic.List<RelayBoardServerHandleClient.ActionToReport>
            listLogReports = new System.Collections.Generic.List<RelayBoardServerHandleClient.ActionToReport>();
        /// <summary>
        /// Advances each pending counter by one per tick. Example: BlinkRxSafe sets the counter to
        /// 0 and the lamp red; ticks raise it from 1 to 10, and at 10 the lamp turns green and the
        /// counter stops advancing until the next blink.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (_blinkRxCounter < BlinkCounterMax)
            {
                _blinkRxCounter++;
                if (_blinkRxCounter == BlinkCounterMax)
                    pictureBoxServerRx.Image = Resources.StatusGreen;
            }

            if (_blinkTxCounter < BlinkCounterMax)
            {
                _blinkTxCounter++;
                if (_blinkTxCounter == BlinkCounterMax)
                    pictureBoxServerTx.Image = Resources.StatusGreen;
            }
        }

        public ServerControl()
        {
            InitializeComponent();
            listView1.FullRowSelect = true;
            listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            listView1.GridLines = true;
            listView1.HideSelection = false;
        }

        public void UpdateControls(SchedulerEvent schedulerEvent)
        {
            // nothing
        }

        public void InitValues()
        {
            // Column order fixes the sub-item indices used by ReportActionSafe,
            // ChangeLanugageInListView and UpdateLanguage (0 time, 1 IP, 2 event, 3 message);
            // UpdateLanguage indexes all four, so this must run before it.
            listView1.Columns.Add("Time", 130, HorizontalAlignment.Left);
            listView1.Columns.Add("IP", 100, HorizontalAlignment.Left);
            listView1.Columns.Add("Event", 70, HorizontalAlignment.Left);
            listView1.Columns.Add("Message", 200, HorizontalAlignment.Left);
        }

        public void Init(FormMain fm)
        {
            _fm = fm;
            // The wrappers below need this control's handle to tell the server's threads from the
            // UI thread, also while the server tab has never been shown.
            IntPtr handle = Handle;
        }

        public void UpdateLanguage()
        {
            // Existing log rows are retranslated from their stored actions, not from their
            // displayed text.
            ChangeLanugageInListView();
            labelServerStatus.Text = _fm.Language.ServerStatus;
            labelServerRx.Text = _fm.Language.ServerRx;
            labelServerTx.Text = _fm.Language.ServerTx;
            labelActiveSessions.Text = _fm.Language.ServerActiveSessions;
            buttonClearLog.Text = _fm.Language.ServerClearLog;
            listView1.Columns[0].Text = _fm.Language.ServerColumnTime;
            listView1.Columns[1].Text = _fm.Language.ServerColumnIpAddress;
            listView1.Columns[2].Text = _fm.Language.ServerColumnEvent;
            listView1.Columns[3].Text = _fm.Language.ServerColumnMessage;
        }

        public void UpdateSettings()
        {
            // nothing
        }

        /// <summary>
        /// Hides the inherited Control.Enabled; the getter reports only whether a server object
        /// currently exists.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return _relayBoardServer == null ? false : true;
            }
            set
            {
                if(value)
                {
                    splitContainer1.Enabled = true;
                    // Each enable builds a new server from the port and password currently in
                    // FormMain's settings controls, so changes there take effect on the next
                    // enable.
                    _relayBoardServer = new RelayBoardServer((int)_fm.numericUpDownSettingsServerTcpPort.Value, _fm, this);
                    _relayBoardServer.Password = _fm.textBoxSettingsServerPassword.Text;
                    timer1.Enabled = true;
                    pictureBoxServerRx.Image = Resources.StatusGreen;
                    pictureBoxServerTx.Image = Resources.StatusGreen;
                    _relayBoardServer.Start();
                }
                else
                {
                    splitContainer1.Enabled = false;
                    timer1.Enabled = false;
                    pictureBoxServerRx.Image = Resources.StatusGray;
                    pictureBoxServerTx.Image = Resources.StatusGray;
                    pictureBoxServerStatus.Image = Resources.StatusGray;
                    // Counters are parked at the maximum so that no blink is pending when the
                    // timer is next enabled.
                    _blinkRxCounter = BlinkCounterMax;
                    _blinkTxCounter = BlinkCounterMax;
                    if( _relayBoardServer != null)
                            _relayBoardServer.Stop();
                    _relayBoardServer = null;
                }
            }
        }

        private void BlinkTxSafe()
        {
            pictureBoxServerTx.Image = Resources.StatusRed;
            // Restarting the counter at 0 gives the full red period even if a blink was already
            // under way.
            _blinkTxCounter = 0;
        }

        public void BlinkRxSafe()
        {
            pictureBoxServerRx.Image = Resources.StatusRed;
            _blinkRxCounter = 0;
        }

        public void ChangeLanugageInListView()
        {
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                listView1.Items[i].SubItems[2].Text = _fm.Language.GetServerStatusType(listLogReports[i]);
                listView1.Items[i].SubItems[3].Text = _fm.Language.GetServerStatusMeassage(listLogReports[i]);
            }
        }

        public void ReportActionSafe(string host, RelayBoardServerHandleClient.ActionToReport action)
        {
            // Four empty strings create the four sub-items that the lines below fill by index.
            ListViewItem itemsLogRaport = new ListViewItem(new String[4]);
            itemsLogRaport.SubItems[0].Text = DateTime.Now.ToString();
            itemsLogRaport.SubItems[1].Text = host;
            itemsLogRaport.SubItems[2].Text = _fm.Language.GetServerStatusType(action);
            itemsLogRaport.SubItems[3].Text = _fm.Language.GetServerStatusMeassage(action);

            switch (action)
            {
                case RelayBoardServerHandleClient.ActionToReport.StatusClientConnected:
                case RelayBoardServerHandleClient.ActionToReport.StatusClientDisconnected:
                    itemsLogRaport.ForeColor = System.Drawing.Color.Green;
                    break;
                case RelayBoardServerHandleClient.ActionToReport.ErrorClientWrongPassword:
                case RelayBoardServerHandleClient.ActionToReport.ErrorClientProtocolError:
                    itemsLogRaport.ForeColor = System.Drawing.Color.Red;
                    break;
                default:
                    // Only the four actions above are logged; any other value throws before
                    // anything is added, so the two lists stay aligned.
                    throw new ArgumentOutOfRangeException("action");
            }

            listLogReports.Add(action);
            listView1.Items.Add(itemsLogRaport);

            // The log keeps at most 100 rows: adding the 101st removes index 0 from both lists,
            // bringing the count back to 100.
            if (listView1.Items.Count > 100)
            {
                listLogReports.RemoveAt(0);
                listView1.Items.RemoveAt(0);
            }

            // Scrolls to the newest row; Items cannot be empty here because a row was just added.
            listView1.EnsureVisible(listView1.Items.Count - 1);
        }

        public void ActiveClientsSafe(int value)
        {
            labelActiveSessionsValue.Text = value.ToString();
        }

        public void SetStatusSafe(RelayBoardServer.ServerStatus status, string meassage)
        {
            switch(status)
            {   
                case RelayBoardServer.ServerStatus.Ok:
                    pictureBoxServerStatus.Image = Resources.StatusGreen;
                    break;
                case RelayBoardServer.ServerStatus.Off:
                    pictureBoxServerStatus.Image = Resources.StatusGray;
                    break;
                case RelayBoardServer.ServerStatus.Failed:
                    pictureBoxServerStatus.Image = Resources.StatusRed;
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("status");                    
            }
        }

        private void buttonClearLog_Click(object sender, EventArgs e)
        {
            listView1.Items.Clear();
            listLogReports.Clear();
        }

        private void pictureBoxServerStatus_MouseHover(object sender, EventArgs e)
        {
            // The tooltip is rebuilt on each hover from the localized caption followed by every
            // IPv4 address of this machine, one per line; IPv6 entries are skipped.
            string text = _fm.Language.ServerYoureIpAddres;

            IPHostEntry host;

            host = Dns.GetHostEntry(Dns.GetHostName());
            foreach (IPAddress ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    text += "\n" + ip.ToString();
                }
            }
            toolTipServer.SetToolTip(pictureBoxServerStatus, text);
        }

        #region Thread safe delegates

        /// <summary>
        /// Each wrapper below may be called from the server's threads. Off the UI thread it runs
        /// the matching ...Safe method synchronously through Invoke. An InvalidOperationException,
        /// which Invoke can raise when the window handle does not exist, is swallowed and that
        /// update is dropped.
        /// </summary>
        public void BlinkTx()
        {
            if (InvokeRequired)
            {
                BlinkTxCallback d = BlinkTxSafe;
                try { Invoke(d); }
                catch (InvalidOperationException) { }
            }
            else
            {
                BlinkTxSafe();
            }
        }

        public void BlinkRx()
        {
            if (InvokeRequired)
            {
                BlinkRxCallback d = BlinkRxSafe;
                try { Invoke(d); }
                catch (InvalidOperationException) { }
            }
            else
            {
                BlinkRxSafe();
            }
        }

        /// <summary>
        /// Off the UI thread this blocks the caller until the log row has been added.
        /// </summary>
        public void ReportAction(string host, RelayBoardServerHandleClient.ActionToReport action)
        {
            if (InvokeRequired)
            {
                ReportActionCallback d = ReportActionSafe;
                try { Invoke(d, new object[] { host, action }); }
                catch (InvalidOperationException) { }
            }
            else
            {
                ReportActionSafe(host, action);
            }
        }

        /// <summary>
        /// Start, reached from the Enabled setter on the UI thread, takes the direct branch; the
        /// accept thread in Run takes the Invoke branch.
        /// </summary>
        public void ActiveClients(int value)
        {
            if (InvokeRequired)
            {
                ActiveClientsCallback d = ActiveClientsSafe;
                try { Invoke(d, new object[] { value }); }
                catch (InvalidOperationException) { }
            }
            else
            {
                ActiveClientsSafe(value);
            }
        }

        /// <summary>
        /// Within RelayBoardServer this is called only from Run on its accept thread, so it
        /// normally takes the Invoke branch.
        /// </summary>
        public void SetStatus(RelayBoardServer.ServerStatus status, string meassage)
        {
            if (InvokeRequired)
            {
                SetStatusCallback d = SetStatusSafe;
                try { Invoke(d, new object[] { status, meassage }); }
                catch (InvalidOperationException) { }
            }
            else
            {
                SetStatusSafe(status, meassage);
            }
        }

        private delegate void BlinkTxCallback();
        private delegate void BlinkRxCallback();
        private delegate void ReportActionCallback(string host, RelayBoardServerHandleClient.ActionToReport action);
        private delegate void ActiveClientsCallback(int value);
        private delegate void SetStatusCallback(RelayBoardServer.ServerStatus status, string meassage);
        #endregion
    }
}
