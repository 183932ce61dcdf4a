/*
 * Shows a schedule read from a MySQL table in a grid, with a refresh button above it. The
 * constructor only builds the connection. Both the control's Load event and the button call
 * getPlan, which opens the connection, reads the rows, filters them by calendar week and year, and
 * fills the grid. On any error it logs the error and shows a message box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SSD_Main.ZALVITRO
{
    public class dienstplan : UserControl
    {
        /// <summary>
        /// Backing field for Instance, set on first access and then handed out every time after.
        /// </summary>
        private static dienstplan _instance;
        private MySql.Data.MySqlClient.MySqlConnection conn;
        private Label label1;
        private DataGridView dataGridView1;
        private Button button1;
        private DataGridViewTextBoxColumn san1_dt;
        private DataGridViewTextBoxColumn san2_dt;
        private DataGridViewTextBoxColumn Vertretung1;
        private DataGridViewTextBoxColumn Vertretung2;
        private DataGridViewTextBoxColumn von_bis_dt;
        private IContainer components = null;
        public static dienstplan Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new dienstplan();
                return _instance;
            }
        }
        public dienstplan()
        {
            InitializeComponent();

            // The connection is only built here and stays closed until getPlan opens it for a
            // single read.
            string MyConnectionString = "server=" + SSD_Main.Properties.Settings.Default.db_server + ";user=root;database=" + SSD_Main.Properties.Settings.Default.db_name + ";port=3306;password=DB_PASSWORD_PLACEHOLDER";
            conn = new MySql.Data.MySqlClient.MySqlConnection(MyConnectionString);

        }

        private void dienstplan_Load(object sender, EventArgs e)
        {
            getPlan();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            getPlan();
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Clears the grid before reading, so each call replaces the rows rather than appending to
        /// them.
        /// </summary>
        private void getPlan()
        {
            try
            {
                SSD_Main.log.Logging log = new SSD_Main.log.Logging();
                log.write("Rufe Dienstplan ab", false, "dienstplan.cs");
                dataGridView1.Rows.Clear();
                string query = "SELECT * FROM dienst;";
                MySql.Data.MySqlClient.MySqlCommand MyCommand1 = new MySql.Data.MySqlClient.MySqlCommand(query, conn);
                conn.Open();
                MySql.Data.MySqlClient.MySqlDataReader dr = MyCommand1.ExecuteReader();
                while (dr.Read())
                {
                    // Column 3 is the start date, and DateTime.Parse reads it with the current
                    // culture. If a value does not parse, control jumps to the catch block, the
                    // remaining rows are not read, and the rows already added stay in the grid.
                    DateTime firstDay = DateTime.Parse(dr[3].ToString());
                    var calendar = new System.Globalization.CultureInfo("de-DE").Calendar;
                    // With CalendarWeekRule.FirstDay, week 1 is the week that contains January 1,
                    // and weeks start on Monday. Both dates are numbered the same way.
                    int weekFirstDay = calendar.GetWeekOfYear(firstDay, System.Globalization.CalendarWeekRule.FirstDay, DayOfWeek.Monday);

                    DateTime today = DateTime.Today;
                    int thisWeek = calendar.GetWeekOfYear(today, System.Globalization.CalendarWeekRule.FirstDay, DayOfWeek.Monday);

                    int yearFirstDay = calendar.GetYear(firstDay);
                    int yearThisYear = calendar.GetYear(today);

                    // Rows from this week on, this year or later, are shown only when both medic
                    // columns are filled.
                    if (weekFirstDay >= thisWeek)
                    {
                        if (yearFirstDay >= yearThisYear)
                        {
                            if (dr[1].ToString() != "" && dr[2].ToString() != "")
                            {
                                // The grid takes columns 1, 2, 5 and 6 as they are. Columns 3 and
                                // 4 are joined with " - " into the last column.
                                dataGridView1.Rows.Add(dr[1].ToString(), dr[2].ToString(), dr[5].ToString(), dr[6].ToString(), dr[3].ToString() + " - " + dr[4].ToString());
                            }
                        }
                    }
                    else
                    {
                        // A row whose week number is lower than this week's is shown only if its
                        // year is later, and here the medic columns are not checked. Example: with
                        // this week 40, a row in week 2 of next year is shown, while a row in week
                        // 45 of last year fails the year test above and is hidden.
                        if (yearFirstDay > yearThisYear)
                        {
                            dataGridView1.Rows.Add(dr[1].ToString(), dr[2].ToString(), dr[5].ToString(), dr[6].ToString(), dr[3].ToString() + " - " + dr[4].ToString());
                        }
                    }

                }
                conn.Close();
            }
            catch (Exception ex)
            {
                SSD_Main.log.Logging logerror = new SSD_Main.log.Logging();
                logerror.write("Fehler beim Abrufen des Dienstplanes. Fehler: " + ex.Message, true, "dienstplan.cs");
                MessageBox.Show("Fehler beim Abrufen des Diensplanes\n\nFehler:\n" + ex.Message, "SSD Dienstplan", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            finally
            {
                // Closes the connection even when the read failed part way through.
                conn.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid columns are added in the same order as the values passed to Rows.Add in
        /// getPlan.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.dataGridView1 = new DataGridView();
            this.san1_dt = new DataGridViewTextBoxColumn();
            this.san2_dt = new DataGridViewTextBoxColumn();
            this.Vertretung1 = new DataGridViewTextBoxColumn();
            this.Vertretung2 = new DataGridViewTextBoxColumn();
            this.von_bis_dt = new DataGridViewTextBoxColumn();
            this.button1 = new Button();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 27.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(439, 17);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(205, 42);
            this.label1.TabIndex = 2;
            this.label1.Text = "Dienstplan";
            // 
            // dataGridView1
            // 
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.san1_dt,
            this.san2_dt,
            this.Vertretung1,
            this.Vertretung2,
            this.von_bis_dt});
            this.dataGridView1.Location = new Point(0, 89);
            this.dataGridView1.Margin = new Padding(4, 3, 4, 3);
            this.dataGridView1.MaximumSize = new Size(1874, 608);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new Size(1874, 601);
            this.dataGridView1.TabIndex = 4;
            this.dataGridView1.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // san1_dt
            // 
            this.san1_dt.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.san1_dt.Frozen = true;
            this.san1_dt.HeaderText = "Sanitäter 1";
            this.san1_dt.MinimumWidth = 120;
            this.san1_dt.Name = "san1_dt";
            this.san1_dt.Width = 120;
            // 
            // san2_dt
            // 
            this.san2_dt.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.san2_dt.Frozen = true;
            this.san2_dt.HeaderText = "Sanitäter 2";
            this.san2_dt.MinimumWidth = 120;
            this.san2_dt.Name = "san2_dt";
            this.san2_dt.Width = 120;
            // 
            // Vertretung1
            // 
            this.Vertretung1.Frozen = true;
            this.Vertretung1.HeaderText = "Vertretung 1";
            this.Vertretung1.Name = "Vertretung1";
            this.Vertretung1.Width = 96;
            // 
            // Vertretung2
            // 
            this.Vertretung2.Frozen = true;
            this.Vertretung2.HeaderText = "Vertretung 2";
            this.Vertretung2.Name = "Vertretung2";
            this.Vertretung2.Width = 96;
            // 
            // von_bis_dt
            // 
            this.von_bis_dt.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.von_bis_dt.Frozen = true;
            this.von_bis_dt.HeaderText = "Von bis";
            this.von_bis_dt.MinimumWidth = 120;
            this.von_bis_dt.Name = "von_bis_dt";
            this.von_bis_dt.Width = 120;
            // 
            // button1
            // 
            this.button1.BackColor = Color.Blue;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Font = new Font("Microsoft Sans Serif", 24F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(0, 17);
            this.button1.Margin = new Padding(4, 3, 4, 3);
            this.button1.Name = "button1";
            this.button1.Size = new Size(282, 59);
            this.button1.TabIndex = 6;
            this.button1.Text = "Aktualisieren";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // dienstplan
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label1);
            this.Margin = new Padding(4, 3, 4, 3);
            this.Name = "dienstplan";
            this.Size = new Size(1881, 690);
            this.Load += new EventHandler(this.dienstplan_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
