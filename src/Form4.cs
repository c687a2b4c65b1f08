/*
 * Shows a topmost, centred window whose Cancel button changes check_temp_value from its starting
 * true to false but does not close the window, so the work it reports on has to read the flag and
 * close the form itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Stand_Alone_RFID_Reader_Calibrator_Software
{
    // message3: modeless progress window, button1 cancels the running command
    public partial class Form4 : Form
    {
        public Label label1;
        public Button button1;
        public bool check_temp_value = true;

        public Form4()
        {
            InitializeComponent();
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            check_temp_value = false;
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(60, 60);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 25);
            this.button1.Text = "Cancel";
            this.button1.Click += new System.EventHandler(this.Button1_Click);
            // 
            // Form4
            // 
            this.ClientSize = new System.Drawing.Size(220, 100);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Form4";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
