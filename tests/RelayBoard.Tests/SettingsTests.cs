/*
 * Checks that settings edited in the window take effect at once and survive a restart: the relay
 * and input grids, option checkboxes, server fields, COM port, window positions and the chosen
 * language. Also covers closing to the tray and reading a settings file that lacks newer entries.
 * Restart starts a new window from the saved file, and Settings.Load reads that file directly to
 * check what was written.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RealyBoard;
using Xunit;

public class SettingsTests : UiTest
{
    /// <summary>
    /// Single throws unless exactly one option has the caption, and Cast throws if the panel holds
    /// anything but checkboxes.
    /// </summary>
    private static CheckBox Setting(FormMain form, string caption)
    {
        return form.flowLayoutPanelSettings.Controls.Cast<CheckBox>().Single(box => box.Text == caption);
    }

    [Fact]
    public void EditsTakeEffectAtOnceAndComeBackAfterARestart()
    {
        FormMain form = Start();
        ShowTab(form, "tabPageSettings");
        DataGridView relays = form.dataGridViewRelays;

        relays["RelayName", 0].Value = "Pump";
        relays["RelayDescryption", 0].Value = "Water";
        form.dataGridViewInputs["IsInverted", 2].Value = true;
        Assert.Equal("Pump", form.checkBoxesRelays[0].Text);
        Assert.Equal("Pump", form.formCompact.checkBoxes[0].Text);
        Assert.Equal("Water", form.panelOutInControl1.textBoxesDescOut[0].Text);
        // Each description box sits right above its relay checkbox, at the same left edge.
        Assert.Equal(form.checkBoxesRelays[0].Left, form.panelOutInControl1.textBoxesDescOut[0].Left);
        Assert.True(form.panelOutInControl1.textBoxesDescOut[0].Bottom <= form.checkBoxesRelays[0].Top);

        // The shortcut column stays read-only while fixed shortcuts are on.
        Assert.True(relays.Columns["Shortcut"].ReadOnly);
        Setting(form, "Fixed Shortcuts").Checked = false;
        Assert.False(relays.Columns["Shortcut"].ReadOnly);
        relays["Shortcut", 1].Value = "F9";
        // A name that is no key is refused, and the cell goes back to its earlier value F2.
        relays["Shortcut", 2].Value = "NoSuchKey";
        Assert.Equal("F2", relays["Shortcut", 2].Value);
        // The new F9 shortcut now presses the second relay.
        form.tabControlMain_KeyDown(form, new KeyEventArgs(Keys.F9));
        Assert.True(form.checkBoxesRelays[1].Checked);

        Setting(form, "Are Inputs Enabled").Checked = true;
        Assert.True(form.panelOutInControl1.InputsVisible);
        form.numericUpDownSettingsServerTcpPort.Value = 12000;
        form.textBoxSettingsServerPassword.Text = "secret";
        form.comboBoxComPort.Text = "COM7";
        form.buttonConnect.PerformClick();
        // Main and compact bounds are set just before the restart so the saved values can be
        // compared.
        form.Location = new Point(40, 30);
        form.toolStripMenuItemCompact.PerformClick();
        form.formCompact.WindowState = FormWindowState.Normal;
        form.formCompact.Bounds = new Rectangle(50, 60, 400, 120);

        form = Restart(form);
        Assert.Equal("Pump", form.dataGridViewRelays["RelayName", 0].Value);
        Assert.Equal("F9", form.dataGridViewRelays["Shortcut", 1].Value);
        Assert.Equal(true, form.dataGridViewInputs["IsInverted", 2].Value);
        Assert.True(Setting(form, "Are Inputs Enabled").Checked);
        Assert.False(Setting(form, "Fixed Shortcuts").Checked);
        Assert.Equal(12000, form.numericUpDownSettingsServerTcpPort.Value);
        Assert.Equal("secret", form.textBoxSettingsServerPassword.Text);
        Assert.Equal("COM7", form.comboBoxComPort.Text);
        Assert.Equal(new Point(40, 30), form.Location);
        Settings saved = Settings.Load(SettingsFile);
        Assert.Equal(new Point(50, 60), saved.CompactWindowPosition);
        Assert.Equal(new Size(400, 120), saved.CompactWindowSize);
        Assert.False(saved.IsCompactWindowMaximized);
    }

    [Fact]
    public void ChosenLanguageIsAppliedEverywhereAndKept()
    {
        FormMain form = Start();
        ShowTab(form, "tabPageScheduler");
        form.buttonSchedulerAdd.PerformClick();

        // Choosing Polish retranslates controls that already exist, including the scheduler row
        // added above and the server log's column.
        form.comboBoxLanguage.SelectedItem = "Polski";
        Assert.Equal("Włącz", form.Language.TurnOn);
        Assert.Equal("Włącz", form.timerControls[0].comboBox1.Items[0]);
        Assert.Equal("Czas", Find<ListView>(form.serverControl1, "listView1").Columns[0].Text);
        Assert.Equal("Jednorazowo", form.listViewScheduler.Items[0].SubItems[1].Text);
        Assert.Equal("Jednorazowo", form.comboBoxSchedulerType.Items[0]);

        form = Restart(form);
        Assert.Equal("Polski", form.comboBoxLanguage.SelectedItem);
        // The action column of the restored event also comes back in the saved language.
        Assert.Equal("Włącz", form.listViewScheduler.Items[0].SubItems[6].Text);

        form.comboBoxLanguage.SelectedItem = "English";
        Assert.Equal("Time", Find<ListView>(form.serverControl1, "listView1").Columns[0].Text);
    }

    [Fact]
    public void ClosingHidesToTheTrayWhenSetAndExitsOtherwise()
    {
        FormMain form = Start();
        // Tray items are used by index: 0 shows the main window, 1 the compact one, 2 exits.
        ToolStripItemCollection tray = form.notifyIcon1.ContextMenuStrip.Items;
        Assert.True(form.notifyIcon1.Visible);

        // With tray closing on, closing only hides the window and keeps it alive.
        form.Close();
        Assert.False(form.Visible);
        Assert.False(form.IsDisposed);
        tray[1].PerformClick();
        Assert.True(form.formCompact.Visible);
        tray[0].PerformClick();
        Assert.True(form.Visible);
        tray[2].PerformClick();
        Assert.True(form.IsDisposed);
        // After exiting, the compact window is allowed to really close instead of hiding.
        Assert.True(form.formCompact.CanClose);

        form = Start(s => s.CloseToTray = false);
        form.Close();
        Assert.True(form.IsDisposed);

        form = Start(s => s.CloseToTray = false);
        form.toolStripMenuItemCompact.PerformClick();
        // With tray closing off, closing the compact window ends the whole application.
        form.formCompact.Close();
        Assert.True(form.IsDisposed);
        Assert.True(form.formCompact.IsDisposed);
    }

    [Fact]
    public void AnOlderFileKeepsTheDefaultsOfWhatItLacks()
    {
        // Only ServerPort is present, so every other setting must keep its default.
        File.WriteAllText(SettingsFile, "<Settings xmlns=\"RelayBoard Settings\"><ServerPort>12000</ServerPort></Settings>");
        // Starts from the file on disk, with no earlier window to close.
        FormMain form = Restart(null);
        Assert.Equal(12000, form.numericUpDownSettingsServerTcpPort.Value);
        Assert.True(Setting(form, "Fixed Shortcuts").Checked);
        Assert.Equal("English", form.comboBoxLanguage.SelectedItem);
        Assert.Equal("Relay 1", form.checkBoxesRelays[0].Text);
    }
}
