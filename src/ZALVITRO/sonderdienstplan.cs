/*
 * Fills a read-only three-column grid from the sonder_dienst table, once when the control loads
 * and again on each click of the refresh button. Instance always hands out the same control. Each
 * load logs the request, empties the grid and adds one grid row per table row. An error is logged
 * and shown in a message box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SSD_Main.log;

namespace SSD_Main.ZALVITRO
{
    public class sonderdienstplan : UserControl
    {
        private static sonderdienstplan _instance;
        private string connStr;
        private Label label1;
        private DataGridView dataGridView1;
        private Button button1;

        public static sonderdienstplan Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new sonderdienstplan();
                return _instance;
            }
        }

        public sonderdienstplan()
        {
            InitializeComponent();

            connStr = "server=" + Properties.Settings.Default.db_server + ";user=root;database=" + Properties.Settings.Default.db_name + ";port=3306;password=DB_PASSWORD_PLACEHOLDER";
        }

        private void sonderdienstplan_Load(object sender, EventArgs e)
        {
            getPlan();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            getPlan();
        }

        // Lädt alle Zeilen von sonder_dienst neu in die Tabelle.
        private void getPlan()
        {
            // Created before the try so that the finally block can close it whether the query
            // succeeds or fails.
            MySqlConnection conn = new MySqlConnection(connStr);
            try
            {
                Logging log = new Logging();
                log.write("Rufe Sonderdienstplan ab", false, "sonderdienstplan.cs");
                dataGridView1.Rows.Clear();
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("SELECT * FROM sonder_dienst;", conn);
                MySqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    // The table's column 0 is skipped. Columns 1 to 3 fill Datum, Sanitäter 1 and
                    // Sanitäter 2 in that order, so the table's column order must match.
                    dataGridView1.Rows.Add(rdr[1].ToString(), rdr[2].ToString(), rdr[3].ToString());
                }
            }
            catch (Exception ex)
            {
                Logging log = new Logging();
                log.write("Fehler beim Abrufen des Sonderdienstplanes. Fehler: " + ex.Message, true, "sonderdienstplan.cs");
                MessageBox.Show("Fehler beim Abrufen des Sonderdienstplanes\n\nFehler:\n" + ex.Message, "SSD Sonderdienstplan", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.Close();
            }
        }


        /// <summary>
        /// ColumnCount creates three unnamed columns whose headers are then set by index. Fill
        /// sizing shares the grid's width among them, and the Anchor lets the grid widen with the
        /// control.
        /// </summary>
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
            this.label1.Text = "Sonderdienstplan";
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.ColumnCount = 3;
            this.dataGridView1.Columns[0].HeaderText = "Datum";
            this.dataGridView1.Columns[1].HeaderText = "Sanitäter 1";
            this.dataGridView1.Columns[2].HeaderText = "Sanitäter 2";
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
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label1);
            this.Name = "sonderdienstplan";
            this.Size = new Size(1881, 690);
            this.Load += new EventHandler(this.sonderdienstplan_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
