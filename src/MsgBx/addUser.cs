/*
 * Collects name, class, username and password for a new app user and stores them as one user_data
 * row when the button is clicked. The password is stored as whatever login.hash returns, and every
 * new row starts with status '2'. The dialog closes only after the insert succeeded. On any
 * failure it logs the error, shows it and stays open with the entries intact.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SSD_Main.log;

namespace SSD_Main.MsgBx
{
    public class addUser : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox4;
        private Button button1;

        private string connStr;

        public addUser()
        {
            InitializeComponent();

            connStr = "server=" + Properties.Settings.Default.db_server + ";user=root;database=" + Properties.Settings.Default.db_name + ";port=3306;password=DB_PASSWORD_PLACEHOLDER";
        }

        /// <summary>
        /// Enter also triggers this handler, because the button is the form's AcceptButton.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Only the name is required. Class, username and password may be left empty and are
            // then stored as empty text.
            if (textBox1.Text == "")
            {
                MessageBox.Show("Bitte einen Namen eingeben.", "SSD App Benutzer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                Logging log = new Logging();
                log.write("Füge App-Benutzer " + textBox1.Text + " hinzu", false, "addUser.cs");
                MySqlConnection conn = new MySqlConnection(connStr);
                conn.Open();
                // Status '2' is shown as "außer Dienst" by change_state.text. It also keeps the
                // user out of the on-duty list that allert loads with status='1'.
                MySqlCommand cmd = new MySqlCommand("INSERT INTO user_data (benutzername, passwort, name, klasse, status) VALUES (@benutzername, @passwort, @name, @klasse, '2');", conn);
                cmd.Parameters.AddWithValue("@benutzername", textBox3.Text);
                cmd.Parameters.AddWithValue("@passwort", login.hash(textBox4.Text));
                cmd.Parameters.AddWithValue("@name", textBox1.Text);
                cmd.Parameters.AddWithValue("@klasse", textBox2.Text);
                cmd.ExecuteNonQuery();
                conn.Close();
                MessageBox.Show("Der Benutzer wurde hinzugefügt.", "SSD App Benutzer", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            catch (Exception ex)
            {
                Logging log = new Logging();
                log.write("App-Benutzer hinzufügen Fehler: " + ex.Message, true, "addUser.cs");
                MessageBox.Show("Fehler beim Hinzufügen des Benutzers.\n\nFehler:\n" + ex.Message, "SSD App Benutzer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.textBox3 = new TextBox();
            this.textBox4 = new TextBox();
            this.button1 = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.Text = "Name";
            this.label2.Location = new Point(12, 45);
            this.label2.Text = "Klasse";
            this.label3.Location = new Point(12, 75);
            this.label3.Text = "Benutzername";
            this.label4.Location = new Point(12, 105);
            this.label4.Text = "Passwort";
            this.textBox1.Location = new Point(130, 12);
            this.textBox1.Size = new Size(200, 23);
            this.textBox2.Location = new Point(130, 42);
            this.textBox2.Size = new Size(200, 23);
            this.textBox3.Location = new Point(130, 72);
            this.textBox3.Size = new Size(200, 23);
            this.textBox4.Location = new Point(130, 102);
            this.textBox4.Size = new Size(200, 23);
            this.textBox4.UseSystemPasswordChar = true;
            this.button1.BackColor = Color.Blue;
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(130, 140);
            this.button1.Size = new Size(200, 35);
            this.button1.Text = "Hinzufügen";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(350, 190);
            this.Controls.AddRange(new Control[] { this.label1, this.label2, this.label3, this.label4, this.textBox1, this.textBox2, this.textBox3, this.textBox4, this.button1 });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "addUser";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SSD App Benutzer hinzufügen";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
