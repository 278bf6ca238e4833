/*
 * Shows the eight relays as toggle buttons in a small window that acts for FormMain: each button's
 * state is copied into the matching FormMain relay box, and mouse, key and deactivate events are
 * handed to FormMain's own handlers. The constructor must fill checkBoxes before any handler runs,
 * since every handler indexes it. Resizing lays the buttons out as an even four-by-two grid, and
 * Load restores the saved size or maximized state. Closing either hides the window or exits the
 * application, depending on FormMain's close-to-tray box.
 */
using System;
using System.Windows.Forms;

namespace RealyBoard
{
    public partial class FormCompact : Form
    {
        /// <summary>
        /// Form parent
        /// </summary>
        private FormMain _fm;

        /// <summary>
        /// Index i holds the button for relay i+1, so index 0 is "Relay 1"; FormMain's
        /// checkBoxesRelays uses the same indices.
        /// </summary>
        public readonly CheckBox[] checkBoxes = new CheckBox[8];

        public bool CanClose { get; set; }

        private int spaceVertical = 4;
        private int spaceHorizontal = 4;

        private Settings _settings;

        /// <summary>
        /// While true, checked changes stay in this window and are not copied to FormMain.
        /// </summary>
        public bool Block;

        public FormCompact()
        {
            ShowInTaskbar = false;
            InitializeComponent();

            checkBoxes[0] = checkBox1;
            checkBoxes[1] = checkBox2;
            checkBoxes[2] = checkBox3;
            checkBoxes[3] = checkBox4;
            checkBoxes[4] = checkBox5;
            checkBoxes[5] = checkBox6;
            checkBoxes[6] = checkBox7;
            checkBoxes[7] = checkBox8;

            for (int i = 0; i < checkBoxes.Length; i++)
                checkBoxes[i].CheckedChanged += new EventHandler(FormCompact_CheckedChanged);
        }

        public FormCompact(FormMain fm, Settings settings)
            : this()
        {
            _fm = fm;
            _settings = settings;

            // Only the pair (-1, -1) means no saved position; any other pair, even with one -1, is
            // applied.
            if (_settings.CompactWindowPosition.X != -1 || _settings.CompactWindowPosition.Y != -1)
                this.Location = _settings.CompactWindowPosition;
            else
                this.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// AutoCheck is false on every button, so a click never toggles it; this runs only when
        /// code sets Checked.
        /// </summary>
        private void FormCompact_CheckedChanged(object sender, EventArgs e)
        {
            if (Block) return;

            int checkBoxId = 0;
            for (; checkBoxId < checkBoxes.Length; checkBoxId++)
                if (checkBoxes[checkBoxId].Equals(sender)) break;

            _fm.checkBoxesRelays[checkBoxId].Checked = checkBoxes[checkBoxId].Checked;
        }

        /// <summary>
        /// Ustawienie opisu
        /// </summary>
        public void SetDescryption(int relayNumber, string text)
        {
            toolTip1.SetToolTip(checkBoxes[relayNumber], text);
        }

        /// <summary>
        /// Ustawienie nazwy
        /// </summary>
        public void SetName(int relayNumber, string text)
        {
            checkBoxes[relayNumber].Text = text;
        }

        private void FormCompact_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With close-to-tray on, closing only hides the window until CanClose is set.
            if (_fm.checkBoxCloseToTray.Checked)
            {
                if (CanClose)
                    e.Cancel = false;
                else
                {
                    e.Cancel = true;
                    this.Hide();
                }
            }
            else if (!CanClose)
            {
                // Application.Exit closes this window again, and Mono's does not stop that from
                // coming back here.
                CanClose = true;
                _fm.serverControl1.Enabled = false;
                Application.Exit();
            }
        }

        private void checkBox_MouseDown(object sender, MouseEventArgs e)
        {
            _fm.checkBox_MouseDown(sender, e);
        }

        private void checkBox_MouseUp(object sender, MouseEventArgs e)
        {
            _fm.checkBox_MouseUp(sender, e);
        }

        private void FormCompact_Deactivate(object sender, EventArgs e)
        {
            _fm.FormMain_Leave(sender, e);
        }

        private void FormCompact_KeyUp(object sender, KeyEventArgs e)
        {
            _fm.tabControlMain_KeyUp(sender, e);
        }

        private void FormCompact_KeyDown(object sender, KeyEventArgs e)
        {
            _fm.tabControlMain_KeyDown(sender, e);
        }

        private void FormCompact_Resize(object sender, EventArgs e)
        {
            int width;
            int height;
            int top;
            int left;

            // Autoscaling in InitializeComponent resizes the window before the array is filled.
            if (checkBoxes[checkBoxes.Length - 1] == null) return;

            // For the designer size 324 x 64: width = (324 - 20) / 4 = 76, height = (64 - 12) / 2
            // = 26.
            width = (this.ClientSize.Width - 5 * spaceHorizontal) / 4;
            height = (this.ClientSize.Height - 3 * spaceVertical) / 2;

            // Indices 0-3 fill the top row left to right; for i = 1, left = (76 + 4) * 1 + 4 = 84.
            for (int i = 0; i < checkBoxes.Length / 2; i++)
            {
                left = (width + spaceHorizontal) * i + spaceHorizontal;
                top = spaceVertical;

                checkBoxes[i].Location = new System.Drawing.Point(left, top);
                checkBoxes[i].Size = new System.Drawing.Size(width, height);
            }

            for (int i = 0; i < checkBoxes.Length / 2; i++)
            {
                left = (width + spaceHorizontal) * i + spaceHorizontal;
                // The second row starts one gap below the first: 2 * 4 + 26 = 34.
                top = 2 * spaceVertical + height;

                checkBoxes[i + 4].Location = new System.Drawing.Point(left, top);
                checkBoxes[i + 4].Size = new System.Drawing.Size(width, height);
            }
        }

        private void FormCompact_Load(object sender, EventArgs e)
        {
            if (_settings.IsCompactWindowMaximized) WindowState = FormWindowState.Maximized;
            else
            {
                this.Size = _settings.CompactWindowSize;
                // Lays the buttons out for the restored size, since setting Size alone may not
                // raise Resize.
                FormCompact_Resize(sender, e);
            }
        }
    }
}
