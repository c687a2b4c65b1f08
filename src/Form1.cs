/*
 * Drives an RFID reader through a native library called by P/Invoke, with all shared state in one
 * serial handle (Comport_serial) and one settings record (Devices_Info). The constructor builds
 * the controls, hides one tab, loads the message table from message.txt and fills the combo boxes
 * with their choices and defaults. The three Displaymesgbox methods look up a message row by
 * number, split it at its first comma into two lines and show it in a dialog, switching to the UI
 * thread with Invoke when called from a worker. Cmd_Thread runs one batch of reader commands
 * selected by the flags in Devices_Info, in a fixed order: stop, identity, writes, matching,
 * reads, firmware, raw command, frequency test, inventory and the card loop. Each stage runs only
 * while every earlier stage succeeded; at the end it reports a failure, refreshes the UI, stops
 * the timer, resets the flags and locks the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Text;



namespace Stand_Alone_RFID_Reader_Calibrator_Software
{
    public partial class Form1 : Form
    {
        // =======================   C# Dll Import ======================
        [DllImport(@"RFID DLL CODE.dll", EntryPoint = "Reader_Stop", CallingConvention = CallingConvention.Cdecl)]
        private static extern void Reader_Stop(IntPtr serialHandle, ref int flag);
        /// <summary>
        /// Like most setters here, Set_Power reports its outcome through the ref flag; Cmd_Thread
        /// counts only a flag of 1 as success (see Cmd_Check).
        /// </summary>
        [DllImport(@"RFID DLL CODE.dll", EntryPoint = "Set_Power", CallingConvention = CallingConvention.Cdecl)]
        private static extern void Set_Power(IntPtr serialHandle, byte Power_value, ref int flag);
        [DllImport(@"RFID DLL CODE.dll", EntryPoint = "Set_Sensitivity", CallingConvention = CallingConvention.Cdecl)]
        private static extern void Set_Sensitivity(IntPtr serialHandle, byte Db_value, ref int flag);
        [DllImport(@"RFID DLL CODE.dll", EntryPoint = "Set_Delay", CallingConvention = CallingConvention.Cdecl)]
        private static extern void Set_Delay(IntPtr serialHandle, int Delay_value, ref int flag);
        /// <summary>
        /// Freq holds Freq_Count frequency indices; Cmd_Thread always passes Max_Frequency entries
        /// from the band field, numbered 0 upward.
        /// </summary>
        [DllImport(@"RFID DLL CODE.dll", EntryPoint = "Set_Freq", CallingConvention = CallingConvention.Cdecl)]
        private static extern void Set_Freq(IntPtr serialHandle, int Freq_Count ,int[] Freq, ref int flag);
        [DllImport(@"RFID DLL CODE.dll", EntryPoint = "Set_Group_Area", CallingConvention = CallingConvention.Cdecl)]
        private static extern void Set_Group_Area(IntPtr serialHandle, byte Group_value, byte Area_value, ref int flag);
        [DllImport(@"RFID DLL CODE.dll", EntryPoint = "Set_Output", CallingConvention = CallingConvention.Cdecl)]
        private static extern void Set_Output(IntPtr serialHandle, byte Outputvalue1, byte Outputvalue2, ref int flag);
        [DllImport(@"RFID DLL CODE.dll", EntryPoint = "Set_Match", CallingConvention = CallingConvention.Cdecl)]
        private static extern void Set_Match(IntPtr serialHandle, ref int flag);
        /// <summary>
        /// data holds count frequency indices taken from Devices_Info.single_Matches; the measured
        /// results are fetched afterwards with Read_Parameter_Match.
        /// </summary>
        [DllImport(@"RFID DLL CODE.dll", EntryPoint = "Single_Match", CallingConvention = CallingConvention.Cdecl)]
        private static extern void Single_Match(IntPtr serialHandle, byte[] data, int count, ref int flag);
        /// <summary>
        /// Has no flag argument, so Cmd_Thread cannot check it and marks the RF as active right
        /// after the call.
        /// </summary>
        [DllImport(@"RFID DLL CODE.dll", EntryPoint = "Inventory", CallingConvention = CallingConvention.Cdecl)]
        private static extern void Inventory(IntPtr serialHandle);
        [DllImport(@"RFID DLL CODE.dll", EntryPoint = "Set_SameCardTime", CallingConvention = CallingConvention.Cdecl)]
        private static extern void Set_SameCardTime(IntPtr serialHandle,int same_card_time, ref int flag);
        [DllImport(@"RFID DLL CODE.dll", EntryPoint = "Set_Gen2", CallingConvention = CallingConvention.Cdecl)]
        private static extern void Set_Gen2(IntPtr serialHandle, int Link_Freq, int Miller, int Session, int Pilot_tone, int Tari, int Q, int Repeat_time, ref int flag);
        [DllImport(@"RFID DLL CODE.dll", EntryPoint = "Set_472_WG", CallingConvention = CallingConvention.Cdecl)]
        private static extern void Set_472_WG(IntPtr serialHandle, int En, int tag, int type, int card_time, int send_time, ref int flag);
        [DllImport(@"RFID DLL CODE.dll", EntryPoint = "Read_ID", CallingConvention = CallingConvention.Cdecl)]
        private static extern void Read_ID(IntPtr serialHandle, byte[] buff, ref int flag);
        [DllImport(@"RFID DLL CODE.dll", EntryPoint = "Read_Version", CallingConvention = CallingConvention.Cdecl)]
        private static extern void Read_Version(IntPtr serialHandle, byte[] buff, ref int flag);
        [DllImport(@"RFID DLL CODE.dll", EntryPoint = "Read_Parameter", CallingConvention = CallingConvention.Cdecl)]
        private static extern void Read_Parameter(IntPtr serialHandle, byte[] buff, ref int flag);
        [DllImport(@"RFID DLL CODE.dll", EntryPoint = "Check_RF_Setting", CallingConvention = CallingConvention.Cdecl)]
        private static extern void Check_RF_Setting(IntPtr serialHandle, byte[] buff, ref int flag);
        [DllImport(@"RFID DLL CODE.dll", EntryPoint = "RF_Update_Data", CallingConvention = CallingConvention.Cdecl)]
        private static extern void RF_Update_Data(IntPtr serialHandle, byte[] binch,int length, ref int flag);
        [DllImport(@"RFID DLL CODE.dll", EntryPoint = "RF_Update_Erase", CallingConvention = CallingConvention.Cdecl)]
        private static extern void RF_Update_Erase(IntPtr serialHandle, byte[] binch, ref int flag);
        /// <summary>
        /// Count comes back by reference and sizes the match array; Read_Match_Values reads buff as
        /// Count records of 10 bytes each.
        /// </summary>
        [DllImport(@"RFID DLL CODE.dll", EntryPoint = "Read_Parameter_Match", CallingConvention = CallingConvention.Cdecl)]
        private static extern void Read_Parameter_Match(IntPtr serialHandle, byte[] buff,ref int Count, ref int flag);
        [DllImport(@"RFID DLL CODE.dll", EntryPoint = "Read_SameCardTime", CallingConvention = CallingConvention.Cdecl)]
        private static extern void Read_SameCardTime(IntPtr serialHandle, byte[] buff, ref int flag);
        [DllImport(@"RFID DLL CODE.dll", EntryPoint = "Read_Gen2", CallingConvention = CallingConvention.Cdecl)]
        private static extern void Read_Gen2(IntPtr serialHandle, byte[] buff, ref int flag);
        [DllImport(@"RFID DLL CODE.dll", EntryPoint = "Read_472_WG", CallingConvention = CallingConvention.Cdecl)]
        private static extern void Read_472_WG(IntPtr serialHandle, byte[] buff, ref int flag);
        /// <summary>
        /// Used for every frequency test mode other than 2, passing the count, time and array taken
        /// from the stored TEST_Frequency_Info.
        /// </summary>
        [DllImport(@"RFID DLL CODE.dll", EntryPoint = "Set_TEST_Frequency", CallingConvention = CallingConvention.Cdecl)]
        private static extern void Set_TEST_Frequency(IntPtr serialHandle,int Frequency_count,uint Frequency_time,uint[] frequency, ref int flag);
        /// <summary>
        /// Used when TEST_Frequency_MODE_flag is 2; the whole TEST_Frequency_Info structure is
        /// passed by value.
        /// </summary>
        [DllImport(@"RFID DLL CODE.dll", EntryPoint = "Set_USER_Frequency", CallingConvention = CallingConvention.Cdecl)]
        private static extern void Set_USER_Frequency(IntPtr serialHandle, TEST_Frequency_Info tEST_Frequency_Info, ref int flag);
        /// <summary>
        /// Read_length works both ways: Cmd_Thread passes the receive buffer's capacity in and
        /// treats the value after the call as the number of bytes received.
        /// </summary>
        [DllImport(@"RFID DLL CODE.dll", EntryPoint = "Send_Cmd", CallingConvention = CallingConvention.Cdecl)]
        private static extern void Send_Cmd(IntPtr serialHandle, byte[] Send_buff, int Send_Len, byte[] Recv_buff, ref int Read_length, int timeout);
        /// <summary>
        /// Returns the serial handle that every other import takes as its first argument;
        /// Cmd_Thread treats IntPtr.Zero as "no port open" in its waiting loops.
        /// </summary>
        [DllImport(@"RFID DLL CODE.dll", EntryPoint = "Comport_Open", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr Comport_Open(string Comport, int BaudRate,int ReadTimeout_ms , int WriteTimeout_ms , ref int flag);
        [DllImport(@"RFID DLL CODE.dll", EntryPoint = "Comport_Close", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Comport_Close(IntPtr serialHandle);
        /// <summary>
        /// Returns its result through the ref CRC argument rather than a return value, computed
        /// over the first size bytes of buffer.
        /// </summary>
        [DllImport(@"RFID DLL CODE.dll", EntryPoint = "CRC16", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CRC16(byte[] buffer, int size, ref int CRC);
        /// <summary>
        /// Cmd_Thread's card loop treats a positive return as "data available" and then reads the
        /// frame length from the ref length argument.
        /// </summary>
        [DllImport(@"RFID DLL CODE.dll", EntryPoint = "Comport_Read", CallingConvention = CallingConvention.Cdecl)]
        private static extern int Comport_Read(IntPtr serialHandle, ref int length, byte[] buff);
        /// <summary>
        /// Cmd_Thread calls this right after Reader_Stop and before any further command in the
        /// batch.
        /// </summary>
        [DllImport(@"RFID DLL CODE.dll", EntryPoint = "Clear_TRX_FIFO", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Clear_TRX_FIFO(IntPtr serialHandle);

        // ===================================================================================
        //---------------------  Const Variable declarations ---------------------------------
        // ==================================================================================

        private const int message_X = 3;
        private const int message_Y = 100;
        private const int message_Z = 300;
        /// <summary>
        /// Sizes the Comport_ID character buffer.
        /// </summary>
        private const int Max_Comport_Len = 20;
        private const int Comport_ReadTimeout = 2;
        private const int Comport_WriteTimeout = 10;

        /// <summary>
        /// Number of group letters: GroupcomboBox gets A to Z, and a group read from the reader is
        /// reduced modulo this value so it always maps to a letter.
        /// </summary>
        private const int Max_Band = 26;
        /// <summary>
        /// Count of frequencies sent by Set_Freq; Cmd_Thread's shared buffer is Max_Frequency * 10
        /// = 520 bytes, room for one 10-byte match record per frequency.
        /// </summary>
        private const int Max_Frequency = 52;
        /// <summary>
        /// Accepted card frame lengths in the card loop: after the last 2 bytes are dropped, 26
        /// bytes give 24 hex characters (12 decoded bytes) and 50 give 48 characters (24 bytes).
        /// </summary>
        private const int EPC_OR_TID_LEN = 26;
        private const int EPC_AND_TID_LEN = 50;

        // ===================================================================================
        //----------------------- message variable declarations -------------------------------
        // ==================================================================================

        private string[] RF_Area_array = new String[16] { "Europe", "Japan", "USA", "China", "Korea", "Taiwan", "Indonesia", "Malaysia", "Singapore", "SouthAfrica", "Szok", "Philippines", "", "", "", "Xpecil" };
        /// <summary>
        /// Indexed by the 2-bit RS485 field (buff[6] &amp; 0x03), so its four entries cover every
        /// possible value.
        /// </summary>
        private string[] RF_RS485_Output_array = new String[4] { "Not output", "TID", "EPC", "EPC+TID" };
        /// <summary>
        /// Its single entry is both the first choice of comboBox5 and the text Cmd_Thread compares
        /// against to decide that Wiegand output is off.
        /// </summary>
        private string[] RF_WG_Output_en_array = new String[1] { "Not output" };
        /// <summary>
        /// Indexed by the 1-bit Wiegand type field, bit 3 of the output byte.
        /// </summary>
        private string[] RF_WG_Output_type_array = new String[2] { "EPC", "TID"};
        /// <summary>
        /// Indexed by the 3-bit length field (bits 4 to 6), so all eight values 0 to 7 have an
        /// entry; indexes 3 to 7 all read as "Not output".
        /// </summary>
        private string[] RF_WG_Output_len_array = new String[8] { "WG26", "WG34", "WG66", "Not output", "Not output", "Not output", "Not output", "Not output" };
        private string[] RF_Gen2_Link_Freq_array = new String[16] { "40KHz", "256KHz", "256KHz", "256KHz", "256KHz", "256KHz", "160KHz", "256KHz", "213KHz", "256KHz", "256KHz", "256KHz", "320KHz", "256KHz", "256KHz", "640KHz" };
        private string[] RF_Gen2_Miller_array = new String[4] { "FM0", "M2", "M4", "M8" };
        private string[] RF_Gen2_Session_array = new String[4] { "S0", "S1", "S2", "S3" };
        private string[] RF_Gen2_Pilot_tone_array = new String[2] { "SHORT", "LONG" };
        /// <summary>
        /// Only three entries, in the same order as comboBox17 is filled; Load_Init selects index 2
        /// by default.
        /// </summary>
        private string[] RF_Gen2_Tari_array = new String[3] { "6.25", "12.5", "25" };
        /// <summary>
        /// Entry n is "Qn" for n from 0 to 15; comboBox18 is filled from it and defaults to index
        /// 4, "Q4".
        /// </summary>
        private string[] RF_Gen2_Q_array = new String[16] { "Q0", "Q1", "Q2", "Q3", "Q4", "Q5", "Q6", "Q7", "Q8", "Q9", "Q10", "Q11", "Q12", "Q13", "Q14", "Q15" };

        private string[] Connectionbutton_array = new String[2] { "Open", "Close" };
        private string rs485_output_set_err1 = "";
        private string rs485_output_set_err2 = "";

        //------- ini variable ----------//
        private int baudrate = 9600;
        private DateTime timer_time = DateTime.Now;

        private string FileName_temp = "";
        private string message_temp = "";
        private string Filename = "";
        
        private string Area_Temp = "";
        private string Group_Temp = "";

        /// <summary>
        /// Reused as the frequency list for Set_Freq; Cmd_Thread rewrites only the first
        /// Max_Frequency entries before each call.
        /// </summary>
        private int[] band = new int[255];
        
        //------  bool variable declarations ------------//
        private bool Debug_msg_bool = false;
        /// <summary>
        /// volatile, so each read sees the latest value written by another thread instead of a
        /// cached copy.
        /// </summary>
        private volatile bool thread_break_flag = true; // thread break check

        private char[] Comport_ID = new char[Max_Comport_Len];

        //------- interger variable declarations ---------//
        
        private volatile int Time_temp_Second_temp = 0;

        
        /// <summary>
        /// These counters are volatile for the same reason: they can be touched from more than one
        /// thread.
        /// </summary>
        private volatile int card_temp_count = 0;
        private volatile int card_temp_AVG_count = 0;
        private volatile int card_temp_avg_seconds = 0;
        /// <summary>
        /// Indexed as [language, message number, character]; each row is a zero-terminated string,
        /// and Load_Init allocates it as 1 x 64 x 256.
        /// </summary>
        private char[,,] Message_Table;

        /// <summary>
        /// Selects the first dimension of Message_Table; Load_Init gives that dimension size 1, so
        /// only 0 is a valid value.
        /// </summary>
        private int Language_Type = 0;

        // ------ handle declarations ---------//
        private IntPtr Comport_serial = IntPtr.Zero;

        // ------ structure variable declarations ------//
        private Device_cmd_info Devices_Info;

        /// <summary>
        /// One Form2 instance is reused for every Displaymesgbox call; only its label text, title
        /// and layout change between uses.
        /// </summary>
        private Form2 message1 = new Form2();
        private Form3 message2 = new Form3();
        /// <summary>
        /// Not constructed here, yet Displaymesgbox2 uses it, so it has to be assigned before that
        /// method is called.
        /// </summary>
        private Form4 message3;
        private int UI_Count = 0;
        private int Debug_Count = 0;

        // ------ control declarations ------//
        private IContainer components;
        private TabPage tabPage1;
        private DataGridView dataGridView7;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private DataGridViewTextBoxColumn Column15;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private DataGridViewTextBoxColumn Column17;
        private DataGridViewTextBoxColumn Column18;
        private DataGridViewTextBoxColumn Column19;
        private DataGridViewTextBoxColumn Column16;
        private Button button31;
        private Button button14;
        private Button button8;
        private Button button7;
        private Button button2;
        private ComboBox comboBox6;
        private Label label27;
        private LinkLabel linkLabel2;
        private LinkLabel linkLabel1;
        private Label label26;
        private Label label24;
        private Label label23;
        private TabControl tabControl1;
        private TabPage tabPage3;
        private Label label4;
        private ComboBox COMPortcomboBox;
        private TextBox textBox4;
        private Label label22;
        private PictureBox pictureBox1;
        private Button Connectionbutton;
        private Label label3;
        private Label label13;
        private Label label9;
        private Button button9;
        private Label label28;
        private Button button3;
        private Label label8;
        private Button Loadbutton;
        private Label label19;
        private Label label21;
        private Label label2;
        private Label label20;
        private ComboBox comboBox2;
        private Label Powerlabel;
        private ComboBox AreacomboBox;
        private Label label16;
        private ComboBox GroupcomboBox;
        private Label Dblabel;
        private Label label7;
        private HScrollBar DbBar;
        private HScrollBar PowerBar;
        private TabPage tabPage5;
        private DataGridView dataGridView2;
        private Button button16;
        private Button Stopbutton;
        private Button Start;
        private TabPage tabPage6;
        private GroupBox groupBox3;
        private Label label1;
        private Button button10;
        private Button button1;
        private Label label11;
        private TextBox textBox1;
        private ProgressBar progressBar1;
        private Button button5;
        public System.Windows.Forms.Timer timer1;
        public SerialPort serialPort1;
        private Splitter splitter1;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private BackgroundWorker backgroundWorker1;
        private Label label6;
        private Label label34;
        private Label label33;
        private Label label14;
        private ComboBox comboBox3;
        private ComboBox comboBox1;
        private ComboBox comboBox4;
        private ComboBox comboBox5;
        private Label label15;
        private GroupBox groupBox1;
        private ComboBox comboBox19;
        private ComboBox comboBox18;
        private ComboBox comboBox17;
        private ComboBox comboBox16;
        private ComboBox comboBox15;
        private ComboBox comboBox14;
        private ComboBox comboBox13;
        private CheckBox checkBox5;
        private GroupBox groupBox2;
        private Label label36;
        private Label label5;
        private ComboBox comboBox12;
        private ComboBox comboBox9;
        private CheckBox checkBox4;
        private CheckBox checkBox1;
        private ComboBox comboBox10;
        private ComboBox comboBox11;
        private Label label10;
        private CheckBox checkBox2;
        private TabPage tabPage2;
        private Button button6;
        private Label label49;
        private Label label48;
        private TextBox textBox13;
        private TextBox textBox12;
        private Label label17;
        private Label label37;
        private TextBox textBox5;
        private Label label38;
        private Label label25;
        private Label label18;
        private TextBox textBox2;
        private StatusStrip statusStrip1;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem timeToolStripMenuItem;
        private ToolStripMenuItem countToolStripMenuItem;
        private ToolStripMenuItem cardNumberTypeToolStripMenuItem;
        private ToolStripMenuItem wG55ToolStripMenuItem;
        private ToolStripMenuItem aBAToolStripMenuItem;
        private ToolStripMenuItem aLLToolStripMenuItem;
        private Button button4;
        private Label label12;
        private TextBox textBox3;
        private Label label29;
        private TextBox textBox6;
        private Label label35;
        private DataGridViewTextBoxColumn Items;
        private DataGridViewTextBoxColumn Time;
        private DataGridViewTextBoxColumn card_page;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column12;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column13;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column14;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column20;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Count;
        private DataGridViewTextBoxColumn CRC;
        private Label label39;
        private Label label40;
        private Label label41;
        private Button button11;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        private CheckBox checkBox3;
        private TabControl tabControl2;
        private TabPage tabPage4;
        private TabPage tabPage7;
        private DataGridView dataGridView3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private GroupBox groupBox5;
        private GroupBox groupBox6;
        private TextBox textBox11;
        private Label label44;
        private TextBox textBox16;
        private Label label47;
        private TextBox textBox9;
        private Label label42;
        private TextBox textBox10;
        private Label label43;
        private TextBox textBox8;
        private Label label32;
        private TextBox textBox7;
        private Label label31;
        private GroupBox groupBox4;
        private RadioButton radioButton3;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private Label label30;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn Column21;
        private DataGridViewTextBoxColumn Column22;
        private Button button12;

        // Start of the program function

        public Form1()
        {
            // Must run first: hiding tabPage2 and Load_Init both touch controls that
            // InitializeComponent creates.
            InitializeComponent();

            // Setting Parent to null removes the page from its TabControl, so its tab is not
            // shown.
            tabPage2.Parent = null; // Hide tabpage2

            Load_Init();

           
        }
        /// <summary>
        /// Scans forward from index until it finds key and returns that position; for example
        /// "ab=c" with index 0 and key '=' gives 2. The loop has no bound, so an absent key ends in
        /// an IndexOutOfRangeException.
        /// </summary>
        private int Str_key(char[] buff, int index, char key)
        {
            int  f = index;
            while (true)
            {
                if (buff[f] == key) break;

                f++;
            }
            return f;
        }
        /// <summary>
        /// C-style length: counts characters up to the first '\0', so a buffer holding 'h','i','\0'
        /// gives 2. A buffer with no zero character throws IndexOutOfRangeException.
        /// </summary>
        private int Str_len_1(char[] buff)
        {
            int i = 0;
            while (true)
            {
                if (buff[i] == 0x00) break;

                i++;
            }

            return i;
        }
        /// <summary>
        /// Same zero-terminated count, applied to row index_1 of a 2-D array.
        /// </summary>
        private int Str_len_2(char[,] buff, int index_1)
        {

            int i = 0;
            while (true)
            {
                if (buff[index_1,i] == 0x00) break;

                i++;
            }

            return i;
        }
        /// <summary>
        /// Length of one Message_Table row; rows are zero-filled beyond the text that Load_Init
        /// copies in, so the scan stops at the end of the text.
        /// </summary>
        private int Str_len_3(char[,,] buff ,int index_1 , int index_2)
        {

            int i = 0;
            while (true)
            {
                if (buff[index_1,index_2,i] == 0x00) break;

                i++;
            }

            return i;
        }
        // UI display function as number
        delegate void UpdateUI(int mesg_value);
        /// <summary>
        /// Shows message row mesg_value in the Form2 dialog, modally. Through Invoke a worker
        /// thread blocks until the UI thread returns, and ShowDialog returns only when the box
        /// closes, so Cmd_Thread waits for the user.
        /// </summary>
        private void Displaymesgbox(int mesg_value)
        {
            if (this.InvokeRequired == true)
            {
                UpdateUI UI = new UpdateUI(Displaymesgbox);
                this.Invoke(UI, new object[] { mesg_value });
            }
            else
            {

                // Row 0 of the table holds the dialog title shared by all three message boxes.
                int len_temp = Str_len_3(Message_Table,Language_Type,0);
                // One extra slot leaves room for the terminator that each pass writes at title[i +
                // 1].
                char[] title = new char[len_temp+1];

                for (int i=0;i< len_temp;i++)
                {

                    title[i] = Message_Table[Language_Type, 0, i];
                    title[i+1] = '\0';

                }

                 string _title = new string(title,0, Str_len_1(title));

                 string buff1 = "";
                 string buff2 = "";
                 

                 // The message is split at its first comma: line one keeps the text up to and
                 // including the comma, line two the rest. For example "Port open failed,check
                 // cable" becomes "Port open failed," and "check cable" joined by "\n".
                 len_temp = Str_len_3(Message_Table, Language_Type, mesg_value);
                char[] msg = new char[len_temp + 1];
                char[] msg1 = new char[len_temp + 1];

                for (int i = 0; i < len_temp; i++)
                {
                    if (Message_Table[Language_Type, mesg_value, i] == ',')
                    {

                        // Copies i + 1 characters, so the comma itself ends up at the end of the
                        // first line.
                        for (int j = 0; j < (i + 1); j++)
                        {
                            msg1[j] = Message_Table[Language_Type, mesg_value, j];
                            msg1[j + 1] = '\0';
                        }

                        int y = 1;

                        // len_temp - i - 1 characters follow the comma, so this copies exactly the
                        // tail of the row.
                        for (int j = 0; j < (len_temp - i - 1); j++)
                        {
                            msg[j] = Message_Table[Language_Type, mesg_value, (i + y)];
                            msg[j + 1] = '\0';
                            y++;
                        }


                        buff1 = new string(msg1, 0, Str_len_1(msg1));
                        buff2 = new string(msg, 0, Str_len_1(msg));

                        buff1 = buff1 + "\n" + buff2;
                        // Stops at the first comma, so any later commas stay inside the second
                        // line.
                        break;
                    }
                    else
                    {
                        // Runs for each character before a comma is found; each pass rebuilds the
                        // whole row, so if no comma exists buff1 ends up as the full text on one
                        // line.
                        char[] buff = new char[len_temp+1];

                        for (int j = 0; j < len_temp; j++)
                        {
                            buff[j] = Message_Table[Language_Type, mesg_value, j];
                            buff[j + 1] = '\0';
                        }

                         buff1 = new string(buff, 0,Str_len_1(buff));                      

                         
                    }
                }

                message1.label2.Text = buff1;
                message1.Text = _title;

                // Layout is worked out from label2's size after the new text is set: the button
                // sits 15 px below the label, and the form is as wide as the label plus twice its
                // left margin and 130 px taller than the label.
                message1.button2.Location = new Point(message1.label2.Size.Width / 2 + 15, message1.label2.Location.Y + message1.label2.Size.Height + 15);
                message1.Size = new Size(message1.label2.Size.Width + message1.label2.Location.X + message1.label2.Location.X, message1.label2.Size.Height + 130);

                // Any exception from ShowDialog is caught and dropped, so the caller carries on as
                // if the box had been closed.
                try
                {
                    message1.ShowDialog();
                }
                catch (Exception)
                {
                }

            }

        }
        /// <summary>
        /// Same lookup and comma split as Displaymesgbox, shown in the two-button Form3 dialog;
        /// unlike Displaymesgbox there is no try around ShowDialog.
        /// </summary>
        private void Displaymesgbox1(int mesg_value)
        {
            if (this.InvokeRequired == true)
            {
                UpdateUI UI = new UpdateUI(Displaymesgbox1);
                this.Invoke(UI, new object[] { mesg_value });
            }
            else
            {

                // title "information"
                int  len_temp = Str_len_3(Message_Table, Language_Type, 0);
               
                char[] title = new char[len_temp + 1];

                for (int i = 0; i < len_temp; i++)
                {

                    title[i] = Message_Table[Language_Type, 0, i];
                    title[i + 1] = '\0';

                }

                string _title = new string(title, 0, Str_len_1(title));
                

                len_temp = Str_len_3(Message_Table, Language_Type, mesg_value);
                char[] msg = new char[len_temp + 1];
                char[] msg1 = new char[len_temp + 1];

                // Holds the length of the first line including its comma; it stays 0 when the row
                // has no comma, and that selects the whole-row branch further down.
                int x = 0;
                for (int i = 0; i < len_temp; i++)
                {
                    if (Message_Table[Language_Type, mesg_value, i] == ',')
                    {
                        

                        for (int j = 0; j < (i + 1); j++)
                        {
                            msg1[j] = Message_Table[Language_Type, mesg_value, j];
                            msg1[j + 1] = '\0';
                        }

                        x = (i+1) ;

                        int z = 1;

                        // Copies len_temp - i characters, one more than the visible tail, so the
                        // row's terminating zero lands in msg as well.
                        for (int j = 0; j < (len_temp - i); j++)
                        {
                            msg[j] = Message_Table[Language_Type, mesg_value, (i + z)];
                            msg[j + 1] = '\0';
                            z++;
                        }

                        break;
                    }
                    else
                    {
                        for (int j = 0; j < len_temp; j++)
                        {
                            msg[i] = '\0';
                        }
                       
                    }
                }

                string buff1 = "";

                // With a comma, the first x characters (through the comma) form line one; without
                // one, the whole row does.
                if (x!=0)
                {
                    char[] buff = new char[x + 1];

                    for (int j = 0; j < (x); j++)
                    {
                        buff[j] = Message_Table[Language_Type, mesg_value, j];
                        buff[j + 1] = '\0';
                    }

                    buff1 = new string(buff, 0, Str_len_1(buff));
                }
                else
                {
                    char[] buff = new char[len_temp + 1];

                    for (int j = 0; j < len_temp; j++)
                    {
                        buff[j] = Message_Table[Language_Type, mesg_value, j];
                        buff[j + 1] = '\0';
                    }

                    buff1 = new string(buff, 0, Str_len_1(buff));
                }

                
                string buff2;
                // msg is allocated with len_temp + 1 slots, so this branch is the one taken; when
                // no comma was found msg holds only zeros and buff2 comes out empty.
                if (msg.Length != 0)
                {
                    buff2 = new string(msg, 0, Str_len_1(msg));
                }
                else
                {
                    buff2 = "";
                }
              
                message2.label1.Text = buff1 + "\n" + buff2 +"         ";
                message2.Text = _title;
                // The form is as wide as the label plus twice its left margin; the two buttons
                // then sit on either side of the form's horizontal centre, button1 ending 20 px
                // left of it and button2 starting at it.
                message2.Size = new Size(message2.label1.Size.Width + message2.label1.Location.X * 2, message2.label1.Size.Height + 120);
                message2.button1.Location = new Point(message2.Size.Width / 2 - message2.button1.Size.Width-20, message2.label1.Location.Y + message2.label1.Size.Height + 5);
                message2.button2.Location = new Point(message2.Size.Width / 2 , message2.label1.Location.Y + message2.label1.Size.Height + 5);
                message2.ShowDialog();
            }

        }
        /// <summary>
        /// Carries all three arguments of Displaymesgbox2 when it has to be re-invoked on the UI
        /// thread.
        /// </summary>
        delegate void UpdateUI11(int mesg_value , bool ONOFF , string text );
        /// <summary>
        /// Same lookup and comma split, but shown in Form4 with Show, so the call returns at once
        /// while the box stays up. ONOFF decides whether Form4's button is shown, and text is not
        /// used in this body. tabControl1 is disabled and stays that way after the method returns.
        /// </summary>
        private void Displaymesgbox2(int mesg_value , bool ONOFF , string text)
        {
            if (this.InvokeRequired == true)
            {
                UpdateUI11 UI = new UpdateUI11(Displaymesgbox2);
                this.Invoke(UI, new object[] { mesg_value, ONOFF,text });
            }
            else
            {

                // title "information"
                int len_temp = Str_len_3(Message_Table, Language_Type, 0);

                char[] title = new char[len_temp + 1];

                for (int i = 0; i < len_temp; i++)
                {

                    title[i] = Message_Table[Language_Type, 0, i];
                    title[i + 1] = '\0';

                }

                string _title = new string(title, 0, Str_len_1(title));


                len_temp = Str_len_3(Message_Table, Language_Type, mesg_value);
                char[] msg = new char[len_temp + 1];
                char[] msg1 = new char[len_temp + 1];
                
                int x = 0;
                for (int i = 0; i < len_temp; i++)
                {
                    if (Message_Table[Language_Type, mesg_value, i] == ',')
                    {


                        for (int j = 0; j < (i + 1); j++)
                        {
                            msg1[j] = Message_Table[Language_Type, mesg_value, j];
                            msg1[j + 1] = '\0';
                        }

                        x = (i + 1);

                        int z = 1;

                        for (int j = 0; j < (len_temp - i); j++)
                        {
                            msg[j] = Message_Table[Language_Type, mesg_value, (i + z)];
                            msg[j + 1] = '\0';
                            z++;
                        }

                        break;
                    }
                    else
                    {
                        for (int j = 0; j < msg.Length; j++)
                        {
                            msg[j] = '\0';
                        }

                    }
                }

                string buff1 = "";

                if (x != 0)
                {
                    char[] buff = new char[x + 1];

                    // No terminator is written here: buff is newly allocated and so all zeros, and
                    // its last slot buff[x] stays '\0' for Str_len_1 to stop at.
                    for (int j = 0; j < (x); j++)
                    {
                        buff[j] = Message_Table[Language_Type, mesg_value, j];
                    }

                    buff1 = new string(buff, 0, Str_len_1(buff));
                }
                else
                {
                    char[] buff = new char[len_temp + 1];

                    for (int j = 0; j < len_temp; j++)
                    {
                        buff[j] = Message_Table[Language_Type, mesg_value, j];
                        buff[j + 1] = '\0';
                    }

                    buff1 = new string(buff, 0, Str_len_1(buff));
                }

              

                // Gives the text after the comma, or an empty string when there was none, since
                // msg was then cleared to zeros.
                string buff2 = new string(msg, 0, Str_len_1(msg));

                if (msg.Length != 0)
                {
                    message3.label1.Text = buff1 + "\n" + buff2;
                   
                   
                }
                else
                {
                    message3.label1.Text = buff1;
                   
                }

                message3.Text = _title;

                // With the button shown, check_temp_value is set, the final label text is kept in
                // message_temp, and the form gets taller by the button's height; the button is
                // placed 40 px below the label.
                if (ONOFF == true)
                {

                    message3.check_temp_value = true;
                    message_temp = message3.label1.Text;
                    message3.Size = new Size(message3.label1.Size.Width + message3.label1.Location.X + message3.label1.Location.X , 120 + message3.label1.Size.Height + message3.button1.Height);
                    message3.button1.Location = new Point(message3.label1.Size.Width / 2 +30, message3.label1.Location.Y + message3.label1.Size.Height + 40);
                    message3.button1.Visible = true;
                }
                else
                {
                    
                    message3.button1.Visible = false;
                    message3.Size = new Size(message3.label1.Size.Width + message3.label1.Location.X + message3.label1.Location.X , 120 + message3.label1.Size.Height);
                }
                
                // Disabling the tab control stops all tab input while the modeless box is up.
                tabControl1.Enabled = false;

                message3.Show();
                // Update repaints the form immediately instead of waiting for the next pass of the
                // message loop.
                message3.Update();

            }

        }

        /// <summary>
        /// Fills Message_Table from message.txt in the program folder, then loads the combo boxes
        /// with their choices and defaults and lists the serial ports. Each line of the file has
        /// the form "number=text".
        /// </summary>
        private void Load_Init()
        {
            //------ message table ------//
            Message_Table = new char[1, 64, 256];
            // The file is read as UTF-8; a missing file throws out of Load_Init and so out of the
            // Form1 constructor.
            foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "message.txt"), Encoding.UTF8))
            {
                // Lines without '=' and lines starting with '=' (key <= 0) are skipped.
                int key = line.IndexOf('=');
                if (key <= 0)
                    continue;
                // A key that is not a number makes Convert.ToInt32 throw; keys must lie from 0 to
                // 63 and the text must stay under 256 characters to fit the table. For example
                // "5=abc" has '=' at position 1 and stores 'a','b','c' at positions 0 to 2 of row
                // 5, with zeros after them.
                int index = System.Convert.ToInt32(line.Substring(0, key));
                for (int i = key + 1; i < line.Length; i++)
                    Message_Table[Language_Type, index, i - key - 1] = line[i];
            }

            //------ combo box items ------//
            for (int i = 0; i < RF_Area_array.Length; i++)
            {
                // Empty names are skipped, so the combo index drops below the array index after
                // the gap: array entries 12 to 14 are empty, so "Xpecil" at array index 15 becomes
                // combo item 12.
                if (RF_Area_array[i] != "")
                    AreacomboBox.Items.Add(RF_Area_array[i]);
            }
            // Adds one letter per group, 'A' for 0 up to 'Z' for Max_Band - 1 = 25.
            for (int i = 0; i < Max_Band; i++)
                GroupcomboBox.Items.Add(((char)('A' + i)).ToString());
            comboBox2.Items.AddRange(RF_RS485_Output_array);
            // comboBox5 ends up with 7 items: 0 is "Not output", 1 to 3 are EPC with WG26, WG34,
            // WG66, and 4 to 6 are TID with the same lengths; for example item 4 is "TID/WG26".
            comboBox5.Items.Add(RF_WG_Output_en_array[0]);
            for (int i = 0; i < RF_WG_Output_type_array.Length; i++)
            {
                // Only the first three length names are used; the remaining entries of the length
                // array all read "Not output".
                for (int j = 0; j < 3; j++)
                    comboBox5.Items.Add(RF_WG_Output_type_array[i] + "/" + RF_WG_Output_len_array[j]);
            }
            comboBox4.Items.AddRange(new object[] { "0.1", "0.2", "0.5", "1", "2", "5" });
            // Items are the integers 0 to 11, and the default below selects 1.
            for (int i = 0; i < 12; i++)
                comboBox3.Items.Add(i);
            comboBox10.Items.AddRange(RF_WG_Output_type_array);
            for (int j = 0; j < 3; j++)
                comboBox11.Items.Add(RF_WG_Output_len_array[j]);
            // Lists each distinct rate once, unlike RF_Gen2_Link_Freq_array, which repeats
            // "256KHz" across its 16 entries.
            comboBox13.Items.AddRange(new object[] { "40KHz", "160KHz", "213KHz", "256KHz", "320KHz", "640KHz" });
            comboBox14.Items.AddRange(RF_Gen2_Miller_array);
            comboBox15.Items.AddRange(RF_Gen2_Session_array);
            comboBox16.Items.AddRange(RF_Gen2_Pilot_tone_array);
            comboBox17.Items.AddRange(RF_Gen2_Tari_array);
            comboBox18.Items.AddRange(RF_Gen2_Q_array);

            AreacomboBox.SelectedIndex = 0;
            GroupcomboBox.SelectedIndex = 0;
            // Index 2 of RF_RS485_Output_array is "EPC".
            comboBox2.SelectedIndex = 2;
            comboBox5.SelectedIndex = 0;
            comboBox4.Text = "0.1";
            comboBox3.SelectedIndex = 1;
            comboBox10.SelectedIndex = 0;
            comboBox11.SelectedIndex = 0;
            comboBox9.Text = "10";
            comboBox12.Text = "100";
            comboBox13.Text = "256KHz";
            comboBox14.SelectedIndex = 1;
            comboBox15.SelectedIndex = 1;
            comboBox16.SelectedIndex = 0;
            // Index 2 of the Tari list is "25".
            comboBox17.SelectedIndex = 2;
            comboBox18.SelectedIndex = 4;
            comboBox19.Text = "1";

            //------ COM ports ------//
            COMPortcomboBox.Items.AddRange(SerialPort.GetPortNames());
            // With no ports found nothing is selected, because setting SelectedIndex to 0 on an
            // empty list would throw.
            if (COMPortcomboBox.Items.Count > 0)
                COMPortcomboBox.SelectedIndex = 0;

            SetMyForm_Light("RED");
        }

        // ===================================================================================
        //----------------------- command thread: the library calls -------------------------
        // ==================================================================================

        private bool Cmd_Check(string name, int flag)
        {
            // Logs the step as OK or NG through Debug_msg (gated by Debug_msg_bool) and returns
            // true only for a flag of exactly 1, so 0 or any other value counts as failure.
            Debug_msg(Debug_msg_bool, name + " : " + (flag == 1 ? "OK" : "NG"));
            return flag == 1;
        }

        /// <summary>
        /// Decodes ASCII bytes from index up to the first zero byte; Cmd_Thread reads the model
        /// name at offset 0 and the version at offset 32 of the same reply.
        /// </summary>
        private string Buff_Str(byte[] buff, int index)
        {
            int len = 0;
            while (buff[index + len] != 0x00)
                len++;
            return Encoding.ASCII.GetString(buff, index, len);
        }

        /// <summary>
        /// Fetches the match table and stores each 10-byte record as hex strings: bytes 0 to 2 are
        /// C1_1 to C3_1, bytes 3 and 4 a big-endian Reflected_Power_1, bytes 5 to 9 the same for
        /// the second set. For example, bytes 3 and 4 of 0x01 and 0x2C give 1*256 + 44 = 300,
        /// stored as "012C". buff must hold count * 10 bytes; Cmd_Thread's buffer has room for 52
        /// records.
        /// </summary>
        private bool Read_Match_Values(byte[] buff)
        {
            int flag = 0;
            int count = 0;
            Read_Parameter_Match(Comport_serial, buff, ref count, ref flag);
            if (!Cmd_Check("Read_Parameter_Match", flag))
                return false;
            // The array is replaced on every call, so its length always matches the count of the
            // latest read.
            Devices_Info.match_Value_Infos = new Match_Value_Info[count];
            for (int i = 0; i < count; i++)
            {
                int j = i * 10;
                Devices_Info.match_Value_Infos[i].C1_1 = buff[j].ToString("X2");
                Devices_Info.match_Value_Infos[i].C2_1 = buff[j + 1].ToString("X2");
                Devices_Info.match_Value_Infos[i].C3_1 = buff[j + 2].ToString("X2");
                Devices_Info.match_Value_Infos[i].Reflected_Power_1 = (buff[j + 3] * 256 + buff[j + 4]).ToString("X4");
                Devices_Info.match_Value_Infos[i].C1_2 = buff[j + 5].ToString("X2");
                Devices_Info.match_Value_Infos[i].C2_2 = buff[j + 6].ToString("X2");
                Devices_Info.match_Value_Infos[i].C3_2 = buff[j + 7].ToString("X2");
                Devices_Info.match_Value_Infos[i].Reflected_Power_2 = (buff[j + 8] * 256 + buff[j + 9]).ToString("X4");
            }//for
            // Pushes the new values to the screen only after all records are stored.
            Update_RF_Value_UI();
            return true;
        }

        /// <summary>
        /// Runs one batch of reader commands chosen by the flags in Devices_Info. The ok variable
        /// gates every stage, so the first failure skips everything after it; the exceptions are
        /// the same-card probe and the raw command, whose results never clear ok. RW_* flags use 1
        /// for read and 2 for write, while the other flags use 1 for "do it".
        /// </summary>
        private void Cmd_Thread()
        {
            int flag = 1;
            bool ok = true;
            // Shared reply buffer for every stage, sized for 52 match records of 10 bytes.
            byte[] buff = new byte[Max_Frequency * 10];

            //------ stop the reader before a command ------//
            if (Devices_Info.read_card_flag == 0)
            {
                Reader_Stop(Comport_serial, ref flag);
                ok = Cmd_Check("Reader_Stop", flag);
                Clear_TRX_FIFO(Comport_serial);
                Devices_Info.RF_Active_Status = false;
            }//if
            if (ok && Devices_Info.version_flag == 1)
            {
                Read_Version(Comport_serial, buff, ref flag);
                ok = Cmd_Check("Read_Version", flag);
                Devices_Info.Model_Name = Buff_Str(buff, 0);
                Devices_Info.Version_Name = Buff_Str(buff, 32);
                // The same-card read here only probes support: its flag never changes ok, and it
                // only drives SetMyForm_Samecard.
                Read_SameCardTime(Comport_serial, buff, ref flag);
                Cmd_Check("Read_SameCardTime", flag);
                SetMyForm_Samecard(flag == 1);
                // On a successful probe a flag still at 0 becomes 1, which makes the read stage
                // further down fetch the same-card time in this same run.
                if (flag == 1 && Devices_Info.RW_samecard_flag == 0)
                    Devices_Info.RW_samecard_flag = 1;
            }//if
            if (ok && Devices_Info.check_rf_setting_flag == 1)
            {
                Check_RF_Setting(Comport_serial, buff, ref flag);
                ok = Cmd_Check("Check_RF_Setting", flag);
                // Byte 0 of the reply equal to 1 means the parameters have changed; a successful
                // Set_Match below clears this flag again.
                Devices_Info.Parameter_Change_flag = (buff[0] == 1);
            }//if

            //------ write ------//
            if (ok && Devices_Info.set_power_flag == 1)
            {
                Set_Power(Comport_serial, (byte)Devices_Info.RF_Power, ref flag);
                ok = Cmd_Check("Set_Power", flag);
            }//if
            if (ok && Devices_Info.set_sensitivity_flag == 1)
            {
                // RF_Sensitivity is kept as a negative number, so it is negated before the byte
                // cast: -70 is sent as 70. The read stage does the reverse.
                Set_Sensitivity(Comport_serial, (byte)(0 - Devices_Info.RF_Sensitivity), ref flag);
                ok = Cmd_Check("Set_Sensitivity", flag);
            }//if
            if (ok && Devices_Info.set_delay_flag == 1)
            {
                Set_Delay(Comport_serial, Devices_Info.RF_Delay, ref flag);
                ok = Cmd_Check("Set_Delay", flag);
            }//if
            if (ok && Devices_Info.set_frequency_flag == 1)
            {
                // Always selects every frequency 0 to 51, whatever is chosen on screen.
                for (int i = 0; i < Max_Frequency; i++)
                    band[i] = i;
                Set_Freq(Comport_serial, Max_Frequency, band, ref flag);
                ok = Cmd_Check("Set_Freq", flag);
            }//if
            if (ok && Devices_Info.set_group_area_flag == 1)
            {
                Set_Group_Area(Comport_serial, (byte)Devices_Info.RF_Band, (byte)Devices_Info.RF_Area, ref flag);
                ok = Cmd_Check("Set_Group_Area", flag);
            }//if
            if (ok && Devices_Info.set_output_flag == 1)
            {
                // Packs the output settings into one byte: bits 0 and 1 RS485 mode, bit 2 Wiegand
                // enable, bit 3 type, bits 4 to 6 length. For example RS485 2, enable 1, type 0,
                // length 1 gives 2 | 4 | 0 | 16 = 22 (0x16).
                byte Outputvalue1 = (byte)(Devices_Info.RF_RS485_Output | (Devices_Info.RF_WG_Output_En << 2) | (Devices_Info.RF_WG_Output_Type << 3) | (Devices_Info.RF_WG_Output_Len << 4));
                // Second byte: the offset byte shifted left by 3, plus the offset bit in bits 0 to
                // 2; byte 2 and bit 5 give 16 + 5 = 21.
                byte Outputvalue2 = (byte)((Devices_Info.RF_WG_Offset_Byte << 3) | Devices_Info.RF_WG_Offset_Bit);
                Set_Output(Comport_serial, Outputvalue1, Outputvalue2, ref flag);
                ok = Cmd_Check("Set_Output", flag);
            }//if
            // The value 2 selects writing for the RW_* flags; the same flags set to 1 trigger the
            // reads below.
            if (ok && Devices_Info.RW_WG_472_flag == 2)
            {
                Set_472_WG(Comport_serial, Devices_Info.WG_472_En, Devices_Info.WG_472_Tag_Type, Devices_Info.WG_472_WG_Type, Devices_Info.WG_472_Card_Time, Devices_Info.WG_472_Send_Time, ref flag);
                ok = Cmd_Check("Set_472_WG", flag);
            }//if
            if (ok && Devices_Info.RW_Gen2_flag == 2)
            {
                Set_Gen2(Comport_serial, Devices_Info.Link_Freq, Devices_Info.Miller, Devices_Info.Session, Devices_Info.Pilot_tone, Devices_Info.Tari, Devices_Info.Q, Devices_Info.Repeat_time, ref flag);
                ok = Cmd_Check("Set_Gen2", flag);
            }//if
            if (ok && Devices_Info.RW_samecard_flag == 2)
            {
                Set_SameCardTime(Comport_serial, Devices_Info.RF_Samecard_Time, ref flag);
                ok = Cmd_Check("Set_SameCardTime", flag);
            }//if

            //------ match ------//
            if (ok && Devices_Info.write_Parameter_match_flag == 1)
            {
                Settimer();
                // A successful match also clears Parameter_Change_flag, which Check_RF_Setting
                // sets.
                Set_Match(Comport_serial, ref flag);
                ok = Cmd_Check("Set_Match", flag);
                if (ok)
                    Devices_Info.Parameter_Change_flag = false;
            }//if
            if (ok && Devices_Info.set_single_match_flag == 1)
            {
                Settimer();
                bool over = true;
                // Repeats the single match while any selected frequency is still at or above
                // Limit_Value on either reflected-power reading, up to Re_Try_Count passes; the
                // count is used up by each pass. For example with a limit of 300 and 3 tries, a
                // first reading of 0x0150 (336) forces a second pass, and readings of 0x0100 (256)
                // end the loop with 1 try left.
                while (ok && over && Devices_Info.single_Matches.Re_Try_Count > 0)
                {
                    Single_Match(Comport_serial, Devices_Info.single_Matches.Frequency_value, Devices_Info.single_Matches.Frequency_count, ref flag);
                    ok = Cmd_Check("Single_Match", flag) && Read_Match_Values(buff);
                    Devices_Info.single_Matches.Re_Try_Count--;
                    over = false;
                    for (int i = 0; ok && i < Devices_Info.single_Matches.Frequency_count; i++)
                    {
                        // Frequency values index match_Value_Infos directly, so each must be
                        // smaller than the record count just returned by Read_Parameter_Match.
                        Match_Value_Info row = Devices_Info.match_Value_Infos[Devices_Info.single_Matches.Frequency_value[i]];
                        if (System.Convert.ToUInt32(row.Reflected_Power_1, 16) >= Devices_Info.single_Matches.Limit_Value || System.Convert.ToUInt32(row.Reflected_Power_2, 16) >= Devices_Info.single_Matches.Limit_Value)
                            over = true;
                    }//for
                }//while
            }//if

            //------ read ------//
            if (ok && Devices_Info.read_Parameter_flag == 1)
            {
                Read_Parameter(Comport_serial, buff, ref flag);
                ok = Cmd_Check("Read_Parameter", flag);
                Devices_Info.RF_Power = buff[0];
                Devices_Info.RF_Sensitivity = 0 - buff[1];
                // The delay is big-endian and the string shows it divided by 1000: bytes 0x01 0xF4
                // give 500, shown as "0.5".
                Devices_Info.RF_Delay = buff[2] * 256 + buff[3];
                Devices_Info.RF_Delay_Str = (Devices_Info.RF_Delay / 1000.0).ToString();
                // The low nibble indexes the 16-entry area array; values 12 to 14 map to empty
                // names.
                Devices_Info.RF_Area = buff[4] & 0x0F;
                Devices_Info.RF_Area_Str = RF_Area_array[Devices_Info.RF_Area];
                // The modulo keeps the letter in range: a group of 27 becomes 1, shown as "B".
                Devices_Info.RF_Band = buff[5] % Max_Band;
                Devices_Info.RF_Band_Str = ((char)('A' + Devices_Info.RF_Band)).ToString();
                Devices_Info.RF_RS485_Output = buff[6] & 0x03;
                Devices_Info.RF_RS485_Output_Str = RF_RS485_Output_array[Devices_Info.RF_RS485_Output];
                Devices_Info.RF_WG_Output_En = (buff[6] >> 2) & 0x01;
                Devices_Info.RF_WG_Output_Type = (buff[6] >> 3) & 0x01;
                Devices_Info.RF_WG_Output_Len = (buff[6] >> 4) & 0x07;
                string wg_len = RF_WG_Output_len_array[Devices_Info.RF_WG_Output_Len];
                // Output shows as off when the enable bit is 0 or the length code is 3 to 7;
                // otherwise it reads like the combo entries, e.g. type 1 and length 2 give
                // "TID/WG66".
                if (Devices_Info.RF_WG_Output_En == 0 || wg_len == RF_WG_Output_en_array[0])
                    Devices_Info.RF_WG_Output_Str = RF_WG_Output_en_array[0];
                else
                    Devices_Info.RF_WG_Output_Str = RF_WG_Output_type_array[Devices_Info.RF_WG_Output_Type] + "/" + wg_len;
                // Reverses the packing used by Set_Output: 0x15 gives offset byte 2 and offset bit
                // 5.
                Devices_Info.RF_WG_Offset_Byte = buff[7] >> 3;
                Devices_Info.RF_WG_Offset_Bit = buff[7] & 0x07;
            }//if
            if (ok && Devices_Info.RW_WG_472_flag == 1)
            {
                Read_472_WG(Comport_serial, buff, ref flag);
                ok = Cmd_Check("Read_472_WG", flag);
                Devices_Info.WG_472_En = buff[0];
                Devices_Info.WG_472_Tag_Type = buff[1];
                Devices_Info.WG_472_WG_Type = buff[2];
                Devices_Info.WG_472_Card_Time = buff[3];
                // Send time comes as two big-endian bytes; the other fields are single bytes.
                Devices_Info.WG_472_Send_Time = buff[4] * 256 + buff[5];
            }//if
            if (ok && Devices_Info.RW_Gen2_flag == 1)
            {
                Read_Gen2(Comport_serial, buff, ref flag);
                ok = Cmd_Check("Read_Gen2", flag);
                Devices_Info.Link_Freq = buff[0];
                Devices_Info.Miller = buff[1];
                Devices_Info.Session = buff[2];
                Devices_Info.Pilot_tone = buff[3];
                Devices_Info.Tari = buff[4];
                Devices_Info.Q = buff[5];
                Devices_Info.Repeat_time = buff[6];
            }//if
            if (ok && Devices_Info.RW_samecard_flag == 1)
            {
                Read_SameCardTime(Comport_serial, buff, ref flag);
                ok = Cmd_Check("Read_SameCardTime", flag);
                Devices_Info.RF_Samecard_Time = buff[0];
            }//if
            if (ok && Devices_Info.read_parameter_match_flag == 1)
                ok = Read_Match_Values(buff);

            //------ firmware ------//
            if (ok && Devices_Info.update_erase_flag == 1)
            {
                // Erase-only job: message 14 is shown when it succeeds.
                RF_Update_Erase(Comport_serial, Devices_Info.Update_File, ref flag);
                ok = Cmd_Check("RF_Update_Erase", flag);
                if (ok)
                    Displaymesgbox(14);
            }//if
            // Firmware update: erase first, then send Update_File in 256-byte pieces. pieces is a
            // rounded-up division: a 1000-byte file gives (1000 + 255) / 256 = 4 pieces, the last
            // one 1000 - 768 = 232 bytes long.
            if (ok && Devices_Info.update_process_flag == 1)
            {
                RF_Update_Erase(Comport_serial, Devices_Info.Update_File, ref flag);
                ok = Cmd_Check("RF_Update_Erase", flag);
                int piece_len = 256;
                int pieces = (int)((Devices_Info.Update_File_Len + piece_len - 1) / piece_len);
                byte[] piece = new byte[piece_len];
                for (long i = 0; ok && i < Devices_Info.Update_File_Len; i += piece_len)
                {
                    // Only the last piece can be shorter than 256 bytes, and len tells the library
                    // how many bytes of piece to use.
                    int len = (int)Math.Min(piece_len, Devices_Info.Update_File_Len - i);
                    Array.Copy(Devices_Info.Update_File, i, piece, 0, len);
                    RF_Update_Data(Comport_serial, piece, len, ref flag);
                    // The loop stops at the first piece whose flag is not 1; Cmd_Check below then
                    // logs the whole transfer once, as a single step.
                    ok = (flag == 1);
                    Setbar(pieces);
                }//for
                ok = Cmd_Check("RF_Update_Data x " + pieces, flag);
                if (ok)
                {
                    // A final call with length 0 is logged as the end step; message 12 reports
                    // success and 13 failure.
                    RF_Update_Data(Comport_serial, piece, 0, ref flag);
                    Displaymesgbox(Cmd_Check("RF_Update_Data end", flag) ? 12 : 13);
                }//if
            }//if

            //------ raw command ------//
            if (ok && Devices_Info.cmd_flag == 1)
            {
                // Raw command: length goes in as the 256-byte capacity and comes back as the
                // received count. The check only logs, so a reply with no data does not set ok to
                // false.
                byte[] recv = new byte[256];
                int length = recv.Length;
                Send_Cmd(Comport_serial, Devices_Info.Cmd_Send_Buff, Devices_Info.Cmd_Send_Buff.Length, recv, ref length, Devices_Info.Cmd_timeout);
                Cmd_Check("Send_Cmd", length > 0 ? 1 : 0);
                // Exactly length bytes are kept, so Cmd_Recv_Buff has the reply's length for
                // Update_cmd_UI.
                Devices_Info.Cmd_Recv_Buff = new byte[length];
                Array.Copy(recv, Devices_Info.Cmd_Recv_Buff, length);
                Update_cmd_UI();
            }//if

            //------ frequency test ------//
            if (ok && Devices_Info.TEST_Frequency_flag)
            {
                TEST_Frequency_Info info = Devices_Info.tEST_Frequency_Info;
                // Mode 2 sends the whole user frequency structure; every other mode sends count,
                // time and frequency list through Set_TEST_Frequency.
                if (Devices_Info.TEST_Frequency_MODE_flag == 2)
                {
                    Set_USER_Frequency(Comport_serial, info, ref flag);
                    ok = Cmd_Check("Set_USER_Frequency", flag);
                }//if
                else
                {
                    Set_TEST_Frequency(Comport_serial, info.Frequency_count, info.Frequency_time, info.frequency, ref flag);
                    ok = Cmd_Check("Set_TEST_Frequency", flag);
                }//else
                if (ok)
                {
                    Frequency_test_UI(true);
                    // After a successful start the thread blocks, polling every 50 ms, until
                    // TEST_Frequency_flag is cleared from elsewhere or the handle is set to
                    // IntPtr.Zero; only then is the reader stopped.
                    while (Devices_Info.TEST_Frequency_flag && Comport_serial != IntPtr.Zero)
                        Thread.Sleep(50);
                    Reader_Stop(Comport_serial, ref flag);
                    Cmd_Check("Reader_Stop", flag);
                }//if
                // Runs whether the test started or not, so the UI leaves test mode even when the
                // start command fails.
                Frequency_test_UI(false);
            }//if

            //------ inventory and cards ------//
            if (ok && Devices_Info.inventory_flag == 1)
            {
                Inventory(Comport_serial);
                Debug_msg(Debug_msg_bool, "Inventory");
                Devices_Info.RF_Active_Status = true;
            }//if
            byte[] read_buff = new byte[256];
            // Card loop: runs while read_card_flag stays 1 and the port handle is nonzero, so
            // clearing either one ends it.
            while (ok && Devices_Info.read_card_flag == 1 && Comport_serial != IntPtr.Zero)
            {
                // A clear request from the UI is handled here, between frames, and then reset.
                if (Devices_Info.read_card_clear_flag == 1)
                {
                    Clear_UI();
                    Devices_Info.read_card_clear_flag = 0;
                }//if
                int length = 0;
                if (Comport_Read(Comport_serial, ref length, read_buff) > 0 && (length == EPC_OR_TID_LEN || length == EPC_AND_TID_LEN))
                {
                    // Only frames of 26 or 50 bytes get this far; the last 2 bytes are dropped and
                    // the rest are ASCII hex characters. A 26-byte frame gives 24 characters,
                    // decoded in pairs into 12 values; a non-hex character makes Convert.ToByte
                    // throw.
                    char[] text = new char[length - 2];
                    char[] temp = new char[text.Length / 2];
                    for (int i = 0; i < text.Length; i++)
                        text[i] = (char)read_buff[i];
                    for (int i = 0; i < temp.Length; i++)
                        temp[i] = (char)System.Convert.ToByte(new string(text, i * 2, 2), 16);
                    Update_Card_NUM_UI(new string(text), temp, text.Length);
                }//if
                else
                {
                    // A short sleep when nothing usable arrived keeps the loop from spinning at
                    // full speed.
                    Thread.Sleep(5);
                }//else
            }//while

            // The failure box (message 15) is shown only while the port is still open, so a port
            // closed during the run does not report a failure.
            if (!ok && Comport_serial != IntPtr.Zero)
                Displaymesgbox(15);
            // The screen is refreshed with the read parameters only when the whole batch
            // succeeded.
            if (ok && Devices_Info.read_Parameter_flag == 1)
                Update_RF_UI();
            Stoptimer();
            // Flag reset runs on the UI thread through a synchronous Invoke, so it is finished
            // before SetMyForm_Lock is called.
            this.Invoke(new UpdateUI6(ReSet_Devices_flag));
            SetMyForm_Lock();
        }
    }
}
