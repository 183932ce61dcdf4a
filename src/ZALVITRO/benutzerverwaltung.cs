/*
 * User control that shows user_data rows, except id 3, in a read-only grid of name, class and
 * status. getUser fills the grid both when the control first loads and whenever the refresh button
 * is clicked. Instance lazily creates one shared control on first access. The constructor is
 * public as well, so other instances can still exist, and each loads its own data.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SSD_Main.log;
using SSD_Main.MsgBx;

namespace SSD_Main.ZALVITRO
{
    public class benutzerverwaltung : UserControl
    {
        private static benutzerverwaltung _instance;
        private string connStr;
        private Label label1;
        private DataGridView dataGridView1;
        private Button button1;

        public static benutzerverwaltung Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new benutzerverwaltung();
                return _instance;
            }
        }

        public benutzerverwaltung()
        {
            InitializeComponent();

            connStr = "server=" + Properties.Settings.Default.db_server + ";user=root;database=" + Properties.Settings.Default.db_name + ";port=3306;password=DB_PASSWORD_PLACEHOLDER";
        }

        private void benutzerverwaltung_Load(object sender, EventArgs e)
        {
            getUser();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            getUser();
        }

        // Lädt die Sanitäter (user_data ohne die Mobile Zentrale, id 3) neu in die Tabelle.
        private void getUser()
        {
            // A failed query is logged and shown. The grid stays empty if the failure comes after
            // the Clear call.
            try
            {
                Logging log = new Logging();
                log.write("Rufe App-Benutzer ab", false, "benutzerverwaltung.cs");
                // Clearing first makes a refresh replace the rows instead of appending a second
                // copy.
                dataGridView1.Rows.Clear();
                MySqlConnection conn = new MySqlConnection(connStr);
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("SELECT * FROM user_data WHERE NOT id='3';", conn);
                MySqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    // Columns 3 and 4 go into Name and Klasse. Column 5 is passed through
                    // change_state.text before it fills Status.
                    dataGridView1.Rows.Add(rdr[3].ToString(), rdr[4].ToString(), change_state.text(rdr[5].ToString()));
                }
                conn.Close();
            }
            catch (Exception ex)
            {
                Logging log = new Logging();
                log.write("Fehler beim Abrufen der App-Benutzer. Fehler: " + ex.Message, true, "benutzerverwaltung.cs");
                MessageBox.Show("Fehler beim Abrufen der App-Benutzer\n\nFehler:\n" + ex.Message, "SSD App Benutzerverwaltung", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
            this.label1.Location = new Point(300, 17);
            this.label1.Text = "App Benutzerverwaltung";
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.Add("name_dt", "Name");
            this.dataGridView1.Columns.Add("klasse_dt", "Klasse");
            this.dataGridView1.Columns.Add("status_dt", "Status");
            this.dataGridView1.Location = new Point(0, 89);
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new Size(1874, 601);
            this.button1.BackColor = Color.Blue;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Font = new Font("Microsoft Sans Serif", 24F, FontStyle.Regular);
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
            this.Name = "benutzerverwaltung";
            this.Size = new Size(1881, 690);
            this.Load += new EventHandler(this.benutzerverwaltung_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
