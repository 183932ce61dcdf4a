/*
 * Adds one row to dienst with two medics, two optional deputies and a from-to date range. When the
 * form loads, the four name boxes are filled from user_data. The click handler checks that a first
 * medic is chosen and that the end date is not before the start date. It then inserts the row with
 * parameters, confirms, and closes. Failures are logged and shown, and the form stays open for
 * another try.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SSD_Main.log;

namespace SSD_Main.MsgBx
{
    public class addDienst : Form
    {
        /// <summary>
        /// Set in the constructor from the saved server and database settings; Load and the click
        /// handler each open their own connection with it.
        /// </summary>
        private string connStr;
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private ComboBox comboBox3;
        private ComboBox comboBox4;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private Button button1;

        public addDienst()
        {
            InitializeComponent();

            connStr = "server=" + Properties.Settings.Default.db_server + ";user=root;database=" + Properties.Settings.Default.db_name + ";port=3306;password=DB_PASSWORD_PLACEHOLDER";
        }

        // Die Namen der Sanitäter (ohne die Mobile Zentrale, id 3); die Vertretungen dürfen leer bleiben.
        private void addDienst_Load(object sender, EventArgs e)
        {
            try
            {
                MySqlConnection conn = new MySqlConnection(connStr);
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("SELECT * FROM user_data WHERE NOT id='3';", conn);
                MySqlDataReader rdr = cmd.ExecuteReader();
                // A DropDownList box accepts only listed items, so this empty first entry is the
                // only way to choose no deputy, or to clear a deputy who was picked earlier.
                comboBox3.Items.Add("");
                comboBox4.Items.Add("");
                while (rdr.Read())
                {
                    // Column index 3 is the name; comboBox2 gets no empty entry, but it stays
                    // empty until something is picked, so an empty second medic can still be
                    // saved.
                    comboBox1.Items.Add(rdr[3].ToString());
                    comboBox2.Items.Add(rdr[3].ToString());
                    comboBox3.Items.Add(rdr[3].ToString());
                    comboBox4.Items.Add(rdr[3].ToString());
                }
                conn.Close();
            }
            catch (Exception ex)
            {
                Logging log = new Logging();
                log.write("Fehler beim Abrufen der Sanitäter. Fehler: " + ex.Message, true, "addDienst.cs");
                MessageBox.Show("Fehler beim Abrufen der Sanitäter\n\nFehler:\n" + ex.Message, "SSD Dienst hinzufügen", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Only Sanitäter 1 is required here; the second medic and both deputies may be empty
            // strings in the insert.
            if (comboBox1.Text == "")
            {
                MessageBox.Show("Bitte Sanitäter 1 auswählen.", "SSD Dienst hinzufügen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only the .Date parts are compared, so the time of day in the pickers does not count;
            // the same day for von and bis passes, while bis one day earlier is rejected.
            if (dateTimePicker2.Value.Date < dateTimePicker1.Value.Date)
            {
                MessageBox.Show("Das Datum \"bis\" liegt vor dem Datum \"von\".", "SSD Dienst hinzufügen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                Logging log = new Logging();
                log.write("Füge Dienst hinzu", false, "addDienst.cs");
                MySqlConnection conn = new MySqlConnection(connStr);
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("INSERT INTO dienst (san1, san2, von, bis, vertretung1, vertretung2) VALUES (@san1, @san2, @von, @bis, @v1, @v2);", conn);
                cmd.Parameters.AddWithValue("@san1", comboBox1.Text);
                cmd.Parameters.AddWithValue("@san2", comboBox2.Text);
                // Both dates go in as dd.MM.yyyy text, the same form addSDienst uses for its datum
                // column.
                cmd.Parameters.AddWithValue("@von", dateTimePicker1.Value.ToString("dd.MM.yyyy"));
                cmd.Parameters.AddWithValue("@bis", dateTimePicker2.Value.ToString("dd.MM.yyyy"));
                cmd.Parameters.AddWithValue("@v1", comboBox3.Text);
                cmd.Parameters.AddWithValue("@v2", comboBox4.Text);
                cmd.ExecuteNonQuery();
                conn.Close();
                MessageBox.Show("Der Dienst wurde hinzugefügt.", "SSD Dienst hinzufügen", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The form closes only after the insert succeeds; a thrown exception skips this
                // and keeps the entered values.
                this.Close();
            }
            catch (Exception ex)
            {
                Logging log = new Logging();
                log.write("Fehler beim Hinzufügen des Dienstes. Fehler: " + ex.Message, true, "addDienst.cs");
                MessageBox.Show("Fehler beim Hinzufügen des Dienstes\n\nFehler:\n" + ex.Message, "SSD Dienst hinzufügen", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Each call builds a dropdown-only box at x 130 and the given y, and adds it to Controls.
        /// Called with 20, 55, 90 and 125, it places the boxes 3 px above the labels at 23 + 35*i
        /// for i from 0 to 3.
        /// </summary>
        private ComboBox newCombo(int y)
        {
            ComboBox c = new ComboBox();
            c.DropDownStyle = ComboBoxStyle.DropDownList;
            c.Location = new Point(130, y);
            c.Size = new Size(200, 23);
            this.Controls.Add(c);
            return c;
        }

        /// <summary>
        /// Labels sit at y 23 + 35*i, so labels 4 and 5 (Von, Bis) fall at 163 and 198, beside the
        /// pickers at 160 and 195.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            string[] texts = { "Sanitäter 1", "Sanitäter 2", "Vertretung 1", "Vertretung 2", "Von", "Bis" };
            for (int i = 0; i < texts.Length; i++)
            {
                Label l = new Label();
                l.AutoSize = true;
                l.Location = new Point(20, 23 + 35 * i);
                l.Text = texts[i];
                this.Controls.Add(l);
            }
            this.comboBox1 = newCombo(20);
            this.comboBox2 = newCombo(55);
            this.comboBox3 = newCombo(90);
            this.comboBox4 = newCombo(125);
            this.dateTimePicker1 = new DateTimePicker();
            this.dateTimePicker2 = new DateTimePicker();
            this.button1 = new Button();
            this.dateTimePicker1.Format = DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new Point(130, 160);
            this.dateTimePicker1.Size = new Size(200, 23);
            this.dateTimePicker2.Format = DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new Point(130, 195);
            this.dateTimePicker2.Size = new Size(200, 23);
            this.button1.BackColor = Color.Blue;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(130, 235);
            this.button1.Size = new Size(200, 35);
            this.button1.Text = "Hinzufügen";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(360, 290);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "addDienst";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SSD Dienst hinzufügen";
            this.Load += new EventHandler(this.addDienst_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
