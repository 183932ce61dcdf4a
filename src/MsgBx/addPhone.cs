/*
 * Adds one row to geraete with a device name and an owner chosen from the medics. When the form
 * loads, the owner box is filled from user_data. The click handler requires a device name, inserts
 * name and owner with parameters, confirms, and closes. Any failure is logged and shown, and the
 * form stays open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SSD_Main.log;

namespace SSD_Main.MsgBx
{
    public class addPhone : Form
    {
        /// <summary>
        /// Set once in the constructor from the saved server and database settings; Load and the
        /// click handler each open their own connection with it.
        /// </summary>
        private string connStr;
        private Label label1;
        private Label label2;
        private TextBox textBox1;
        private ComboBox comboBox1;
        private Button button1;

        public addPhone()
        {
            InitializeComponent();

            connStr = "server=" + Properties.Settings.Default.db_server + ";user=root;database=" + Properties.Settings.Default.db_name + ";port=3306;password=DB_PASSWORD_PLACEHOLDER";
        }

        private void addPhone_Load(object sender, EventArgs e)
        {
            try
            {
                // Besitzer sind die Sanitäter, die mobile Zentrale (id 3) nicht.
                MySqlConnection conn = new MySqlConnection(connStr);
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("SELECT * FROM user_data WHERE NOT id='3';", conn);
                MySqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    // Column index 3 of user_data is the name listed as an owner choice.
                    comboBox1.Items.Add(rdr[3].ToString());
                }
                // If the query fails, the catch below shows the error and the owner box stays
                // empty or only partly filled.
                conn.Close();
            }
            catch (Exception ex)
            {
                Logging log = new Logging();
                log.write("Fehler beim Abrufen der Sanitäter. Fehler: " + ex.Message, true, "addPhone.cs");
                MessageBox.Show("Fehler beim Abrufen der Sanitäter\n\nFehler:\n" + ex.Message, "SSD Gerät hinzufügen", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Only the device name is checked; with no owner chosen, the DropDownList Text is
            // empty and an empty owner is inserted.
            if (textBox1.Text == "")
            {
                MessageBox.Show("Bitte einen Gerätenamen eingeben.", "SSD Gerät hinzufügen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                Logging log = new Logging();
                // The entered name is logged before the connection is opened, so the log gets this
                // line even when the insert then fails.
                log.write("Füge Gerät " + textBox1.Text + " hinzu", false, "addPhone.cs");
                MySqlConnection conn = new MySqlConnection(connStr);
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("INSERT INTO geraete (name, besitzer) VALUES (@name, @besitzer);", conn);
                cmd.Parameters.AddWithValue("@name", textBox1.Text);
                cmd.Parameters.AddWithValue("@besitzer", comboBox1.Text);
                cmd.ExecuteNonQuery();
                conn.Close();
                MessageBox.Show("Das Gerät wurde hinzugefügt.", "SSD Gerät hinzufügen", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Reached only after the insert succeeds; on an exception the form stays open with
                // its values.
                this.Close();
            }
            catch (Exception ex)
            {
                Logging log = new Logging();
                log.write("Fehler beim Hinzufügen des Gerätes. Fehler: " + ex.Message, true, "addPhone.cs");
                MessageBox.Show("Fehler beim Hinzufügen des Gerätes\n\nFehler:\n" + ex.Message, "SSD Gerät hinzufügen", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// AcceptButton makes Enter in the name field trigger button1_Click, including the
        /// empty-name check.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.textBox1 = new TextBox();
            this.comboBox1 = new ComboBox();
            this.button1 = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 23);
            this.label1.Text = "Gerätename";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 58);
            this.label2.Text = "Besitzer";
            this.textBox1.Location = new Point(130, 20);
            this.textBox1.Size = new Size(200, 23);
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new Point(130, 55);
            this.comboBox1.Size = new Size(200, 23);
            this.button1.BackColor = Color.Blue;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(130, 95);
            this.button1.Size = new Size(200, 35);
            this.button1.Text = "Hinzufügen";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(360, 150);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "addPhone";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SSD Gerät hinzufügen";
            this.Load += new EventHandler(this.addPhone_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
