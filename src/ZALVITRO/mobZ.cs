/*
 * Shows and switches the on/off state of the mobile control centre, held in the status column of
 * the user_data row with id 3. getState reads that row into the aktiv field and sets the label
 * text, label colour and button caption from it. The button writes the opposite state and then
 * calls getState so the view matches the database. The state is read only on Load and after a
 * switch.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SSD_Main.log;

namespace SSD_Main.ZALVITRO
{
    public class mobZ : UserControl
    {
        private static mobZ _instance;
        private string connStr;
        /// <summary>
        /// The last state read from the database. It starts false, so the view reads as not active
        /// until a row is found.
        /// </summary>
        private bool aktiv;
        private Label label1;
        private Label label2;
        private Button button1;

        public static mobZ Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new mobZ();
                return _instance;
            }
        }
        public mobZ()
        {
            InitializeComponent();

            connStr = "server=" + Properties.Settings.Default.db_server + ";user=root;database=" + Properties.Settings.Default.db_name + ";port=3306;password=DB_PASSWORD_PLACEHOLDER";
        }

        private void mobZ_Load(object sender, EventArgs e)
        {
            getState();
        }

        // Die mobile Zentrale ist die Zeile 3 von user_data: Status 1 aktiv, 2 nicht aktiv.
        private void getState()
        {
            try
            {
                MySqlConnection conn = new MySqlConnection(connStr);
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("SELECT * FROM user_data WHERE id='3';", conn);
                MySqlDataReader rdr = cmd.ExecuteReader();
                // If the row is missing, aktiv keeps its previous value and the labels are drawn
                // from that.
                if (rdr.Read())
                {
                    // Only "1" counts as active; any other value, such as 2, shows as not active.
                    aktiv = rdr[5].ToString() == "1";
                }
                conn.Close();
                label2.Text = aktiv ? "Die mobile Zentrale ist aktiv." : "Die mobile Zentrale ist nicht aktiv.";
                label2.ForeColor = aktiv ? Color.Green : Color.Gray;
                button1.Text = aktiv ? "Zentrale deaktivieren" : "Zentrale aktivieren";
            }
            catch (Exception ex)
            {
                Logging log = new Logging();
                log.write("Fehler beim Abrufen der mobilen Zentrale. Fehler: " + ex.Message, true, "mobZ.cs");
                MessageBox.Show("Fehler beim Abrufen der mobilen Zentrale\n\nFehler:\n" + ex.Message, "SSD Mobile Zentrale", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                Logging log = new Logging();
                // The log entry is written before the update, so it records the attempt even if
                // the update then fails.
                log.write("Mobile Zentrale " + (aktiv ? "deaktiviert" : "aktiviert"), false, "mobZ.cs");
                MySqlConnection conn = new MySqlConnection(connStr);
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("UPDATE user_data SET status=@status WHERE id='3';", conn);
                // The value written comes from aktiv as last read, not from a fresh read: when
                // aktiv is true the status becomes 2, otherwise 1.
                cmd.Parameters.AddWithValue("@status", aktiv ? 2 : 1);
                cmd.ExecuteNonQuery();
                conn.Close();
                // Reading again shows the stored result. If no row has id 3, the update changes
                // nothing and the view keeps its old state.
                getState();
            }
            catch (Exception ex)
            {
                Logging log = new Logging();
                log.write("Fehler beim Schalten der mobilen Zentrale. Fehler: " + ex.Message, true, "mobZ.cs");
                MessageBox.Show("Fehler beim Schalten der mobilen Zentrale\n\nFehler:\n" + ex.Message, "SSD Mobile Zentrale", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.button1 = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 27.75F, FontStyle.Bold);
            this.label1.Location = new Point(0, 17);
            this.label1.Text = "Mobile Zentrale";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 18F);
            this.label2.Location = new Point(4, 89);
            this.button1.BackColor = Color.Blue;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Font = new Font("Microsoft Sans Serif", 24F);
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(4, 140);
            this.button1.Size = new Size(400, 59);
            this.button1.Click += new EventHandler(this.button1_Click);
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "mobZ";
            this.Size = new Size(1881, 690);
            this.Load += new EventHandler(this.mobZ_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
