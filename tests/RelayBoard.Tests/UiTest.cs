using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using RealyBoard;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the main window as the program does, from a Settings.xml written first, and exits
/// every window it started when the test ends.
/// </summary>
public abstract class UiTest : IDisposable
{
    protected static readonly MouseEventArgs Left = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
    protected static readonly MouseEventArgs Right = new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0);
    protected static readonly string SettingsFile = Path.Combine(FormMain.Folder, "Settings.xml");

    private readonly List<FormMain> _forms = new List<FormMain>();

    protected FormMain Start(Action<Settings> change = null)
    {
        var settings = new Settings();
        settings.CheckForUpdateOnStart = false;
        if (change != null) change(settings);
        settings.Save(SettingsFile);
        File.Delete(Path.Combine(FormMain.Folder, "Scheduler.xml"));
        return Restart(null);
    }

    /// <summary>
    /// Exits the window (saving its settings), then starts the program again from the files.
    /// </summary>
    protected FormMain Restart(FormMain form)
    {
        if (form != null) Exit(form);
        form = new FormMain();
        _forms.Add(form);
        form.Show();
        Application.DoEvents();
        return form;
    }

    protected static void Exit(FormMain form)
    {
        form.toolStripMenuItemTrayExit.PerformClick();
    }

    protected static void Pump(Func<bool> done, int milliseconds = 5000)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done())
        {
            Assert.True(watch.ElapsedMilliseconds < milliseconds, "timed out");
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    /// <summary>
    /// Brings a tab to the front, as a click on it does; a button on a hidden tab does not click.
    /// </summary>
    protected static void ShowTab(FormMain form, string name)
    {
        var page = Find<TabPage>(form, name);
        ((TabControl)page.Parent).SelectedTab = page;
    }

    protected static T Find<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true)[0];
    }

    public void Dispose()
    {
        foreach (FormMain form in _forms)
            if (!form.IsDisposed) Exit(form);
    }
}
