/*
 * Shows every alarm in the alert table, both active and ended, in a grid with the newest id first.
 * Load and the refresh button both call getHistory. It clears the grid and reads the whole table
 * through the one connection this control keeps, then closes that connection whether or not the
 * read succeeded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SSD_Main.log;

namespace SSD_Main.ZALVITRO
{
    public class history : UserControl
    {
        private static history _instance;
        private MySqlConnection conn;
        private Label label1;
        private DataGridView dataGridView1;
        private Button button1;
        /// <summary>
        /// Built on first access and returned on every later access.
        /// </summary>
        public static history Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new history();
                return _instance;
            }
        }
        public history()
        {
            InitializeComponent();

            // Uses the server and database settings as they were when the instance was created.
            string MyConnectionString = "server=" + Properties.Settings.Default.db_server + ";user=root;database=" + Properties.Settings.Default.db_name + ";port=3306;password=DB_PASSWORD_PLACEHOLDER";
            conn = new MySqlConnection(MyConnectionString);
        }

        private void history_Load(object sender, EventArgs e)
        {
            getHistory();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            getHistory();
        }

        // Lädt alle Alarme, den neuesten (höchste id) zuerst; zeit ist Text und taugt nicht zum Sortieren.
        private void getHistory()
        {
            try
            {
                Logging log = new Logging();
                log.write("Rufe Alarmierungsverlauf ab", false, "history.cs");
                dataGridView1.Rows.Clear();
                MySqlCommand cmd = new MySqlCommand("SELECT * FROM alert ORDER BY id DESC;", conn);
                conn.Open();
                MySqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // The columns are reordered for display: table column 4 goes first under Zeit,
                    // and columns 2 and 3 swap places. A state of "0" shows as aktiv, and any
                    // other value, an empty one included, shows as beendet.
                    dataGridView1.Rows.Add(dr[4].ToString(), dr[1].ToString(), dr[3].ToString(), dr[2].ToString(), dr[5].ToString(), dr[6].ToString() == "0" ? "aktiv" : "beendet");
                }
            }
            catch (Exception ex)
            {
                Logging logerror = new Logging();
                logerror.write("Fehler beim Abrufen des Alarmierungsverlaufs. Fehler: " + ex.Message, true, "history.cs");
                MessageBox.Show("Fehler beim Abrufen des Alarmierungsverlaufs\n\nFehler:\n" + ex.Message, "SSD Alarmierungsverlauf", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Also runs after an error; closing the connection ends the reader too.
                conn.Close();
            }
        }


        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.dataGridView1 = new DataGridView();
            this.button1 = new Button();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 27.75F, FontStyle.Bold);
            this.label1.Location = new Point(439, 17);
            this.label1.Text = "Alarmierungsverlauf";
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.ColumnCount = 6;
            this.dataGridView1.Columns[0].HeaderText = "Zeit";
            this.dataGridView1.Columns[1].HeaderText = "Stichwort";
            this.dataGridView1.Columns[2].HeaderText = "Ort";
            this.dataGridView1.Columns[3].HeaderText = "Alarmierte Sanitäter";
            this.dataGridView1.Columns[4].HeaderText = "Zusatz";
            this.dataGridView1.Columns[5].HeaderText = "Status";
            this.dataGridView1.Location = new Point(0, 89);
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new Size(1874, 601);
            this.button1.BackColor = Color.Blue;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Font = new Font("Microsoft Sans Serif", 24F);
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(0, 17);
            this.button1.Size = new Size(282, 59);
            this.button1.Text = "Aktualisieren";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label1);
            this.Name = "history";
            this.Size = new Size(1881, 690);
            this.Load += new EventHandler(this.history_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
