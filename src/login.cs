/*
 * Signs a user in by comparing the user name and the SHA-256 hash of the typed password with the
 * pc_user table. On a match it opens Main with the found id and hides this form. The id and the
 * state of the stay-signed-in box are saved in the application settings. When the form is next
 * shown with the box saved as checked and a positive id, Main opens at once without asking for a
 * password.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SSD_Main.log;
using SSD_Main.Properties;

namespace SSD_Main
{
    public class login : Form
    {
        private Label label1;
        private Label label2;
        private TextBox textBox1;
        private TextBox textBox2;
        private CheckBox checkBox1;
        private Button button1;

        private string connStr;

        public login()
        {
            InitializeComponent();

            connStr = "server=" + Settings.Default.db_server + ";user=root;database=" + Settings.Default.db_name + ";port=3306;password=DB_PASSWORD_PLACEHOLDER";
        }

        // Passwörter werden als SHA-256 (hex) gespeichert und verglichen.
        public static string hash(string text)
        {
            using (SHA256 sha = SHA256.Create())
            {
                StringBuilder sb = new StringBuilder();
                // Each byte becomes two lowercase hex digits, so the result always has 64
                // characters and must match the stored hash exactly.
                foreach (byte b in sha.ComputeHash(Encoding.UTF8.GetBytes(text)))
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }

        /// <summary>
        /// Hides rather than closes the login form, so it stays alive behind Main.
        /// </summary>
        private void openMain(int uid)
        {
            Main m = new Main(uid);
            m.Show();
            this.Hide();
        }

        private void login_Shown(object sender, EventArgs e)
        {
            // Only a positive stored id is used. Zero or less falls through to the normal sign-in.
            if (Settings.Default.stayLogged && Settings.Default.userId > 0)
            {
                openMain(Settings.Default.userId);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                Logging log = new Logging();
                log.write("Anmeldung von " + textBox1.Text, false, "login.cs");
                MySqlConnection conn = new MySqlConnection(connStr);
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("SELECT id FROM pc_user WHERE benutzername=@name AND passwort=@pw;", conn);
                cmd.Parameters.AddWithValue("@name", textBox1.Text);
                cmd.Parameters.AddWithValue("@pw", hash(textBox2.Text));
                // ExecuteScalar gives null when no row matches, and the first row's id when
                // several do.
                object id = cmd.ExecuteScalar();
                conn.Close();
                if (id == null)
                {
                    log.write("Anmeldung fehlgeschlagen", false, "login.cs");
                    MessageBox.Show("Benutzername oder Passwort ist falsch.", "SSD Anmeldung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Saved on every successful sign-in, so signing in with the box cleared also turns
                // the automatic sign-in off.
                Settings.Default.stayLogged = checkBox1.Checked;
                Settings.Default.userId = Convert.ToInt32(id);
                Settings.Default.Save();
                // Cleared so the hidden form keeps no copy of the password in its text box.
                textBox2.Text = "";
                openMain(Convert.ToInt32(id));
            }
            catch (Exception ex)
            {
                Logging log = new Logging();
                log.write("Fehler bei der Anmeldung: " + ex.Message, true, "login.cs");
                MessageBox.Show("Fehler bei der Anmeldung\n\nFehler:\n" + ex.Message, "SSD Anmeldung", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.checkBox1 = new CheckBox();
            this.button1 = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 23);
            this.label1.Text = "Benutzername";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 58);
            this.label2.Text = "Passwort";
            this.textBox1.Location = new Point(130, 20);
            this.textBox1.Size = new Size(200, 23);
            this.textBox2.Location = new Point(130, 55);
            this.textBox2.PasswordChar = '*';
            this.textBox2.Size = new Size(200, 23);
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(130, 88);
            this.checkBox1.Text = "Angemeldet bleiben";
            this.button1.BackColor = Color.Blue;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(130, 120);
            this.button1.Size = new Size(200, 35);
            this.button1.Text = "Anmelden";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(360, 175);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "login";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SSD Anmeldung";
            this.Shown += new EventHandler(this.login_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
