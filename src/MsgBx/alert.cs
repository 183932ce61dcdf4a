/*
 * Red, always-on-top dialog that shows the alarm text passed in by the caller and offers to open
 * the alerting dialog or to close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SSD_Main.MsgBx
{
    public class alert : Form
    {
        private Label label1;
        private Label label2;
        private Button button1;
        private Button button2;

        // Zeigt den Text eines eingegangenen SEK-Alarms (Main.alert_checkAsync).
        public alert(string msg)
        {
            InitializeComponent();

            label2.Text = msg;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Opens allert modally while this dialog stays open behind it.
            allert a = new allert();
            a.ShowDialog();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 27.75F, FontStyle.Bold);
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(20, 15);
            this.label1.Text = "SEK-Alarm";
            this.label2.Font = new Font("Microsoft Sans Serif", 24F, FontStyle.Bold);
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(20, 80);
            this.label2.Size = new Size(760, 250);
            this.button1.BackColor = Color.Blue;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular);
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(20, 345);
            this.button1.Size = new Size(370, 55);
            this.button1.Text = "Alarmierung öffnen";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.BackColor = Color.White;
            this.button2.FlatStyle = FlatStyle.Flat;
            this.button2.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular);
            this.button2.Location = new Point(410, 345);
            this.button2.Size = new Size(370, 55);
            this.button2.Text = "Schließen";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Red;
            this.ClientSize = new Size(800, 420);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "alert";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SSD SEK-Alarm";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
