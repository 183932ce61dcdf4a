/*
 * Small about box that shows the executing assembly's name and version. It closes on its OK button
 * or on Enter, because that button is the AcceptButton.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace SSD_Main.MsgBx
{
    public class verInfo : Form
    {
        private Label label1;
        private Label label2;
        private Button button1;

        public verInfo()
        {
            InitializeComponent();

            // Name und Version kommen aus der Assembly (Version im csproj).
            AssemblyName asm = Assembly.GetExecutingAssembly().GetName();
            label1.Text = asm.Name;
            label2.Text = "Version " + asm.Version.ToString(3);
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
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold);
            this.label1.Location = new Point(20, 20);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(22, 60);
            this.button1.BackColor = Color.Blue;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(120, 95);
            this.button1.Size = new Size(100, 35);
            this.button1.Text = "OK";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(340, 145);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "verInfo";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SSD Versions-Info";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
