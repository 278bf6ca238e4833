using System;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace RealyBoard
{
    public partial class FormUpdate : Form
    {
        /// <summary>
        /// Adres strony WWW
        /// </summary>
        private const string INFO_FILE_URL = "http://www.brivinia.eu/RelayBoardAppCheckVersion";

        /// <summary>
        /// Adres strony domowej
        /// </summary>
        private const string HOME_PAGE_URL = "http://www.brivinia.eu";

        /// <summary>
        /// Linie pobranego pliku
        /// </summary>
        private string[] lines;

        /// <summary>
        /// Określa, czy zadanie zostało zakończone
        /// </summary>
        private bool isTaskFinished;

        /// <summary>
        /// Określa, czy nowa wersja jest dostępna
        /// </summary>
        private bool taskNewVersionAvailable;

        /// <summary>
        /// Określa, czy zadanie zakończyło się niepowodzeniem
        /// </summary>
        private bool taskFailed;

        /// <summary>
        /// Określa, czy zadanie było automatyczne, czy manualne
        /// </summary>
        private bool isAutomatic;

        /// <summary>
        /// Komunikat wyjątku programu (w razie przechwycenia takowego)
        /// </summary>
        private string exceptionMessage;

        private Language Language;

        /// <summary>
        /// Obiekt wątku odpowiedzialnego za pobranie zawartości
        /// </summary>
        private Thread t;

        //% Metody %%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%

        /// <summary>
        /// Konstruktor
        /// </summary>
        public FormUpdate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public FormUpdate(Language language)
            : this()
        {
            SetLanguage(language);
        }

        public void SetLanguage(Language language)
        {
            Language = language;

            Text = language.UpdateFormText;
            
            buttonClose.Text = language.UpdateButtonClose;

            // This may run before, during or after the check. It picks the same texts as
            // ProcessData, so changing the language keeps the result shown.
            if (!isTaskFinished)
            {
                buttonInfo.Text = language.UpdateButtonMoreInfo;
                buttonGoToPage.Text = language.UpdateButtonHomePage;
                labelComment.Text = language.UpdateMessageCheckingForUpdate;
            }
            else
            {
                if (taskFailed)
                {
                    labelComment.Text = language.UpdateMessageErrorUnableToResolveInfo;
                    buttonGoToPage.Text = language.UpdateButtonHomePage;
                    buttonInfo.Text = language.UpdateButtonMoreInfo;
                    return;
                }

                if (taskNewVersionAvailable)
                {
                    // The file is split on '\n' only, so a trailing '\r' from CRLF line ends is
                    // removed before display.
                    labelComment.Text = language.UpdateMessageNewVersionAvailable + ": " + lines[1].Replace("\r", "");
                    buttonGoToPage.Text = language.UpdateButtonDownload;
                    buttonInfo.Text = language.UpdateButtonChangelog;
                }
                else
                {
                    labelComment.Text = language.UpdateMessageYoureUpToDate;
                    buttonInfo.Text = language.UpdateButtonChangelog;
                    buttonGoToPage.Text = language.UpdateButtonHomePage;
                }
            }
        }

        /// <summary>
        /// Akcja przy tworzeniu okna
        /// </summary>
        private void FormUpdate_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Pobranie zawartości strony WWW, sprawdzenie wersji programu
        /// </summary>
        public void CheckForUpdate(bool IsAutomatic)
        {
            // Reading Handle creates the window handle on this thread. Invoke from the worker
            // needs that handle, even if the form has never been shown.
            IntPtr handle = Handle;     // aby GDI nie padło
            t = new Thread(new ThreadStart(ThreadTask));
            t.Start();
            isAutomatic = IsAutomatic;
        }

        /// <summary>
        /// Zadanie wykonywane w osobnym wątku
        /// </summary>
        private void ThreadTask()
        {
            try
            {
                string str;

                WebClient client = new WebClient();

                str = client.DownloadString(INFO_FILE_URL);

                // The limit of 4 keeps the whole changelog in lines[3] with its own line breaks.
                // For example, "G\nV\nL\na\nb" gives lines[3] = "a\nb". A file with fewer than two
                // lines makes lines[1] throw, and the catch reports that as a failure.
                lines = str.Split(new char[] { '\n' }, 4);    // podział na: guid, wersja, link, changelog

                string guid = AssemblyGuidString();

                // The first line must contain this assembly's GUID, or the file is treated as not
                // belonging to this program.
                if (!lines[0].Contains(guid))
                {
                    exceptionMessage = "Błąd strony WWW.";
                    taskFailed = true;
                }

                // Any second line that does not contain the running version, older ones included,
                // is reported as a new version.
                else if (lines[1].Contains(Assembly.GetExecutingAssembly().GetName().Version.ToString()))
                    taskNewVersionAvailable = false;
                else
                    taskNewVersionAvailable = true;

            }
            catch (Exception ex)
            {
                // Kept so the info button can show the error details.
                exceptionMessage = ex.Message;
                taskFailed = true;
            }

            // Invoke blocks until ProcessData has finished on the UI thread. A window closed
            // before the answer came has nothing to show it in.
            try
            {
                this.Invoke(new ProcessDataCallback(ProcessData));
            }
            catch (InvalidOperationException)
            {
            }

            // This is set only after the UI is updated. SetLanguage uses it to choose between the
            // waiting texts and the result texts.
            isTaskFinished = true;
        }

        /// <summary>
        /// Dalsze przetwarzanie na wątku głównym
        /// </summary>
        private void ProcessData()
        {
            progressBar1.Style = ProgressBarStyle.Continuous;
            progressBar1.Value = progressBar1.Maximum;

            if (taskFailed)
            {
                // informacja dla użytkownika
                labelComment.Text = Language.UpdateMessageErrorUnableToResolveInfo;
                buttonGoToPage.Text = Language.UpdateButtonHomePage;
                buttonInfo.Text = Language.UpdateButtonMoreInfo;
                buttonInfo.Enabled = true;

                return;
            }

            if (taskNewVersionAvailable)
            {
                // informacja dla użytkownika
                labelComment.Text = Language.UpdateMessageNewVersionAvailable + ": " + lines[1].Replace("\r", "");
                buttonGoToPage.Text = Language.UpdateButtonDownload;
                buttonInfo.Text = Language.UpdateButtonChangelog;
                buttonInfo.Enabled = true;

                // Automatic checks show the window only here, and only when a newer version
                // exists.
                if (isAutomatic)
                    Show();
            }
            else
            {
                // informacja dla użytkownika
                labelComment.Text = Language.UpdateMessageYoureUpToDate;
                buttonInfo.Text = Language.UpdateButtonChangelog;
                buttonGoToPage.Text = Language.UpdateButtonHomePage;
                buttonInfo.Enabled = true;
            }
        }

        /// <summary>
        /// Zamyka okno
        /// </summary>
        public void CloseForm()
        {
            Close();
        }

        /// <summary>
        /// Zwraca guid dla programu
        /// </summary>
        public string AssemblyGuidString()
        {
            Assembly assembly = Assembly.GetAssembly(typeof(Program));
            // The [0] requires a GuidAttribute on the assembly. Without one, the index throws, and
            // ThreadTask reports a failure.
            GuidAttribute myGuidAttr = (GuidAttribute)assembly.GetCustomAttributes(typeof(GuidAttribute), true)[0];
            return myGuidAttr.Value;
        }

        /// <summary>
        /// Informacja na temat aktualizacji
        /// </summary>
        private void buttonInfo_Click(object sender, EventArgs e)
        {

            ScrollableMessageBox f = new ScrollableMessageBox();
            // The box is three quarters of the primary screen's width and keeps its own height.
            f.Size = new Size((int)(Screen.PrimaryScreen.Bounds.Width * 0.75), f.Height);

            if (taskFailed)
            {
                f.Show(exceptionMessage, Language.UpdateBoxErrorDetail);
                return;
            }

            f.Show(lines[3], Language.UpdateBoxChangelog);
        }

        /// <summary>
        /// Przejście na stronę domową
        /// </summary>
        private void buttonGoToPage_Click(object sender, EventArgs e)
        {
            string url = HOME_PAGE_URL;

            if (taskNewVersionAvailable)
            {
                // The third line holds the download link. Only absolute http or https addresses
                // are passed to explorer.exe; anything else falls back to the home page.
                url = lines[2].Replace("\r", "");

                Uri uri;
                if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
                    url = HOME_PAGE_URL;
            }

            Process process = new Process();
            process.StartInfo.FileName = "explorer.exe";
            process.StartInfo.Arguments = url;
            process.Start();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            CloseForm();
        }

        private delegate void ProcessDataCallback();
    }
}
