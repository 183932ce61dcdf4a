/*
 * Creates a pc_user row from a name, a login name, a password that is stored through login.hash,
 * an admin flag and sixteen right flags. The static rights table drives both the checkboxes built
 * in InitializeComponent and the column list of the INSERT, so index i links a checkbox to its
 * column. The click handler requires a login name and a password, builds the SQL text in a loop,
 * and closes the form on success. Failures are logged and shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SSD_Main.log;

namespace SSD_Main.MsgBx
{
    public class addPcUser : Form
    {
        // Die Rechte-Spalten von pc_user (Spalte 5 bis 21 ohne die ungenutzte "reserviert") mit ihrem Text; Main.getUserRights blendet aus, was "0" ist.
        private static readonly string[,] rights = {
            { "alarmierung", "Alarmierung" }, { "grossschaden", "Großschadensereignis" },
            { "app_user_add", "App-Benutzer hinzufügen" }, { "app_user_del", "App-Benutzer löschen" },
            { "app_user_verwaltung", "App-Benutzerverwaltung" }, { "pc_user_del", "PC-Benutzer löschen" },
            { "pc_user_add", "PC-Benutzer hinzufügen" }, { "pc_user_verwaltung", "PC-Benutzerverwaltung" },
            { "dienst_add", "Dienst hinzufügen" }, { "dienst_del", "Dienst löschen" },
            { "dienstplan", "Dienstplan öffnen" }, { "mobile_zentrale", "Mobile Zentrale" },
            { "einstellungen", "Einstellungen" }, { "geraetesteuerung", "Gerätesteuerung" },
            { "geraet_add", "Gerät hinzufügen" }, { "geraet_del", "Gerät löschen" } };

        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private CheckBox checkBox1;
        /// <summary>
        /// right[i] belongs to rights[i, 0]; its length comes from rights.GetLength(0), so both
        /// arrays always have the same number of entries.
        /// </summary>
        private CheckBox[] right;
        private Button button1;

        private string connStr;

        public addPcUser()
        {
            InitializeComponent();

            connStr = "server=" + Properties.Settings.Default.db_server + ";user=root;database=" + Properties.Settings.Default.db_name + ";port=3306;password=DB_PASSWORD_PLACEHOLDER";
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The display name in textBox1 may be empty; only the login name and the password are
            // required.
            if (textBox2.Text == "" || textBox3.Text == "")
            {
                MessageBox.Show("Bitte Benutzername und Passwort eingeben.", "SSD PC Benutzer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                Logging log = new Logging();
                log.write("Füge PC-Benutzer " + textBox2.Text + " hinzu", false, "addPcUser.cs");
                MySqlConnection conn = new MySqlConnection(connStr);
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("", conn);
                string columns = "name, benutzername, passwort, admin";
                string values = "@name, @benutzername, @passwort, @admin";
                // Column names and placeholders grow in step. For i = 0 this appends ",
                // alarmierung" and ", @r0", and @r0 is bound to "1" or "0". Only names from the
                // fixed rights table enter the SQL text; every entered value is bound as a
                // parameter.
                for (int i = 0; i < right.Length; i++)
                {
                    columns += ", " + rights[i, 0];
                    values += ", @r" + i;
                    cmd.Parameters.AddWithValue("@r" + i, right[i].Checked ? "1" : "0");
                }
                // The text can be set only after the loop has finished the column list; the @r
                // parameters added earlier stay attached to the command.
                cmd.CommandText = "INSERT INTO pc_user (" + columns + ") VALUES (" + values + ");";
                cmd.Parameters.AddWithValue("@name", textBox1.Text);
                cmd.Parameters.AddWithValue("@benutzername", textBox2.Text);
                // The password column receives the result of login.hash for the typed text.
                cmd.Parameters.AddWithValue("@passwort", login.hash(textBox3.Text));
                // Admin is stored as "1" or "0" on its own and does not change the sixteen right
                // values written above.
                cmd.Parameters.AddWithValue("@admin", checkBox1.Checked ? "1" : "0");
                cmd.ExecuteNonQuery();
                conn.Close();
                MessageBox.Show("Der PC Benutzer wurde hinzugefügt.", "SSD PC Benutzer", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            catch (Exception ex)
            {
                Logging log = new Logging();
                log.write("PC-Benutzer hinzufügen Fehler: " + ex.Message, true, "addPcUser.cs");
                MessageBox.Show("Fehler beim Hinzufügen des PC Benutzers.\n\nFehler:\n" + ex.Message, "SSD PC Benutzer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Each right box starts checked and sits in two columns 200 px apart with a row every 25
        /// px: i = 5 goes to x 215, y 185, and the last row (i = 14 and 15) is at y 310, above the
        /// button at y 345.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.textBox3 = new TextBox();
            this.checkBox1 = new CheckBox();
            this.button1 = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.Text = "Name";
            this.label2.Location = new Point(12, 45);
            this.label2.Text = "Benutzername";
            this.label3.Location = new Point(12, 75);
            this.label3.Text = "Passwort";
            this.textBox1.Location = new Point(130, 12);
            this.textBox1.Size = new Size(230, 23);
            this.textBox2.Location = new Point(130, 42);
            this.textBox2.Size = new Size(230, 23);
            this.textBox3.Location = new Point(130, 72);
            this.textBox3.Size = new Size(230, 23);
            this.textBox3.UseSystemPasswordChar = true;
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(130, 102);
            this.checkBox1.Text = "Administrator (alle Rechte)";
            this.right = new CheckBox[rights.GetLength(0)];
            for (int i = 0; i < right.Length; i++)
            {
                this.right[i] = new CheckBox();
                this.right[i].AutoSize = true;
                this.right[i].Checked = true;
                this.right[i].Location = new Point(15 + (i % 2) * 200, 135 + (i / 2) * 25);
                this.right[i].Text = rights[i, 1];
                this.Controls.Add(this.right[i]);
            }
            this.button1.BackColor = Color.Blue;
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(130, 345);
            this.button1.Size = new Size(230, 35);
            this.button1.Text = "Hinzufügen";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 395);
            this.Controls.AddRange(new Control[] { this.label1, this.label2, this.label3, this.textBox1, this.textBox2, this.textBox3, this.checkBox1, this.button1 });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "addPcUser";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SSD PC Benutzer hinzufügen";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
