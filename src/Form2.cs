/*
 * Displays label2's text with an OK button that closes the form. OK is also the AcceptButton, so
 * Enter closes it as well, and label2 and button2 are public so other code can change them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Stand_Alone_RFID_Reader_Calibrator_Software
{
    // message1: modal message box, OK closes it
    public partial class Form2 : Form
    {
        public Label label2;
        public Button button2;

        public Form2()
        {
            InitializeComponent();
        }

        private void Button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 20);
            this.label2.Name = "label2";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(60, 60);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 25);
            this.button2.Text = "OK";
            this.button2.Click += new System.EventHandler(this.Button2_Click);
            // 
            // Form2
            // 
            this.AcceptButton = this.button2;
            this.ClientSize = new System.Drawing.Size(220, 100);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form2";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
