/*
 * Adds one row to sonder_dienst from a date and two names. When the form loads, both name lists
 * are filled from user_data. On a successful insert the form shows a confirmation and closes.
 * Every failure is logged, shown in a message box, and leaves the form open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SSD_Main.log;

namespace SSD_Main.MsgBx.Sonderdienstplan
{
    public class addSDienst : Form
    {
        /// <summary>
        /// Built once in the constructor from the saved server and database settings; each handler
        /// opens and closes its own connection with it.
        /// </summary>
        private string connStr;
        private DateTimePicker dateTimePicker1;
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private Button button1;

        public addSDienst()
        {
            InitializeComponent();

            connStr = "server=" + Properties.Settings.Default.db_server + ";user=root;database=" + Properties.Settings.Default.db_name + ";port=3306;password=DB_PASSWORD_PLACEHOLDER";
        }

        // Die Namen der Sanitäter, ohne die Mobile Zentrale (id 3).
        private void addSDienst_Load(object sender, EventArgs e)
        {
            try
            {
                MySqlConnection conn = new MySqlConnection(connStr);
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("SELECT * FROM user_data WHERE NOT id='3';", conn);
                MySqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    // Column index 3 of each user_data row is the displayed name, and both boxes
                    // receive the same names in the same order.
                    comboBox1.Items.Add(rdr[3].ToString());
                    comboBox2.Items.Add(rdr[3].ToString());
                }
                conn.Close();
            }
            catch (Exception ex)
            {
                Logging log = new Logging();
                log.write("Fehler beim Abrufen der Sanitäter. Fehler: " + ex.Message, true, "addSDienst.cs");
                MessageBox.Show("Fehler beim Abrufen der Sanitäter\n\nFehler:\n" + ex.Message, "SSD Sonderdienst hinzufügen", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                Logging log = new Logging();
                log.write("Füge Sonderdienst hinzu", false, "addSDienst.cs");
                MySqlConnection conn = new MySqlConnection(connStr);
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("INSERT INTO sonder_dienst (datum, san1, san2) VALUES (@datum, @san1, @san2);", conn);
                // The date is written as text, not as a date value: dd and MM pad to two digits,
                // so the fifth day of the third month gives 05.03 followed by the four-digit year.
                cmd.Parameters.AddWithValue("@datum", dateTimePicker1.Value.ToString("dd.MM.yyyy"));
                // In a DropDownList box Text is empty until an item is chosen, and that empty
                // string is what gets inserted.
                cmd.Parameters.AddWithValue("@san1", comboBox1.Text);
                cmd.Parameters.AddWithValue("@san2", comboBox2.Text);
                cmd.ExecuteNonQuery();
                conn.Close();
                MessageBox.Show("Der Sonderdienst wurde hinzugefügt.", "SSD Sonderdienst hinzufügen", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Closing happens only after ExecuteNonQuery returns; if anything throws, control
                // jumps to the catch and the entered values remain for another try.
                this.Close();
            }
            catch (Exception ex)
            {
                Logging log = new Logging();
                log.write("Fehler beim Hinzufügen des Sonderdienstes. Fehler: " + ex.Message, true, "addSDienst.cs");
                MessageBox.Show("Fehler beim Hinzufügen des Sonderdienstes\n\nFehler:\n" + ex.Message, "SSD Sonderdienst hinzufügen", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void InitializeComponent()
        {
            this.dateTimePicker1 = new DateTimePicker();
            this.comboBox1 = new ComboBox();
            this.comboBox2 = new ComboBox();
            this.button1 = new Button();
            this.SuspendLayout();
            string[] texts = { "Datum", "Sanitäter 1", "Sanitäter 2" };
            for (int i = 0; i < texts.Length; i++)
            {
                Label l = new Label();
                l.AutoSize = true;
                l.Location = new Point(20, 23 + 35 * i);
                l.Text = texts[i];
                this.Controls.Add(l);
            }
            this.dateTimePicker1.Format = DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new Point(130, 20);
            this.dateTimePicker1.Size = new Size(200, 23);
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new Point(130, 55);
            this.comboBox1.Size = new Size(200, 23);
            this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox2.Location = new Point(130, 90);
            this.comboBox2.Size = new Size(200, 23);
            this.button1.BackColor = Color.Blue;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(130, 130);
            this.button1.Size = new Size(200, 35);
            this.button1.Text = "Hinzufügen";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(360, 185);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "addSDienst";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SSD Sonderdienst hinzufügen";
            this.Load += new EventHandler(this.addSDienst_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
