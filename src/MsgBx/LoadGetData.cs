/*
 * Displays a small fixed dialog with a loading text and a marquee progress bar, which animates
 * without any progress value. When it is built off the login form's thread, the constructor
 * creates its window handle on that thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SSD_Main.MsgBx
{
    public class LoadGetData : Form
    {
        private Label label1;
        private ProgressBar progressBar1;

        public LoadGetData()
        {
            InitializeComponent();

            // Main.getUserData legt das Fenster auf seinem Lade-Thread an und zeigt und schließt es über
            // Invoke: das Handle entsteht darum auf dem Thread des Anmeldefensters, das (versteckt) offen
            // bleibt, solange das Programm läuft.
            login open = null;
            for (int i = 0; i < Application.OpenForms.Count && open == null; i++)
                open = Application.OpenForms[i] as login;
            // If no login form is open, or the caller is already on its thread, nothing is forced
            // here and the handle is created in the usual way when the form is first shown.
            if (open != null && open.InvokeRequired)
                open.Invoke(new MethodInvoker(CreateHandle));
        }


        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.progressBar1 = new ProgressBar();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular);
            this.label1.Location = new Point(12, 15);
            this.label1.Size = new Size(220, 24);
            this.label1.Text = "Daten werden geladen...";
            this.progressBar1.Location = new Point(16, 52);
            this.progressBar1.Size = new Size(276, 20);
            this.progressBar1.Style = ProgressBarStyle.Marquee;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(308, 88);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "LoadGetData";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SSD";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
