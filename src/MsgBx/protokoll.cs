/*
 * Lets the user pick a past alarm and read or write its report. Load fills the combo box with all
 * alert rows, highest id first, and keeps each row's id in ids at the same index. Selecting an
 * entry loads that alarm's report from protokoll. The button saves the text back under the
 * selected alarm's id.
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
    public class protokoll : Form
    {
        private Label label1;
        private Label label2;
        private ComboBox comboBox1;
        private TextBox textBox1;
        private Button button1;

        private string connStr;
        // alert.id zu jedem Eintrag von comboBox1
        private List<string> ids = new List<string>();

        public protokoll()
        {
            InitializeComponent();

            connStr = "server=" + Properties.Settings.Default.db_server + ";user=root;database=" + Properties.Settings.Default.db_name + ";port=3306;password=DB_PASSWORD_PLACEHOLDER";
        }

        private void protokoll_Load(object sender, EventArgs e)
        {
            try
            {
                MySqlConnection conn = new MySqlConnection(connStr);
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("SELECT * FROM alert ORDER BY id DESC;", conn);
                MySqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    // ids and comboBox1.Items must grow together, because later handlers look up
                    // the id by the combo box's selected index.
                    ids.Add(rdr[0].ToString());
                    // The entry text is built from columns 4, 1 and 3 of the alert row, with the
                    // last one in parentheses.
                    comboBox1.Items.Add(rdr[4].ToString() + " " + rdr[1].ToString() + " (" + rdr[3].ToString() + ")");
                }
                conn.Close();
            }
            catch (Exception ex)
            {
                Logging log = new Logging();
                log.write("Fehler beim Abrufen der Einsätze: " + ex.Message, true, "protokoll.cs");
                MessageBox.Show("Fehler beim Abrufen der Einsätze\n\nFehler:\n" + ex.Message, "SSD Einsatzprotokoll", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                MySqlConnection conn = new MySqlConnection(connStr);
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("SELECT * FROM protokoll WHERE alert_id=@id;", conn);
                // The selected index picks the id stored at the same position during Load.
                cmd.Parameters.AddWithValue("@id", ids[comboBox1.SelectedIndex]);
                MySqlDataReader rdr = cmd.ExecuteReader();
                // Only the first matching report row is read, and its column 2 holds the report
                // text. If no report exists yet, the box is cleared so the previous alarm's text
                // is not carried over.
                textBox1.Text = rdr.Read() ? rdr[2].ToString() : "";
                conn.Close();
            }
            catch (Exception ex)
            {
                Logging log = new Logging();
                log.write("Fehler beim Abrufen des Berichts: " + ex.Message, true, "protokoll.cs");
                MessageBox.Show("Fehler beim Abrufen des Berichts\n\nFehler:\n" + ex.Message, "SSD Einsatzprotokoll", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Speichert den Bericht; ein Einsatz hat einen Bericht, ein vorhandener wird überschrieben.
        private void button1_Click(object sender, EventArgs e)
        {
            // An unselected combo box reports index -1, which would otherwise fail the ids lookup.
            if (comboBox1.SelectedIndex < 0)
            {
                MessageBox.Show("Bitte einen Einsatz auswählen.", "SSD Einsatzprotokoll", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                MySqlConnection conn = new MySqlConnection(connStr);
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("UPDATE protokoll SET bericht=@bericht, zeit=@zeit WHERE alert_id=@id;", conn);
                cmd.Parameters.AddWithValue("@id", ids[comboBox1.SelectedIndex]);
                cmd.Parameters.AddWithValue("@bericht", textBox1.Text);
                // The save time uses the same day.month.year hours:minutes text form as alert
                // times.
                cmd.Parameters.AddWithValue("@zeit", DateTime.Now.ToString("dd.MM.yyyy HH:mm"));
                // Zero affected rows means no report existed for this alarm. The same command is
                // then reused as an INSERT, keeping its parameters.
                if (cmd.ExecuteNonQuery() == 0)
                {
                    cmd.CommandText = "INSERT INTO protokoll (alert_id, bericht, zeit) VALUES (@id, @bericht, @zeit);";
                    cmd.ExecuteNonQuery();
                }
                conn.Close();
                Logging log = new Logging();
                // Logging happens only after both statements and the close succeeded.
                log.write("Bericht zu Einsatz " + ids[comboBox1.SelectedIndex] + " gespeichert", false, "protokoll.cs");
                MessageBox.Show("Der Bericht wurde gespeichert.", "SSD Einsatzprotokoll", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Logging log = new Logging();
                log.write("Fehler beim Speichern des Berichts: " + ex.Message, true, "protokoll.cs");
                MessageBox.Show("Fehler beim Speichern des Berichts\n\nFehler:\n" + ex.Message, "SSD Einsatzprotokoll", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.comboBox1 = new ComboBox();
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 15);
            this.label1.Text = "Einsatz";
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new Point(20, 40);
            this.comboBox1.Size = new Size(520, 23);
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 75);
            this.label2.Text = "Bericht";
            this.textBox1.Location = new Point(20, 100);
            this.textBox1.Multiline = true;
            this.textBox1.ScrollBars = ScrollBars.Vertical;
            this.textBox1.Size = new Size(520, 250);
            this.button1.BackColor = Color.Blue;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(20, 365);
            this.button1.Size = new Size(520, 35);
            this.button1.Text = "Speichern";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.BackColor = Color.White;
            this.ClientSize = new Size(560, 415);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "protokoll";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SSD Einsatzprotokoll";
            this.Load += new EventHandler(this.protokoll_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
