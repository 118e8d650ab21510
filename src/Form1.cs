/*
 * Runs a step-by-step form that copies profile folders into a zip archive with the external
 * 7za.exe, or extracts such an archive back into the profile folder. Each step enables the next:
 * choosing a profile folder enables the operation choice, either radio button enables the archive
 * path, and every change of the archive path text enables the profile step and refills its list.
 * button_RUN_Click stages data in a new folder under the system temp folder, runs 7za and waits
 * for it, then copies between staging and target with AddDirRec and AddDirRecI. Both copiers ask
 * ChWhattoBackup, which reads the checkboxes and the profile box, which folders to enter and, on
 * restore, which top-level files to copy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace WTWProfileBackupNET
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            // Builds the controls and wires their events, so it must run before any control is
            // touched.
            InitializeComponent();
        }

        /// <summary>
        /// The profile path box is read-only, so this dialog is the only way to fill it.
        /// Cancelling, or a folder that no longer exists, leaves both the path and the step 2 state
        /// unchanged.
        /// </summary>
        private void button_WTW_Prof_Path_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = "Wybierz katalog profili WTW";
            fbd.ShowNewFolderButton = false;

            if (fbd.ShowDialog() == DialogResult.OK && Directory.Exists(fbd.SelectedPath)) 
            {
               textBox_WTWProfPath.Text = fbd.SelectedPath;
               groupBox2.Enabled = true;
            }
          }

        /// <summary>
        /// Backup asks for a file name to write, restore for an existing file to read; with neither
        /// radio button checked nothing happens. Setting the text here fires
        /// textBox_WTWArchPath_TextChanged, which in restore mode extracts the chosen archive at
        /// once to list its profiles.
        /// </summary>
        private void button_WTWArchPath_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd=null;
            SaveFileDialog sfd = null;

            if (radioButton_Backup.Checked == true)
            {
                sfd = new SaveFileDialog();
                sfd.Filter = "Archiwa zip (*.zip)|*.zip";
                sfd.FilterIndex = 1;
                sfd.RestoreDirectory = true;
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    textBox_WTWArchPath.Text = sfd.FileName;
                }
            }
            else if (radioButton_Restore.Checked == true)
            {
                ofd = new OpenFileDialog();
                ofd.Filter = "Archiwa zip (*.zip)|*.zip";
                ofd.FilterIndex = 1;
                ofd.RestoreDirectory = true;
                if (ofd.ShowDialog() == DialogResult.OK && File.Exists(ofd.FileName))
                {
                    textBox_WTWArchPath.Text = ofd.FileName;
                }
            }
        }

        /// <summary>
        /// CheckedChanged fires for the button being checked and for the one being unchecked;
        /// either way step 3 is enabled.
        /// </summary>
        private void radioButton_Backup_CheckedChanged(object sender, EventArgs e)
        {
            groupBox3.Enabled = true;   
        }

        /// <summary>
        /// Switching mode leaves the archive path and the profile list from the other mode as they
        /// are.
        /// </summary>
        private void radioButton_Restore_CheckedChanged(object sender, EventArgs e)
        {
            groupBox3.Enabled = true;

               }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Looked up relative to the current working directory; the updater is started without
            // waiting for it, and when absent a warning is shown and loading goes on.
            if(File.Exists("MK_AUTOUPDATE.exe"))
            {
             Process.Start("MK_AUTOUPDATE.exe");
            }
            else
                MessageBox.Show("Nie znaleziono narzedzia auto aktualizacji !", "WTW Profile Backup", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            // Only step 1 starts enabled; the checkboxes and the run button are outside this
            // chain, so button_RUN_Click checks its own inputs.
            groupBox1.Enabled = true;
            groupBox2.Enabled = false;
            groupBox3.Enabled = false;
            groupBox_ProfSel.Enabled = false;
        }

        /// <summary>
        /// Runs the chosen operation on the UI thread, waiting for each 7za process, so the form
        /// does not respond until 7za exits. An empty profile box means every profile; any text in
        /// it, typed or picked, names one folder under the profile path.
        /// </summary>
        private void button_RUN_Click(object sender, EventArgs e)
        {
                StringBuilder Pack=null;
                string WTWProfIPath = null,
                TmpPathIDir=null,TmpPathEDir=null,
                SingleProfP=null,SingleProf=null;
                Process p=null,p2=null;
                Process p1 = null;

                // Wtyczki is hidden and disabled by the designer, so in practice one of the other
                // four boxes must be ticked; this check applies to restore as well.
                if (checkBox_Arch.Checked == false && checkBox_Avatars.Checked == false && checkBox_Konf.Checked == false && checkBox_Plug.Checked == false && checkBox_Theme.Checked == false)
                { textBox_LOGOPR.AppendText("Nie wybrano żadnej z opcji do backupu. \n"); }
                else if (radioButton_Backup.Checked == true)
                {
                    WTWProfIPath = textBox_WTWProfPath.Text;

                    // With the profile box empty, ChWhattoBackup accepts every folder, so the
                    // whole profile folder is copied whichever boxes are ticked.
                    if (comboBox_ProfSel.Text.Length == 0)
                    {
                        if (textBox_WTWArchPath.Text == "")
                        {
                            textBox_LOGOPR.AppendText("Podaj prawidłową nazwę pliku kopii zapasowej. \n");
                            return;
                        }
                        else
                        {
                            textBox_LOGOPR.AppendText("Rozpoczęto backup ... \n");
                            // The profiles are gathered in a new folder under the system's temporary
                            // folder, so no folder of the user's is packed or deleted.
                            TmpPathEDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                            Directory.CreateDirectory(TmpPathEDir);
                            textBox_LOGOPR.AppendText("Przygotowania do backupu zakończone. \n");
                            AddDirRec(WTWProfIPath, TmpPathEDir);
                            textBox_LOGOPR.AppendText("Tymczasowe katalogi utworzone. \n");
                            // Builds a command such as a "D:\b\x.zip" "C:\Temp\<guid>\*"; the
                            // trailing \* adds the staging folder's contents rather than the
                            // folder itself, so profile folders sit at the top of the archive,
                            // where the restore listing looks for them.
                            Pack = new StringBuilder("a ");
                            Pack.Append("\"");
                            // Cuts the last four characters, meant to be ".zip", so "D:\b\x.zip"
                            // gives "D:\b\x". That plus ".zip" is the archive 7za writes, and for
                            // a ".zip" name it is the one checked by File.Exists afterwards. A name
                            // shorter than four characters makes Remove throw.
                            Pack.Append(textBox_WTWArchPath.Text.Remove(textBox_WTWArchPath.Text.Length - 4, 4));
                            Pack.Append(".zip");
                            Pack.Append("\"");
                            Pack.Append(" ");
                            Pack.Append("\"");
                            Pack.Append(TmpPathEDir);
                            Pack.Append("\\*");
                            Pack.Append("\"");
                            // The chosen file is replaced, as the save dialog says: 7za's "a" would
                            // keep the entries of an archive already there.
                            File.Delete(textBox_WTWArchPath.Text);
                            p1 = Process.Start("7za.exe", Pack.ToString());
                            // WaitForExit blocks until 7za finishes, so the staging folder is
                            // deleted only after compression has read it.
                            p1.WaitForExit();
                            textBox_LOGOPR.AppendText("Kompresja zakończona. \n");
                            Directory.Delete(TmpPathEDir, true);
                            textBox_LOGOPR.AppendText("Katalogi tymczasowe usunięte. \n");
                        }
                    }

                    else if (comboBox_ProfSel.Text.Length > 0)
                    {
                        // Exactly one of this branch and the one above runs, so either p1 or p is
                        // set when the result is checked below.
                        SingleProf = comboBox_ProfSel.Text;
                        if (textBox_WTWArchPath.Text == "")
                        {
                            textBox_LOGOPR.AppendText("Podaj prawidłową nazwę pliku kopii zapasowej. \n");
                            return;
                        }
                        else
                        {
                            textBox_LOGOPR.AppendText("Rozpoczęto backup ... \n");
                            SingleProfP = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                            Directory.CreateDirectory(SingleProfP);
                            textBox_LOGOPR.AppendText("Przygotowania do backupu zakończone. \n");
                            // The profile is copied under its own name into staging, so the
                            // archive holds one top-level folder named after it. Here
                            // ChWhattoBackup filters: the profile root needs wtw.config or a
                            // matching rule, then all of its own files are copied while each
                            // subfolder must pass a ticked rule.
                            AddDirRec(WTWProfIPath + "\\" + SingleProf, SingleProfP + "\\" + SingleProf);
                            textBox_LOGOPR.AppendText("Tymczasowe katalogi utworzone. \n");
                            Pack = new StringBuilder("a ");
                            Pack.Append("\"");
                            Pack.Append(textBox_WTWArchPath.Text.Remove(textBox_WTWArchPath.Text.Length - 4, 4));
                            Pack.Append(".zip");
                            Pack.Append("\"");
                            Pack.Append(" ");
                            Pack.Append("\"");
                            Pack.Append(SingleProfP);
                            Pack.Append("\\*");
                            Pack.Append("\"");
                            File.Delete(textBox_WTWArchPath.Text);
                            p = Process.Start("7za.exe", Pack.ToString());
                            p.WaitForExit();
                            textBox_LOGOPR.AppendText("Kompresja zakończona. \n");
                            Directory.Delete(SingleProfP, true);
                            textBox_LOGOPR.AppendText("Katalogi tymczasowe usunięte. \n");
                        }
                    }
                    // Success is judged by 7za's exit code and by whether the archive file exists.
                    if ((p1 ?? p).ExitCode == 0 && File.Exists(textBox_WTWArchPath.Text))
                    {
                        MessageBox.Show("Operacja eksportu wykonana !", "WTW Profile Backup", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Clearing the path fires textBox_WTWArchPath_TextChanged, which refills
                        // the profile list from the profile folder.
                        textBox_WTWArchPath.Clear();
                        textBox_LOGOPR.AppendText("Operacja backupu zakończona powodzeniem. \n");
                    }
                    else
                    {
                        MessageBox.Show("Operacja eksportu nie powiodła się !", "WTW Profile Backup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        textBox_WTWArchPath.Clear();
                        textBox_LOGOPR.AppendText("Operacja backupu zakończona niepowodzeniem. \n");
                    }
            }
                else if (radioButton_Restore.Checked == true)
                {
                    if (textBox_WTWArchPath.Text == "")
                    {
                        textBox_LOGOPR.AppendText("Podaj prawidłową nazwę pliku kopii zapasowej. \n");
                    }
                    else
                    {
                        textBox_LOGOPR.AppendText("Operacja importu rozpoczęta. \n");
                        WTWProfIPath = textBox_WTWProfPath.Text;
                        // The archive is extracted into a new folder under the system's temporary
                        // folder, which is deleted recursively afterwards.
                        TmpPathIDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                        Directory.CreateDirectory(TmpPathIDir);
                        textBox_LOGOPR.AppendText("Katalogi tymczasowe utworzone. \n ");
                        // Builds a command such as x "D:\b\x.zip" -o"C:\Temp\<guid>"; 7za's -o
                        // switch takes the output folder with no space after it.
                        Pack = new StringBuilder("x ");
                        Pack.Append("\"");
                        Pack.Append(textBox_WTWArchPath.Text);
                        Pack.Append("\"");
                        Pack.Append(" -o");
                        Pack.Append("\"");
                        Pack.Append(TmpPathIDir);
                        Pack.Append("\"");
                        p2 = Process.Start("7za.exe", Pack.ToString());
                        p2.WaitForExit();
                        // A non-zero exit code removes the staging folder and stops the restore
                        // before anything reaches the profile folder.
                        if (p2.ExitCode != 0)
                        {
                            Directory.Delete(TmpPathIDir, true);
                            MessageBox.Show("Operacja importu nie powiodła się !", "WTW Profile Backup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        if (comboBox_ProfSel.Text.Length == 0)
                        {
                            textBox_LOGOPR.AppendText("Wypakowywanie zakończone. \n");
                            // Everything extracted is copied over the profile folder, replacing
                            // files of the same name; files there that are not in the archive
                            // stay.
                            AddDirRecI(TmpPathIDir, WTWProfIPath);
                            Directory.Delete(TmpPathIDir, true);
                            textBox_LOGOPR.AppendText("Katalogi tymczasowe usunięte. \n");
                            MessageBox.Show("Dane zostały zaimportowane !", "WTW Profile Backup", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            textBox_LOGOPR.AppendText("Kopia zapasowa przywrócona. \n");
                        }
                        else if (comboBox_ProfSel.Text.Length > 0)
                        {
                            SingleProf = comboBox_ProfSel.Text;
                            // If the chosen profile is not in the archive, nothing is copied, the
                            // extracted folder is deleted and the user is told.
                            if (Directory.Exists(TmpPathIDir + "\\" + SingleProf))
                            {
                            // Created up front so the profile folder exists even when AddDirRecI
                            // rejects the extracted one.
                            Directory.CreateDirectory(WTWProfIPath + "\\" + SingleProf);
                            textBox_LOGOPR.AppendText("Wypakowywanie zakończone. \n");
                            // AddDirRecI copies nothing unless the extracted profile folder passes
                            // ChWhattoBackup, for example by holding wtw.config. Its subfolders
                            // then go through AddDirRec and are copied only if they pass a ticked
                            // rule.
                            AddDirRecI(TmpPathIDir + "\\" + SingleProf, WTWProfIPath + "\\" + SingleProf);
                            Directory.Delete(TmpPathIDir, true);
                            textBox_LOGOPR.AppendText("Katalogi tymczasowe usunięte. \n");
                            MessageBox.Show("Dane zostały zaimportowane !", "WTW Profile Backup", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            textBox_LOGOPR.AppendText("Kopia zapasowa przywrócona. \n");
                            }
                            else
                            {
                            Directory.Delete(TmpPathIDir, true);
                            MessageBox.Show("Wybranego profilu nie ma w kopii zapasowej !", "WTW Profile Backup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
        }

        /// <summary>
        /// Copies folder tsp into arcp recursively, overwriting existing files. A folder rejected
        /// by ChWhattoBackup is skipped with everything under it; an accepted folder has all its
        /// files copied unfiltered. Since the rules test substrings of the full path, every folder
        /// below one that matched, such as cache, matches as well.
        /// </summary>
        private void AddDirRec(string tsp, string arcp)
        {
            if (ChWhattoBackup(tsp) == false) { }
            else
            {
                Directory.CreateDirectory(arcp);
                string[] fileEntries = Directory.GetFiles(tsp);
                for (int i = 0; i < fileEntries.Length; i++)
                {
                    // Each name is cut from the entry by Plik_listFN and joined back to tsp, so
                    // "C:\P\Prof1\a.db" is copied from that same path to arcp + "\a.db".
                    File.Copy(tsp + "\\" + Plik_listFN(fileEntries[i]), arcp + "\\" + Plik_listFN(fileEntries[i]), true);
                }
                string[] Dirs = Directory.GetDirectories(tsp);
                for (int j = 0; j < Dirs.Length; j++)
                {
                    AddDirRec(tsp + "\\" + Plik_listFN(Dirs[j]), arcp + "\\" + Plik_listFN(Dirs[j]));
                }
            }
        }

        /// <summary>
        /// Restore counterpart of AddDirRec: arcp is the extracted source and tsp the target. Only
        /// this top level has its files filtered one by one; subfolders are handed to AddDirRec,
        /// which filters folders but not files.
        /// </summary>
        private void AddDirRecI(string arcp,string tsp)
        {
            if (ChWhattoBackup(arcp) == false) { }
            else
            {
                Directory.CreateDirectory(tsp);
                string[] fileEntries = Directory.GetFiles(arcp);
                for (int i = 0; i < fileEntries.Length; i++)
                {
                    // A profile root's own files are restored only under Konfiguracja, or when
                    // they pass another ticked rule.
                    if (checkBox_Konf.Checked == true || ChWhattoBackup(fileEntries[i]) == true)
                    File.Copy(arcp + "\\" + Plik_listFN(fileEntries[i]), tsp + "\\" + Plik_listFN(fileEntries[i]), true);
                }
                string[] Dirs = Directory.GetDirectories(arcp);
                for (int j = 0; j < Dirs.Length; j++)
                {
                    AddDirRec(arcp + "\\" + Plik_listFN(Dirs[j]), tsp + "\\" + Plik_listFN(Dirs[j]));
                }
            }
        }

        /// <summary>
        /// Returns the text after the last backslash or platform directory separator, for example
        /// "C:\p\a.db" gives "a.db". Index 0 is never examined, so a path with no separator loses
        /// its first character, for example "abc" gives "bc". An empty path gives "".
        /// </summary>
        private string Plik_listFN(string path)
        {
            int i; string name = "";
            if (path.Length > 0)
            {
                // Walks back from the last character, prepending each one until a separator is
                // met, so "C:\p\a.db" builds "b", "db", ".db" and then "a.db".
                for (i = path.Length - 1; i > 0; i--)
                {
                    // On Windows Path.DirectorySeparatorChar is also a backslash, so both tests
                    // match the same character there.
                    if (path[i] != '\\' && path[i] != Path.DirectorySeparatorChar) { name = path[i] + name; }
                    else return name;
                }
            }
            return name;
        }

        /// <summary>
        /// Each rule is a substring test on the whole path, so a name anywhere in it counts. For
        /// example, "C:\x\cache2\a" matches "cache", and any path containing ".db" matches, ".dbx"
        /// included. Plugins32 and Plugins64 follow the Konfiguracja box, not the disabled Wtyczki
        /// box. A folder holding wtw.config is taken as a profile root whatever box is ticked, so
        /// the ticked parts inside it are reached.
        /// </summary>
        private bool ChWhattoBackup(string path)
        {
                // Every rule returns true, so their order only decides which test runs first.
                // String.Contains is ordinal and case-sensitive, so a folder named Cache does not
                // match cache.
                if (path.Contains(".archive") == true && checkBox_Arch.Checked == true) { return true; }
                else if (path.Contains("userTheme") == true && checkBox_Theme.Checked == true) { return true; }
                else if ((path.Contains("Plugins32") == true || path.Contains("Plugins64") == true) && checkBox_Konf.Checked == true) { return true; }
                else if (path.Contains("cache") == true && checkBox_Avatars.Checked == true) { return true; }
                else if ((path.Contains(".db") == true || path.Contains("I8N") == true || path.Contains("Scripts") == true) && checkBox_Konf.Checked == true) { return true; }
                else if (File.Exists(path + "\\" + "wtw.config") == true) { return true; }
                else if (comboBox_ProfSel.Text.Length == 0) { return true; }
                // Reached only when a profile is chosen and no rule matched.
                return false;
        }

        /// <summary>
        /// Fires whenever the archive path text changes, including when it is cleared after a
        /// backup.
        /// </summary>
        private void textBox_WTWArchPath_TextChanged(object sender, EventArgs e)
        {
                DirectoryInfo di;
                DirectoryInfo[] diProfilesInPath,diProfiles=null;
                string Temp = null;
                StringBuilder Pack=null; Process p=null; DirectoryInfo diTemp=null;

                // Enabled on every change, including the clearing after a backup.
                groupBox_ProfSel.Enabled = true;
                comboBox_ProfSel.Items.Clear();

                if (radioButton_Backup.Checked == true)
            {

                    // The listed names are the profile folder's immediate subfolders, which a
                    // single-profile backup later joins back onto that path.
                    di = new DirectoryInfo(textBox_WTWProfPath.Text);
                    diProfiles = di.GetDirectories();
                    for (int i = 0; i < diProfiles.Length; i++)
                    {
                        comboBox_ProfSel.Items.Add(diProfiles[i].Name);
                    }

            }
            else if (radioButton_Restore.Checked == true)
                {
                    // In restore mode the whole archive is extracted, into a new folder under the
                    // system's temporary folder, only to list its top-level folders as profile
                    // names. The extracted folder is deleted right after.
                    Temp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                    // Temp is not created beforehand, so its existence after 7za exits is the test
                    // for a usable extraction; the exit code is not read.
                    Pack = new StringBuilder("x ");
                    Pack.Append("\"");
                    Pack.Append(textBox_WTWArchPath.Text);
                    Pack.Append("\"");
                    Pack.Append(" -o");
                    Pack.Append("\"");
                    Pack.Append(Temp);
                    Pack.Append("\"");
                    // Runs on the UI thread, so a large archive stalls the form while it is
                    // extracted.
                    p = Process.Start("7za.exe", Pack.ToString());
                    p.WaitForExit();

                    if (Directory.Exists(Temp))
                    {
                        diTemp = new DirectoryInfo(Temp);
                        diProfilesInPath = diTemp.GetDirectories();
                        for (int i = 0; i < diProfilesInPath.Length; i++)
                        {
                            comboBox_ProfSel.Items.Add(diProfilesInPath[i].Name);
                        }
                        // The extracted copy serves only this listing; button_RUN_Click extracts
                        // the archive again for the restore itself.
                        Directory.Delete(Temp, true);
                        textBox_LOGOPR.AppendText("Podgląd profili został utworzony. Można teraz wybrać który profil przywrócić lub nie zaznaczając żadnego w polu - przywrócić wszystkie. \n");
                    }
                    else textBox_LOGOPR.AppendText("Nie udało się stworzyć podglądu profili do wypakowania. \n");

                }
        }
    }
}
