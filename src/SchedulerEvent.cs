/*
 * Represents one scheduled relay action. Each setter stores its value and then rewrites one cell
 * of a seven-cell ListViewItem, using localized text from FormMain.CurrentLanguage or the current
 * culture's formats. The column 2 cell depends on both the scheduler type and the date or day
 * cycle, so several setters write it. XML serialization covers the public properties, and the time
 * travels as a string through XmlTime. UpdateLanguage re-runs the language-dependent setters so
 * the row follows a language change.
 */
using System.Windows.Forms;
using System;
using System.Xml.Serialization;
using System.Globalization;

namespace RealyBoard
{
    public class SchedulerEvent
    {
        [XmlIgnore]
        private bool _enabled;

        [XmlIgnore]
        private SchedulerTypeEnum _schedulerType;

        [XmlIgnore]
        private DateTime _date;

        [XmlIgnore]
        private TimeSpan _time;

        [XmlIgnore]
        private string _relayName;

        [XmlIgnore]
        private byte _relayID;

        [XmlIgnore]
        private ActionEnum _action;

        [XmlIgnore]
        private DaysOfWeek _dayOfWeek;

        /// <summary>
        /// This item is built with seven empty cells, and the setters index SubItems 0 to 6, so the
        /// cell count must stay at seven.
        /// </summary>
        [XmlIgnore] 
        public ListViewItem ListViewItem = new ListViewItem(new string[7]);

        public SchedulerEvent()
        {
        }

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                // The list view's checkbox carries this state, so the text of cell 0 is cleared
                // and Checked holds the value.
                ListViewItem.SubItems[0].Text = "";
                ListViewItem.Checked = value;
            }
        }

        /// <summary>
        /// Column 2 shows the date for Once events and the day cycle for Cyclic ones; Date and
        /// DayOfWeek rewrite it only for their own type.
        /// </summary>
        public SchedulerTypeEnum SchedulerType
        {
            get { return _schedulerType; }
            set
            {
                _schedulerType = value;
                // When XmlSerializer reads an event, this setter runs before Date and DayOfWeek,
                // so cell 2 first shows their defaults. The later setters then overwrite it for
                // the matching type.
                switch (value)
                {
                    case SchedulerTypeEnum.Once:
                        ListViewItem.SubItems[1].Text = FormMain.CurrentLanguage.SchedulerTypeOnce;
                        ListViewItem.SubItems[2].Text = _date.Date.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
                        break;
                    case SchedulerTypeEnum.Cyclic:
                        ListViewItem.SubItems[1].Text = FormMain.CurrentLanguage.SchedulerTypeEveryday;
                        ListViewItem.SubItems[2].Text = FormMain.CurrentLanguage.GetCycleString(_dayOfWeek);
                        break;
                    default:
                        // The new value has already been stored before this throws.
                        throw new ArgumentOutOfRangeException("value");
                }
            }
        }

        public DateTime Date
        {
            get { return _date; }
            set 
            { 
                _date = value;  
                // For a Cyclic event the date is kept but not shown. It appears once the type is
                // switched to Once.
                if (SchedulerType == SchedulerTypeEnum.Once)
                {
                    ListViewItem.SubItems[2].Text = _date.Date.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
                }                
            }
        }

        [XmlIgnore]
        public TimeSpan Time
        {
            get { return _time; }
            set
            {
                _time = value;
                // The TimeSpan is added to DateTime.MinValue so it can be formatted with the
                // culture's long time pattern, for example 07:30:00 shows as "7:30:00 AM" under
                // en-US. A negative span makes the addition throw, and whole days fall into the
                // date part, which is not displayed.
                var d = new DateTime();
                d += _time;
                ListViewItem.SubItems[3].Text = d.ToString(CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern);
            }
        }


        [XmlElement("Time")]
        public string XmlTime
        {
            // TimeSpan.ToString gives the constant form, such as "07:30:00", which TimeSpan.Parse
            // reads back. The setter goes through Time, so cell 3 is refreshed on load.
            get { return _time.ToString(); }
            set { Time = TimeSpan.Parse(value); }
        }

        [XmlIgnore]
        public string RelayName
        {
            get { return _relayName; }
            set
            {
                _relayName = value;
                ListViewItem.SubItems[4].Text = _relayName;
            }
        }

        public byte RelayID
        {
            get { return _relayID; }
            set
            {
                _relayID =  value;
                // Shows a one-based number. RelayID 0 displays "1", and 255 displays "256" because
                // the addition is done in int.
                ListViewItem.SubItems[5].Text = (_relayID + 1).ToString();
            }
        }

        public ActionEnum Action
        {
            get { return _action; }
            set
            {
                _action = value;
                switch (value)
                {
                    case ActionEnum.On:
                        ListViewItem.SubItems[6].Text = FormMain.CurrentLanguage.SchedulerActionOn;
                        break;
                    case ActionEnum.Off:
                        ListViewItem.SubItems[6].Text = FormMain.CurrentLanguage.SchedulerActionOff;
                        break;
                    case ActionEnum.Invert:
                        ListViewItem.SubItems[6].Text = FormMain.CurrentLanguage.SchedulerActionInvert;
                        break;
                    case ActionEnum.TimerOn:
                        ListViewItem.SubItems[6].Text = FormMain.CurrentLanguage.SchedulerActionTimerOn;
                        break;
                    case ActionEnum.TimerOff:
                        ListViewItem.SubItems[6].Text = FormMain.CurrentLanguage.SchedulerActionTimerOff;
                        break;
                    default:
                        // As in SchedulerType, the value is stored before the exception is thrown.
                        throw new ArgumentOutOfRangeException("value");
                }
            }
        }

        public enum ActionEnum
        {
            On = 0,
            Off = 1,
            Invert = 2,
            TimerOn = 3,
            TimerOff = 4
        }

        public DaysOfWeek DayOfWeek
        {
            get { return _dayOfWeek; }
            set
            {
                _dayOfWeek = value;
                if (SchedulerType == SchedulerTypeEnum.Cyclic)
                {
                    ListViewItem.SubItems[2].Text = FormMain.CurrentLanguage.GetCycleString(value);
                }
            }
        }


        /// <summary>
        /// Everyday, Weekend and Workweek are group cycles, and Monday to Sunday are single days.
        /// GetCycleString turns each into the text for cell 2.
        /// </summary>
        public enum DaysOfWeek
        {
            Everyday = 0,
            Weekend = 1,
            Workweek = 2,
            Monday = 3,
            Tuesday = 4,
            Wednesday = 5,
            Thursday = 6,
            Friday = 7,
            Saturday = 8,
            Sunday = 9
        }

        /// <summary>
        /// Reassigning each field to its own property re-runs the text lookups. Time is not
        /// reassigned, so its cell keeps the format of the culture in effect when it was last set.
        /// </summary>
        public void UpdateLanguage()
        {
            Action = _action;
            SchedulerType = _schedulerType;
            Date = _date;
            DayOfWeek = _dayOfWeek;
        }
    
        public enum SchedulerTypeEnum
        {
            Once = 0,
            Cyclic = 1
        }
    }
}
