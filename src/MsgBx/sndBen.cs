/*
 * Dialog that sends a notification for one chosen person by mail. The constructor calls getSan,
 * which loads user_data rows except id 3 into ids and comboBox1 in matching order and preselects
 * the first entry when any exist. On click the title must be non-empty, while the text field may
 * stay empty. The selected id, title and text are joined into a slash-separated mail body and sent
 * over SMTP with SSL to the configured server. The full body is then logged and the form closes.
 * Any failure is logged and shown, and the form stays open for another try.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SSD_Main.log;

namespace SSD_Main.MsgBx
{
    public class sndBen : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private ComboBox comboBox1;
        private TextBox textBox1;
        private TextBox textBox2;
        private Button button1;

        private string connStr;
        /// <summary>
        /// Holds column 0 of each loaded row. Entry i belongs to combo item i, which is how the
        /// mail body gets an id rather than the shown name.
        /// </summary>
        private List<string> ids = new List<string>();

        public sndBen()
        {
            InitializeComponent();

            connStr = "server=" + Properties.Settings.Default.db_server + ";user=root;database=" + Properties.Settings.Default.db_name + ";port=3306;password=DB_PASSWORD_PLACEHOLDER";
            getSan();
        }

        // Füllt die Auswahl mit den Sanitätern (ohne die Mobile Zentrale, id 3).
        private void getSan()
        {
            try
            {
                MySqlConnection conn = new MySqlConnection(connStr);
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("SELECT * FROM user_data WHERE NOT id='3';", conn);
                MySqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    ids.Add(rdr[0].ToString());
                    comboBox1.Items.Add(rdr[3].ToString());
                }
                conn.Close();
                // Preselecting index 0 means a click normally has a valid index without the user
                // touching the box.
                if (comboBox1.Items.Count > 0)
                    comboBox1.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Logging log = new Logging();
                log.write("Fehler beim Abrufen der Sanitäter: " + ex.Message, true, "sndBen.cs");
                MessageBox.Show("Fehler beim Abrufen der Sanitäter\n\nFehler:\n" + ex.Message, "SSD Benachrichtigungen", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (textBox1.Text == "")
            {
                MessageBox.Show("Bitte einen Titel eingeben.", "SSD Benachrichtigungen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                Logging log = new Logging();
                log.write("Sende Benachrichtigung an Diensthandy", false, "sndBen.cs");
                SmtpClient client = new SmtpClient(Properties.Settings.Default.smtp_server);
                client.EnableSsl = true;
                client.UseDefaultCredentials = false;
                client.Credentials = new System.Net.NetworkCredential("api@alerts.example", "MAIL_PASSWORD_PLACEHOLDER");

                MailMessage mail = new MailMessage(new MailAddress("api@alerts.example", "Dispatcher"), new MailAddress("api@alerts.example", "App"));
                mail.Subject = "alert";
                // UTF-8 for subject and body keeps non-ASCII characters such as umlauts intact.
                mail.SubjectEncoding = Encoding.UTF8;
                // The body format is BEN/id/title/text. For id 5, title "Test" and empty text it
                // is "BEN/5/Test/".
                mail.Body = "BEN/" + ids[comboBox1.SelectedIndex] + "/" + textBox1.Text + "/" + textBox2.Text;
                mail.BodyEncoding = Encoding.UTF8;
                client.Send(mail);
                log.write("Benachrichtigung gesendet: " + mail.Body, false, "sndBen.cs");
                MessageBox.Show("Die Benachrichtigung wurde gesendet.", "SSD Benachrichtigungen", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            catch (Exception ex)
            {
                Logging log = new Logging();
                log.write("Fehler beim Senden der Benachrichtigung: " + ex.Message, true, "sndBen.cs");
                MessageBox.Show("Ein Fehler beim Senden der Benachrichtigung ist aufgetreten\n\nFehler:\n" + ex.Message, "SSD Benachrichtigungen", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.comboBox1 = new ComboBox();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.button1 = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 23);
            this.label1.Text = "Sanitäter";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 58);
            this.label2.Text = "Titel";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(20, 93);
            this.label3.Text = "Text";
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new Point(100, 20);
            this.comboBox1.Size = new Size(300, 23);
            this.textBox1.Location = new Point(100, 55);
            this.textBox1.Size = new Size(300, 23);
            this.textBox2.Location = new Point(100, 90);
            this.textBox2.Multiline = true;
            this.textBox2.Size = new Size(300, 100);
            this.button1.BackColor = Color.Blue;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(100, 205);
            this.button1.Size = new Size(300, 35);
            this.button1.Text = "Senden";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(430, 260);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "sndBen";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SSD Benachrichtigung senden";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
