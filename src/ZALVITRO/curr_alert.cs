/*
 * Lists the alarms whose state is 0 in a grid and lets the user end the selected one by setting
 * its state to 1. Load and the refresh button both call getAlerts, which clears the grid and
 * refills it from the alert table. Ending an alarm writes the update and then calls getAlerts, so
 * the ended row drops out of the list. All database work goes through the one MySqlConnection the
 * control holds, so each step must close it before the next step opens it again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SSD_Main.log;

namespace SSD_Main.ZALVITRO
{
    public class curr_alert : UserControl
    {
        private static curr_alert _instance;
        private MySqlConnection conn;
        private Label label1;
        private DataGridView dataGridView1;
        private Button button1;
        private Button button2;
        /// <summary>
        /// Created on first access and returned on every later access, so all callers of Instance
        /// share the same grid and connection.
        /// </summary>
        public static curr_alert Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new curr_alert();
                return _instance;
            }
        }
        public curr_alert()
        {
            InitializeComponent();

            // Server and database come from the saved settings as they stand when the instance is
            // built, so later changes to the settings do not reach this connection.
            string MyConnectionString = "server=" + Properties.Settings.Default.db_server + ";user=root;database=" + Properties.Settings.Default.db_name + ";port=3306;password=DB_PASSWORD_PLACEHOLDER";
            conn = new MySqlConnection(MyConnectionString);
        }

        private void curr_alert_Load(object sender, EventArgs e)
        {
            getAlerts();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            getAlerts();
        }

        // Beendet den gewählten Alarm (state 1) und lädt die Liste neu.
        private void button2_Click(object sender, EventArgs e)
        {
            // Without a selected row there is no id to end, so the method stops before touching
            // the database.
            if (dataGridView1.CurrentRow == null)
            {
                MessageBox.Show("Bitte einen Alarm auswählen.", "SSD Aktive Alarme", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                Logging log = new Logging();
                // Cell 0 holds the id, because getAlerts copies the table columns in order.
                log.write("Beende Alarm " + dataGridView1.CurrentRow.Cells[0].Value, false, "curr_alert.cs");
                MySqlCommand cmd = new MySqlCommand("UPDATE alert SET state='1' WHERE id=@id;", conn);
                cmd.Parameters.AddWithValue("@id", dataGridView1.CurrentRow.Cells[0].Value);
                conn.Open();
                cmd.ExecuteNonQuery();
                // The connection must be closed here because getAlerts opens the same connection
                // again, and Open on a connection that is already open throws.
                conn.Close();
                getAlerts();
            }
            catch (Exception ex)
            {
                Logging logerror = new Logging();
                logerror.write("Fehler beim Beenden des Alarms. Fehler: " + ex.Message, true, "curr_alert.cs");
                MessageBox.Show("Fehler beim Beenden des Alarms\n\nFehler:\n" + ex.Message, "SSD Aktive Alarme", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Also runs after a failure, which leaves the shared connection closed for the
                // next call.
                conn.Close();
            }
        }

        // Lädt die Alarme mit state 0; die Spalten folgen der Tabelle alert.
        private void getAlerts()
        {
            try
            {
                // The grid is cleared first, so a failed query leaves it empty or partly filled
                // rather than showing old rows.
                dataGridView1.Rows.Clear();
                MySqlCommand cmd = new MySqlCommand("SELECT * FROM alert WHERE state='0';", conn);
                conn.Open();
                MySqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // Exactly six table columns are copied to match the six grid columns. A table
                    // with fewer columns makes the indexer throw, and the error box is shown.
                    dataGridView1.Rows.Add(dr[0].ToString(), dr[1].ToString(), dr[2].ToString(), dr[3].ToString(), dr[4].ToString(), dr[5].ToString());
                }
            }
            catch (Exception ex)
            {
                Logging logerror = new Logging();
                logerror.write("Fehler beim Abrufen der aktiven Alarme. Fehler: " + ex.Message, true, "curr_alert.cs");
                MessageBox.Show("Fehler beim Abrufen der aktiven Alarme\n\nFehler:\n" + ex.Message, "SSD Aktive Alarme", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closing the connection also ends the reader that is still open.
                conn.Close();
            }
        }


        /// <summary>
        /// Single selection with whole-row select keeps CurrentRow on one alarm, which is the row
        /// button2_Click ends.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.dataGridView1 = new DataGridView();
            this.button1 = new Button();
            this.button2 = new Button();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 27.75F, FontStyle.Bold);
            this.label1.Location = new Point(600, 17);
            this.label1.Text = "Aktive Alarme";
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.ColumnCount = 6;
            this.dataGridView1.Columns[0].HeaderText = "ID";
            this.dataGridView1.Columns[1].HeaderText = "Stichwort";
            this.dataGridView1.Columns[2].HeaderText = "Alarmierte Sanitäter";
            this.dataGridView1.Columns[3].HeaderText = "Ort";
            this.dataGridView1.Columns[4].HeaderText = "Zeit";
            this.dataGridView1.Columns[5].HeaderText = "Zusatz";
            this.dataGridView1.Location = new Point(0, 89);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(1874, 601);
            this.button1.BackColor = Color.Blue;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Font = new Font("Microsoft Sans Serif", 24F);
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(0, 17);
            this.button1.Size = new Size(282, 59);
            this.button1.Text = "Aktualisieren";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.BackColor = Color.Red;
            this.button2.FlatStyle = FlatStyle.Flat;
            this.button2.Font = new Font("Microsoft Sans Serif", 24F);
            this.button2.ForeColor = Color.White;
            this.button2.Location = new Point(290, 17);
            this.button2.Size = new Size(282, 59);
            this.button2.Text = "Alarm beenden";
            this.button2.Click += new EventHandler(this.button2_Click);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label1);
            this.Name = "curr_alert";
            this.Size = new Size(1881, 690);
            this.Load += new EventHandler(this.curr_alert_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
