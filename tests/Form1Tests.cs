using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WTWProfileBackupNET;
using Xunit;

// Drives Form1 as a user does: the form is shown with stubs/ as the working directory, its
// controls are found by name, and each message box it opens is closed by a timer.
public class Form1Tests : IDisposable
{
    static readonly string Stubs = FindStubs();
    readonly string work = Path.Combine(Path.GetTempPath(), "wtwtest-" + Guid.NewGuid().ToString("N"));
    Form1 form;

    public Form1Tests()
    {
        Directory.CreateDirectory(work);
        Directory.SetCurrentDirectory(Stubs);
    }

    public void Dispose()
    {
        if (form != null) form.Dispose();
        Directory.SetCurrentDirectory(Stubs);
        Directory.Delete(work, true);
    }

    static string FindStubs()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        while (!Directory.Exists(Path.Combine(dir, "stubs"))) dir = Path.GetDirectoryName(dir.TrimEnd('/', '\\'));
        return Path.Combine(dir, "stubs");
    }

    // Runs the action and counts the message boxes that it opened, closing each.
    static int ClosingBoxes(Action action)
    {
        int closed = 0;
        var timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !(f is Form1)).ToList()) { f.Close(); closed++; }
        };
        timer.Start();
        try { action(); }
        finally { timer.Stop(); timer.Dispose(); }
        return closed;
    }

    T Get<T>(string name) where T : Control { return (T)form.Controls.Find(name, true).Single(); }

    int Open()
    {
        form = new Form1();
        return ClosingBoxes(form.Show);
    }

    [Fact]
    public void StartShowsIconAndUnlocksStepOneOnlyAndWarnsWithoutUpdater()
    {
        Assert.Equal(0, Open());
        Assert.Equal(0, form.Icon.ToBitmap().GetPixel(8, 8).A); // the blank placeholder, not the default icon
        Assert.True(Get<GroupBox>("groupBox1").Enabled);
        Assert.False(Get<GroupBox>("groupBox2").Enabled);
        Assert.False(Get<GroupBox>("groupBox3").Enabled);
        Assert.False(Get<GroupBox>("groupBox_ProfSel").Enabled);
        form.Dispose();

        Directory.SetCurrentDirectory(work);
        Assert.Equal(1, Open());
        Assert.True(Get<GroupBox>("groupBox1").Enabled);
    }
}
