/*
 * Shows the rows of the geraete table in a read-only grid and lets the user delete one of them.
 * Instance always hands out the same control. Both the Load event and the refresh button call
 * getPhones, which empties the grid and refills it from the database. The delete button takes the
 * id from the hidden first column of the selected row and asks for confirmation. It then deletes
 * that row by id and reloads the grid. Failures are logged and shown in a message box instead of
 * being thrown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SSD_Main.log;

namespace SSD_Main.ZALVITRO
{
    public class phone_stats : UserControl
    {
        /// <summary>
        /// Created on the first read of Instance and kept afterwards, so every caller gets the same
        /// control and grid contents.
        /// </summary>
        private static phone_stats _instance;
        private string connStr;
        private Label label1;
        private DataGridView dataGridView1;
        private Button button1;
        private Button button2;
        private DataGridViewTextBoxColumn id_dt;
        private DataGridViewTextBoxColumn name_dt;
        private DataGridViewTextBoxColumn besitzer_dt;

        public static phone_stats Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new phone_stats();
                return _instance;
            }
        }
        public phone_stats()
        {
            InitializeComponent();

            // Read once from the saved server and database names when the control is constructed.
            connStr = "server=" + Properties.Settings.Default.db_server + ";user=root;database=" + Properties.Settings.Default.db_name + ";port=3306;password=DB_PASSWORD_PLACEHOLDER";
        }

        private void phone_stats_Load(object sender, EventArgs e)
        {
            getPhones();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            getPhones();
        }

        private void getPhones()
        {
            try
            {
                    // Emptied before the query, so a failing query leaves an empty grid rather
                    // than old rows.
                    dataGridView1.Rows.Clear();
                MySqlConnection conn = new MySqlConnection(connStr);
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("SELECT * FROM geraete;", conn);
                MySqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    // SELECT * is read by position, so the table's first three columns must be id,
                    // name and owner in the grid's column order. A database NULL becomes an empty
                    // string through ToString.
                    dataGridView1.Rows.Add(rdr[0].ToString(), rdr[1].ToString(), rdr[2].ToString());
                }
                conn.Close();
            }
            catch (Exception ex)
            {
                Logging log = new Logging();
                log.write("Fehler beim Abrufen der Geräte. Fehler: " + ex.Message, true, "phone_stats.cs");
                MessageBox.Show("Fehler beim Abrufen der Geräte\n\nFehler:\n" + ex.Message, "SSD Geräteverwaltung", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // An empty grid has no current row, and the click then does nothing.
            if (dataGridView1.CurrentRow == null)
                return;
            // Read from the hidden id_dt column, which getPhones filled from the table's first
            // column.
            string id = dataGridView1.CurrentRow.Cells[0].Value.ToString();
            // Any answer other than Yes leaves the table untouched.
            if (MessageBox.Show("Soll das Gerät \"" + dataGridView1.CurrentRow.Cells[1].Value + "\" wirklich gelöscht werden?", "SSD Geräteverwaltung", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                Logging log = new Logging();
                log.write("Lösche Gerät " + id, false, "phone_stats.cs");
                MySqlConnection conn = new MySqlConnection(connStr);
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("DELETE FROM geraete WHERE id=@id;", conn);
                cmd.Parameters.AddWithValue("@id", id);
                cmd.ExecuteNonQuery();
                conn.Close();
                // Reloads so the deleted device leaves the grid. If the id matched no row, the
                // same rows simply appear again.
                getPhones();
            }
            catch (Exception ex)
            {
                Logging log = new Logging();
                log.write("Fehler beim Löschen des Gerätes. Fehler: " + ex.Message, true, "phone_stats.cs");
                MessageBox.Show("Fehler beim Löschen des Gerätes\n\nFehler:\n" + ex.Message, "SSD Geräteverwaltung", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The id column is invisible but still holds the key the delete button reads. MultiSelect
        /// off with full-row selection makes CurrentRow the single row the user picked.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.dataGridView1 = new DataGridView();
            this.id_dt = new DataGridViewTextBoxColumn();
            this.name_dt = new DataGridViewTextBoxColumn();
            this.besitzer_dt = new DataGridViewTextBoxColumn();
            this.button1 = new Button();
            this.button2 = new Button();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 27.75F, FontStyle.Bold);
            this.label1.Location = new Point(600, 17);
            this.label1.Text = "Geräte Status";
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.id_dt, this.name_dt, this.besitzer_dt });
            this.dataGridView1.Location = new Point(0, 89);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(1874, 601);
            this.id_dt.Visible = false;
            this.name_dt.HeaderText = "Gerät";
            this.name_dt.Width = 300;
            this.besitzer_dt.HeaderText = "Besitzer";
            this.besitzer_dt.Width = 300;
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
            this.button2.Location = new Point(292, 17);
            this.button2.Size = new Size(282, 59);
            this.button2.Text = "Gerät löschen";
            this.button2.Click += new EventHandler(this.button2_Click);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label1);
            this.Name = "phone_stats";
            this.Size = new Size(1881, 690);
            this.Load += new EventHandler(this.phone_stats_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
