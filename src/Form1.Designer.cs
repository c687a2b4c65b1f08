namespace Stand_Alone_RFID_Reader_Calibrator_Software
{
    using System.ComponentModel;
    using System.Drawing;
    using System.IO.Ports;
    using System.Windows.Forms;

    partial class Form1
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new TabControl();
            this.tabPage3 = new TabPage();
            this.tabPage5 = new TabPage();
            this.tabPage6 = new TabPage();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.splitter1 = new Splitter();
            this.statusStrip1 = new StatusStrip();
            this.label4 = new Label();
            this.COMPortcomboBox = new ComboBox();
            this.Connectionbutton = new Button();
            this.pictureBox1 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.label22 = new Label();
            this.textBox4 = new TextBox();
            this.label3 = new Label();
            this.label16 = new Label();
            this.label39 = new Label();
            this.label13 = new Label();
            this.label21 = new Label();
            this.label9 = new Label();
            this.PowerBar = new HScrollBar();
            this.Powerlabel = new Label();
            this.label28 = new Label();
            this.DbBar = new HScrollBar();
            this.Dblabel = new Label();
            this.label8 = new Label();
            this.AreacomboBox = new ComboBox();
            this.label19 = new Label();
            this.GroupcomboBox = new ComboBox();
            this.label2 = new Label();
            this.comboBox4 = new ComboBox();
            this.label20 = new Label();
            this.comboBox2 = new ComboBox();
            this.label7 = new Label();
            this.comboBox5 = new ComboBox();
            this.label6 = new Label();
            this.comboBox3 = new ComboBox();
            this.label34 = new Label();
            this.comboBox1 = new ComboBox();
            this.label37 = new Label();
            this.textBox5 = new TextBox();
            this.label38 = new Label();
            this.Loadbutton = new Button();
            this.button3 = new Button();
            this.button9 = new Button();
            this.button4 = new Button();
            this.button7 = new Button();
            this.button2 = new Button();
            this.button8 = new Button();
            this.button11 = new Button();
            this.comboBox6 = new ComboBox();
            this.linkLabel1 = new LinkLabel();
            this.linkLabel2 = new LinkLabel();
            this.label23 = new Label();
            this.label24 = new Label();
            this.label26 = new Label();
            this.label27 = new Label();
            this.groupBox1 = new GroupBox();
            this.checkBox5 = new CheckBox();
            this.label14 = new Label();
            this.comboBox13 = new ComboBox();
            this.label15 = new Label();
            this.comboBox14 = new ComboBox();
            this.label33 = new Label();
            this.comboBox15 = new ComboBox();
            this.comboBox16 = new ComboBox();
            this.comboBox17 = new ComboBox();
            this.comboBox18 = new ComboBox();
            this.comboBox19 = new ComboBox();
            this.groupBox2 = new GroupBox();
            this.checkBox4 = new CheckBox();
            this.checkBox1 = new CheckBox();
            this.label10 = new Label();
            this.comboBox10 = new ComboBox();
            this.comboBox11 = new ComboBox();
            this.label36 = new Label();
            this.comboBox9 = new ComboBox();
            this.label5 = new Label();
            this.comboBox12 = new ComboBox();
            this.button14 = new Button();
            this.button31 = new Button();
            this.label12 = new Label();
            this.textBox3 = new TextBox();
            this.label29 = new Label();
            this.textBox6 = new TextBox();
            this.checkBox3 = new CheckBox();
            this.label41 = new Label();
            this.label40 = new Label();
            this.dataGridView7 = new DataGridView();
            this.dataGridViewCheckBoxColumn1 = new DataGridViewCheckBoxColumn();
            this.Column15 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn21 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn22 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn23 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn24 = new DataGridViewTextBoxColumn();
            this.Column17 = new DataGridViewTextBoxColumn();
            this.Column18 = new DataGridViewTextBoxColumn();
            this.Column19 = new DataGridViewTextBoxColumn();
            this.Column16 = new DataGridViewTextBoxColumn();
            this.dataGridView2 = new DataGridView();
            this.Items = new DataGridViewTextBoxColumn();
            this.Time = new DataGridViewTextBoxColumn();
            this.card_page = new DataGridViewTextBoxColumn();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column12 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column13 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.Column14 = new DataGridViewTextBoxColumn();
            this.Column9 = new DataGridViewTextBoxColumn();
            this.Column10 = new DataGridViewTextBoxColumn();
            this.Column20 = new DataGridViewTextBoxColumn();
            this.Column11 = new DataGridViewTextBoxColumn();
            this.Count = new DataGridViewTextBoxColumn();
            this.CRC = new DataGridViewTextBoxColumn();
            this.Start = new Button();
            this.Stopbutton = new Button();
            this.button16 = new Button();
            this.checkBox2 = new CheckBox();
            this.label35 = new Label();
            this.groupBox3 = new GroupBox();
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.progressBar1 = new ProgressBar();
            this.button5 = new Button();
            this.button10 = new Button();
            this.label11 = new Label();
            this.groupBox4 = new GroupBox();
            this.radioButton1 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.radioButton3 = new RadioButton();
            this.groupBox5 = new GroupBox();
            this.label31 = new Label();
            this.textBox7 = new TextBox();
            this.label32 = new Label();
            this.textBox8 = new TextBox();
            this.label42 = new Label();
            this.textBox9 = new TextBox();
            this.label43 = new Label();
            this.textBox10 = new TextBox();
            this.groupBox6 = new GroupBox();
            this.label44 = new Label();
            this.textBox11 = new TextBox();
            this.label47 = new Label();
            this.textBox16 = new TextBox();
            this.button12 = new Button();
            this.label30 = new Label();
            this.tabControl2 = new TabControl();
            this.tabPage4 = new TabPage();
            this.dataGridView3 = new DataGridView();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.tabPage7 = new TabPage();
            this.dataGridView1 = new DataGridView();
            this.Column21 = new DataGridViewTextBoxColumn();
            this.Column22 = new DataGridViewTextBoxColumn();
            this.label17 = new Label();
            this.textBox12 = new TextBox();
            this.button6 = new Button();
            this.label18 = new Label();
            this.textBox2 = new TextBox();
            this.label48 = new Label();
            this.textBox13 = new TextBox();
            this.label25 = new Label();
            this.label49 = new Label();
            this.toolStripDropDownButton1 = new ToolStripDropDownButton();
            this.timeToolStripMenuItem = new ToolStripMenuItem();
            this.countToolStripMenuItem = new ToolStripMenuItem();
            this.cardNumberTypeToolStripMenuItem = new ToolStripMenuItem();
            this.wG55ToolStripMenuItem = new ToolStripMenuItem();
            this.aBAToolStripMenuItem = new ToolStripMenuItem();
            this.aLLToolStripMenuItem = new ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.serialPort1 = new SerialPort(this.components);
            this.openFileDialog1 = new OpenFileDialog();
            this.saveFileDialog1 = new SaveFileDialog();
            this.backgroundWorker1 = new BackgroundWorker();
            this.tabControl1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((ISupportInitialize)(this.dataGridView7)).BeginInit();
            ((ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((ISupportInitialize)(this.dataGridView3)).BeginInit();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label4);
            this.tabPage3.Controls.Add(this.COMPortcomboBox);
            this.tabPage3.Controls.Add(this.Connectionbutton);
            this.tabPage3.Controls.Add(this.pictureBox1);
            this.tabPage3.Controls.Add(this.pictureBox2);
            this.tabPage3.Controls.Add(this.pictureBox3);
            this.tabPage3.Controls.Add(this.label22);
            this.tabPage3.Controls.Add(this.textBox4);
            this.tabPage3.Controls.Add(this.label3);
            this.tabPage3.Controls.Add(this.label16);
            this.tabPage3.Controls.Add(this.label39);
            this.tabPage3.Controls.Add(this.label13);
            this.tabPage3.Controls.Add(this.label21);
            this.tabPage3.Controls.Add(this.label9);
            this.tabPage3.Controls.Add(this.PowerBar);
            this.tabPage3.Controls.Add(this.Powerlabel);
            this.tabPage3.Controls.Add(this.label28);
            this.tabPage3.Controls.Add(this.DbBar);
            this.tabPage3.Controls.Add(this.Dblabel);
            this.tabPage3.Controls.Add(this.label8);
            this.tabPage3.Controls.Add(this.AreacomboBox);
            this.tabPage3.Controls.Add(this.label19);
            this.tabPage3.Controls.Add(this.GroupcomboBox);
            this.tabPage3.Controls.Add(this.label2);
            this.tabPage3.Controls.Add(this.comboBox4);
            this.tabPage3.Controls.Add(this.label20);
            this.tabPage3.Controls.Add(this.comboBox2);
            this.tabPage3.Controls.Add(this.label7);
            this.tabPage3.Controls.Add(this.comboBox5);
            this.tabPage3.Controls.Add(this.label6);
            this.tabPage3.Controls.Add(this.comboBox3);
            this.tabPage3.Controls.Add(this.label34);
            this.tabPage3.Controls.Add(this.comboBox1);
            this.tabPage3.Controls.Add(this.label37);
            this.tabPage3.Controls.Add(this.textBox5);
            this.tabPage3.Controls.Add(this.label38);
            this.tabPage3.Controls.Add(this.Loadbutton);
            this.tabPage3.Controls.Add(this.button3);
            this.tabPage3.Controls.Add(this.button9);
            this.tabPage3.Controls.Add(this.button4);
            this.tabPage3.Controls.Add(this.button7);
            this.tabPage3.Controls.Add(this.button2);
            this.tabPage3.Controls.Add(this.button8);
            this.tabPage3.Controls.Add(this.button11);
            this.tabPage3.Controls.Add(this.comboBox6);
            this.tabPage3.Controls.Add(this.linkLabel1);
            this.tabPage3.Controls.Add(this.linkLabel2);
            this.tabPage3.Controls.Add(this.label23);
            this.tabPage3.Controls.Add(this.label24);
            this.tabPage3.Controls.Add(this.label26);
            this.tabPage3.Controls.Add(this.label27);
            this.tabPage3.Controls.Add(this.groupBox1);
            this.tabPage3.Controls.Add(this.groupBox2);
            this.tabPage3.Controls.Add(this.button14);
            this.tabPage3.Controls.Add(this.button31);
            this.tabPage3.Controls.Add(this.label12);
            this.tabPage3.Controls.Add(this.textBox3);
            this.tabPage3.Controls.Add(this.label29);
            this.tabPage3.Controls.Add(this.textBox6);
            this.tabPage3.Controls.Add(this.checkBox3);
            this.tabPage3.Controls.Add(this.label41);
            this.tabPage3.Controls.Add(this.label40);
            this.tabPage3.Controls.Add(this.dataGridView7);
            this.tabPage3.Padding = new Padding(3);
            this.tabPage3.Location = new Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new Size(892, 572);
            this.tabPage3.Text = "Reader Setting";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.dataGridView2);
            this.tabPage5.Controls.Add(this.Start);
            this.tabPage5.Controls.Add(this.Stopbutton);
            this.tabPage5.Controls.Add(this.button16);
            this.tabPage5.Controls.Add(this.checkBox2);
            this.tabPage5.Controls.Add(this.label35);
            this.tabPage5.Padding = new Padding(3);
            this.tabPage5.Location = new Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new Size(892, 572);
            this.tabPage5.Text = "Read Card";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.groupBox3);
            this.tabPage6.Padding = new Padding(3);
            this.tabPage6.Location = new Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new Size(892, 572);
            this.tabPage6.Text = "Firmware";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox5);
            this.tabPage1.Controls.Add(this.groupBox6);
            this.tabPage1.Controls.Add(this.button12);
            this.tabPage1.Controls.Add(this.label30);
            this.tabPage1.Controls.Add(this.tabControl2);
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new Size(892, 572);
            this.tabPage1.Text = "Frequency Test";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this.textBox12);
            this.tabPage2.Controls.Add(this.button6);
            this.tabPage2.Controls.Add(this.label18);
            this.tabPage2.Controls.Add(this.textBox2);
            this.tabPage2.Controls.Add(this.label48);
            this.tabPage2.Controls.Add(this.textBox13);
            this.tabPage2.Controls.Add(this.label25);
            this.tabPage2.Controls.Add(this.label49);
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new Size(892, 572);
            this.tabPage2.Text = "Command";
            // 
            // splitter1
            // 
            this.splitter1.Dock = DockStyle.Left;
            this.splitter1.Location = new Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new Size(3, 598);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripDropDownButton1});
            this.statusStrip1.Location = new Point(0, 598);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(900, 22);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(10, 15);
            this.label4.Name = "label4";
            this.label4.Text = "COM Port:";
            // 
            // COMPortcomboBox
            // 
            this.COMPortcomboBox.DropDownStyle = ComboBoxStyle.DropDown;
            this.COMPortcomboBox.Location = new Point(120, 12);
            this.COMPortcomboBox.Name = "COMPortcomboBox";
            this.COMPortcomboBox.Size = new Size(100, 21);
            // 
            // Connectionbutton
            // 
            this.Connectionbutton.Location = new Point(228, 10);
            this.Connectionbutton.Name = "Connectionbutton";
            this.Connectionbutton.Size = new Size(75, 23);
            this.Connectionbutton.Text = "Open";
            this.Connectionbutton.Click += new System.EventHandler(this.Connectionbutton_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = new Bitmap(typeof(Form1), "light_green.png");
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox1.Location = new Point(310, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(24, 24);
            this.pictureBox1.Click += new System.EventHandler(this.PictureBox1_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = new Bitmap(typeof(Form1), "light_red.png");
            this.pictureBox2.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox2.Location = new Point(340, 10);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(24, 24);
            this.pictureBox2.Visible = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new Point(370, 10);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(24, 24);
            this.pictureBox3.Visible = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new Point(400, 15);
            this.label22.Name = "label22";
            this.label22.Text = "ID:";
            this.label22.Visible = false;
            // 
            // textBox4
            // 
            this.textBox4.Location = new Point(430, 12);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new Size(100, 20);
            this.textBox4.Visible = false;
            this.textBox4.TextChanged += new System.EventHandler(this.TextBox4_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(10, 48);
            this.label3.Name = "label3";
            this.label3.Text = "Model:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(120, 48);
            this.label16.Name = "label16";
            this.label16.Text = "";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new Point(230, 48);
            this.label39.Name = "label39";
            this.label39.Text = "RFC";
            this.label39.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(10, 76);
            this.label13.Name = "label13";
            this.label13.Text = "Version:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new Point(120, 76);
            this.label21.Name = "label21";
            this.label21.Text = "";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(10, 104);
            this.label9.Name = "label9";
            this.label9.Text = "Power (dBm):";
            // 
            // PowerBar
            // 
            this.PowerBar.LargeChange = 1;
            this.PowerBar.Location = new Point(120, 101);
            this.PowerBar.Maximum = 30;
            this.PowerBar.Minimum = 0;
            this.PowerBar.Name = "PowerBar";
            this.PowerBar.Size = new Size(180, 17);
            this.PowerBar.SmallChange = 1;
            this.PowerBar.Value = 30;
            this.PowerBar.Scroll += new ScrollEventHandler(this.PowerBar_Scroll);
            // 
            // Powerlabel
            // 
            this.Powerlabel.AutoSize = true;
            this.Powerlabel.Location = new Point(305, 104);
            this.Powerlabel.Name = "Powerlabel";
            this.Powerlabel.Text = "30";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new Point(10, 132);
            this.label28.Name = "label28";
            this.label28.Text = "Sensitivity (dBm):";
            // 
            // DbBar
            // 
            this.DbBar.LargeChange = 1;
            this.DbBar.Location = new Point(120, 129);
            this.DbBar.Maximum = 90;
            this.DbBar.Minimum = 0;
            this.DbBar.Name = "DbBar";
            this.DbBar.Size = new Size(180, 17);
            this.DbBar.Value = 60;
            this.DbBar.Scroll += new ScrollEventHandler(this.DbBar_Scroll);
            // 
            // Dblabel
            // 
            this.Dblabel.AutoSize = true;
            this.Dblabel.Location = new Point(305, 132);
            this.Dblabel.Name = "Dblabel";
            this.Dblabel.Text = "-60";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(10, 160);
            this.label8.Name = "label8";
            this.label8.Text = "Area:";
            // 
            // AreacomboBox
            // 
            this.AreacomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.AreacomboBox.Location = new Point(120, 157);
            this.AreacomboBox.Name = "AreacomboBox";
            this.AreacomboBox.Size = new Size(120, 21);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new Point(10, 188);
            this.label19.Name = "label19";
            this.label19.Text = "Group:";
            // 
            // GroupcomboBox
            // 
            this.GroupcomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.GroupcomboBox.Location = new Point(120, 185);
            this.GroupcomboBox.Name = "GroupcomboBox";
            this.GroupcomboBox.Size = new Size(120, 21);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(10, 216);
            this.label2.Name = "label2";
            this.label2.Text = "Delay (s):";
            // 
            // comboBox4
            // 
            this.comboBox4.DropDownStyle = ComboBoxStyle.DropDown;
            this.comboBox4.Location = new Point(120, 213);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new Size(120, 21);
            this.comboBox4.TextChanged += new System.EventHandler(this.ComboBox4_TextChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new Point(10, 244);
            this.label20.Name = "label20";
            this.label20.Text = "RS485 Output:";
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox2.Location = new Point(120, 241);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new Size(120, 21);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(10, 272);
            this.label7.Name = "label7";
            this.label7.Text = "WG Output:";
            // 
            // comboBox5
            // 
            this.comboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox5.Location = new Point(120, 269);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new Size(120, 21);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(10, 300);
            this.label6.Name = "label6";
            this.label6.Text = "WG Offset Byte:";
            // 
            // comboBox3
            // 
            this.comboBox3.DropDownStyle = ComboBoxStyle.DropDown;
            this.comboBox3.Location = new Point(120, 297);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new Size(120, 21);
            this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.ComboBox3_SelectedIndexChanged);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new Point(10, 328);
            this.label34.Name = "label34";
            this.label34.Text = "WG Offset Bit:";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDown;
            this.comboBox1.Location = new Point(120, 325);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(120, 21);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new Point(10, 356);
            this.label37.Name = "label37";
            this.label37.Text = "Same card time:";
            this.label37.Visible = false;
            // 
            // textBox5
            // 
            this.textBox5.Location = new Point(120, 353);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new Size(60, 20);
            this.textBox5.Visible = false;
            this.textBox5.TextChanged += new System.EventHandler(this.TextBox5_TextChanged);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new Point(185, 356);
            this.label38.Name = "label38";
            this.label38.Text = "x 100 ms";
            this.label38.Visible = false;
            // 
            // Loadbutton
            // 
            this.Loadbutton.Location = new Point(10, 385);
            this.Loadbutton.Name = "Loadbutton";
            this.Loadbutton.Size = new Size(80, 25);
            this.Loadbutton.Text = "Read";
            this.Loadbutton.Click += new System.EventHandler(this.Loadbutton_Click);
            // 
            // button3
            // 
            this.button3.Location = new Point(93, 385);
            this.button3.Name = "button3";
            this.button3.Size = new Size(80, 25);
            this.button3.Text = "Write";
            this.button3.Click += new System.EventHandler(this.Button3_Click);
            // 
            // button9
            // 
            this.button9.Location = new Point(176, 385);
            this.button9.Name = "button9";
            this.button9.Size = new Size(80, 25);
            this.button9.Text = "Write + Match";
            this.button9.Click += new System.EventHandler(this.Button9_Click);
            // 
            // button4
            // 
            this.button4.Location = new Point(259, 385);
            this.button4.Name = "button4";
            this.button4.Size = new Size(80, 25);
            this.button4.Text = "Write + Match";
            this.button4.Visible = false;
            this.button4.Click += new System.EventHandler(this.Button4_Click);
            // 
            // button7
            // 
            this.button7.Location = new Point(10, 415);
            this.button7.Name = "button7";
            this.button7.Size = new Size(80, 25);
            this.button7.Text = "Save";
            this.button7.Click += new System.EventHandler(this.Button7_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(93, 415);
            this.button2.Name = "button2";
            this.button2.Size = new Size(80, 25);
            this.button2.Text = "Load";
            this.button2.Click += new System.EventHandler(this.Button2_Click);
            // 
            // button8
            // 
            this.button8.Location = new Point(176, 415);
            this.button8.Name = "button8";
            this.button8.Size = new Size(80, 25);
            this.button8.Visible = false;
            // 
            // button11
            // 
            this.button11.Location = new Point(259, 415);
            this.button11.Name = "button11";
            this.button11.Size = new Size(80, 25);
            this.button11.Visible = false;
            // 
            // comboBox6
            // 
            this.comboBox6.DropDownStyle = ComboBoxStyle.DropDown;
            this.comboBox6.Location = new Point(10, 450);
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.Size = new Size(120, 21);
            this.comboBox6.Visible = false;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new Point(140, 453);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Visible = false;
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new Point(210, 453);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Visible = false;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new Point(10, 480);
            this.label23.Name = "label23";
            this.label23.Visible = false;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new Point(80, 480);
            this.label24.Name = "label24";
            this.label24.Visible = false;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new Point(150, 480);
            this.label26.Name = "label26";
            this.label26.Visible = false;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new Point(220, 480);
            this.label27.Name = "label27";
            this.label27.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox5);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.comboBox13);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.comboBox14);
            this.groupBox1.Controls.Add(this.label33);
            this.groupBox1.Controls.Add(this.comboBox15);
            this.groupBox1.Controls.Add(this.comboBox16);
            this.groupBox1.Controls.Add(this.comboBox17);
            this.groupBox1.Controls.Add(this.comboBox18);
            this.groupBox1.Controls.Add(this.comboBox19);
            this.groupBox1.Location = new Point(350, 45);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(265, 130);
            this.groupBox1.Text = "Gen2";
            this.groupBox1.Visible = false;
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new Point(10, 18);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Text = "Gen2 R/W";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(10, 45);
            this.label14.Name = "label14";
            this.label14.Text = "Link freq:";
            // 
            // comboBox13
            // 
            this.comboBox13.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox13.Location = new Point(75, 42);
            this.comboBox13.Name = "comboBox13";
            this.comboBox13.Size = new Size(60, 21);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(10, 72);
            this.label15.Name = "label15";
            this.label15.Text = "Miller:";
            // 
            // comboBox14
            // 
            this.comboBox14.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox14.Location = new Point(75, 69);
            this.comboBox14.Name = "comboBox14";
            this.comboBox14.Size = new Size(60, 21);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new Point(10, 99);
            this.label33.Name = "label33";
            this.label33.Text = "Session:";
            // 
            // comboBox15
            // 
            this.comboBox15.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox15.Location = new Point(75, 96);
            this.comboBox15.Name = "comboBox15";
            this.comboBox15.Size = new Size(60, 21);
            // 
            // comboBox16
            // 
            this.comboBox16.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox16.Location = new Point(140, 42);
            this.comboBox16.Name = "comboBox16";
            this.comboBox16.Size = new Size(55, 21);
            // 
            // comboBox17
            // 
            this.comboBox17.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox17.Location = new Point(140, 69);
            this.comboBox17.Name = "comboBox17";
            this.comboBox17.Size = new Size(55, 21);
            // 
            // comboBox18
            // 
            this.comboBox18.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox18.Location = new Point(140, 96);
            this.comboBox18.Name = "comboBox18";
            this.comboBox18.Size = new Size(55, 21);
            // 
            // comboBox19
            // 
            this.comboBox19.DropDownStyle = ComboBoxStyle.DropDown;
            this.comboBox19.Location = new Point(200, 42);
            this.comboBox19.Name = "comboBox19";
            this.comboBox19.Size = new Size(55, 21);
            this.comboBox19.TextChanged += new System.EventHandler(this.ComboBox19_TextChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBox4);
            this.groupBox2.Controls.Add(this.checkBox1);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.comboBox10);
            this.groupBox2.Controls.Add(this.comboBox11);
            this.groupBox2.Controls.Add(this.label36);
            this.groupBox2.Controls.Add(this.comboBox9);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.comboBox12);
            this.groupBox2.Location = new Point(620, 45);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(265, 130);
            this.groupBox2.Text = "WG 472";
            this.groupBox2.Visible = false;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new Point(10, 18);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Text = "WG 472 R/W";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(130, 18);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Text = "Enable";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(10, 45);
            this.label10.Name = "label10";
            this.label10.Text = "Type";
            // 
            // comboBox10
            // 
            this.comboBox10.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox10.Location = new Point(75, 42);
            this.comboBox10.Name = "comboBox10";
            this.comboBox10.Size = new Size(85, 21);
            // 
            // comboBox11
            // 
            this.comboBox11.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox11.Location = new Point(165, 42);
            this.comboBox11.Name = "comboBox11";
            this.comboBox11.Size = new Size(85, 21);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new Point(10, 72);
            this.label36.Name = "label36";
            this.label36.Text = "Card time";
            // 
            // comboBox9
            // 
            this.comboBox9.DropDownStyle = ComboBoxStyle.DropDown;
            this.comboBox9.Location = new Point(75, 69);
            this.comboBox9.Name = "comboBox9";
            this.comboBox9.Size = new Size(85, 21);
            this.comboBox9.TextChanged += new System.EventHandler(this.ComboBox9_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(10, 99);
            this.label5.Name = "label5";
            this.label5.Text = "Send time";
            // 
            // comboBox12
            // 
            this.comboBox12.DropDownStyle = ComboBoxStyle.DropDown;
            this.comboBox12.Location = new Point(75, 96);
            this.comboBox12.Name = "comboBox12";
            this.comboBox12.Size = new Size(85, 21);
            this.comboBox12.TextChanged += new System.EventHandler(this.ComboBox12_TextChanged);
            // 
            // button14
            // 
            this.button14.Location = new Point(350, 185);
            this.button14.Name = "button14";
            this.button14.Size = new Size(85, 25);
            this.button14.Text = "Read Match";
            this.button14.Visible = false;
            this.button14.Click += new System.EventHandler(this.Button14_Click);
            // 
            // button31
            // 
            this.button31.Location = new Point(440, 185);
            this.button31.Name = "button31";
            this.button31.Size = new Size(85, 25);
            this.button31.Text = "Re-Match";
            this.button31.Visible = false;
            this.button31.Click += new System.EventHandler(this.Button31_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(535, 190);
            this.label12.Name = "label12";
            this.label12.Text = "Limit:";
            this.label12.Visible = false;
            // 
            // textBox3
            // 
            this.textBox3.Location = new Point(575, 187);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Size(45, 20);
            this.textBox3.Text = "300";
            this.textBox3.Visible = false;
            this.textBox3.TextChanged += new System.EventHandler(this.TextBox3_TextChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new Point(630, 190);
            this.label29.Name = "label29";
            this.label29.Text = "Retry:";
            this.label29.Visible = false;
            // 
            // textBox6
            // 
            this.textBox6.Location = new Point(670, 187);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new Size(35, 20);
            this.textBox6.Text = "3";
            this.textBox6.Visible = false;
            this.textBox6.TextChanged += new System.EventHandler(this.TextBox6_TextChanged);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new Point(715, 189);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Text = "Unlock EU";
            this.checkBox3.Visible = false;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new Point(350, 218);
            this.label41.Name = "label41";
            this.label41.Text = "MVF1 = 0";
            this.label41.Visible = false;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new Point(450, 218);
            this.label40.Name = "label40";
            this.label40.Text = "MVF2 = 0";
            this.label40.Visible = false;
            // 
            // dataGridView7
            // 
            this.dataGridView7.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn1,
            this.Column15,
            this.dataGridViewTextBoxColumn21,
            this.dataGridViewTextBoxColumn22,
            this.dataGridViewTextBoxColumn23,
            this.dataGridViewTextBoxColumn24,
            this.Column17,
            this.Column18,
            this.Column19,
            this.Column16});
            this.dataGridView7.AllowUserToAddRows = false;
            this.dataGridView7.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView7.RowHeadersVisible = false;
            this.dataGridView7.Location = new Point(350, 240);
            this.dataGridView7.Name = "dataGridView7";
            this.dataGridView7.Size = new Size(535, 200);
            this.dataGridView7.Visible = false;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.HeaderText = "";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Width = 30;
            // 
            // Column15
            // 
            this.Column15.HeaderText = "No.";
            this.Column15.Name = "Column15";
            this.Column15.ReadOnly = true;
            this.Column15.Width = 55;
            // 
            // dataGridViewTextBoxColumn21
            // 
            this.dataGridViewTextBoxColumn21.HeaderText = "C1_1";
            this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            this.dataGridViewTextBoxColumn21.ReadOnly = true;
            this.dataGridViewTextBoxColumn21.Width = 55;
            // 
            // dataGridViewTextBoxColumn22
            // 
            this.dataGridViewTextBoxColumn22.HeaderText = "C2_1";
            this.dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            this.dataGridViewTextBoxColumn22.ReadOnly = true;
            this.dataGridViewTextBoxColumn22.Width = 55;
            // 
            // dataGridViewTextBoxColumn23
            // 
            this.dataGridViewTextBoxColumn23.HeaderText = "C3_1";
            this.dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            this.dataGridViewTextBoxColumn23.ReadOnly = true;
            this.dataGridViewTextBoxColumn23.Width = 55;
            // 
            // dataGridViewTextBoxColumn24
            // 
            this.dataGridViewTextBoxColumn24.HeaderText = "RP_1";
            this.dataGridViewTextBoxColumn24.Name = "dataGridViewTextBoxColumn24";
            this.dataGridViewTextBoxColumn24.ReadOnly = true;
            this.dataGridViewTextBoxColumn24.Width = 55;
            // 
            // Column17
            // 
            this.Column17.HeaderText = "C1_2";
            this.Column17.Name = "Column17";
            this.Column17.ReadOnly = true;
            this.Column17.Width = 55;
            // 
            // Column18
            // 
            this.Column18.HeaderText = "C2_2";
            this.Column18.Name = "Column18";
            this.Column18.ReadOnly = true;
            this.Column18.Width = 55;
            // 
            // Column19
            // 
            this.Column19.HeaderText = "C3_2";
            this.Column19.Name = "Column19";
            this.Column19.ReadOnly = true;
            this.Column19.Width = 55;
            // 
            // Column16
            // 
            this.Column16.HeaderText = "RP_2";
            this.Column16.Name = "Column16";
            this.Column16.ReadOnly = true;
            this.Column16.Width = 55;
            // 
            // dataGridView2
            // 
            this.dataGridView2.Columns.AddRange(new DataGridViewColumn[] {
            this.Items,
            this.Time,
            this.card_page,
            this.Column1,
            this.Column2,
            this.Column5,
            this.Column12,
            this.Column3,
            this.Column6,
            this.Column13,
            this.Column4,
            this.Column7,
            this.Column8,
            this.Column14,
            this.Column9,
            this.Column10,
            this.Column20,
            this.Column11,
            this.Count,
            this.CRC});
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.Location = new Point(8, 8);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Size = new Size(870, 470);
            // 
            // Items
            // 
            this.Items.HeaderText = "No.";
            this.Items.Name = "Items";
            this.Items.ReadOnly = true;
            this.Items.Width = 50;
            // 
            // Time
            // 
            this.Time.HeaderText = "Time";
            this.Time.Name = "Time";
            this.Time.ReadOnly = true;
            this.Time.Width = 150;
            // 
            // card_page
            // 
            this.card_page.HeaderText = "EPC";
            this.card_page.Name = "card_page";
            this.card_page.ReadOnly = true;
            this.card_page.Width = 200;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "TID";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 200;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "EPC WG26 (WG55)";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "EPC WG26 (ABA)";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column12
            // 
            this.Column12.HeaderText = "EPC WG26";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "EPC WG34 (WG55)";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "EPC WG34 (ABA)";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // Column13
            // 
            this.Column13.HeaderText = "EPC WG34";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "EPC WG66";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "TID WG26 (WG55)";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "TID WG26 (ABA)";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            // 
            // Column14
            // 
            this.Column14.HeaderText = "TID WG26";
            this.Column14.Name = "Column14";
            this.Column14.ReadOnly = true;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "TID WG34 (WG55)";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "TID WG34 (ABA)";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            // 
            // Column20
            // 
            this.Column20.HeaderText = "TID WG34";
            this.Column20.Name = "Column20";
            this.Column20.ReadOnly = true;
            // 
            // Column11
            // 
            this.Column11.HeaderText = "TID WG66";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            // 
            // Count
            // 
            this.Count.HeaderText = "Count";
            this.Count.Name = "Count";
            this.Count.ReadOnly = true;
            this.Count.Width = 50;
            // 
            // CRC
            // 
            this.CRC.HeaderText = "CRC";
            this.CRC.Name = "CRC";
            this.CRC.ReadOnly = true;
            this.CRC.Width = 60;
            // 
            // Start
            // 
            this.Start.Location = new Point(8, 488);
            this.Start.Name = "Start";
            this.Start.Size = new Size(80, 28);
            this.Start.Text = "Start";
            this.Start.Click += new System.EventHandler(this.Start_Click);
            // 
            // Stopbutton
            // 
            this.Stopbutton.Location = new Point(95, 488);
            this.Stopbutton.Name = "Stopbutton";
            this.Stopbutton.Size = new Size(80, 28);
            this.Stopbutton.Text = "Stop";
            this.Stopbutton.Click += new System.EventHandler(this.Stopbutton_Click);
            // 
            // button16
            // 
            this.button16.Location = new Point(182, 488);
            this.button16.Name = "button16";
            this.button16.Size = new Size(80, 28);
            this.button16.Text = "Clear";
            this.button16.Click += new System.EventHandler(this.Button16_Click);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new Point(280, 494);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Text = "Auto scroll";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new Point(380, 495);
            this.label35.Name = "label35";
            this.label35.Text = "SS:0";
            this.label35.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.textBox1);
            this.groupBox3.Controls.Add(this.button1);
            this.groupBox3.Controls.Add(this.progressBar1);
            this.groupBox3.Controls.Add(this.button5);
            this.groupBox3.Controls.Add(this.button10);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Location = new Point(10, 10);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(640, 135);
            this.groupBox3.Text = "Firmware Update";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(15, 30);
            this.label1.Name = "label1";
            this.label1.Text = "File:";
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(55, 27);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(480, 20);
            // 
            // button1
            // 
            this.button1.Location = new Point(545, 25);
            this.button1.Name = "button1";
            this.button1.Size = new Size(30, 23);
            this.button1.Text = "...";
            this.button1.Click += new System.EventHandler(this.Button1_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Step = 1;
            this.progressBar1.Location = new Point(55, 60);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(500, 23);
            // 
            // button5
            // 
            this.button5.Location = new Point(55, 95);
            this.button5.Name = "button5";
            this.button5.Size = new Size(80, 25);
            this.button5.Text = "Update";
            this.button5.Click += new System.EventHandler(this.Button5_Click);
            // 
            // button10
            // 
            this.button10.Location = new Point(145, 95);
            this.button10.Name = "button10";
            this.button10.Size = new Size(80, 25);
            this.button10.Text = "Erase";
            this.button10.Visible = false;
            this.button10.Click += new System.EventHandler(this.Button10_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(560, 100);
            this.label11.Name = "label11";
            this.label11.Text = "Ver 1.0";
            this.label11.Click += new System.EventHandler(this.Label11_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radioButton1);
            this.groupBox4.Controls.Add(this.radioButton2);
            this.groupBox4.Controls.Add(this.radioButton3);
            this.groupBox4.Location = new Point(10, 10);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(200, 100);
            this.groupBox4.Text = "Mode";
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new Point(15, 20);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Text = "TEST";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new Point(15, 45);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Text = "USER";
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new Point(15, 70);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Visible = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label31);
            this.groupBox5.Controls.Add(this.textBox7);
            this.groupBox5.Controls.Add(this.label32);
            this.groupBox5.Controls.Add(this.textBox8);
            this.groupBox5.Controls.Add(this.label42);
            this.groupBox5.Controls.Add(this.textBox9);
            this.groupBox5.Controls.Add(this.label43);
            this.groupBox5.Controls.Add(this.textBox10);
            this.groupBox5.Location = new Point(220, 10);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(300, 100);
            this.groupBox5.Text = "Frequency (kHz)";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new Point(10, 25);
            this.label31.Name = "label31";
            this.label31.Text = "F1:";
            // 
            // textBox7
            // 
            this.textBox7.Location = new Point(40, 22);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new Size(100, 20);
            this.textBox7.Text = "915250";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new Point(150, 25);
            this.label32.Name = "label32";
            this.label32.Text = "F2:";
            // 
            // textBox8
            // 
            this.textBox8.Location = new Point(180, 22);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new Size(100, 20);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new Point(10, 60);
            this.label42.Name = "label42";
            this.label42.Text = "F3:";
            // 
            // textBox9
            // 
            this.textBox9.Location = new Point(40, 57);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new Size(100, 20);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new Point(150, 60);
            this.label43.Name = "label43";
            this.label43.Text = "F4:";
            // 
            // textBox10
            // 
            this.textBox10.Location = new Point(180, 57);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new Size(100, 20);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label44);
            this.groupBox6.Controls.Add(this.textBox11);
            this.groupBox6.Controls.Add(this.label47);
            this.groupBox6.Controls.Add(this.textBox16);
            this.groupBox6.Location = new Point(530, 10);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(200, 100);
            this.groupBox6.Text = "Time";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new Point(10, 25);
            this.label44.Name = "label44";
            this.label44.Text = "Time (ms):";
            // 
            // textBox11
            // 
            this.textBox11.Location = new Point(80, 22);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new Size(80, 20);
            this.textBox11.Text = "1000";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new Point(10, 60);
            this.label47.Name = "label47";
            this.label47.Visible = false;
            // 
            // textBox16
            // 
            this.textBox16.Location = new Point(80, 57);
            this.textBox16.Name = "textBox16";
            this.textBox16.Size = new Size(80, 20);
            this.textBox16.Visible = false;
            // 
            // button12
            // 
            this.button12.Location = new Point(745, 20);
            this.button12.Name = "button12";
            this.button12.Size = new Size(80, 30);
            this.button12.Text = "Start";
            this.button12.Click += new System.EventHandler(this.Button12_Click);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new Point(745, 60);
            this.label30.Name = "label30";
            this.label30.Visible = false;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Controls.Add(this.tabPage7);
            this.tabControl2.Location = new Point(10, 120);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Size = new Size(870, 430);
            this.tabControl2.Visible = false;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.dataGridView3);
            this.tabPage4.Padding = new Padding(3);
            this.tabPage4.Location = new Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new Size(862, 404);
            this.tabPage4.Text = "TEST";
            // 
            // dataGridView3
            // 
            this.dataGridView3.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.dataGridView3.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView3.Dock = DockStyle.Fill;
            this.dataGridView3.Name = "dataGridView3";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "No.";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Frequency";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.dataGridView1);
            this.tabPage7.Padding = new Padding(3);
            this.tabPage7.Location = new Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new Size(862, 404);
            this.tabPage7.Text = "USER";
            // 
            // dataGridView1
            // 
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.Column21,
            this.Column22});
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            // 
            // Column21
            // 
            this.Column21.HeaderText = "No.";
            this.Column21.Name = "Column21";
            // 
            // Column22
            // 
            this.Column22.HeaderText = "Frequency";
            this.Column22.Name = "Column22";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new Point(10, 15);
            this.label17.Name = "label17";
            this.label17.Text = "Send (hex):";
            // 
            // textBox12
            // 
            this.textBox12.Location = new Point(100, 12);
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new Size(500, 20);
            // 
            // button6
            // 
            this.button6.Location = new Point(610, 10);
            this.button6.Name = "button6";
            this.button6.Size = new Size(75, 25);
            this.button6.Text = "Send";
            this.button6.Click += new System.EventHandler(this.Button6_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new Point(10, 45);
            this.label18.Name = "label18";
            this.label18.Text = "Timeout (ms):";
            // 
            // textBox2
            // 
            this.textBox2.Location = new Point(100, 42);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(80, 20);
            this.textBox2.Text = "100";
            this.textBox2.TextChanged += new System.EventHandler(this.TextBox2_TextChanged);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new Point(10, 75);
            this.label48.Name = "label48";
            this.label48.Text = "Receive:";
            // 
            // textBox13
            // 
            this.textBox13.ReadOnly = true;
            this.textBox13.Location = new Point(100, 72);
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new Size(500, 20);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new Point(10, 105);
            this.label25.Name = "label25";
            this.label25.Visible = false;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new Point(100, 105);
            this.label49.Name = "label49";
            this.label49.Visible = false;
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new ToolStripItem[] {
            this.timeToolStripMenuItem,
            this.countToolStripMenuItem,
            this.cardNumberTypeToolStripMenuItem});
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new Size(45, 20);
            this.toolStripDropDownButton1.Text = "View";
            // 
            // timeToolStripMenuItem
            // 
            this.timeToolStripMenuItem.Checked = true;
            this.timeToolStripMenuItem.CheckState = CheckState.Checked;
            this.timeToolStripMenuItem.Name = "timeToolStripMenuItem";
            this.timeToolStripMenuItem.Size = new Size(180, 22);
            this.timeToolStripMenuItem.Text = "Time";
            this.timeToolStripMenuItem.Click += new System.EventHandler(this.TimeToolStripMenuItem_Click);
            // 
            // countToolStripMenuItem
            // 
            this.countToolStripMenuItem.Checked = true;
            this.countToolStripMenuItem.CheckState = CheckState.Checked;
            this.countToolStripMenuItem.Name = "countToolStripMenuItem";
            this.countToolStripMenuItem.Size = new Size(180, 22);
            this.countToolStripMenuItem.Text = "Count";
            this.countToolStripMenuItem.Click += new System.EventHandler(this.CountToolStripMenuItem_Click);
            // 
            // cardNumberTypeToolStripMenuItem
            // 
            this.cardNumberTypeToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.wG55ToolStripMenuItem,
            this.aBAToolStripMenuItem,
            this.aLLToolStripMenuItem});
            this.cardNumberTypeToolStripMenuItem.Name = "cardNumberTypeToolStripMenuItem";
            this.cardNumberTypeToolStripMenuItem.Size = new Size(180, 22);
            this.cardNumberTypeToolStripMenuItem.Text = "Card number type";
            // 
            // wG55ToolStripMenuItem
            // 
            this.wG55ToolStripMenuItem.Name = "wG55ToolStripMenuItem";
            this.wG55ToolStripMenuItem.Size = new Size(100, 22);
            this.wG55ToolStripMenuItem.Text = "WG55";
            this.wG55ToolStripMenuItem.Click += new System.EventHandler(this.WG55ToolStripMenuItem_Click);
            // 
            // aBAToolStripMenuItem
            // 
            this.aBAToolStripMenuItem.Name = "aBAToolStripMenuItem";
            this.aBAToolStripMenuItem.Size = new Size(100, 22);
            this.aBAToolStripMenuItem.Text = "ABA";
            this.aBAToolStripMenuItem.Click += new System.EventHandler(this.ABAToolStripMenuItem_Click);
            // 
            // aLLToolStripMenuItem
            // 
            this.aLLToolStripMenuItem.Checked = true;
            this.aLLToolStripMenuItem.CheckState = CheckState.Checked;
            this.aLLToolStripMenuItem.Name = "aLLToolStripMenuItem";
            this.aLLToolStripMenuItem.Size = new Size(100, 22);
            this.aLLToolStripMenuItem.Text = "ALL";
            this.aLLToolStripMenuItem.Click += new System.EventHandler(this.ALLToolStripMenuItem_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileName = "";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(900, 620);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.statusStrip1);
            this.Name = "Form1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Stand-Alone RFID Reader Calibrator";
            this.tabControl1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            ((ISupportInitialize)(this.pictureBox3)).EndInit();
            ((ISupportInitialize)(this.dataGridView7)).EndInit();
            ((ISupportInitialize)(this.dataGridView2)).EndInit();
            ((ISupportInitialize)(this.dataGridView3)).EndInit();
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
