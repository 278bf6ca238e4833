/*
 * Runs a per-relay countdown. After the Wait interval it sets the relay's checkbox on FormMain to
 * the chosen action. If the For picker is checked, it then counts that duration and sets the
 * opposite state. The pickers themselves show the countdown, dropping one second per tick, and
 * their starting values are saved when Enabled is checked and restored when it is unchecked. With
 * Repeat checked, the end of a cycle unchecks and rechecks Enabled and counts completed cycles.
 * SetParameters must run before enabling or calling UpdateLanguage, because both dereference _fm.
 */
using System;
using System.Windows.Forms;

namespace RealyBoard
{
    public partial class TimerControl : UserControl
    {
        private FormMain _fm;
        private int _relayNumber;
        private TimeSpan _interval;
        private DateTime _dateTimeIntervalOld;
        private DateTime _dateTimeOnOld;
        /// <summary>
        /// Counts completed repeat cycles for the Repeat button's caption. Unchecking Enabled
        /// resets it to 0.
        /// </summary>
        private int repeatCount;

        public TimerControl()
        {
            InitializeComponent();
            comboBox1.SelectedIndex = 0;
            // DateTime.Parse of a time-only string uses today's date, so 00:00:01 today is both
            // the lowest value and the start value, and a zero duration cannot be picked.
            dateTimePickerInterval.MinDate = dateTimePickerInterval.Value = DateTime.Parse("00:00:01");
            dateTimePickerOnTime.MinDate = dateTimePickerOnTime.Value = DateTime.Parse("00:00:01");
        }

        /// <summary>
        /// Write-only: sets the group box caption.
        /// </summary>
        public string RelayName
        {
            set { groupBox1.Text = value;}
        }

        public void SetParameters(FormMain fm, int relayNumber)
        {
            _fm = fm;
            _relayNumber = relayNumber;
        }

        public bool Checked
        {
            get { return checkBoxEnabled.Checked; }
            set { checkBoxEnabled.Checked = value; }
        }

        public void UpdateLanguage()
        {
            label1.Text = _fm.Language.Wait + ":";
            label2.Text = _fm.Language.Action + ":";
            label3.Text = _fm.Language.For + ":";
            checkBoxRepeat.Text = _fm.Language.Repeat;
            checkBoxEnabled.Text = _fm.Language.Enabled;
            comboBox1.Items[0] = _fm.Language.TurnOn;
            comboBox1.Items[1] = _fm.Language.TurnOff;
        }

        /// <summary>
        /// Checking locks the inputs and starts the wait phase, and
        /// unchecking stops the timer and restores the pickers.
        /// </summary>
        private void checkBoxEnabled_CheckedChanged(object sender, EventArgs e)
        {
            comboBox1.Enabled = dateTimePickerInterval.Enabled = dateTimePickerOnTime.Enabled =
                                        checkBoxRepeat.Enabled = !checkBoxEnabled.Checked;
            if(checkBoxEnabled.Checked)
            {
                if(!checkBoxRepeat.Checked)
                {
                    checkBoxRepeat.Text = _fm.Language.Repeat;
                }
                else
                {
                    checkBoxRepeat.Text = _fm.Language.Repeated + ": " + repeatCount;
                }
                // The minimum is lowered to the picker's floor so the countdown can move below
                // 00:00:01 without reaching MinDate. For example, a 00:00:05 wait shows 00:00:00
                // after five ticks.
                dateTimePickerInterval.MinDate = DateTime.Parse("1753-01-01 00:00:00");
                dateTimePickerOnTime.MinDate = DateTime.Parse("1753-01-01 00:00:00");
                // Only the time of day counts. For example, 00:01:30 gives 90 seconds, which reach
                // zero after 90 ticks.
                _interval = TimeSpan.FromHours(dateTimePickerInterval.Value.Hour) + 
                            TimeSpan.FromMinutes(dateTimePickerInterval.Value.Minute) + 
                            TimeSpan.FromSeconds(dateTimePickerInterval.Value.Second);
                _dateTimeIntervalOld = dateTimePickerInterval.Value;
                _dateTimeOnOld = dateTimePickerOnTime.Value;
                // Each start creates a fresh one-second Timer wired to timer1_Tick and stores it
                // in timer1, which the uncheck branch stops.
                timer1 = new Timer();
                timer1.Interval = 1000; // 1 second = 1000 ms
                timer1.Tick += timer1_Tick;
                timer1.Start();
            }
            else
            {
                repeatCount = 0;
                // Stops whichever timer currently sits in timer1, whether it is in the wait phase
                // or the on phase.
                timer1.Stop();
                // One second into the pickers' own day, as in the constructor.
                dateTimePickerInterval.MinDate = _dateTimeIntervalOld.Date.AddSeconds(1);
                dateTimePickerOnTime.MinDate = _dateTimeOnOld.Date.AddSeconds(1);
                dateTimePickerInterval.Value = _dateTimeIntervalOld;
                dateTimePickerOnTime.Value = _dateTimeOnOld;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            _interval -= TimeSpan.FromSeconds(1);
            dateTimePickerInterval.Value -= TimeSpan.FromSeconds(1);

            if (_interval <= TimeSpan.Zero)
            {
                // Index 0 is the Turn On item, so index 0 checks the relay and index 1 unchecks
                // it. timerRepeat_Tick later sets the reverse state.
                _fm.checkBoxesRelays[_relayNumber].Checked = comboBox1.SelectedIndex == 0; 
                timer1.Stop();

                if (dateTimePickerOnTime.Checked)
                {
                    // Reusing timer1 lets unchecking Enabled stop this phase too. _interval is
                    // reloaded from the For picker.
                    timer1 = new Timer();
                    timer1.Interval = 1000;
                    timer1.Tick += timerRepeat_Tick;

                    timer1.Start();

                    _interval = TimeSpan.FromHours(dateTimePickerOnTime.Value.Hour) +
                                TimeSpan.FromMinutes(dateTimePickerOnTime.Value.Minute) +
                                TimeSpan.FromSeconds(dateTimePickerOnTime.Value.Second);
                }
                else
                {
                    // Unchecking resets repeatCount to 0 and restores the pickers to their saved
                    // values. The count is therefore kept here and re-applied plus one before
                    // rechecking, so the next cycle reads the original durations. After the first
                    // cycle the caption shows "Repeated: 1".
                    int nextRepeatCount = repeatCount;
                    checkBoxEnabled.Checked = false;
                    if (checkBoxRepeat.Checked)
                    {
                        repeatCount = nextRepeatCount + 1;
                        checkBoxEnabled.Checked = true;
                        checkBoxRepeat.Text = _fm.Language.Repeated + ": " + repeatCount;
                    }
                }
            }
        }

        private void timerRepeat_Tick(object sender, EventArgs e)
        {
            _interval -= TimeSpan.FromSeconds(1);
            dateTimePickerOnTime.Value -= TimeSpan.FromSeconds(1);

            if (_interval <= TimeSpan.Zero)
            {
                timer1.Stop();
                // Sets the opposite of the Wait action, so Turn On is undone here.
                _fm.checkBoxesRelays[_relayNumber].Checked = comboBox1.SelectedIndex != 0;
                // Same save, reset and recheck sequence as at the end of timer1_Tick.
                int nextRepeatCount = repeatCount;
                checkBoxEnabled.Checked = false;
                if (checkBoxRepeat.Checked)
                {
                    repeatCount = nextRepeatCount + 1;
                    checkBoxEnabled.Checked = true;
                    checkBoxRepeat.Text = _fm.Language.Repeated + ": " + repeatCount;
                }
            }
        }

        /// <summary>
        /// Assigning this through a TimerControl reference only enables or disables the Enabled
        /// checkbox. The control itself and its other inputs are not changed.
        /// </summary>
        public bool Enabled
        {
            set { checkBoxEnabled.Enabled = value; }
        }
    }
}
