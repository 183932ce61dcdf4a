/*
 * Lists every sonder_dienst row and deletes the selected one by its id after a yes/no question.
 * When the form loads, each row's id is kept in a list in step with the list box entries, and
 * button1_Click looks up the id through the selected index. A successful delete shows a message
 * and closes the form. Failures are logged and shown, and the form stays open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SSD_Main.log;

namespace SSD_Main.MsgBx.Sonderdienstplan
{
    public class delSDienst : Form
    {
        private string connStr;
        // Die id der sonder_dienst-Zeile zu jedem Eintrag der Liste, in derselben Reihenfolge.
        private List<string> ids = new List<string>();
        private ListBox listBox1;
        private Button button1;

        public delSDienst()
        {
            InitializeComponent();

            connStr = "server=" + Properties.Settings.Default.db_server + ";user=root;database=" + Properties.Settings.Default.db_name + ";port=3306;password=DB_PASSWORD_PLACEHOLDER";
        }

        private void delSDienst_Load(object sender, EventArgs e)
        {
            try
            {
                MySqlConnection conn = new MySqlConnection(connStr);
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("SELECT * FROM sonder_dienst;", conn);
                MySqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    // The id from column 0 and the text from columns 1 to 3 are added in the same
                    // pass, so index i in ids and in listBox1 refer to the same row; a row with
                    // columns 1 to 3 holding A, B, C is listed as "A: B, C".
                    ids.Add(rdr[0].ToString());
                    listBox1.Items.Add(rdr[1].ToString() + ": " + rdr[2].ToString() + ", " + rdr[3].ToString());
                }
                // If reading fails partway, ids and the list box still hold the same number of
                // entries, because both are added in the same iteration.
                conn.Close();
            }
            catch (Exception ex)
            {
                Logging log = new Logging();
                log.write("Fehler beim Abrufen der Sonderdienste. Fehler: " + ex.Message, true, "delSDienst.cs");
                MessageBox.Show("Fehler beim Abrufen der Sonderdienste\n\nFehler:\n" + ex.Message, "SSD Sonderdienst löschen", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // SelectedItem is concatenated as it is, so with no selection the question names no
            // entry; any answer except Yes returns before anything is logged or deleted.
            if (MessageBox.Show("Soll der Sonderdienst " + listBox1.SelectedItem + " wirklich gelöscht werden?", "SSD Sonderdienst löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                Logging log = new Logging();
                // With no selection SelectedIndex is -1, and ids[-1] throws
                // ArgumentOutOfRangeException, which the catch below logs and reports.
                log.write("Lösche Sonderdienst " + ids[listBox1.SelectedIndex], false, "delSDienst.cs");
                MySqlConnection conn = new MySqlConnection(connStr);
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("DELETE FROM sonder_dienst WHERE id=@id;", conn);
                // Deleting by id rather than by the shown text keeps two rows with identical text
                // apart.
                cmd.Parameters.AddWithValue("@id", ids[listBox1.SelectedIndex]);
                cmd.ExecuteNonQuery();
                conn.Close();
                MessageBox.Show("Der Sonderdienst wurde gelöscht.", "SSD Sonderdienst löschen", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The list is filled only in Load, so closing here means a stale list is never
                // shown; the next opening reads the table again.
                this.Close();
            }
            catch (Exception ex)
            {
                Logging log = new Logging();
                log.write("Fehler beim Löschen des Sonderdienstes. Fehler: " + ex.Message, true, "delSDienst.cs");
                MessageBox.Show("Fehler beim Löschen des Sonderdienstes\n\nFehler:\n" + ex.Message, "SSD Sonderdienst löschen", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void InitializeComponent()
        {
            this.listBox1 = new ListBox();
            this.button1 = new Button();
            this.SuspendLayout();
            this.listBox1.Location = new Point(20, 20);
            this.listBox1.Size = new Size(440, 200);
            this.button1.BackColor = Color.Blue;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(260, 230);
            this.button1.Size = new Size(200, 35);
            this.button1.Text = "Löschen";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(480, 280);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "delSDienst";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SSD Sonderdienst löschen";
            this.Load += new EventHandler(this.delSDienst_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
