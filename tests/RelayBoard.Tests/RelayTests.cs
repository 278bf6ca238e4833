/*
 * Drives the main window through its relay controls and checks the results: the parts joined on
 * opening, connecting and disconnecting the board, how mouse and keys act on relays under each
 * relay setting, input display, and the compact window. Each test starts a fresh window through
 * the base class's Start, optionally editing the settings first in the lambda. The window's event
 * handlers are called directly instead of sending real input. Pump waits for a condition while
 * messages run, for results that arrive later.
 */
using System.Drawing;
using System.Windows.Forms;
using RealyBoard;
using Xunit;

public class RelayTests : UiTest
{
    [Fact]
    public void MainWindowOpensWithEveryPartJoined()
    {
        FormMain form = Start();

        // The window and the static current language must be the same object, so a later language
        // change reaches both.
        Assert.Same(FormMain.CurrentLanguage, form.Language);
        Assert.Equal("Relay 1", form.checkBoxesRelays[0].Text);
        Assert.All(form.timerControls, timer => Assert.Same(form, timer.FindForm()));
        Assert.Equal("Time", Find<ListView>(form.serverControl1, "listView1").Columns[0].Text);
        Assert.NotNull(Find<PictureBox>(form.serverControl1, "pictureBoxServerStatus").Image);
    }

    [Fact]
    public void ConnectedBoardGetsEveryRelayChangeAndAnEmptyPortIsRefused()
    {
        FormMain form = Start();
        ShowTab(form, "tabPageSettings");

        // An empty port name must leave the board closed and the status label not showing
        // Connected.
        form.comboBoxComPort.Text = "";
        form.buttonConnect.PerformClick();
        Assert.False(form.board.IsOpen);
        Assert.NotEqual("Connected", form.labelBoardStatus.Text);

        form.comboBoxComPort.Text = "COM3";
        form.buttonConnect.PerformClick();
        // Pressing relay 3 (index 2) sets bit 2, so the board's relay mask reads 4, that is 1 <<
        // 2.
        form.checkBox_MouseDown(form.checkBoxesRelays[2], Left);
        Assert.Equal(4, form.board.Relays);
        Assert.Equal("COM3", form.BoardName());

        // A second click on the same button closes the connection.
        form.buttonConnect.PerformClick();
        Assert.False(form.board.IsOpen);
    }

    [Fact]
    public void AutoConnectOpensTheLastPortAtStart()
    {
        FormMain form = Start(s => { s.AutoConnect = true; s.LastComPort = "COM5"; });

        Assert.True(form.board.IsOpen);
        Assert.Equal("COM5", form.board.PortName);
    }

    [Fact]
    public void MouseTogglesHoldsAstabileIgnoresLockedAndExcludesTheGroup()
    {
        FormMain form = Start(s =>
            {
                s.relaySettings[1].Astabile = true;
                s.relaySettings[2].Locked = true;
                s.relaySettings[3].Group = s.relaySettings[4].Group = "A";
                s.MarkOnRelaysRed = true;
            });
        CheckBox[] relays = form.checkBoxesRelays;

        // Relay 1 is plain: a press toggles it on, MarkOnRelaysRed paints it red, and the next
        // press alone toggles it off.
        form.checkBox_MouseDown(relays[0], Left);
        form.checkBox_MouseUp(relays[0], Left);
        Assert.True(relays[0].Checked);
        Assert.Equal(Color.Red, relays[0].BackColor);
        form.checkBox_MouseDown(relays[0], Left);
        Assert.False(relays[0].Checked);

        // The astabile relay follows the button: checked while held, cleared on release.
        form.checkBox_MouseDown(relays[1], Left);
        Assert.True(relays[1].Checked);
        form.checkBox_MouseUp(relays[1], Left);
        Assert.False(relays[1].Checked);

        // A locked relay ignores the press.
        form.checkBox_MouseDown(relays[2], Left);
        Assert.False(relays[2].Checked);

        // Relays 4 and 5 share group A, so pressing 5 clears 4 and only the last one pressed stays
        // on.
        form.checkBox_MouseDown(relays[3], Left);
        form.checkBox_MouseDown(relays[4], Left);
        Assert.False(relays[3].Checked);
        Assert.True(relays[4].Checked);
    }

    [Fact]
    public void ShortcutKeysActAsTheLeftButtonAndRepeatsDoNotToggle()
    {
        FormMain form = Start(s => s.relaySettings[1].Astabile = true);
        CheckBox[] relays = form.checkBoxesRelays;

        // F4 is the first relay's key here; the second KeyDown, like an auto-repeat, must not
        // toggle it back, so one press and release leave it checked.
        form.tabControlMain_KeyDown(form, new KeyEventArgs(Keys.F4));
        form.tabControlMain_KeyDown(form, new KeyEventArgs(Keys.F4));
        form.tabControlMain_KeyUp(form, new KeyEventArgs(Keys.F4));
        Assert.True(relays[0].Checked);

        // The key also works when the compact window is the sender; F3 presses the astabile second
        // relay.
        form.tabControlMain_KeyDown(form.formCompact, new KeyEventArgs(Keys.F3));
        Assert.True(relays[1].Checked);
        // Leaving the window releases a held astabile relay, since no key-up will come for it.
        form.FormMain_Leave(form.formCompact, null);
        Assert.False(relays[1].Checked);
    }

    [Fact]
    public void ShortcutsAreIgnoredWhenDisabled()
    {
        FormMain form = Start(s => s.EnableShortcuts = false);

        form.tabControlMain_KeyDown(form, new KeyEventArgs(Keys.F4));
        Assert.False(form.checkBoxesRelays[0].Checked);
    }

    [Fact]
    public void InputsShowTheBoardsBitsInvertedWhereSet()
    {
        FormMain form = Start(s =>
            {
                s.AreInputsEnabled = s.AutoConnect = true;
                s.LastComPort = "COM1";
                s.inputSettings[1].IsInverted = true;
                s.inputSettings[0].InputName = "Door";
            });
        CheckBox[] inputs = form.panelOutInControl1.checkBoxesInputs;

        // 0x05 sets bits 0 and 2; input 2 is inverted, so its clear bit shows checked, giving
        // inputs 1 to 3 checked and input 4 clear.
        form.board.Inputs = 0x05;
        // Inputs update later, so messages are pumped until the first input shows set.
        Pump(() => inputs[0].Checked);
        Assert.True(inputs[1].Checked);
        Assert.True(inputs[2].Checked);
        Assert.False(inputs[3].Checked);
        Assert.True(form.panelOutInControl1.InputsVisible);
        Assert.Equal("Door", inputs[0].Text);
    }

    [Fact]
    public void CompactWindowSwitchesTheRelaysAndFollowsThem()
    {
        FormMain form = Start(s => { s.relaySettings[0].RelayName = "Pump"; s.MiniAlwaysOnTop = true; });
        FormCompact compact = form.formCompact;

        // The compact window copies relay names and top-most state, and relay states pass both
        // ways.
        form.toolStripMenuItemCompact.PerformClick();
        Assert.True(compact.Visible);
        Assert.True(compact.TopMost);
        Assert.Equal("Pump", compact.checkBoxes[0].Text);

        form.checkBox_MouseDown(compact.checkBoxes[0], Left);
        Assert.True(form.checkBoxesRelays[0].Checked);
        // Setting a main checkbox in code, not through the handler, must still reach the compact
        // copy.
        form.checkBoxesRelays[5].Checked = true;
        Assert.True(compact.checkBoxes[5].Checked);
    }

    [Fact]
    public void RunAsMiniShowsTheCompactWindowInsteadOfTheMainOne()
    {
        FormMain form = Start(s => s.RunAsMini = true);

        // The compact window appears only after the startup messages run, so it is waited for.
        Pump(() => form.formCompact.Visible);
        Assert.False(form.Visible);
    }
}
