/*
 * Lets the user pick on-duty members and raise an alarm with a keyword, a place and extra text.
 * Load fills the checklist with every user_data row whose status is '1'. The button first stores
 * one alert row that names all checked members. It then sends one mail per member, carrying that
 * member's id looked up by name. Each database step opens its own connection and closes it
 * afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SSD_Main.log;

namespace SSD_Main.MsgBx
{
    public class allert : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private CheckedListBox checkedListBox1;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private Button button1;

        private string connStr;

        public allert()
        {
            InitializeComponent();

            connStr = "server=" + Properties.Settings.Default.db_server + ";user=root;database=" + Properties.Settings.Default.db_name + ";port=3306;password=DB_PASSWORD_PLACEHOLDER";
        }

        private void allert_Load(object sender, EventArgs e)
        {
            try
            {
                MySqlConnection conn = new MySqlConnection(connStr);
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("SELECT * FROM user_data WHERE status='1';", conn);
                MySqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    // Column 3 is the list text, and getUID later searches the name column for
                    // exactly this text, so both must hold the same value.
                    checkedListBox1.Items.Add(rdr[3].ToString());
                }
                conn.Close();
            }
            catch (Exception ex)
            {
                Logging log = new Logging();
                log.write("Fehler beim Abrufen der Sanitäter im Dienst: " + ex.Message, true, "allert.cs");
                MessageBox.Show("Fehler beim Abrufen der Sanitäter im Dienst\n\nFehler:\n" + ex.Message, "SSD Alarm", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // A keyword and at least one checked member are required. Place and extra text may be
            // empty.
            if (textBox1.Text == "" || checkedListBox1.CheckedItems.Count == 0)
            {
                MessageBox.Show("Bitte ein Stichwort eingeben und mindestens einen Sanitäter auswählen.", "SSD Alarm", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                Logging log = new Logging();
                log.write("Alarm " + textBox1.Text + " wird ausgelöst", false, "allert.cs");
                string names = "";
                foreach (object n in checkedListBox1.CheckedItems)
                {
                    // Every name is followed by ", ", so checking A and B stores "A, B, ",
                    // including the trailing separator.
                    names += n.ToString() + ", ";
                }
                MySqlConnection conn = new MySqlConnection(connStr);
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("INSERT INTO alert (sw, alert_usr, ort, zeit, extra) VALUES (@sw, @names, @ort, @zeit, @extra);", conn);
                cmd.Parameters.AddWithValue("@sw", textBox1.Text);
                cmd.Parameters.AddWithValue("@names", names);
                cmd.Parameters.AddWithValue("@ort", textBox2.Text);
                // The time is stored as text in day.month.year hours:minutes form, with leading
                // zeros and no seconds.
                cmd.Parameters.AddWithValue("@zeit", DateTime.Now.ToString("dd.MM.yyyy HH:mm"));
                cmd.Parameters.AddWithValue("@extra", textBox3.Text);
                cmd.ExecuteNonQuery();
                conn.Close();

                // Mails go out only after the alert row was inserted. If one send throws, the row
                // stays saved, later members get no mail, and the catch below reports the error.
                foreach (object n in checkedListBox1.CheckedItems)
                {
                    sendAlert(getUID(n.ToString()), textBox1.Text, textBox2.Text, textBox3.Text);
                }
                MessageBox.Show("Der Alarm wurde ausgelöst.", "SSD Alarm", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            catch (Exception ex)
            {
                Logging log = new Logging();
                log.write("Fehler bei der Alarmierung: " + ex.Message, true, "allert.cs");
                MessageBox.Show("Fehler bei der Alarmierung\n\nFehler:\n" + ex.Message, "SSD Alarm", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private string getUID(string name)
        {
            MySqlConnection conn = new MySqlConnection(connStr);
            conn.Open();
            MySqlCommand cmd = new MySqlCommand("SELECT id FROM user_data WHERE name=@name;", conn);
            cmd.Parameters.AddWithValue("@name", name);
            // If several rows share the name, ExecuteScalar returns the id from the first row it
            // reads.
            string us = Convert.ToString(cmd.ExecuteScalar());
            conn.Close();
            return us;
        }

        /// <summary>
        /// Sends one mail per call through the configured SMTP server with SSL enabled. The body
        /// joins the fields with slashes: uid 7, keyword X, place Y and empty extra text give
        /// "ALERT/7/X/Y/".
        /// </summary>
        private void sendAlert(string uid, string sw, string ort, string extra)
        {
            SmtpClient client = new SmtpClient(Properties.Settings.Default.smtp_server);
            client.EnableSsl = true;
            client.UseDefaultCredentials = false;
            client.Credentials = new System.Net.NetworkCredential("api@alerts.example", "MAIL_PASSWORD_PLACEHOLDER");
            MailMessage mail = new MailMessage(new MailAddress("api@alerts.example", "Dispatcher"), new MailAddress("api@alerts.example", "App"));
            mail.Subject = "alert";
            mail.SubjectEncoding = Encoding.UTF8;
            mail.Body = "ALERT/" + uid + "/" + sw + "/" + ort + "/" + extra;
            mail.BodyEncoding = Encoding.UTF8;
            Logging log = new Logging();
            // The full body is logged before sending, so a failed send still leaves it in the log.
            log.write("Sende Alarm: " + mail.Body, false, "allert.cs");
            client.Send(mail);
        }


        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.checkedListBox1 = new CheckedListBox();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.textBox3 = new TextBox();
            this.button1 = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 15);
            this.label1.Text = "Sanitäter im Dienst";
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.Location = new Point(20, 40);
            this.checkedListBox1.Size = new Size(220, 220);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(260, 15);
            this.label2.Text = "Stichwort";
            this.textBox1.Location = new Point(260, 40);
            this.textBox1.Size = new Size(280, 23);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(260, 75);
            this.label3.Text = "Ort";
            this.textBox2.Location = new Point(260, 100);
            this.textBox2.Size = new Size(280, 23);
            this.label4.AutoSize = true;
            this.label4.Location = new Point(260, 135);
            this.label4.Text = "Zusatz";
            this.textBox3.Location = new Point(260, 160);
            this.textBox3.Multiline = true;
            this.textBox3.Size = new Size(280, 100);
            this.button1.BackColor = Color.Red;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold);
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(20, 275);
            this.button1.Size = new Size(520, 45);
            this.button1.Text = "Alarmieren";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.BackColor = Color.White;
            this.ClientSize = new Size(560, 335);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkedListBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "allert";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SSD Alarmierung";
            this.Load += new EventHandler(this.allert_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
