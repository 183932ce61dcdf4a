/*
 * Shows today's date, the duty rows whose date range includes today, and today's special duty. The
 * view refreshes whenever it gets a parent rather than on Load, so getHome runs again each time
 * the control is placed into a container. Each refresh opens its own connection. It reads the
 * whole dienst table and filters the rows in code, then reads sonder_dienst for today's date on
 * the same connection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SSD_Main.log;

namespace SSD_Main.ZALVITRO
{
    public class home : UserControl
    {
        private static home _instance;
        /// <summary>
        /// Only the connection string is kept; getHome creates a fresh connection on each call.
        /// </summary>
        private string connStr;
        private Label label1;
        private Label label2;
        private Label label3;
        private DataGridView dataGridView1;

        public static home Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new home();
                return _instance;
            }
        }

        public home()
        {
            InitializeComponent();

            connStr = "server=" + Properties.Settings.Default.db_server + ";user=root;database=" + Properties.Settings.Default.db_name + ";port=3306;password=DB_PASSWORD_PLACEHOLDER";
        }

        // Main fügt home bei jedem Klick auf "Home" neu ein: dann wird der heutige Dienst neu geholt.
        private void home_ParentChanged(object sender, EventArgs e)
        {
            // ParentChanged also fires when the control is removed; Parent is null then and
            // nothing is loaded.
            if (Parent != null)
                getHome();
        }

        // Zeigt das heutige Datum, die Dienste, deren Zeitraum von-bis heute enthält, und den heutigen Sonderdienst.
        private void getHome()
        {
            MySqlConnection conn = new MySqlConnection(connStr);
            try
            {
                Logging log = new Logging();
                log.write("Rufe heutigen Dienst ab", false, "home.cs");
                DateTime today = DateTime.Today;
                label2.Text = "Heute ist " + today.ToString("dddd, dd.MM.yyyy");
                label3.Text = "";
                dataGridView1.Rows.Clear();
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("SELECT * FROM dienst;", conn);
                MySqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    // Dates are stored as dd.MM.yyyy text. A value in any other format throws
                    // FormatException, which the catch reports, and the rows already added stay in
                    // the grid.
                    DateTime von = DateTime.ParseExact(rdr[3].ToString(), "dd.MM.yyyy", CultureInfo.InvariantCulture);
                    DateTime bis = DateTime.ParseExact(rdr[4].ToString(), "dd.MM.yyyy", CultureInfo.InvariantCulture);
                    // Both ends of the range count. Parsed dates and Today both fall at midnight,
                    // so a duty whose end date is today is still shown on that day.
                    if (von <= today && today <= bis)
                    {
                        dataGridView1.Rows.Add(rdr[1].ToString(), rdr[2].ToString(), rdr[5].ToString(), rdr[6].ToString(), rdr[3].ToString() + " - " + rdr[4].ToString());
                    }
                }
                // The reader must be closed before the second command runs, because a connection
                // allows only one open reader at a time.
                rdr.Close();
                cmd = new MySqlCommand("SELECT * FROM sonder_dienst WHERE datum=@datum;", conn);
                // The date is formatted the same way as in the table, so the match is a plain text
                // comparison.
                cmd.Parameters.AddWithValue("@datum", today.ToString("dd.MM.yyyy"));
                rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    // Each row overwrites the label, so with several rows for today only the last
                    // one read is shown. With none, the label stays empty from the reset above.
                    label3.Text = "Sonderdienst heute: " + rdr[2].ToString() + ", " + rdr[3].ToString();
                }
                rdr.Close();
            }
            catch (Exception ex)
            {
                Logging log = new Logging();
                log.write("Fehler beim Abrufen des heutigen Dienstes. Fehler: " + ex.Message, true, "home.cs");
                MessageBox.Show("Fehler beim Abrufen des heutigen Dienstes\n\nFehler:\n" + ex.Message, "SSD Home", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.Close();
            }
        }


        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.dataGridView1 = new DataGridView();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 27.75F, FontStyle.Bold);
            this.label1.Location = new Point(0, 17);
            this.label1.Text = "Im Dienst heute";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 18F);
            this.label2.Location = new Point(4, 70);
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 18F);
            this.label3.Location = new Point(4, 110);
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.ColumnCount = 5;
            this.dataGridView1.Columns[0].HeaderText = "Sanitäter 1";
            this.dataGridView1.Columns[1].HeaderText = "Sanitäter 2";
            this.dataGridView1.Columns[2].HeaderText = "Vertretung 1";
            this.dataGridView1.Columns[3].HeaderText = "Vertretung 2";
            this.dataGridView1.Columns[4].HeaderText = "Von bis";
            this.dataGridView1.Location = new Point(0, 150);
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new Size(1874, 400);
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dataGridView1);
            this.Name = "home";
            this.Size = new Size(1881, 690);
            this.ParentChanged += new EventHandler(this.home_ParentChanged);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
