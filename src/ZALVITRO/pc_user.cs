/*
 * Lists the PC users in a three-column grid and reloads on Load and on the refresh button.
 * getPcUser clears the grid, opens a fresh connection from the stored string and copies three
 * values from every pc_user row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SSD_Main.log;

namespace SSD_Main.ZALVITRO
{
    public class pc_user : UserControl
    {
        private static pc_user _instance;
        /// <summary>
        /// Built once from the settings in the constructor; each load opens a new connection with
        /// it.
        /// </summary>
        private string connStr;
        private Label label1;
        private DataGridView dataGridView1;
        private Button button1;

        public static pc_user Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new pc_user();
                return _instance;
            }
        }

        public pc_user()
        {
            InitializeComponent();

            connStr = "server=" + Properties.Settings.Default.db_server + ";user=root;database=" + Properties.Settings.Default.db_name + ";port=3306;password=DB_PASSWORD_PLACEHOLDER";
        }

        private void pc_user_Load(object sender, EventArgs e)
        {
            getPcUser();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            getPcUser();
        }

        // Lädt die PC-Benutzer neu in die Tabelle; admin "1" wird als "Ja" gezeigt.
        private void getPcUser()
        {
            try
            {
                Logging log = new Logging();
                log.write("Rufe PC-Benutzer ab", false, "pc_user.cs");
                // The grid is cleared before the query, so an error leaves it empty or partly
                // filled.
                dataGridView1.Rows.Clear();
                MySqlConnection conn = new MySqlConnection(connStr);
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("SELECT * FROM pc_user;", conn);
                MySqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    // Table columns 1, 2 and 4 fill the three grid columns, and column 3 is not
                    // shown. Any value other than "1" in column 4 shows as Nein.
                    dataGridView1.Rows.Add(rdr[1].ToString(), rdr[2].ToString(), rdr[4].ToString() == "1" ? "Ja" : "Nein");
                }
                // Reached only when the read succeeds; closing the connection also ends the
                // reader.
                conn.Close();
            }
            catch (Exception ex)
            {
                Logging log = new Logging();
                log.write("Fehler beim Abrufen der PC-Benutzer. Fehler: " + ex.Message, true, "pc_user.cs");
                MessageBox.Show("Fehler beim Abrufen der PC-Benutzer\n\nFehler:\n" + ex.Message, "SSD PC Benutzerverwaltung", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// The three columns are added here by name and must stay in the order getPcUser fills
        /// them.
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
            this.label1.Location = new Point(300, 17);
            this.label1.Text = "PC Benutzerverwaltung";
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.Add("name_dt", "Name");
            this.dataGridView1.Columns.Add("benutzername_dt", "Benutzername");
            this.dataGridView1.Columns.Add("admin_dt", "Admin");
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
            this.Name = "pc_user";
            this.Size = new Size(1881, 690);
            this.Load += new EventHandler(this.pc_user_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
