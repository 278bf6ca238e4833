/*
 * Holds every text the interface shows as public fields with English defaults, and can replace
 * them from an XML language file. Load deserializes a file into a new Language, and the controls
 * then read the fields directly or through the three lookup methods. GetServerStatusMeassage and
 * GetCycleString use enum values as array positions, so each array must list its texts in its
 * enum's numeric order. GetServerStatusType sorts report actions into a status label or an error
 * label.
 */
using System.Xml;
using System.Xml.Serialization;

namespace RealyBoard
{
    /// <summary>
    /// The texts that the controls show. The initialisers are the built-in English; another
    /// language is an XML file of these fields in the Languages folder beside the program.
    /// </summary>
    public class Language
    {
        /// <summary>
        /// XmlSerializer maps each public field to an XML element of the same name, so renaming a
        /// field stops existing language files from setting it.
        /// </summary>
        public string Wait = "Wait";
        public string Action = "Action";
        public string For = "For";
        public string Repeat = "Repeat";
        public string Repeated = "Repeated";
        public string Enabled = "Enabled";
        public string TurnOn = "Turn On";
        public string TurnOff = "Turn Off";

        public string SchedulerTypeOnce = "Once";
        public string SchedulerTypeEveryday = "Cyclic";
        public string SchedulerActionOn = "On";
        public string SchedulerActionOff = "Off";
        public string SchedulerActionInvert = "Invert";
        public string SchedulerActionTimerOn = "Timer on";
        public string SchedulerActionTimerOff = "Timer off";

        /// <summary>
        /// Indexed by SchedulerEvent.DaysOfWeek.
        /// </summary>
        public string[] Cycles =
            {
                "Every day", "Weekend", "Work week", "Monday", "Tuesday", "Wednesday", "Thursday",
                "Friday", "Saturday", "Sunday"
            };

        public string ServerStatus = "Server status:";
        public string ServerRx = "Rx:";
        public string ServerTx = "Tx:";
        public string ServerActiveSessions = "Active sessions:";
        public string ServerClearLog = "Clear Log";
        public string ServerColumnTime = "Time";
        public string ServerColumnIpAddress = "IP";
        public string ServerColumnEvent = "Event";
        public string ServerColumnMessage = "Message";
        public string ServerYoureIpAddres = "Your IP addresses:";
        public string ServerEventStatus = "Status";
        public string ServerEventError = "Error";

        /// <summary>
        /// Indexed by RelayBoardServerHandleClient.ActionToReport.
        /// </summary>
        public string[] ServerMessages =
            {
                "Client connected", "Client disconnected", "Wrong password", "Protocol error"
            };

        public string UpdateFormText = "Update";
        public string UpdateButtonClose = "Close";
        public string UpdateButtonMoreInfo = "Information";
        public string UpdateButtonHomePage = "Home page";
        public string UpdateButtonDownload = "Download";
        public string UpdateButtonChangelog = "Changelog";
        public string UpdateBoxChangelog = "Changelog";
        public string UpdateBoxErrorDetail = "Error detail";
        public string UpdateMessageCheckingForUpdate = "Checking for update...";
        public string UpdateMessageErrorUnableToResolveInfo = "Unable to get the update information.";
        public string UpdateMessageNewVersionAvailable = "New version available";
        public string UpdateMessageYoureUpToDate = "You're up to date.";

        /// <summary>
        /// Only the client-connected and client-disconnected actions count as status; every other
        /// action, such as a wrong password or a protocol error, gets ServerEventError.
        /// </summary>
        public string GetServerStatusType(RelayBoardServerHandleClient.ActionToReport action)
        {
            switch (action)
            {
                case RelayBoardServerHandleClient.ActionToReport.StatusClientConnected:
                case RelayBoardServerHandleClient.ActionToReport.StatusClientDisconnected:
                    return ServerEventStatus;
                default:
                    return ServerEventError;
            }
        }

        public string GetServerStatusMeassage(RelayBoardServerHandleClient.ActionToReport action)
        {
            // The enum's integer value is the array index, so a language file whose ServerMessages
            // has fewer entries than that value throws IndexOutOfRangeException here.
            return ServerMessages[(int)action];
        }

        public string GetCycleString(SchedulerEvent.DaysOfWeek dayOfWeek)
        {
            // Indexed the same way, so Cycles needs an entry for every DaysOfWeek value; the
            // English default has ten.
            return Cycles[(int)dayOfWeek];
        }

        /// <summary>
        /// Reads a language file; members missing from it keep their English text.
        /// </summary>
        public static Language Load(string fileName)
        {
            // The serializer builds the object with the parameterless constructor, so the field
            // initialisers run first and only elements present in the file overwrite them.
            var serializer = new XmlSerializer(typeof(Language));
            // With a null resolver the reader fetches no external entities or DTDs that the file
            // refers to.
            var reader = new XmlTextReader(fileName) { XmlResolver = null };
            // Malformed XML makes Deserialize throw InvalidOperationException, which leaves Load.
            var language = (Language)serializer.Deserialize(reader);
            reader.Close();
            return language;
        }
    }
}
