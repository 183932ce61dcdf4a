/*
 * Shows one user's name and current status and lets the user set that status to on duty, off duty
 * or deployment. The constructor loads the user_data row for the given id right away. Each button
 * writes its status code through setStatus, which closes the dialog only when the update
 * succeeded. Status codes are plain strings '1', '2' and '4', and text turns them into labels for
 * this and other dialogs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SSD_Main.log;

namespace SSD_Main.MsgBx
{
    public class change_state : Form
    {
        private Label label1;
        private Label label2;
        private Button button1;
        private Button button2;
        private Button button3;

        private string connStr;
        private string id;

        public change_state(string id)
        {
            InitializeComponent();

            this.id = id;
            connStr = "server=" + Properties.Settings.Default.db_server + ";user=root;database=" + Properties.Settings.Default.db_name + ";port=3306;password=DB_PASSWORD_PLACEHOLDER";
            try
            {
                MySqlConnection conn = new MySqlConnection(connStr);
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("SELECT * FROM user_data WHERE id=@id;", conn);
                cmd.Parameters.AddWithValue("@id", id);
                MySqlDataReader rdr = cmd.ExecuteReader();
                // If no row has this id, both labels keep the empty text set by the designer. A
                // later status update then matches no row but still closes the dialog.
                if (rdr.Read())
                {
                    label1.Text = rdr[3].ToString();
                    // Column 3 is shown as the name, and column 5 is read as the status code.
                    label2.Text = "Status: " + text(rdr[5].ToString());
                }
                conn.Close();
            }
            catch (Exception ex)
            {
                Logging log = new Logging();
                log.write("Status holen Fehler: " + ex.Message, true, "change_state.cs");
                MessageBox.Show("Fehler beim Holen des Status.\n\nFehler:\n" + ex.Message, "SSD Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Text eines Status aus user_data: 1 im Dienst, 2 außer Dienst, 4 Einsatz.
        public static string text(string status)
        {
            // Any value other than "1" or "4" gives "außer Dienst", so "2", an empty value or an
            // unknown code such as "3" all read as off duty.
            if (status == "1")
                return "im Dienst";
            if (status == "4")
                return "Einsatz";
            return "außer Dienst";
        }

        private void setStatus(string status)
        {
            try
            {
                Logging log = new Logging();
                log.write("Setze Status " + status + " für " + id, false, "change_state.cs");
                MySqlConnection conn = new MySqlConnection(connStr);
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("UPDATE user_data SET status=@status WHERE id=@id;", conn);
                cmd.Parameters.AddWithValue("@status", status);
                cmd.Parameters.AddWithValue("@id", id);
                cmd.ExecuteNonQuery();
                conn.Close();
                // The dialog closes only here, after the update ran without an exception. On
                // failure it stays open for another try.
                this.Close();
            }
            catch (Exception ex)
            {
                Logging log = new Logging();
                log.write("Status setzen Fehler: " + ex.Message, true, "change_state.cs");
                MessageBox.Show("Fehler beim Setzen des Status.\n\nFehler:\n" + ex.Message, "SSD Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            setStatus("1");
        }

        private void button2_Click(object sender, EventArgs e)
        {
            setStatus("2");
        }

        private void button3_Click(object sender, EventArgs e)
        {
            setStatus("4");
        }


        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold);
            this.label1.Location = new Point(12, 12);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(14, 45);
            this.button1.BackColor = Color.Lime;
            this.button1.Location = new Point(12, 75);
            this.button1.Size = new Size(110, 40);
            this.button1.Text = "Im Dienst";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.BackColor = Color.Gray;
            this.button2.ForeColor = Color.White;
            this.button2.Location = new Point(128, 75);
            this.button2.Size = new Size(110, 40);
            this.button2.Text = "Außer Dienst";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.button3.BackColor = Color.Red;
            this.button3.Location = new Point(244, 75);
            this.button3.Size = new Size(110, 40);
            this.button3.Text = "Einsatz";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new EventHandler(this.button3_Click);
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(366, 127);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button3);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "change_state";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SSD Status ändern";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
