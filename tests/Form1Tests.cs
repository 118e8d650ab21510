using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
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

    // Runs the action and counts the message boxes and dialogs that it opened, each answered
    // (a message box closed) as a user would.
    static int Answering(Action action, Action<Form> answer)
    {
        int answered = 0;
        var timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !(f is Form1)).ToList()) { answer(f); answered++; }
        };
        timer.Start();
        try { action(); }
        finally { timer.Stop(); timer.Dispose(); }
        return answered;
    }

    static int ClosingBoxes(Action action) { return Answering(action, f => f.Close()); }

    // Types the path into a file dialog's name box and presses Save or Open.
    static Action<Form> FileName(string path)
    {
        return f => { f.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = path; f.AcceptButton.PerformClick(); };
    }

    T Get<T>(string name) where T : Control { return (T)form.Controls.Find(name, true).Single(); }

    string Log { get { return Get<TextBox>("textBox_LOGOPR").Text; } }

    int Open()
    {
        form = new Form1();
        return ClosingBoxes(form.Show);
    }

    // Steps 1 and 2: the profiles folder as the dialog fills it, and the mode.
    void Steps(string profiles, bool backup)
    {
        Assert.Equal(0, Open());
        Get<TextBox>("textBox_WTWProfPath").Text = profiles;
        Get<RadioButton>(backup ? "radioButton_Backup" : "radioButton_Restore").Checked = true;
        Assert.True(Get<GroupBox>("groupBox3").Enabled);
    }

    // Steps 1 to 4 as the dialogs would fill them, then the ticked boxes and the chosen profile.
    void Prepare(string profiles, bool backup, string archive, string profile, params string[] boxes)
    {
        Steps(profiles, backup);
        Get<TextBox>("textBox_WTWArchPath").Text = archive;
        Get<ComboBox>("comboBox_ProfSel").Text = profile;
        foreach (string box in boxes) Get<CheckBox>(box).Checked = true;
    }

    int Run() { return ClosingBoxes(Get<Button>("button_RUN").PerformClick); }

    void MakeFile(string relative)
    {
        string path = Path.Combine(work, relative);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, relative);
    }

    // Two profiles: Jan with a part for each box and a folder that no box takes, Ola with one file.
    string MakeProfiles(string folder)
    {
        foreach (string f in new[] { "wtw.config", "Jan.db", "Plugins32/p.dll", "userTheme/t.png", "cache/a.png",
                                     "chat.archive/h.dat", "Other/userTheme/o.png" })
            MakeFile(folder + "/Jan/" + f);
        MakeFile(folder + "/Ola/wtw.config");
        return Path.Combine(work, folder);
    }

    static List<string> Sorted(IEnumerable<string> names)
    {
        return names.Select(n => n.Replace('\\', '/')).OrderBy(n => n, StringComparer.Ordinal).ToList();
    }

    static List<string> Entries(string zip)
    {
        using (ZipArchive archive = ZipFile.OpenRead(zip))
            return Sorted(archive.Entries.Where(e => e.Length > 0).Select(e => e.FullName));
    }

    static List<string> Files(string folder)
    {
        return Sorted(Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Select(f => f.Substring(folder.Length + 1)));
    }

    string MakeArchive()
    {
        string zip = Path.Combine(work, "in.zip");
        ZipFile.CreateFromDirectory(MakeProfiles("source"), zip);
        return zip;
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

    [Fact]
    public void ProfilesFolderDialogFillsStepOneAndUnlocksStepTwo()
    {
        string profiles = MakeProfiles("profiles");
        Assert.Equal(0, Open());
        // Mono's folder dialog roots its tree at the desktop folder, which XDG_DESKTOP_DIR names.
        Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", profiles);
        Assert.Equal(1, Answering(Get<Button>("button_WTW_Prof_Path").PerformClick, f =>
        {
            TreeView tree = f.Controls.OfType<TreeView>().Single();
            tree.SelectedNode = tree.Nodes[0];
            f.AcceptButton.PerformClick();
        }));
        Assert.Equal(profiles, Get<TextBox>("textBox_WTWProfPath").Text);
        Assert.True(Get<GroupBox>("groupBox2").Enabled);
    }

    [Fact]
    public void BackupOfAllProfilesPacksEachProfileAtTheTop()
    {
        string profiles = MakeProfiles("profiles"), zip = Path.Combine(work, "out.zip");
        MakeFile("out/user.txt"); // a folder of the user's named like the archive
        Steps(profiles, true);
        Assert.Equal(1, Answering(Get<Button>("button_WTWArchPath").PerformClick, FileName(zip)));
        Assert.Equal(zip, Get<TextBox>("textBox_WTWArchPath").Text);
        Assert.True(Get<GroupBox>("groupBox_ProfSel").Enabled);
        Assert.Equal(new[] { "Jan", "Ola" }, Sorted(Get<ComboBox>("comboBox_ProfSel").Items.Cast<string>()));

        Get<CheckBox>("checkBox_Arch").Checked = true;
        Assert.Equal(1, Run());
        Assert.Equal(Files(profiles), Entries(zip));
        Assert.True(File.Exists(Path.Combine(work, "out/user.txt")));
        Assert.Contains("Operacja backupu zakończona powodzeniem.", Log);
    }

    [Fact]
    public void BackupOfOneProfileTakesOnlyTheTickedParts()
    {
        string zip = Path.Combine(work, "out.zip");
        Prepare(MakeProfiles("profiles"), true, zip, "Jan", "checkBox_Konf", "checkBox_Theme");

        Assert.Equal(1, Run());
        Assert.Equal(new[] { "Jan/Jan.db", "Jan/Plugins32/p.dll", "Jan/userTheme/t.png", "Jan/wtw.config" }, Entries(zip));
        Assert.Contains("Operacja backupu zakończona powodzeniem.", Log);
        form.Dispose();

        // Written over the first archive, which it replaces. Without Konfiguracja the profile
        // root's own files still go along, as they mark it.
        Prepare(Path.Combine(work, "profiles"), true, zip, "Jan", "checkBox_Arch");
        Assert.Equal(1, Run());
        Assert.Equal(new[] { "Jan/Jan.db", "Jan/chat.archive/h.dat", "Jan/wtw.config" }, Entries(zip));
    }

    [Fact]
    public void RestorePreviewListsTheArchivesProfiles()
    {
        Steps(Path.Combine(work, "profiles"), false);
        MakeFile("in/Kasia/user.txt");
        Assert.Equal(1, Answering(Get<Button>("button_WTWArchPath").PerformClick, FileName(MakeArchive())));

        Assert.Equal(new[] { "Jan", "Ola" }, Sorted(Get<ComboBox>("comboBox_ProfSel").Items.Cast<string>()));
        Assert.True(File.Exists(Path.Combine(work, "in/Kasia/user.txt")));
        Assert.Contains("Podgląd profili został utworzony.", Log);
    }

    [Fact]
    public void RestoreOfAllProfilesCopiesTheArchiveIntoTheProfilesFolder()
    {
        string profiles = Path.Combine(work, "profiles");
        Directory.CreateDirectory(profiles);
        Prepare(profiles, false, MakeArchive(), "", "checkBox_Avatars");
        MakeFile("in/user.txt");

        Assert.Equal(1, Run());
        Assert.Equal(Files(Path.Combine(work, "source")), Files(profiles));
        Assert.True(File.Exists(Path.Combine(work, "in/user.txt")));
        Assert.Contains("Kopia zapasowa przywrócona.", Log);
    }

    [Fact]
    public void RestoreOfOneProfileCopiesItsTickedPartsAndAMissingProfileNothing()
    {
        string profiles = Path.Combine(work, "profiles"), zip = MakeArchive();
        Directory.CreateDirectory(profiles);
        Prepare(profiles, false, zip, "Jan", "checkBox_Konf", "checkBox_Avatars");

        Assert.Equal(1, Run());
        Assert.Equal(new[] { "Jan/Jan.db", "Jan/Plugins32/p.dll", "Jan/cache/a.png", "Jan/wtw.config" }, Files(profiles));
        form.Dispose();

        // Only Skórka: its part comes back and the profile's own configuration stays.
        File.WriteAllText(Path.Combine(profiles, "Jan/wtw.config"), "changed");
        Prepare(profiles, false, zip, "Jan", "checkBox_Theme");
        Assert.Equal(1, Run());
        Assert.Equal(5, Files(profiles).Count);
        Assert.True(File.Exists(Path.Combine(profiles, "Jan/userTheme/t.png")));
        Assert.Equal("changed", File.ReadAllText(Path.Combine(profiles, "Jan/wtw.config")));
        form.Dispose();

        Prepare(profiles, false, zip, "Nobody", "checkBox_Konf");
        Assert.Equal(1, Run());
        Assert.Equal(5, Files(profiles).Count);
        Assert.DoesNotContain("Kopia zapasowa przywrócona.", Log);
    }

    [Fact]
    public void ChecksStopOrFailTheOperation()
    {
        string profiles = MakeProfiles("profiles");
        Prepare(profiles, true, Path.Combine(work, "out.zip"), "");
        Assert.Equal(0, Run());
        Assert.Contains("Nie wybrano żadnej z opcji do backupu.", Log);
        Assert.False(File.Exists(Path.Combine(work, "out.zip")));
        form.Dispose();

        Prepare(profiles, true, "", "", "checkBox_Konf");
        Assert.Equal(0, Run());
        Assert.Contains("Podaj prawidłową nazwę pliku kopii zapasowej.", Log);
        form.Dispose();

        // A name that does not end in ".zip": 7za writes another file than the one checked.
        Prepare(profiles, true, Path.Combine(work, "out.bak"), "", "checkBox_Konf");
        Assert.Equal(1, Run());
        Assert.Contains("Operacja backupu zakończona niepowodzeniem.", Log);
        form.Dispose();

        // An archive that 7za can't read.
        MakeFile("bad.zip");
        Prepare(profiles, false, Path.Combine(work, "bad.zip"), "", "checkBox_Konf");
        Assert.Equal(1, Run());
        Assert.DoesNotContain("Kopia zapasowa przywrócona.", Log);
    }
}
