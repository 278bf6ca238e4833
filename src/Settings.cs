/*
 * Holds user options, server port and password, window placement and per-channel relay and input
 * settings as public fields. Save and Load write and read them as XML through XmlSerializer under
 * the root namespace from XmlRoot. The constructor allocates eight relay and eight input slots,
 * and SetDefault fills every field. Load builds its result through that constructor and then
 * raises the compact window size to a minimum of 340 x 98.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace RealyBoard
{
    [XmlRoot(Namespace = "RelayBoard Settings", IsNullable = false)]
    public class Settings
    {       public bool AutoConnect;
        public bool FixedShortcuts;
        public bool EnableShortcuts;
        public bool RunAsMini;
        public bool MiniAlwaysOnTop;
        public bool EnableTimerOnRightClick;
        public bool EnableSchedulerOnStart;
        public bool CloseToTray;
        public bool MarkOnRelaysRed;
        public bool CheckForUpdateOnStart;
        public bool AreInputsEnabled;

        public string Language;
        public string LastComPort;

        public string ServerPassword = "";
        /// <summary>
        /// SetDefault assigns the same value again when the constructor runs.
        /// </summary>
        public int ServerPort = 10181;
        public bool EnableServerOnStart;


        /// <summary>
        /// On load, an array read from XML replaces this one, so its length matches the number of
        /// elements in the file rather than always being eight.
        /// </summary>
        public RelaySetting[] relaySettings;
        public InputSetting[] inputSettings;

        public Point BigWindowPosition;
        public Point CompactWindowPosition;

        public bool IsCompactWindowMaximized;

        public Size CompactWindowSize;

        public Settings()
        {
            // The slots are filled by SetDefault. Its loop indexes both arrays by
            // relaySettings.Length, so the two arrays must stay the same length. XmlSerializer
            // builds through this constructor, so what a file lacks keeps its default.
            relaySettings = new RelaySetting[8];
            inputSettings = new InputSetting[8];
            SetDefault();
        }

        /// <summary>
        /// Assigns every scalar field and replaces each slot in both arrays with a new object. Code
        /// holding a reference to an earlier slot object will no longer see the current settings.
        /// </summary>
        public void SetDefault()
        {
            AutoConnect = false;
            FixedShortcuts = true;
            EnableShortcuts = true;
            RunAsMini = false;
            MiniAlwaysOnTop = false;
            EnableTimerOnRightClick = true;
            EnableSchedulerOnStart = false;
            MarkOnRelaysRed = false;
            CheckForUpdateOnStart = true;
            IsCompactWindowMaximized = true;
            AreInputsEnabled = false;
            // Load raises widths below 340 to 340, so a file storing this default comes back as
            // 340 x 98.
            CompactWindowSize = new Size(329, 98);
            CloseToTray = true;
            Language = "English";

            LastComPort = "";

            ServerPassword = "";
            ServerPort = 10181;
            EnableServerOnStart = false;

            BigWindowPosition = new Point(-1, -1);
            CompactWindowPosition = new Point(-1, -1);

            for (int i = 0; i < relaySettings.Length; i++)
            {
                // Index is one-based, so slot 0 gets Index 1. Action uses the same wording as the
                // items in TimerControl's combo box.
                relaySettings[i] = new RelaySetting
                                       {
                                           Index = i + 1,
                                           RelayName = "",
                                           RelayDescryption = "",
                                           Group = "",
                                           Locked = false,
                                           Astabile = false,
                                           Counter = "00:00:01",
                                           OnTime = "00:00:01",
                                           OnTimeChecked = true,
                                           Action = "Turn On",
                                           Repeat = false
                                       };
                inputSettings[i] = new InputSetting
                                       {
                                           Index = i + 1,
                                           InputName = "",
                                           InputDescryption = "",
                                           IsInverted = false
                                       };
            }

            // These fixed indexes 0 to 7 require both arrays to hold at least eight slots. Relays
            // 1 to 4 get F4 down to F1, and relays 5 to 8 get F5 to F8.
            relaySettings[0].Shortcut = Keys.F4;
            relaySettings[1].Shortcut = Keys.F3;
            relaySettings[2].Shortcut = Keys.F2;
            relaySettings[3].Shortcut = Keys.F1;
            relaySettings[4].Shortcut = Keys.F5;
            relaySettings[5].Shortcut = Keys.F6;
            relaySettings[6].Shortcut = Keys.F7;
            relaySettings[7].Shortcut = Keys.F8;
        }

        /// <summary>
        /// Saves this instance to the specified path
        /// </summary>
        public void Save(string fileName)
        {
            var serializer = new XmlSerializer(typeof(Settings));

            // XmlTextWriter creates the file or overwrites an existing one at fileName.
            var writer = new XmlTextWriter(fileName, Encoding.UTF8) { Formatting = Formatting.Indented };

            serializer.Serialize(writer, this);

            writer.Close();
        }

        /// <summary>
        /// Reads the object data from the specified XML file
        /// </summary>
        public static Settings Load(string fileName)
        {
            // Construct an instance of the XmlSerializer with the type
            // of object that is being deserialized.
            var serializer = new XmlSerializer(typeof(Settings));

            // Call the Deserialize method and cast to the object type.

            var reader = new XmlTextReader(fileName) { XmlResolver = null };

            // This instance is replaced by the result of Deserialize. If Deserialize throws, the
            // exception propagates after the reader is closed, and these defaults are never
            // returned.
            var settings = new Settings();

            settings.SetDefault();

            // The result is built by the parameterless constructor, so members missing from the
            // file keep their SetDefault values.
            try
            {
                settings = (Settings)serializer.Deserialize(reader);
            }
            finally
            {
                reader.Close();
            }

            // CompactWindowSize is a field, so setting Width on it changes the stored struct
            // directly. For example, a saved size of 300 x 80 is returned as 340 x 98.
            if (settings.CompactWindowSize.Width < 340)
            {
                settings.CompactWindowSize.Width = 340;
            }



            if (settings.CompactWindowSize.Height < 98)
            {
                settings.CompactWindowSize.Height = 98;
            }

            return settings;
        }

        /// <summary>
        /// Index is written as an XML attribute. Counter and OnTime hold time strings such as
        /// "00:00:01".
        /// </summary>
        public class RelaySetting
        {

            [XmlAttribute]
            public int Index;

            public string RelayName;
            public string RelayDescryption;
            public bool Locked;
            public bool Astabile;
            public string Group;
            public string Counter;
            public string OnTime;
            public bool OnTimeChecked;
            public string Action;
            public bool Repeat;
            /// <summary>
            /// XmlSerializer writes Keys values by enum name, for example F4.
            /// </summary>
            public Keys Shortcut;
        }

        public class InputSetting
        {
            [XmlAttribute]
            public int Index;

            public string InputName;
            public string InputDescryption;
            public bool IsInverted;

        }
    }
}
