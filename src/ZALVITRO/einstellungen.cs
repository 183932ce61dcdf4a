/*
 * Shows the database, mail and update settings in text boxes and writes them back to the
 * application settings. Load fills the boxes from Settings.Default. The save button copies all
 * five boxes back and persists them with one Save call. The other views build their connection
 * strings once, in the constructors of their single instances, so a change only takes effect after
 * a restart.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SSD_Main.log;
using SSD_Main.Properties;

namespace SSD_Main.ZALVITRO
{
    public class einstellungen : UserControl
    {
        private static einstellungen _instance;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox textBox5;
        private Button button1;

        public static einstellungen Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new einstellungen();
                return _instance;
            }
        }
        public einstellungen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The boxes are filled when the control loads, so they show the values as last saved, not
        /// necessarily the ones the running views were built with.
        /// </summary>
        private void einstellungen_Load(object sender, EventArgs e)
        {
            textBox1.Text = Settings.Default.db_server;
            textBox2.Text = Settings.Default.db_name;
            textBox3.Text = Settings.Default.smtp_server;
            textBox4.Text = Settings.Default.pop3_server;
            textBox5.Text = Settings.Default.update_url;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // All five values are set before Save. If Save throws, the new values stay in
                // memory for this run but are not persisted.
                Settings.Default.db_server = textBox1.Text;
                Settings.Default.db_name = textBox2.Text;
                Settings.Default.smtp_server = textBox3.Text;
                Settings.Default.pop3_server = textBox4.Text;
                Settings.Default.update_url = textBox5.Text;
                // The text is not checked, so an empty box is saved as an empty string.
                Settings.Default.Save();
                Logging log = new Logging();
                log.write("Einstellungen gespeichert", false, "einstellungen.cs");
                MessageBox.Show("Die Einstellungen wurden gespeichert.\n\nSie gelten nach dem nächsten Start des Programms.", "SSD Einstellungen", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Logging log = new Logging();
                log.write("Fehler beim Speichern der Einstellungen. Fehler: " + ex.Message, true, "einstellungen.cs");
                MessageBox.Show("Fehler beim Speichern der Einstellungen\n\nFehler:\n" + ex.Message, "SSD Einstellungen", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.textBox3 = new TextBox();
            this.textBox4 = new TextBox();
            this.textBox5 = new TextBox();
            this.button1 = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 27.75F, FontStyle.Bold);
            this.label1.Location = new Point(0, 17);
            this.label1.Text = "Einstellungen";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(4, 93);
            this.label2.Text = "Datenbank-Server";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(4, 128);
            this.label3.Text = "Datenbank";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(4, 163);
            this.label4.Text = "SMTP-Server";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(4, 198);
            this.label5.Text = "POP3-Server";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(4, 233);
            this.label6.Text = "Update-Adresse";
            this.textBox1.Location = new Point(150, 90);
            this.textBox1.Size = new Size(400, 23);
            this.textBox2.Location = new Point(150, 125);
            this.textBox2.Size = new Size(400, 23);
            this.textBox3.Location = new Point(150, 160);
            this.textBox3.Size = new Size(400, 23);
            this.textBox4.Location = new Point(150, 195);
            this.textBox4.Size = new Size(400, 23);
            this.textBox5.Location = new Point(150, 230);
            this.textBox5.Size = new Size(400, 23);
            this.button1.BackColor = Color.Blue;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Font = new Font("Microsoft Sans Serif", 24F);
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(150, 275);
            this.button1.Size = new Size(282, 59);
            this.button1.Text = "Speichern";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.AddRange(new Control[] { this.label1, this.label2, this.label3, this.label4, this.label5, this.label6,
                this.textBox1, this.textBox2, this.textBox3, this.textBox4, this.textBox5, this.button1 });
            this.Name = "einstellungen";
            this.Size = new Size(1881, 690);
            this.Load += new EventHandler(this.einstellungen_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
