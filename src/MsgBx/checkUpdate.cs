/*
 * Compares the installed program version with the one published at the configured update_url and
 * reports the result in the dialog's label.
 */
using System;
using System.Drawing;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using SSD_Main.log;

namespace SSD_Main.MsgBx
{
    public class checkUpdate : Form
    {
        private Label label1;
        private Button button1;

        public checkUpdate()
        {
            InitializeComponent();
        }

        // Liest die neueste Versionsnummer von update_url und vergleicht sie mit der Version der Assembly.
        private void checkUpdate_Load(object sender, EventArgs e)
        {
            Version akt = new Version(Assembly.GetExecutingAssembly().GetName().Version.ToString(3));
            try
            {
                Logging log = new Logging();
                log.write("Suche Updates bei " + Properties.Settings.Default.update_url, false, "checkUpdate.cs");
                WebClient client = new WebClient();
                // Version compares part by part as numbers, so 1.10.0 is newer than 1.9.0. A
                // two-part answer such as 1.3 counts as older than an installed 1.3.0. Text that
                // is not a version throws and ends in the catch below, just like a network error.
                Version neu = new Version(client.DownloadString(Properties.Settings.Default.update_url).Trim());
                if (neu > akt)
                    label1.Text = "Eine neuere Version ist verfügbar: " + neu + "\nInstallierte Version: " + akt;
                else
                    label1.Text = "Das Programm ist aktuell (Version " + akt + ").";
            }
            catch (Exception ex)
            {
                label1.Text = "Die Suche nach Updates ist fehlgeschlagen.";
                Logging log = new Logging();
                log.write("Fehler bei der Suche nach Updates. Fehler: " + ex.Message, true, "checkUpdate.cs");
                MessageBox.Show("Der Update-Server ist nicht erreichbar.\n\nFehler:\n" + ex.Message, "SSD Updates", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.button1 = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(20, 20);
            this.label1.Size = new Size(340, 50);
            this.label1.Text = "Suche nach Updates ...";
            this.button1.BackColor = Color.Blue;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(140, 80);
            this.button1.Size = new Size(100, 35);
            this.button1.Text = "OK";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(380, 130);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "checkUpdate";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SSD Updates";
            this.Load += new EventHandler(this.checkUpdate_Load);
            this.ResumeLayout(false);
        }
    }
}
