/*
 * Runs the main window of an eight-relay board: relay buttons, per-relay timers, a scheduler, a
 * server switch and the settings, all driven by one Settings object read from Settings.xml in
 * Folder and written back, with Scheduler.xml, when the window really closes. Every relay change
 * ends in checkBoxRelay_CheckedChanged, whether it comes from a mouse button, a shortcut key, a
 * scheduled event, a client thread through SetRelaySafe or a group rule; that handler writes the
 * whole relay byte to the board, mirrors the compact window and raises OnRelayStatusChange.
 * Settings edits go through reflection on the fields of Settings and then ApplySettings, which
 * repaints every name and flag. ApplyLanguage does the same for text. Two timers poll the board's
 * inputs and the scheduler on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using RelayBoardLib;
using RealyBoard.Properties;

namespace RealyBoard
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// The folder of the program: Settings.xml, Scheduler.xml and the Languages folder.
        /// </summary>
        internal static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Shared by every window. ApplyLanguage replaces it whenever the language changes, so read
        /// it again each time rather than keeping a copy.
        /// </summary>
        public static Language CurrentLanguage = new Language();

        /// <summary>
        /// Instance view of the shared CurrentLanguage, so holders of the form can read it.
        /// </summary>
        public Language Language
        {
            get { return CurrentLanguage; }
        }

        /// <summary>
        /// Raised after every relay change with the full byte, not just the relay that changed.
        /// </summary>
        public event EventHandler<RelayStatusChangedEventArgs> OnRelayStatusChange;

        /// <summary>
        /// Carries the state of all eight relays at once.
        /// </summary>
        public class RelayStatusChangedEventArgs : EventArgs
        {
            /// <summary>
            /// Always 0 here.
            /// </summary>
            public byte Board { get; set; }

            /// <summary>
            /// Bit i is set when relay i is on.
            /// </summary>
            public byte Status { get; set; }
        }

        /// <summary>
        /// The main window's relay buttons, taken from the relays panel. Index i is relay i, 0 to
        /// 7, and the same index is used in relaySettings, timerControls and
        /// formCompact.checkBoxes.
        /// </summary>
        public CheckBox[] checkBoxesRelays;
        /// <summary>
        /// Set only when Settings has a bool field named CloseToTray. FormClosing reads it.
        /// </summary>
        public CheckBox checkBoxCloseToTray;

        /// <summary>
        /// Opened and closed from the Settings tab. Each relay change is written to it only while
        /// it is open.
        /// </summary>
        internal readonly RelayBoard board = new RelayBoard();
        /// <summary>
        /// One per relay, filled in the constructor before ApplySettings needs them.
        /// </summary>
        internal readonly TimerControl[] timerControls = new TimerControl[8];
        /// <summary>
        /// Kept in step with listViewScheduler. Each event is found by its own ListViewItem
        /// reference, not by position.
        /// </summary>
        internal readonly List<SchedulerEvent> schedulerEvents = new List<SchedulerEvent>();
        /// <summary>
        /// Built from the same _settings instance, so changes made here are seen there without
        /// copying.
        /// </summary>
        internal readonly FormCompact formCompact;
        /// <summary>
        /// The one settings object. It is edited in place by the check boxes, grids and fields, and
        /// saved only in FormClosing.
        /// </summary>
        private readonly Settings _settings;
        /// <summary>
        /// The latest update window, kept so that a language change can reach it while it is open.
        /// </summary>
        private FormUpdate _formUpdate;

        /// <summary>
        /// Bit i is set while relay i's shortcut key is held, so that its repeats do not toggle.
        /// </summary>
        private byte _keysHeld;

        /// <summary>
        /// Set by Exit, and by the first closing that gets past the tray check, so that a later
        /// Close is not turned back into Hide.
        /// </summary>
        private bool _exiting;
        /// <summary>
        /// Start of the scheduler window: events due after this and up to the current tick fire.
        /// </summary>
        private DateTime _lastSchedulerCheck;

        /// <summary>
        /// Order matters here. The settings must exist before the timers, the compact window and
        /// the check boxes read them. formCompact and timerControls must exist before
        /// ApplySettings. Change handlers on the grids and on the language list are attached only
        /// after they are filled, so that filling them does not write back into the settings or
        /// reload the language.
        /// </summary>
        public FormMain()
        {
            // Creates the designer controls, including the panel whose check box array is taken
            // below.
            InitializeComponent();

            // With no file, every setting keeps its default from Settings.
            if (File.Exists(Path.Combine(Folder, "Settings.xml")))
                _settings = Settings.Load(Path.Combine(Folder, "Settings.xml"));
            else
                _settings = new Settings();

            // The constructor wires only these main-window buttons. RelayIndex also resolves the
            // compact window's buttons, so the same mouse handlers can serve both windows.
            checkBoxesRelays = panelOutInControl1.checkBoxesRelays;
            formCompact = new FormCompact(this, _settings);
            for (int i = 0; i < 8; i++)
            {
                // Mouse down and up handle momentary and locked relays. CheckedChanged then passes
                // every resulting change to the board.
                checkBoxesRelays[i].MouseDown += checkBox_MouseDown;
                checkBoxesRelays[i].MouseUp += checkBox_MouseUp;
                checkBoxesRelays[i].CheckedChanged += checkBoxRelay_CheckedChanged;

                Settings.RelaySetting relay = _settings.relaySettings[i];
                TimerControl timer = timerControls[i] = new TimerControl();
                timer.SetParameters(this, i);
                // Times are stored as text. FormClosing writes them as "HH:mm:ss", and
                // DateTime.Parse reads such text as that time on today's date. Text that does not
                // parse throws here.
                timer.dateTimePickerInterval.Value = DateTime.Parse(relay.Counter);
                timer.dateTimePickerOnTime.Value = DateTime.Parse(relay.OnTime);
                timer.dateTimePickerOnTime.Checked = relay.OnTimeChecked;
                // Index 1 of the action list is "Turn Off". Any other stored text selects index 0.
                timer.comboBox1.SelectedIndex = relay.Action == "Turn Off" ? 1 : 0;
                timer.checkBoxRepeat.Checked = relay.Repeat;
                flowLayoutPanelTimers.Controls.Add(timer);
            }

            // A check box for each bool of the settings, captioned with the field's name.
            foreach (FieldInfo field in typeof(Settings).GetFields())
            {
                if (field.FieldType != typeof(bool)) continue;
                // The Regex puts a space before each capital that is not at the start of a word:
                // "CloseToTray" becomes "Close To Tray".
                var checkBox = new CheckBox
                                   {
                                       Text = Regex.Replace(field.Name, "\\B([A-Z])", " $1"),
                                       Tag = field,
                                       AutoSize = true,
                                       Checked = (bool)field.GetValue(_settings)
                                   };
                // Tag holds the FieldInfo, so one handler can write back whichever field the box
                // stands for.
                checkBox.CheckedChanged += checkBoxSetting_CheckedChanged;
                flowLayoutPanelSettings.Controls.Add(checkBox);
                if (field.Name == "CloseToTray") checkBoxCloseToTray = checkBox;
            }

            // Arguments come in pairs of field name and column header. Each name must be a public
            // field of RelaySetting, because AddColumns and FillGrid look it up by name.
            AddColumns(dataGridViewRelays, typeof(Settings.RelaySetting), "RelayName", "Name", "RelayDescryption",
                       "Description", "Group", "Group", "Locked", "Locked", "Astabile", "Astabile", "Shortcut", "Shortcut");
            AddColumns(dataGridViewInputs, typeof(Settings.InputSetting), "InputName", "Name", "InputDescryption",
                       "Description", "IsInverted", "Inverted");
            // Row r is item r of the settings array. CellValueChanged depends on this, because it
            // maps a row index straight back to that array.
            FillGrid(dataGridViewRelays, _settings.relaySettings);
            FillGrid(dataGridViewInputs, _settings.inputSettings);
            // Attached after filling, so the values put in by FillGrid are not parsed and written
            // back.
            dataGridViewRelays.CellValueChanged += dataGridViewSettings_CellValueChanged;
            dataGridViewInputs.CellValueChanged += dataGridViewSettings_CellValueChanged;

            // English is built in. The other choices are the names of the XML files in Languages.
            comboBoxLanguage.Items.Add("English");
            if (Directory.Exists(Path.Combine(Folder, "Languages")))
                foreach (string file in Directory.GetFiles(Path.Combine(Folder, "Languages"), "*.xml"))
                    comboBoxLanguage.Items.Add(Path.GetFileNameWithoutExtension(file));
            // If the saved language is not in the list, nothing is selected. ApplyLanguage still
            // looks for its file.
            comboBoxLanguage.SelectedItem = _settings.Language;
            // Attached after the selection above, so the language is loaded once, by ApplyLanguage
            // below, and not twice.
            comboBoxLanguage.SelectedIndexChanged += comboBoxLanguage_SelectedIndexChanged;

            comboBoxComPort.Items.AddRange(SerialPort.GetPortNames());
            comboBoxComPort.Text = _settings.LastComPort;
            // The designer allows 0 to 65535. A saved port outside that range makes NumericUpDown
            // throw ArgumentOutOfRangeException. Its ValueChanged handler then writes the same
            // value back.
            numericUpDownSettingsServerTcpPort.Value = _settings.ServerPort;
            textBoxSettingsServerPassword.Text = _settings.ServerPassword;

            // The empty first column, 24 pixels wide, holds the list view's enable check box.
            foreach (string column in new[] { "", "Type", "Date / cycle", "Time", "Relay", "No.", "Action" })
                listViewScheduler.Columns.Add(column, column == "" ? 24 : 80);
            dateTimePickerSchedulerDate.Value = dateTimePickerSchedulerTime.Value = DateTime.Now;

            serverControl1.Init(this);
            serverControl1.InitValues();
            notifyIcon1.Icon = Icon.FromHandle(Resources.StatusGreen.GetHicon());

            // Language first, because it fills the scheduler combo boxes. ApplySettings then fills
            // the relay list and sets SelectedIndex on it.
            ApplyLanguage();
            ApplySettings();

            string schedulerFile = Path.Combine(Folder, "Scheduler.xml");
            // Events loaded here go through AddSchedulerEvent, so each one gets its current relay
            // name and a row in the list.
            if (File.Exists(schedulerFile))
                using (var reader = new StreamReader(schedulerFile))
                    foreach (SchedulerEvent schedulerEvent in (List<SchedulerEvent>)new XmlSerializer(typeof(List<SchedulerEvent>)).Deserialize(reader))
                        AddSchedulerEvent(schedulerEvent);

            // -1, -1 means no position has been saved, and the designer's start position stays.
            if (_settings.BigWindowPosition.X != -1 || _settings.BigWindowPosition.Y != -1)
            {
                StartPosition = FormStartPosition.Manual;
                Location = _settings.BigWindowPosition;
            }
        }

        /// <summary>
        /// Setting Checked raises the designer-wired CheckedChanged handlers, and those start the
        /// server and the scheduler timer. If the value is already false, no event is raised and
        /// both stay off.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            if (_settings.AutoConnect) ConnectBoard(_settings.LastComPort);
            checkBoxServerEnabled.Checked = _settings.EnableServerOnStart;
            checkBoxSchedulerEnabled.Checked = _settings.EnableSchedulerOnStart;
            if (_settings.CheckForUpdateOnStart)
            {
                // This FormUpdate is checked without Show. The menu item shows a new one before it
                // checks.
                _formUpdate = new FormUpdate(Language);
                _formUpdate.CheckForUpdate(true);
            }
        }

        /// <summary>
        /// Runs once the main window has first appeared. With RunAsMini it is hidden again and only
        /// the compact window is shown.
        /// </summary>
        private void FormMain_Shown(object sender, EventArgs e)
        {
            if (!_settings.RunAsMini) return;
            Hide();
            ShowCompact();
        }

        #region Relays

        /// <summary>
        /// Every change of a relay, whatever its source, passes here.
        /// </summary>
        private void checkBoxRelay_CheckedChanged(object sender, EventArgs e)
        {
            // The sender is always one of the main buttons, because only those have this handler.
            int i = Array.IndexOf(checkBoxesRelays, sender);
            bool on = checkBoxesRelays[i].Checked;
            string group = _settings.relaySettings[i].Group;
            // Switching a relay on switches off every other relay with the same non-empty group.
            // Each of those changes comes back through this handler with on false, so the cascade
            // stops after one level. Example: relays 0 and 2 are in group "A" and 0 is on. Turning
            // 2 on clears 0, and the board is written with byte 4.
            if (on && !string.IsNullOrEmpty(group))
                for (int j = 0; j < 8; j++)
                    if (j != i && _settings.relaySettings[j].Group == group)
                        checkBoxesRelays[j].Checked = false;

            // Writes all eight bits, so the board always matches the buttons after each change,
            // including each nested group change.
            if (board.IsOpen) board.WriteRelays(CheckBoxes);
            // Block is true only while the compact window's matching button is updated.
            formCompact.Block = true;
            formCompact.checkBoxes[i].Checked = on;
            formCompact.Block = false;
            MarkRelay(i);
            if (OnRelayStatusChange != null)
                OnRelayStatusChange(this, new RelayStatusChangedEventArgs { Board = 0, Status = CheckBoxes });
        }

        /// <summary>
        /// Paints relay i red in both windows while it is on and MarkOnRelaysRed is set.
        /// UseVisualStyleBackColor has to be false for BackColor to show, and is set back to true
        /// otherwise.
        /// </summary>
        private void MarkRelay(int i)
        {
            bool red = _settings.MarkOnRelaysRed && checkBoxesRelays[i].Checked;
            foreach (CheckBox checkBox in new[] { checkBoxesRelays[i], formCompact.checkBoxes[i] })
            {
                checkBox.BackColor = red ? Color.Red : SystemColors.Control;
                checkBox.UseVisualStyleBackColor = !red;
            }
        }

        /// <summary>
        /// Left button or shortcut key down on a relay, given its button in either window.
        /// </summary>
        private void PressRelay(CheckBox checkBox, int i)
        {
            Settings.RelaySetting relay = _settings.relaySettings[i];
            // Locked relays ignore presses. An astabile relay is switched on and held. Any other
            // relay toggles. Example: a relay that is neither locked nor astabile and is on goes
            // off.
            if (!relay.Locked) checkBox.Checked = relay.Astabile || !checkBox.Checked;
        }

        private void ReleaseRelay(CheckBox checkBox, int i)
        {
            Settings.RelaySetting relay = _settings.relaySettings[i];
            // Only an astabile relay reacts to release, and it goes off. Other relays keep the
            // state the press gave them.
            if (relay.Astabile && !relay.Locked) checkBox.Checked = false;
        }

        /// <summary>
        /// Looks in the main array first, then in the compact window's array. It returns -1 if the
        /// sender is in neither.
        /// </summary>
        private int RelayIndex(object sender)
        {
            int i = Array.IndexOf(checkBoxesRelays, sender);
            return i >= 0 ? i : Array.IndexOf(formCompact.checkBoxes, sender);
        }

        /// <summary>
        /// The left button presses the relay. The right button toggles the relay's timer, but only
        /// while EnableTimerOnRightClick is set.
        /// </summary>
        public void checkBox_MouseDown(object sender, MouseEventArgs e)
        {
            int i = RelayIndex(sender);
            if (e.Button == MouseButtons.Left)
                PressRelay((CheckBox)sender, i);
            else if (e.Button == MouseButtons.Right && _settings.EnableTimerOnRightClick)
                timerControls[i].Checked = !timerControls[i].Checked;
        }

        public void checkBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) ReleaseRelay((CheckBox)sender, RelayIndex(sender));
        }

        /// <summary>
        /// Returns the first relay whose shortcut is the key, so with duplicate shortcuts the
        /// lowest index wins. It returns -1 when shortcuts are disabled or no relay has the key.
        /// </summary>
        private int ShortcutIndex(Keys key)
        {
            if (_settings.EnableShortcuts)
                for (int i = 0; i < 8; i++)
                    if (_settings.relaySettings[i].Shortcut == key) return i;
            return -1;
        }

        /// <summary>
        /// KeyPreview is set on the form, so shortcut keys reach here before the focused control.
        /// Handled then keeps the control from also acting on them.
        /// </summary>
        public void tabControlMain_KeyDown(object sender, KeyEventArgs e)
        {
            int i = ShortcutIndex(e.KeyCode);
            if (i < 0) return;
            e.Handled = true;
            // Auto-repeat sends KeyDown again while a key is held. The held bit makes only the
            // first one press the relay. Example: relay 2 sets bit 4.
            if ((_keysHeld & (1 << i)) != 0) return;
            _keysHeld |= (byte)(1 << i);
            PressRelay(checkBoxesRelays[i], i);
        }

        public void tabControlMain_KeyUp(object sender, KeyEventArgs e)
        {
            int i = ShortcutIndex(e.KeyCode);
            if (i < 0) return;
            e.Handled = true;
            // Clears only this relay's bit. For relay 2 the mask is 0xFB.
            _keysHeld &= (byte)~(1 << i);
            ReleaseRelay(checkBoxesRelays[i], i);
        }

        /// <summary>
        /// A window lost the focus: astabile relays let go, as no button or key can be held.
        /// </summary>
        public void FormMain_Leave(object sender, EventArgs e)
        {
            _keysHeld = 0;
            for (int i = 0; i < 8; i++)
                if (_settings.relaySettings[i].Astabile) checkBoxesRelays[i].Checked = false;
        }

        /// <summary>
        /// Both are for callers off the UI thread, and both go through the same relay pipeline as a
        /// click.
        /// </summary>
        public void ClickCheckBoxSafe(int i)
        {
            SetRelaySafe(i, true);
        }

        public void UnClickCheckBoxSafe(int i)
        {
            SetRelaySafe(i, false);
        }

        /// <summary>
        /// Called from a client's thread; returns once the UI thread has switched the relay.
        /// </summary>
        private void SetRelaySafe(int i, bool on)
        {
            try
            {
                // Invoke waits until the UI thread has run the delegate. Setting Checked there
                // raises the usual handler. If the window handle does not exist, Invoke throws
                // InvalidOperationException, and the request is dropped.
                Invoke((MethodInvoker)delegate { checkBoxesRelays[i].Checked = on; });
            }
            catch (InvalidOperationException)
            {
                // The window is closed.
            }
        }

        /// <summary>
        /// Bit i is set when relay i is on. Example: relays 1 and 3 on give 10.
        /// </summary>
        public byte CheckBoxes
        {
            get { return Bits(i => checkBoxesRelays[i].Checked); }
        }

        /// <summary>
        /// Same layout as CheckBoxes: bit i is set when relay i is astabile.
        /// </summary>
        public byte RelayConfigAstabile()
        {
            return Bits(i => _settings.relaySettings[i].Astabile);
        }

        /// <summary>
        /// Builds a byte from eight answers of the predicate, asked for relays 0 to 7.
        /// </summary>
        private static byte Bits(Func<int, bool> isSet)
        {
            byte bits = 0;
            for (int i = 0; i < 8; i++)
                if (isSet(i)) bits |= (byte)(1 << i);
            return bits;
        }

        public string BoardName()
        {
            // An empty string means no board is open.
            return board.IsOpen ? board.PortName : "";
        }

        public string RelayName(int i)
        {
            string name = _settings.relaySettings[i].RelayName;
            // An empty name falls back to a 1-based default: index 2 gives "Relay 3".
            return string.IsNullOrEmpty(name) ? "Relay " + (i + 1) : name;
        }

        /// <summary>
        /// Only ArgumentException is caught, and its message is shown as the status. The port is
        /// remembered only after Open succeeds. The current buttons are then written at once, so
        /// the board starts in the state the window shows.
        /// </summary>
        private void ConnectBoard(string port)
        {
            try
            {
                board.Open(port);
                _settings.LastComPort = port;
                board.WriteRelays(CheckBoxes);
                labelBoardStatus.Text = "Connected";
            }
            catch (ArgumentException ex)
            {
                labelBoardStatus.Text = ex.Message;
            }
            // Set after the try block, so the button text follows IsOpen whether the connection
            // worked or not.
            buttonConnect.Text = board.IsOpen ? "Disconnect" : "Connect";
        }

        /// <summary>
        /// The button toggles. When no board is open it connects to the port typed or chosen.
        /// Otherwise it closes the board and resets the labels.
        /// </summary>
        private void buttonConnect_Click(object sender, EventArgs e)
        {
            if (!board.IsOpen)
            {
                ConnectBoard(comboBoxComPort.Text);
                return;
            }
            board.Close();
            buttonConnect.Text = "Connect";
            labelBoardStatus.Text = "Disconnected";
        }

        /// <summary>
        /// The designer enables this timer with the default 100 ms interval. It reads only while a
        /// board is open and inputs are enabled.
        /// </summary>
        private void timerInputs_Tick(object sender, EventArgs e)
        {
            if (!board.IsOpen || !_settings.AreInputsEnabled) return;
            byte inputs = board.ReadInputs();
            // Each input shows its raw bit, flipped when the input is inverted: == binds tighter
            // than ^. Example: raw bit 1 with IsInverted shows unticked.
            for (int i = 0; i < 8; i++)
                panelOutInControl1.checkBoxesInputs[i].Checked =
                    ((inputs >> i) & 1) == 1 ^ _settings.inputSettings[i].IsInverted;
        }

        private void checkBoxServerEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // The server control's Enabled property carries the switch. FormClosing sets it false
            // as well.
            serverControl1.Enabled = checkBoxServerEnabled.Checked;
        }

        /// <summary>
        /// Activate brings the compact window to the front even when it was already shown.
        /// </summary>
        private void ShowCompact()
        {
            formCompact.Show();
            formCompact.Activate();
        }

        private void toolStripMenuItemCompact_Click(object sender, EventArgs e)
        {
            ShowCompact();
        }

        #endregion

        #region Scheduler

        /// <summary>
        /// The relay name is set before the event is listed, so the new row shows it.
        /// </summary>
        private void AddSchedulerEvent(SchedulerEvent schedulerEvent)
        {
            schedulerEvent.RelayName = RelayName(schedulerEvent.RelayID);
            schedulerEvents.Add(schedulerEvent);
            listViewScheduler.Items.Add(schedulerEvent.ListViewItem);
        }

        private void buttonSchedulerAdd_Click(object sender, EventArgs e)
        {
            // Each combo box index is cast straight to its enum, so the order of the list items
            // must follow the order of the enum values. Date keeps only the day. Time keeps hours,
            // minutes and seconds and drops milliseconds.
            DateTime time = dateTimePickerSchedulerTime.Value;
            AddSchedulerEvent(new SchedulerEvent
                                  {
                                      SchedulerType = (SchedulerEvent.SchedulerTypeEnum)comboBoxSchedulerType.SelectedIndex,
                                      Date = dateTimePickerSchedulerDate.Value.Date,
                                      DayOfWeek = (SchedulerEvent.DaysOfWeek)comboBoxSchedulerCycle.SelectedIndex,
                                      Time = new TimeSpan(time.Hour, time.Minute, time.Second),
                                      RelayID = (byte)comboBoxSchedulerRelay.SelectedIndex,
                                      Action = (SchedulerEvent.ActionEnum)comboBoxSchedulerAction.SelectedIndex,
                                      Enabled = true
                                  });
        }

        /// <summary>
        /// Removes the selected event by identity of its row. With nothing selected, nothing
        /// happens.
        /// </summary>
        private void buttonSchedulerRemove_Click(object sender, EventArgs e)
        {
            if (listViewScheduler.SelectedItems.Count == 0) return;
            ListViewItem item = listViewScheduler.SelectedItems[0];
            schedulerEvents.RemoveAll(schedulerEvent => schedulerEvent.ListViewItem == item);
            listViewScheduler.Items.Remove(item);
        }

        /// <summary>
        /// Copies the row's check box into the matching event, and writes only when the two differ.
        /// </summary>
        private void listViewScheduler_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            foreach (SchedulerEvent schedulerEvent in schedulerEvents)
                if (schedulerEvent.ListViewItem == e.Item && schedulerEvent.Enabled != e.Item.Checked)
                    schedulerEvent.Enabled = e.Item.Checked;
        }

        /// <summary>
        /// A one-off event uses the date and ignores the cycle. Every other type does the opposite.
        /// </summary>
        private void comboBoxSchedulerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            dateTimePickerSchedulerDate.Enabled = comboBoxSchedulerType.SelectedIndex == (int)SchedulerEvent.SchedulerTypeEnum.Once;
            comboBoxSchedulerCycle.Enabled = !dateTimePickerSchedulerDate.Enabled;
        }

        /// <summary>
        /// Moving the start of the window to now means events whose moment passed while the
        /// scheduler was stopped are not fired on the first tick.
        /// </summary>
        private void checkBoxSchedulerEnabled_CheckedChanged(object sender, EventArgs e)
        {
            _lastSchedulerCheck = DateTime.Now;
            timerScheduler.Enabled = checkBoxSchedulerEnabled.Checked;
        }

        /// <summary>
        /// The designer sets 500 ms. The window runs from _lastSchedulerCheck, exclusive, to now,
        /// inclusive. The end becomes the next start, so no moment is checked twice.
        /// </summary>
        private void timerScheduler_Tick(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            foreach (SchedulerEvent schedulerEvent in schedulerEvents)
                if (IsDue(schedulerEvent, _lastSchedulerCheck, now)) RunSchedulerEvent(schedulerEvent);
            _lastSchedulerCheck = now;
        }

        /// <summary>
        /// An enabled event is due when its moment falls after the last check and not after now, so
        /// it fires once however the ticks fall.
        /// </summary>
        internal static bool IsDue(SchedulerEvent schedulerEvent, DateTime last, DateTime now)
        {
            // Example: a daily event at 08:00, last check 07:59:59.8, now 08:00:00.3. The moment
            // is today at 08:00, which lies in the window, so it fires. On the next tick the last
            // check is 08:00:00.3 and it does not fire again.
            bool once = schedulerEvent.SchedulerType == SchedulerEvent.SchedulerTypeEnum.Once;
            // A one-off event uses its own date. A repeating event uses today's date, so it can
            // fire at most once per day.
            DateTime moment = (once ? schedulerEvent.Date.Date : now.Date) + schedulerEvent.Time;
            return schedulerEvent.Enabled && moment > last && moment <= now &&
                   (once || IsDayInCycle(schedulerEvent.DayOfWeek, now.DayOfWeek));
        }

        private static bool IsDayInCycle(SchedulerEvent.DaysOfWeek cycle, DayOfWeek day)
        {
            // Saturday and Sunday count as weekend. Every other day counts as workweek.
            bool weekend = day == DayOfWeek.Saturday || day == DayOfWeek.Sunday;
            switch (cycle)
            {
                case SchedulerEvent.DaysOfWeek.Everyday:
                    return true;
                case SchedulerEvent.DaysOfWeek.Weekend:
                    return weekend;
                case SchedulerEvent.DaysOfWeek.Workweek:
                    return !weekend;
                // Example: Wednesday is 3 in DayOfWeek, and (3 + 6) % 7 + 3 gives 5.
                default:
                    // Monday is 3 in the cycle and 1 in DayOfWeek; Sunday is 9 and 0.
                    return (int)cycle == ((int)day + 6) % 7 + 3;
            }
        }

        /// <summary>
        /// Actions that set Checked go through checkBoxRelay_CheckedChanged like a click, so group
        /// rules and the board write apply. They do not pass through PressRelay, so Locked is not
        /// consulted. An action value not listed here does nothing.
        /// </summary>
        private void RunSchedulerEvent(SchedulerEvent schedulerEvent)
        {
            CheckBox checkBox = checkBoxesRelays[schedulerEvent.RelayID];
            TimerControl timer = timerControls[schedulerEvent.RelayID];
            switch (schedulerEvent.Action)
            {
                case SchedulerEvent.ActionEnum.On:
                    checkBox.Checked = true;
                    break;
                case SchedulerEvent.ActionEnum.Off:
                    checkBox.Checked = false;
                    break;
                case SchedulerEvent.ActionEnum.Invert:
                    checkBox.Checked = !checkBox.Checked;
                    break;
                case SchedulerEvent.ActionEnum.TimerOn:
                    timer.Checked = true;
                    break;
                case SchedulerEvent.ActionEnum.TimerOff:
                    timer.Checked = false;
                    break;
            }
        }

        #endregion

        #region Settings and language

        /// <summary>
        /// Builds a check box column for a bool field and a text column for anything else. The
        /// column Name is the field name, which FillGrid and CellValueChanged both use to find the
        /// field again.
        /// </summary>
        private static void AddColumns(DataGridView grid, Type type, params string[] namesAndHeaders)
        {
            for (int c = 0; c < namesAndHeaders.Length; c += 2)
            {
                DataGridViewColumn column = type.GetField(namesAndHeaders[c]).FieldType == typeof(bool)
                                                ? (DataGridViewColumn)new DataGridViewCheckBoxColumn()
                                                : new DataGridViewTextBoxColumn();
                column.Name = namesAndHeaders[c];
                column.HeaderText = namesAndHeaders[c + 1];
                grid.Columns.Add(column);
            }
        }

        /// <summary>
        /// A row for each item, a cell for each column: the item's field of the column's name.
        /// A key is shown by its name.
        /// </summary>
        private static void FillGrid(DataGridView grid, object[] items)
        {
            foreach (object item in items)
            {
                int row = grid.Rows.Add();
                // Row headers are numbered from 1 to match the relay numbers shown elsewhere.
                grid.Rows[row].HeaderCell.Value = (row + 1).ToString();
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    object value = item.GetType().GetField(column.Name).GetValue(item);
                    // Example: Keys.F1 shows as "F1". CellValueChanged parses that text back.
                    grid[column.Index, row].Value = value is Keys ? value.ToString() : value;
                }
            }
        }

        private void dataGridViewSettings_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells have a row index of -1 and are skipped.
            if (e.RowIndex < 0) return;
            var grid = (DataGridView)sender;
            // The row index is the index in the settings array. The grids let users neither add
            // nor delete rows, so the two stay aligned.
            object item = grid == dataGridViewRelays
                              ? (object)_settings.relaySettings[e.RowIndex]
                              : _settings.inputSettings[e.RowIndex];
            FieldInfo field = item.GetType().GetField(grid.Columns[e.ColumnIndex].Name);
            object value = grid[e.ColumnIndex, e.RowIndex].Value;
            Keys key;
            // A bool is stored as it comes. Other fields that are not Keys are stored as text,
            // with an empty cell stored as "". A key is parsed ignoring case, so "f1" gives
            // Keys.F1. Text that does not parse puts the current key's name back in the cell,
            // which raises this handler again with text that does parse.
            if (field.FieldType == typeof(bool))
                field.SetValue(item, value);
            else if (field.FieldType != typeof(Keys))
                field.SetValue(item, value as string ?? "");
            else if (Enum.TryParse(value as string, true, out key))
                field.SetValue(item, key);
            else
                grid[e.ColumnIndex, e.RowIndex].Value = field.GetValue(item).ToString();
            // Runs after every edit, so names, descriptions and flags show at once.
            ApplySettings();
        }

        /// <summary>
        /// A ticked cell counts at once, not when the cell is left.
        /// </summary>
        private void dataGridViewSettings_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            var grid = (DataGridView)sender;
            // CommitEdit ends the edit right away, so CellValueChanged fires on the click itself.
            if (grid.CurrentCell is DataGridViewCheckBoxCell) grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void checkBoxSetting_CheckedChanged(object sender, EventArgs e)
        {
            // Tag holds the Settings field the box was built for, so this works for any bool
            // setting.
            var checkBox = (CheckBox)sender;
            ((FieldInfo)checkBox.Tag).SetValue(_settings, checkBox.Checked);
            ApplySettings();
        }

        /// <summary>
        /// Port and password are only stored. Nothing is repainted, so ApplySettings is not called.
        /// </summary>
        private void numericUpDownSettingsServerTcpPort_ValueChanged(object sender, EventArgs e)
        {
            _settings.ServerPort = (int)numericUpDownSettingsServerTcpPort.Value;
        }

        private void textBoxSettingsServerPassword_TextChanged(object sender, EventArgs e)
        {
            _settings.ServerPassword = textBoxSettingsServerPassword.Text;
        }

        /// <summary>
        /// Shows the settings on whatever shows them.
        /// </summary>
        private void ApplySettings()
        {
            // ApplySettings may run many times. Every line in it overwrites what it shows and adds
            // nothing, so repeating it is harmless.
            for (int i = 0; i < 8; i++)
            {
                string description = _settings.relaySettings[i].RelayDescryption;
                string inputName = _settings.inputSettings[i].InputName;
                checkBoxesRelays[i].Text = timerControls[i].RelayName = RelayName(i);
                formCompact.SetName(i, RelayName(i));
                panelOutInControl1.textBoxesDescOut[i].Text = description;
                formCompact.SetDescryption(i, description);
                panelOutInControl1.checkBoxesInputs[i].Text = string.IsNullOrEmpty(inputName) ? "Input " + (i + 1) : inputName;
                MarkRelay(i);
            }
            // The relay list of the scheduler follows the names. SetItems keeps the chosen relay.
            SetItems(comboBoxSchedulerRelay, Enumerable.Range(0, 8).Select(RelayName).ToArray());
            // Existing events keep their RelayID and only get the new name text.
            foreach (SchedulerEvent schedulerEvent in schedulerEvents)
                schedulerEvent.RelayName = RelayName(schedulerEvent.RelayID);
            panelOutInControl1.InputsVisible = _settings.AreInputsEnabled;
            formCompact.TopMost = _settings.MiniAlwaysOnTop;
            notifyIcon1.Visible = _settings.CloseToTray;
            // With FixedShortcuts the Shortcut column cannot be edited in the grid.
            dataGridViewRelays.Columns["Shortcut"].ReadOnly = _settings.FixedShortcuts;
        }

        private void comboBoxLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The choice is stored in settings and saved with them on close.
            _settings.Language = (string)comboBoxLanguage.SelectedItem;
            ApplyLanguage();
        }

        /// <summary>
        /// Reads the chosen language (English, built in, when it has no file) and shows it.
        /// </summary>
        private void ApplyLanguage()
        {
            // English normally has no file, so it falls back to the built-in Language.
            string file = Path.Combine(Path.Combine(Folder, "Languages"), _settings.Language + ".xml");
            CurrentLanguage = File.Exists(file) ? Language.Load(file) : new Language();

            // Pushes the new text to every part that holds its own copy of it.
            foreach (TimerControl timer in timerControls) timer.UpdateLanguage();
            serverControl1.UpdateLanguage();
            foreach (SchedulerEvent schedulerEvent in schedulerEvents) schedulerEvent.UpdateLanguage();
            if (_formUpdate != null && !_formUpdate.IsDisposed) _formUpdate.SetLanguage(Language);

            // These lists are rebuilt in the new language with the same choice kept. The order of
            // actions here must match the order of the action enum, because buttonSchedulerAdd
            // casts the index.
            SetItems(comboBoxSchedulerType, Language.SchedulerTypeOnce, Language.SchedulerTypeEveryday);
            SetItems(comboBoxSchedulerCycle, Language.Cycles);
            SetItems(comboBoxSchedulerAction, Language.SchedulerActionOn, Language.SchedulerActionOff,
                     Language.SchedulerActionInvert, Language.SchedulerActionTimerOn, Language.SchedulerActionTimerOff);
        }

        /// <summary>
        /// Replaces a list's items and keeps its choice.
        /// </summary>
        private static void SetItems(ComboBox comboBox, params string[] items)
        {
            // When nothing is chosen (-1), it falls back to 0. The new list must have more items
            // than the kept index, or setting SelectedIndex throws, so an empty list always
            // throws.
            int selected = Math.Max(comboBox.SelectedIndex, 0);
            comboBox.Items.Clear();
            comboBox.Items.AddRange(items);
            // Clear has set the index to -1, so this assignment raises SelectedIndexChanged. For
            // the type list, that resets which of the date and cycle controls are enabled.
            comboBox.SelectedIndex = selected;
        }

        #endregion

        #region Update, tray and exit

        /// <summary>
        /// Each click makes a new window and keeps it as the one that gets language changes.
        /// </summary>
        private void toolStripMenuItemCheckForUpdates_Click(object sender, EventArgs e)
        {
            _formUpdate = new FormUpdate(Language);
            _formUpdate.Show();
            _formUpdate.CheckForUpdate(false);
        }

        /// <summary>
        /// Also wired to a double-click on the tray icon.
        /// </summary>
        private void toolStripMenuItemTrayMain_Click(object sender, EventArgs e)
        {
            Show();
            Activate();
        }

        /// <summary>
        /// Marks the close as a real exit, so FormClosing saves instead of hiding to the tray.
        /// </summary>
        private void toolStripMenuItemExit_Click(object sender, EventArgs e)
        {
            _exiting = true;
            Close();
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user's close with close-to-tray on is turned into Hide. Exit, a Windows
            // shutdown and any other close reason fall through and save.
            if (checkBoxCloseToTray.Checked && !_exiting && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
                return;
            }
            // From here the close goes ahead: the server is switched off and the tray icon removed
            // before anything is saved.
            _exiting = true;
            serverControl1.Enabled = false;
            notifyIcon1.Visible = false;

            // A position is saved only in the normal state. A maximized or minimized window keeps
            // the last saved one.
            if (WindowState == FormWindowState.Normal) _settings.BigWindowPosition = Location;
            // The compact window's state is read only if it was ever created. Its size and place
            // are saved only when it is in the normal state.
            if (formCompact.Created)
            {
                _settings.IsCompactWindowMaximized = formCompact.WindowState == FormWindowState.Maximized;
                if (formCompact.WindowState == FormWindowState.Normal)
                {
                    _settings.CompactWindowPosition = formCompact.Location;
                    _settings.CompactWindowSize = formCompact.Size;
                }
            }
            // Set only after the compact window's state has been read.
            formCompact.CanClose = true;

            for (int i = 0; i < 8; i++)
            {
                // Stopping a timer puts back the times that its countdown used up.
                TimerControl timer = timerControls[i];
                Settings.RelaySetting relay = _settings.relaySettings[i];
                timer.Checked = false;
                // Written in the "HH:mm:ss" form that the constructor parses on the next start.
                relay.Counter = timer.dateTimePickerInterval.Value.ToString("HH:mm:ss");
                relay.OnTime = timer.dateTimePickerOnTime.Value.ToString("HH:mm:ss");
                relay.OnTimeChecked = timer.dateTimePickerOnTime.Checked;
                // Written as text that the constructor maps back to index 1 or 0.
                relay.Action = timer.comboBox1.SelectedIndex == 1 ? "Turn Off" : "Turn On";
                relay.Repeat = timer.checkBoxRepeat.Checked;
            }

            // Overwrites Scheduler.xml with the events as they are now, including each one's
            // Enabled state. The settings are saved after it.
            using (var writer = new StreamWriter(Path.Combine(Folder, "Scheduler.xml")))
                new XmlSerializer(typeof(List<SchedulerEvent>)).Serialize(writer, schedulerEvents);
            _settings.Save(Path.Combine(Folder, "Settings.xml"));
        }

        #endregion
    }
}
