/*
 * Asks a yes or no question and records the click in check_temp_value: Yes sets it true, No sets
 * it false, and either one closes the form. The control box is hidden, so there is no title-bar
 * close button, and a close by other means leaves the flag at its starting false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Stand_Alone_RFID_Reader_Calibrator_Software
{
    // message2: modal yes / no box, check_temp_value holds the answer
    public partial class Form3 : Form
    {
        public Label label1;
        public Button button1;
        public Button button2;
        public bool check_temp_value = false;

        public Form3()
        {
            InitializeComponent();
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            check_temp_value = true;
            this.Close();
        }

        private void Button2_Click(object sender, EventArgs e)
        {
            check_temp_value = false;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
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
            this.button1.Location = new System.Drawing.Point(30, 60);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 25);
            this.button1.Text = "Yes";
            this.button1.Click += new System.EventHandler(this.Button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(115, 60);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 25);
            this.button2.Text = "No";
            this.button2.Click += new System.EventHandler(this.Button2_Click);
            // 
            // Form3
            // 
            this.ClientSize = new System.Drawing.Size(220, 100);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Form3";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
