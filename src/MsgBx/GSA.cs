/*
 * Shows a full-screen red alert with a large heading, a line giving the local date and time the
 * form was created, and a button along the bottom that only closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SSD_Main.MsgBx
{
    public class GSA : Form
    {
        private Label label1;
        private Label label2;
        private Button button1;

        // Rotes Fenster einer ausgelösten Großschadenslage (Main.button2_Click) mit der Uhrzeit der Auslösung.
        public GSA()
        {
            InitializeComponent();

            // Both parts read DateTime.Now at construction, not when the form is shown; HH is
            // 24-hour, so 9:05 pm reads 21:05.
            label2.Text = "Ausgelöst am " + DateTime.Now.ToString("dd.MM.yyyy") + " um " + DateTime.Now.ToString("HH:mm") + " Uhr";
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.button1 = new Button();
            this.SuspendLayout();
            this.label1.Dock = DockStyle.Top;
            this.label1.Font = new Font("Microsoft Sans Serif", 36F, FontStyle.Bold);
            this.label1.ForeColor = Color.White;
            this.label1.Size = new Size(800, 200);
            this.label1.Text = "Großschadensereignis";
            this.label1.TextAlign = ContentAlignment.BottomCenter;
            this.label2.Dock = DockStyle.Top;
            this.label2.Font = new Font("Microsoft Sans Serif", 27.75F, FontStyle.Bold);
            this.label2.ForeColor = Color.White;
            this.label2.Size = new Size(800, 100);
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            this.button1.BackColor = Color.White;
            this.button1.Dock = DockStyle.Bottom;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Font = new Font("Microsoft Sans Serif", 24F, FontStyle.Regular);
            this.button1.Size = new Size(800, 70);
            this.button1.Text = "Schließen";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Red;
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Name = "GSA";
            // Main setzt Location auf den zweiten Bildschirm, wenn es einen gibt; maximiert füllt das Fenster ihn.
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "SSD Großschadensereignis";
            this.WindowState = FormWindowState.Maximized;
            this.ResumeLayout(false);
        }
    }
}
