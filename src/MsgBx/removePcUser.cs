/*
 * Dialog that lists every pc_user row and deletes the chosen one. The constructor reads the table
 * once, storing each row's column 0 in id and a "column 1 (column 2)" label in comboBox1 at the
 * same position. The delete button turns the selected index back into that id, asks for
 * confirmation, runs a parameterized DELETE and closes the form, so the loaded list is never shown
 * again after a change. Errors while reading or deleting are logged and reported in a message box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SSD_Main.log;

namespace SSD_Main.MsgBx
{
    public class removePcUser : Form
    {
        private Label label1;
        private ComboBox comboBox1;
        private Button button1;

        private string connStr;
        private List<string> id = new List<string>();

        public removePcUser()
        {
            InitializeComponent();

            connStr = "server=" + Properties.Settings.Default.db_server + ";user=root;database=" + Properties.Settings.Default.db_name + ";port=3306;password=DB_PASSWORD_PLACEHOLDER";
            try
            {
                MySqlConnection conn = new MySqlConnection(connStr);
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("SELECT * FROM pc_user;", conn);
                MySqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    id.Add(rdr[0].ToString());
                    // A row with "x" in column 1 and "y" in column 2 shows as "x (y)". Equal
                    // labels stay distinguishable only through their position, which matches their
                    // entry in id.
                    comboBox1.Items.Add(rdr[1].ToString() + " (" + rdr[2].ToString() + ")");
                }
                conn.Close();
            }
            catch (Exception ex)
            {
                Logging log = new Logging();
                log.write("PC-Benutzer holen Fehler: " + ex.Message, true, "removePcUser.cs");
                MessageBox.Show("Fehler beim Holen der Benutzer.\n\nFehler:\n" + ex.Message, "SSD PC Benutzer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Without a selection there is nothing to map into id, so the click does nothing.
            if (comboBox1.SelectedIndex < 0)
                return;
            if (MessageBox.Show("Soll " + comboBox1.Text + " wirklich gelöscht werden?", "SSD PC Benutzer", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                Logging log = new Logging();
                log.write("Lösche PC-Benutzer " + comboBox1.Text, false, "removePcUser.cs");
                MySqlConnection conn = new MySqlConnection(connStr);
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("DELETE FROM pc_user WHERE id=@id;", conn);
                cmd.Parameters.AddWithValue("@id", id[comboBox1.SelectedIndex]);
                cmd.ExecuteNonQuery();
                conn.Close();
                this.Close();
            }
            catch (Exception ex)
            {
                Logging log = new Logging();
                log.write("PC-Benutzer löschen Fehler: " + ex.Message, true, "removePcUser.cs");
                MessageBox.Show("Fehler beim Löschen des Benutzers.\n\nFehler:\n" + ex.Message, "SSD PC Benutzer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.comboBox1 = new ComboBox();
            this.button1 = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Text = "PC Benutzer";
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new Point(100, 12);
            this.comboBox1.Size = new Size(230, 23);
            this.button1.BackColor = Color.Red;
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(100, 50);
            this.button1.Size = new Size(230, 35);
            this.button1.Text = "Löschen";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(350, 100);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "removePcUser";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SSD PC Benutzer löschen";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
