namespace WTWProfileBackupNET
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_WTW_Prof_Path = new System.Windows.Forms.Button();
            this.textBox_WTWProfPath = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton_Restore = new System.Windows.Forms.RadioButton();
            this.radioButton_Backup = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.button_WTWArchPath = new System.Windows.Forms.Button();
            this.textBox_WTWArchPath = new System.Windows.Forms.TextBox();
            this.button_RUN = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_LOGOPR = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.checkBox_Konf = new System.Windows.Forms.CheckBox();
            this.checkBox_Theme = new System.Windows.Forms.CheckBox();
            this.checkBox_Arch = new System.Windows.Forms.CheckBox();
            this.checkBox_Plug = new System.Windows.Forms.CheckBox();
            this.checkBox_Avatars = new System.Windows.Forms.CheckBox();
            this.groupBox_ProfSel = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox_ProfSel = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox_ProfSel.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button_WTW_Prof_Path);
            this.groupBox1.Controls.Add(this.textBox_WTWProfPath);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(468, 60);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "KROK 1 : Podaj ścieżkę do katalogu profili które chcesz backupować / przywrócić";
            // 
            // button_WTW_Prof_Path
            // 
            this.button_WTW_Prof_Path.Location = new System.Drawing.Point(414, 24);
            this.button_WTW_Prof_Path.Name = "button_WTW_Prof_Path";
            this.button_WTW_Prof_Path.Size = new System.Drawing.Size(48, 24);
            this.button_WTW_Prof_Path.TabIndex = 1;
            this.button_WTW_Prof_Path.Text = "...";
            this.button_WTW_Prof_Path.UseVisualStyleBackColor = true;
            this.button_WTW_Prof_Path.Click += new System.EventHandler(this.button_WTW_Prof_Path_Click);
            // 
            // textBox_WTWProfPath
            // 
            this.textBox_WTWProfPath.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_WTWProfPath.Location = new System.Drawing.Point(12, 24);
            this.textBox_WTWProfPath.Name = "textBox_WTWProfPath";
            this.textBox_WTWProfPath.ReadOnly = true;
            this.textBox_WTWProfPath.Size = new System.Drawing.Size(396, 20);
            this.textBox_WTWProfPath.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButton_Restore);
            this.groupBox2.Controls.Add(this.radioButton_Backup);
            this.groupBox2.Location = new System.Drawing.Point(6, 72);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(468, 54);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "KROK 2 : Określ jaką operację chcesz wykonać";
            // 
            // radioButton_Restore
            // 
            this.radioButton_Restore.AutoSize = true;
            this.radioButton_Restore.Location = new System.Drawing.Point(288, 24);
            this.radioButton_Restore.Name = "radioButton_Restore";
            this.radioButton_Restore.Size = new System.Drawing.Size(88, 17);
            this.radioButton_Restore.TabIndex = 1;
            this.radioButton_Restore.TabStop = true;
            this.radioButton_Restore.Text = "Przywrócenie";
            this.radioButton_Restore.UseVisualStyleBackColor = true;
            this.radioButton_Restore.CheckedChanged += new System.EventHandler(this.radioButton_Restore_CheckedChanged);
            // 
            // radioButton_Backup
            // 
            this.radioButton_Backup.AutoSize = true;
            this.radioButton_Backup.Location = new System.Drawing.Point(102, 24);
            this.radioButton_Backup.Name = "radioButton_Backup";
            this.radioButton_Backup.Size = new System.Drawing.Size(62, 17);
            this.radioButton_Backup.TabIndex = 0;
            this.radioButton_Backup.TabStop = true;
            this.radioButton_Backup.Text = "Backup";
            this.radioButton_Backup.UseVisualStyleBackColor = true;
            this.radioButton_Backup.CheckedChanged += new System.EventHandler(this.radioButton_Backup_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.button_WTWArchPath);
            this.groupBox3.Controls.Add(this.textBox_WTWArchPath);
            this.groupBox3.Location = new System.Drawing.Point(6, 132);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(468, 60);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "KROK 3 : Podaj ścieżkę do pliku kopii zapasowej";
            // 
            // button_WTWArchPath
            // 
            this.button_WTWArchPath.Location = new System.Drawing.Point(414, 24);
            this.button_WTWArchPath.Name = "button_WTWArchPath";
            this.button_WTWArchPath.Size = new System.Drawing.Size(48, 23);
            this.button_WTWArchPath.TabIndex = 1;
            this.button_WTWArchPath.Text = "...";
            this.button_WTWArchPath.UseVisualStyleBackColor = true;
            this.button_WTWArchPath.Click += new System.EventHandler(this.button_WTWArchPath_Click);
            // 
            // textBox_WTWArchPath
            // 
            this.textBox_WTWArchPath.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_WTWArchPath.Location = new System.Drawing.Point(12, 24);
            this.textBox_WTWArchPath.Name = "textBox_WTWArchPath";
            this.textBox_WTWArchPath.ReadOnly = true;
            this.textBox_WTWArchPath.Size = new System.Drawing.Size(396, 20);
            this.textBox_WTWArchPath.TabIndex = 0;
            this.textBox_WTWArchPath.TextChanged += new System.EventHandler(this.textBox_WTWArchPath_TextChanged);
            // 
            // button_RUN
            // 
            this.button_RUN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.button_RUN.Location = new System.Drawing.Point(132, 324);
            this.button_RUN.Name = "button_RUN";
            this.button_RUN.Size = new System.Drawing.Size(222, 36);
            this.button_RUN.TabIndex = 3;
            this.button_RUN.Text = "W Y K O N A J";
            this.button_RUN.UseVisualStyleBackColor = true;
            this.button_RUN.Click += new System.EventHandler(this.button_RUN_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 366);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Log operacji";
            // 
            // textBox_LOGOPR
            // 
            this.textBox_LOGOPR.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_LOGOPR.Location = new System.Drawing.Point(12, 390);
            this.textBox_LOGOPR.Multiline = true;
            this.textBox_LOGOPR.Name = "textBox_LOGOPR";
            this.textBox_LOGOPR.ReadOnly = true;
            this.textBox_LOGOPR.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_LOGOPR.Size = new System.Drawing.Size(456, 234);
            this.textBox_LOGOPR.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 648);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(274, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "(C) Copyright by Jan Author 2012. All Rights Reserved.";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(288, 648);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(80, 13);
            this.linkLabel1.TabIndex = 7;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "http://author.example";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 630);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(318, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "This program uses 7-zip by Igor Pavlov licensed under GNU LGPL";
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new System.Drawing.Point(330, 630);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(74, 13);
            this.linkLabel2.TabIndex = 9;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "www.7-zip.org";
            // 
            // checkBox_Konf
            // 
            this.checkBox_Konf.AutoSize = true;
            this.checkBox_Konf.Location = new System.Drawing.Point(12, 258);
            this.checkBox_Konf.Name = "checkBox_Konf";
            this.checkBox_Konf.Size = new System.Drawing.Size(85, 17);
            this.checkBox_Konf.TabIndex = 10;
            this.checkBox_Konf.Text = "Konfiguracja";
            this.checkBox_Konf.UseVisualStyleBackColor = true;
            // 
            // checkBox_Theme
            // 
            this.checkBox_Theme.AutoSize = true;
            this.checkBox_Theme.Location = new System.Drawing.Point(12, 282);
            this.checkBox_Theme.Name = "checkBox_Theme";
            this.checkBox_Theme.Size = new System.Drawing.Size(60, 17);
            this.checkBox_Theme.TabIndex = 11;
            this.checkBox_Theme.Text = "Skórka";
            this.checkBox_Theme.UseVisualStyleBackColor = true;
            // 
            // checkBox_Arch
            // 
            this.checkBox_Arch.AutoSize = true;
            this.checkBox_Arch.Location = new System.Drawing.Point(144, 258);
            this.checkBox_Arch.Name = "checkBox_Arch";
            this.checkBox_Arch.Size = new System.Drawing.Size(72, 17);
            this.checkBox_Arch.TabIndex = 12;
            this.checkBox_Arch.Text = "Archiwum";
            this.checkBox_Arch.UseVisualStyleBackColor = true;
            // 
            // checkBox_Plug
            // 
            this.checkBox_Plug.AutoSize = true;
            this.checkBox_Plug.Enabled = false;
            this.checkBox_Plug.Location = new System.Drawing.Point(252, 258);
            this.checkBox_Plug.Name = "checkBox_Plug";
            this.checkBox_Plug.Size = new System.Drawing.Size(64, 17);
            this.checkBox_Plug.TabIndex = 13;
            this.checkBox_Plug.Text = "Wtyczki";
            this.checkBox_Plug.UseVisualStyleBackColor = true;
            this.checkBox_Plug.Visible = false;
            // 
            // checkBox_Avatars
            // 
            this.checkBox_Avatars.AutoSize = true;
            this.checkBox_Avatars.Location = new System.Drawing.Point(144, 282);
            this.checkBox_Avatars.Name = "checkBox_Avatars";
            this.checkBox_Avatars.Size = new System.Drawing.Size(64, 17);
            this.checkBox_Avatars.TabIndex = 14;
            this.checkBox_Avatars.Text = "Awatary";
            this.checkBox_Avatars.UseVisualStyleBackColor = true;
            // 
            // groupBox_ProfSel
            // 
            this.groupBox_ProfSel.Controls.Add(this.label4);
            this.groupBox_ProfSel.Controls.Add(this.comboBox_ProfSel);
            this.groupBox_ProfSel.Location = new System.Drawing.Point(6, 192);
            this.groupBox_ProfSel.Name = "groupBox_ProfSel";
            this.groupBox_ProfSel.Size = new System.Drawing.Size(468, 60);
            this.groupBox_ProfSel.TabIndex = 15;
            this.groupBox_ProfSel.TabStop = false;
            this.groupBox_ProfSel.Text = "KROK 4 : Podaj jaki profil chcesz backupować / przywrócić ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Profil";
            // 
            // comboBox_ProfSel
            // 
            this.comboBox_ProfSel.FormattingEnabled = true;
            this.comboBox_ProfSel.Location = new System.Drawing.Point(48, 24);
            this.comboBox_ProfSel.Name = "comboBox_ProfSel";
            this.comboBox_ProfSel.Size = new System.Drawing.Size(360, 21);
            this.comboBox_ProfSel.TabIndex = 0;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 669);
            this.Controls.Add(this.groupBox_ProfSel);
            this.Controls.Add(this.checkBox_Avatars);
            this.Controls.Add(this.checkBox_Plug);
            this.Controls.Add(this.checkBox_Arch);
            this.Controls.Add(this.checkBox_Theme);
            this.Controls.Add(this.checkBox_Konf);
            this.Controls.Add(this.linkLabel2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_LOGOPR);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button_RUN);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "WTW Profile Backup NET";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox_ProfSel.ResumeLayout(false);
            this.groupBox_ProfSel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button_WTW_Prof_Path;
        private System.Windows.Forms.TextBox textBox_WTWProfPath;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButton_Restore;
        private System.Windows.Forms.RadioButton radioButton_Backup;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button button_WTWArchPath;
        private System.Windows.Forms.TextBox textBox_WTWArchPath;
        private System.Windows.Forms.Button button_RUN;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_LOGOPR;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.CheckBox checkBox_Konf;
        private System.Windows.Forms.CheckBox checkBox_Theme;
        private System.Windows.Forms.CheckBox checkBox_Arch;
        private System.Windows.Forms.CheckBox checkBox_Plug;
        private System.Windows.Forms.CheckBox checkBox_Avatars;
        private System.Windows.Forms.GroupBox groupBox_ProfSel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBox_ProfSel;
    }
}
