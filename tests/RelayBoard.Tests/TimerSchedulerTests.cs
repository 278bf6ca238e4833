/*
 * Checks the per-relay timers and the scheduler: a timer turns its relay on and back off, the
 * right button starts and stops it, timer settings load and save, and scheduled events fire and
 * persist. IsDue takes an event, the previous check time and the current one, and tells whether
 * the event falls between them. It is tested directly, without the window, at a fixed Saturday
 * morning. AddEvent fills the scheduler's inputs the way a user would and presses Add.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RealyBoard;
using Xunit;

public class TimerSchedulerTests : UiTest
{
    [Fact]
    public void TimerSwitchesItsRelayOnThenBackOff()
    {
        FormMain form = Start(s => s.relaySettings[0].RelayName = "Pump");
        TimerControl timer = form.timerControls[0];
        // The timer's first control shows its relay's name.
        Assert.Equal("Pump", timer.Controls[0].Text);

        // Starting the timer turns the relay on; when the interval runs out the relay goes off and
        // the timer unchecks itself.
        timer.Checked = true;
        Pump(() => form.checkBoxesRelays[0].Checked);
        Pump(() => !form.checkBoxesRelays[0].Checked);
        Assert.False(timer.Checked);
    }

    [Fact]
    public void RightButtonStartsAndStopsTheTimerOnlyWhenEnabled()
    {
        // A ten-minute counter keeps the timer running throughout the test.
        FormMain form = Start(s => s.relaySettings[1].Counter = "00:10:00");

        // The right button on the compact copy starts the second relay's timer; on the main copy
        // it stops it again, and the relay stays off.
        form.checkBox_MouseDown(form.formCompact.checkBoxes[1], Right);
        Assert.True(form.timerControls[1].Checked);
        form.checkBox_MouseDown(form.checkBoxesRelays[1], Right);
        Assert.False(form.timerControls[1].Checked);
        Assert.False(form.checkBoxesRelays[1].Checked);

        form = Start(s => s.EnableTimerOnRightClick = false);
        form.checkBox_MouseDown(form.checkBoxesRelays[1], Right);
        Assert.False(form.timerControls[1].Checked);
    }

    [Fact]
    public void TimerSettingsAreLoadedAndSavedBack()
    {
        FormMain form = Start(s =>
            {
                s.relaySettings[2].Counter = "01:02:03";
                s.relaySettings[2].Action = "Turn Off";
                s.relaySettings[2].OnTimeChecked = false;
            });
        TimerControl timer = form.timerControls[2];
        // The counter "01:02:03" loads as the interval picker's time of day.
        Assert.Equal(new TimeSpan(1, 2, 3), timer.dateTimePickerInterval.Value.TimeOfDay);
        // "Turn Off" is the second entry of the action list.
        Assert.Equal(1, timer.comboBox1.SelectedIndex);
        Assert.False(timer.dateTimePickerOnTime.Checked);

        // Forty-two seconds after midnight is saved as "00:00:42".
        timer.dateTimePickerOnTime.Value = DateTime.Today.AddSeconds(42);
        timer.checkBoxRepeat.Checked = true;
        // Exit writes the settings on the way out.
        Exit(form);

        Settings.RelaySetting saved = Settings.Load(SettingsFile).relaySettings[2];
        Assert.Equal("01:02:03", saved.Counter);
        Assert.Equal("00:00:42", saved.OnTime);
        Assert.Equal("Turn Off", saved.Action);
        Assert.True(saved.Repeat);
    }

    /// <summary>
    /// Enum values serve as combo indices, so each list must follow its enum's order.
    /// </summary>
    private static void AddEvent(FormMain form, SchedulerEvent.SchedulerTypeEnum type, DateTime at,
                                 SchedulerEvent.DaysOfWeek cycle, int relay, SchedulerEvent.ActionEnum action)
    {
        form.comboBoxSchedulerType.SelectedIndex = (int)type;
        form.dateTimePickerSchedulerDate.Value = at;
        form.comboBoxSchedulerCycle.SelectedIndex = (int)cycle;
        form.dateTimePickerSchedulerTime.Value = at;
        form.comboBoxSchedulerRelay.SelectedIndex = relay;
        form.comboBoxSchedulerAction.SelectedIndex = (int)action;
        form.buttonSchedulerAdd.PerformClick();
    }

    [Fact]
    public void ScheduledEventsFireAtTheirTimeAndComeBackAfterARestart()
    {
        FormMain form = Start(s => { s.EnableSchedulerOnStart = true; s.relaySettings[0].RelayName = "Pump"; });
        ShowTab(form, "tabPageScheduler");
        // One second ahead, so the events fire during the Pump below.
        DateTime soon = DateTime.Now.AddSeconds(1);
        AddEvent(form, SchedulerEvent.SchedulerTypeEnum.Once, soon, 0, 0, SchedulerEvent.ActionEnum.On);
        AddEvent(form, SchedulerEvent.SchedulerTypeEnum.Cyclic, soon, SchedulerEvent.DaysOfWeek.Everyday, 1,
                 SchedulerEvent.ActionEnum.TimerOn);
        AddEvent(form, SchedulerEvent.SchedulerTypeEnum.Once, soon, 0, 2, SchedulerEvent.ActionEnum.Invert);
        // Unchecking the third event disables it, so its Invert never runs and relay 3 stays off.
        form.listViewScheduler.Items[2].Checked = false;

        Assert.True(form.checkBoxSchedulerEnabled.Checked);
        // The row shows an empty first cell, the type, the date, the time, the relay's name, the
        // count 1 and the action.
        Assert.Equal(new[] { "", "Once", soon.ToShortDateString(), soon.ToLongTimeString(), "Pump", "1", "On" },
                     form.listViewScheduler.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text));
        Pump(() => form.checkBoxesRelays[0].Checked && form.timerControls[1].Checked);
        Assert.False(form.checkBoxesRelays[2].Checked);

        // Removing the cyclic event leaves two, the disabled one second.
        form.listViewScheduler.Items[1].Selected = true;
        form.buttonSchedulerRemove.PerformClick();
        form = Restart(form);
        Assert.Equal(2, form.schedulerEvents.Count);
        Assert.Equal("Pump", form.listViewScheduler.Items[0].SubItems[4].Text);
        Assert.False(form.schedulerEvents[1].Enabled);
        Assert.False(form.listViewScheduler.Items[1].Checked);
    }

    [Fact]
    public void EventsAreDueOnceOnTheDaysOfTheirCycle()
    {
        var saturday = new DateTime(2026, 12, 19, 10, 0, 0);
        // Asks whether a 10:00 cyclic event with the given cycle is due in the one second ending
        // at 10:00 on the given day.
        Func<SchedulerEvent.DaysOfWeek, DateTime, bool> cyclicDue = (cycle, day) =>
            FormMain.IsDue(new SchedulerEvent
                               {
                                   SchedulerType = SchedulerEvent.SchedulerTypeEnum.Cyclic,
                                   DayOfWeek = cycle,
                                   Time = new TimeSpan(10, 0, 0),
                                   Enabled = true
                               }, day.AddSeconds(-1), day);

        Assert.True(cyclicDue(SchedulerEvent.DaysOfWeek.Everyday, saturday));
        Assert.True(cyclicDue(SchedulerEvent.DaysOfWeek.Weekend, saturday));
        // One day later is Sunday, still the weekend; two days later is Monday, a workday.
        Assert.True(cyclicDue(SchedulerEvent.DaysOfWeek.Weekend, saturday.AddDays(1)));
        Assert.False(cyclicDue(SchedulerEvent.DaysOfWeek.Weekend, saturday.AddDays(2)));
        Assert.False(cyclicDue(SchedulerEvent.DaysOfWeek.Workweek, saturday));
        Assert.True(cyclicDue(SchedulerEvent.DaysOfWeek.Workweek, saturday.AddDays(2)));
        Assert.True(cyclicDue(SchedulerEvent.DaysOfWeek.Saturday, saturday));
        Assert.True(cyclicDue(SchedulerEvent.DaysOfWeek.Sunday, saturday.AddDays(1)));
        Assert.False(cyclicDue(SchedulerEvent.DaysOfWeek.Monday, saturday));

        var once = new SchedulerEvent
                       {
                           SchedulerType = SchedulerEvent.SchedulerTypeEnum.Once,
                           Date = saturday.Date,
                           Time = new TimeSpan(10, 0, 0),
                           Enabled = true
                       };
        // A one-time event is due only in the window ending at its time, not in a later second or
        // a week later.
        Assert.True(FormMain.IsDue(once, saturday.AddSeconds(-1), saturday));
        Assert.False(FormMain.IsDue(once, saturday, saturday.AddSeconds(1)));
        Assert.False(FormMain.IsDue(once, saturday.AddDays(7).AddSeconds(-1), saturday.AddDays(7)));
    }
}
