/*
 * Event handlers for the calibrator's main form. They save and load reader settings as an ini
 * file, choose a firmware bin file, check input boxes as the user types, and start device work.
 * Most device handlers first require pictureBox1.Image to equal pictureBox1.BackgroundImage;
 * otherwise they show message 22 and stop. They also return while message3 holds a Form4, so only
 * one such operation runs at a time. Each operation sets request flags on Devices_Info and then
 * starts Cmd_Thread on a background thread. Timer1_Tick refreshes the message3 text and closes it
 * when told to stop.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO;
namespace Stand_Alone_RFID_Reader_Calibrator_Software
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Writes the current settings to an ini file the user picks: a "[Setting]" header, then
        /// one key=value line for each control, in the fixed order that Button2_Click reads them
        /// back.
        /// </summary>
        private void Button7_Click(object sender, EventArgs e)
        {

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.InitialDirectory = "c:\\";
            saveFileDialog1.Filter = "ini files (*.ini)|*.ini";
            int Len;
            // The dialog title is copied one char at a time from row 41 of Message_Table for the
            // current Language_Type; Str_len_3 gives how many chars to take.
            Len = Str_len_3(Message_Table, Language_Type, 41);
            char[] Str = new char[Len];
            for (int i = 0; i < Len; i++)
                Str[i] = Message_Table[Language_Type, 41, i];
            String temp = new string(Str);

            saveFileDialog1.Title = temp;
            saveFileDialog1.FilterIndex = 1;
            if (saveFileDialog1.InitialDirectory == "" || saveFileDialog1.InitialDirectory == string.Empty)
            {
                saveFileDialog1.InitialDirectory = "c:\\";
            }
            // Copies the last chosen path into Folder and searches backwards for its last
            // backslash. The result is assigned to the form's openFileDialog1 field, not to the
            // local save dialog.
            char[] Folder = new char[Filename.Length];
            if (FileName_temp != "")
            {
                for (int i = 0; i < Filename.Length; i++)
                    Folder[i] = Filename[i];
                // The loop stops before index 0, so a backslash in the first position is never
                // found.
                for (int i = Filename.Length - 1; i > 0; i--)
                {
                    if (Folder[i] == '\\')
                    {
                        Folder[i + 1] = '\\';
                        break;
                    }
                }
                openFileDialog1.InitialDirectory = new string(Folder);

            }
            if (saveFileDialog1.ShowDialog(this) == DialogResult.Cancel)
                return;

            // Filename is the same field that Button10_Click and Button5_Click open as the update
            // file. After a save, those handlers read this ini path until a bin file is chosen
            // again.
            FileName_temp = saveFileDialog1.FileName;
            Filename = saveFileDialog1.FileName;
            // FileMode.Create replaces any existing file with the same name.
            FileStream m = new FileStream(Filename, FileMode.Create);
            byte[] getbyte = Encoding.Default.GetBytes("[Setting]");
            byte[] getbyte1 = Encoding.Default.GetBytes("\r\n");
            // The counts are fixed: "[Setting]" is 9 bytes and CRLF is 2 bytes in the single-byte
            // ANSI range of Encoding.Default.
            m.Write(getbyte, 0, 9);
            m.Write(getbyte1, 0, 2);

            // The key labels are encoded with Encoding.Default, the system ANSI code page. A file
            // written here may not read back the same under a different system code page.
            getbyte = Encoding.Default.GetBytes("功率=");
            m.Write(getbyte, 0, getbyte.Length);
            getbyte = Encoding.Default.GetBytes(PowerBar.Value.ToString());
            m.Write(getbyte, 0, getbyte.Length);
            m.Write(getbyte1, 0, 2);
            // The minus sign is written as part of the key, so the line reads like "...=-60" while
            // DbBar holds 60. Button2_Click drops that first char when loading.
            getbyte = Encoding.Default.GetBytes("靈敏度=-");
            m.Write(getbyte, 0, getbyte.Length);
            getbyte = Encoding.Default.GetBytes(DbBar.Value.ToString());
            m.Write(getbyte, 0, getbyte.Length);
            m.Write(getbyte1, 0, 2);
            getbyte = Encoding.Default.GetBytes("地區=");
            m.Write(getbyte, 0, getbyte.Length);
            getbyte = Encoding.Default.GetBytes(AreacomboBox.Text);
            m.Write(getbyte, 0, getbyte.Length);
            m.Write(getbyte1, 0, 2);
            getbyte = Encoding.Default.GetBytes("頻率組別=");
            m.Write(getbyte, 0, getbyte.Length);
            getbyte = Encoding.Default.GetBytes(GroupcomboBox.Text);
            m.Write(getbyte, 0, getbyte.Length);
            m.Write(getbyte1, 0, 2);
            getbyte = Encoding.Default.GetBytes("間隔時間=");
            m.Write(getbyte, 0, getbyte.Length);
            getbyte = Encoding.Default.GetBytes(comboBox4.Text);
            m.Write(getbyte, 0, getbyte.Length);
            m.Write(getbyte1, 0, 2);
            getbyte = Encoding.Default.GetBytes("唯根介面=");
            m.Write(getbyte, 0, getbyte.Length);
            getbyte = Encoding.Default.GetBytes(comboBox5.Text);
            m.Write(getbyte, 0, getbyte.Length);
            m.Write(getbyte1, 0, 2);
            getbyte = Encoding.Default.GetBytes("RS485=");
            m.Write(getbyte, 0, getbyte.Length);
            getbyte = Encoding.Default.GetBytes(comboBox2.Text);
            m.Write(getbyte, 0, getbyte.Length);
            m.Write(getbyte1, 0, 2);
            getbyte = Encoding.Default.GetBytes("Byte=");
            m.Write(getbyte, 0, getbyte.Length);
            getbyte = Encoding.Default.GetBytes(comboBox3.Text);
            m.Write(getbyte, 0, getbyte.Length);
            m.Write(getbyte1, 0, 2);
            getbyte = Encoding.Default.GetBytes("Bit=");
            m.Write(getbyte, 0, getbyte.Length);
            getbyte = Encoding.Default.GetBytes(comboBox1.Text);
            m.Write(getbyte, 0, getbyte.Length);
            m.Write(getbyte1, 0, 2);
            // The stream is closed only on this path. An exception from a Write above leaves it
            // open.
            m.Close();
        }

        /// <summary>
        /// Loads settings from "ini.ini" in the application base directory, not from the file
        /// chosen in Button7_Click. It returns silently when that file does not exist.
        /// </summary>
        private void Button2_Click(object sender, EventArgs e)
        {
            
            string Ini_path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ini.ini");
            if (!File.Exists(Ini_path))
                return;
            StreamReader sr = new StreamReader(Ini_path, Encoding.Default);
            String line;
            int count = 0;
            // Lines are matched to controls by position, not by key name. count picks the target
            // control, so the file must keep Button7_Click's line order.
            while ((line = sr.ReadLine()) != null)
            {
                // The buffer is one char longer than the line, so the value copied below ends with
                // an extra '\0'.
                char[] Str = new char[line.Length + 1];
                for (int i = 0; i < line.Length; i++)
                {
                    Str[i] = line[i];
                }
                int j;
                try
                {
                    // The value starts one char after the position Str_key returns for '='.
                    j = (Str_key(Str, 0, '=') + 1);
                    char[] Temp_char = new char[Str.Length - j];
                    for (int i = j; i < Str.Length; i++)
                        Temp_char[i - j] = Str[i];
                    // count moves on only after a line's value has been applied. A line that
                    // throws, such as a non-numeric value while count is 0 or a number outside the
                    // bar's Minimum..Maximum, is skipped, and the next line is tried for the same
                    // control.
                    if (count == 0)
                    {
                        int i = System.Convert.ToInt32(new string(Temp_char));
                        PowerBar.Value = i;
                        Powerlabel.Text = i + "";
                    }
                    else if (count == 1)
                    {
                        // Skips the first value char, the '-' written by Button7_Click. For
                        // example, "=-60" sets DbBar to 60 and the label to "-60".
                        int i = System.Convert.ToInt32(new string(Temp_char, 1, Temp_char.Length - 1));
                        DbBar.Value = i;
                        Dblabel.Text = "-" + i;
                    }
                    else if (count == 2)
                        AreacomboBox.Text = new string(Temp_char);
                    else if (count == 3)
                        GroupcomboBox.Text = new string(Temp_char);
                    else if (count == 4)
                        comboBox4.Text = new string(Temp_char);
                    else if (count == 5)
                        comboBox5.Text = new string(Temp_char);
                    else if (count == 6)
                        comboBox2.Text = new string(Temp_char);
                    else if (count == 7)
                        comboBox3.Text = new string(Temp_char);
                    else if (count == 8)
                        comboBox1.Text = new string(Temp_char);
                    // Lines after the ninth applied value still run through the loop but match no
                    // branch.
                    count++;
                }
                catch (Exception)
                {
                }
            }
            sr.Close();
        }

        /// <summary>
        /// Lets the user pick a firmware .bin file and stores its path in textBox1, Filename and
        /// FileName_temp for the update handlers.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {

            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            // The last chosen path in textBox1 becomes the starting folder, with C:\ used when it
            // is empty.
            if (textBox1.Text == "" || textBox1.Text == string.Empty)
            {
                openFileDialog1.InitialDirectory = "c:\\";
            }
            else
            {
                openFileDialog1.InitialDirectory = textBox1.Text;
            }

            openFileDialog1.Filter = "bin files (*.bin)|*.bin|All files (*.*)|*.*";
            int Len;
            Len = Str_len_3(Message_Table, Language_Type, 46);
            char[] Str = new char[Len];
            for (int i = 0; i < Len; i++)
                Str[i] = Message_Table[Language_Type, 46, i];
            String temp = new string(Str);

            openFileDialog1.Title = temp;
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.Multiselect = false;
            // Once a file has been chosen before, the start location is replaced by Filename,
            // which is a full file path rather than a folder.
            if (FileName_temp != "")
            {
                openFileDialog1.InitialDirectory = Filename;
            }
            if (openFileDialog1.ShowDialog(this) == DialogResult.Cancel)
                return;

            FileName_temp = openFileDialog1.FileName;
            textBox1.Text = openFileDialog1.FileName;
            Filename = openFileDialog1.FileName;
        }

        /// <summary>
        /// Starts a firmware erase. It reads the whole file at Filename into
        /// Devices_Info.Update_File, checks its trailing CRC, and only then hands update_erase_flag
        /// to Cmd_Thread.
        /// </summary>
        private void Button10_Click(object sender, EventArgs e)
        {
            if (Filename == "")
                return;
            if (pictureBox1.Image != pictureBox1.BackgroundImage)
            {
                Displaymesgbox(22);
                return;
            }
            if (message3 != null)
                return;
            if (message3 == null)
            {
                // message3 is created here and cleared in Timer1_Tick. While it is non-null, every
                // guarded handler returns at once.
                message3 = new Form4();
                Displaymesgbox2(30, true, "");
            }
            Wait_UI();
            try
            {
                BinaryReader Reader = new BinaryReader(File.Open(Filename, FileMode.Open));

                int i = 0;
                // The buffer is sized from the stream length, and bytes are read one at a time
                // until the position reaches that length.
                Devices_Info.Update_File = new byte[Reader.BaseStream.Length];
                Devices_Info.Update_File_Len = Reader.BaseStream.Length;
                while (Reader.BaseStream.Position < Reader.BaseStream.Length)
                {
                    Devices_Info.Update_File[i] = Reader.ReadByte();
                    i++;
                }
                Reader.Close();
                int CRC = 0;
                // The CRC covers everything except the last two bytes. Those two bytes hold the
                // expected value, high byte first. For example, a file ending 0x12 0x34 must give
                // a CRC of 0x1234 = 4660.
                CRC16(Devices_Info.Update_File, (int)(Devices_Info.Update_File_Len - 2), ref CRC);
                if (CRC == Devices_Info.Update_File[Devices_Info.Update_File_Len - 2] * 256 + Devices_Info.Update_File[Devices_Info.Update_File_Len - 1])
                {
                    Devices_Info.RF_Active_Status = true;
                    Devices_Info.update_erase_flag = 1;
                    // Settimer is called only after the CRC matches, just before the worker thread
                    // is started.
                    Settimer();
                    Thread thread = new Thread(Cmd_Thread) { IsBackground = true };
                    thread.Start();
                }
                else
                {
                    Displaymesgbox(18);
                    // On a CRC mismatch, message 18 is shown and the form goes through
                    // SetMyForm_Lock. No thread is started.
                    SetMyForm_Lock();
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Starts the firmware write. It is the same as Button10_Click except for three points: it
        /// first asks for confirmation (message 11), it clears RF_Active_Status, and it requests
        /// update_process_flag with progressBar1 reset to 0.
        /// </summary>
        private void Button5_Click(object sender, EventArgs e)
        {
            if (Filename == "")
                return;
            if (pictureBox1.Image != pictureBox1.BackgroundImage)
            {
                Displaymesgbox(22);
                return;
            }
            if (message3 != null)
                return;
            Displaymesgbox1(11);
            // message2.check_temp_value holds the user's answer to the confirmation shown by
            // Displaymesgbox1. A false answer ends the handler before message3 is created.
            if (!message2.check_temp_value)
                return;
            if (message3 == null)
            {
                message3 = new Form4();
                Displaymesgbox2(11, true, "");
            }
            Wait_UI();
            Devices_Info.RF_Active_Status = false;
            try
            {
                BinaryReader Reader = new BinaryReader(File.Open(Filename, FileMode.Open));

                int i = 0;
                Devices_Info.Update_File = new byte[Reader.BaseStream.Length];
                Devices_Info.Update_File_Len = Reader.BaseStream.Length;
                while (Reader.BaseStream.Position < Reader.BaseStream.Length)
                {
                    Devices_Info.Update_File[i] = Reader.ReadByte();
                    i++;
                }
                Reader.Close();
                int CRC = 0;
                CRC16(Devices_Info.Update_File, (int)(Devices_Info.Update_File_Len - 2), ref CRC);
                if (CRC == Devices_Info.Update_File[Devices_Info.Update_File_Len - 2] * 256 + Devices_Info.Update_File[Devices_Info.Update_File_Len - 1])
                {
                    Devices_Info.update_process_flag = 1;
                    progressBar1.Value = 0;
                    Settimer();
                    Thread thread = new Thread(Cmd_Thread) { IsBackground = true };
                    thread.Start();

                }
                else
                {
                    Displaymesgbox(18);
                    SetMyForm_Lock();
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Requests only a read of the match parameters. The current textBox3 limit is passed so
        /// the worker can compare results against it.
        /// </summary>
        private void Button14_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image != pictureBox1.BackgroundImage)
            {
                Displaymesgbox(22);
                return;
            }
            if (message3 != null)
                return;

            if (message3 == null)
            {
                message3 = new Form4();
                Displaymesgbox2(24, false, "");
            }
            Wait_UI();
            Devices_Info.RF_Active_Status = true;
            Devices_Info.read_parameter_match_flag = 1;
            // TryParse leaves Limit_Value at 0 when textBox3 does not hold an integer.
            int.TryParse(textBox3.Text, out Devices_Info.single_Matches.Limit_Value);
            Thread thread = new Thread(Cmd_Thread) { IsBackground = true };
            thread.Start();
        }

        /// <summary>
        /// Collects the ticked rows of dataGridView7 as frequency indexes and, after confirmation,
        /// requests a single-match run that reads the match parameters back afterwards.
        /// </summary>
        private void Button31_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image != pictureBox1.BackgroundImage)
            {
                Displaymesgbox(22);
                return;
            }
            if (message3 != null)
                return;
            Devices_Info.single_Matches.Frequency_value = new byte[Max_Frequency];
            int i = 0;
            // Frequency_value receives the grid row index of each ticked row, packed from position
            // 0. For example, ticks on rows 0 and 3 give [0, 3] and Frequency_count 2.
            for (int j = 0; j < dataGridView7.Rows.Count; j++)
            {
                // EditedFormattedValue also counts a checkbox whose click has not yet been
                // committed to the cell.
                if (dataGridView7.Rows[j].Cells[0].EditedFormattedValue.ToString() == "True")
                {
                    Devices_Info.single_Matches.Frequency_value[i] = (byte)j;
                    i++;
                    Devices_Info.single_Matches.Frequency_count = i;
                }
            }

            // With no ticked row nothing is sent, and Frequency_count keeps its earlier value.
            if (i > 0)
            {
                Displaymesgbox1(38);
                if (!message2.check_temp_value)
                    return;
                if (message3 == null)
                {
                    message3 = new Form4();
                    Displaymesgbox2(58, true, "");
                }
                Wait_UI();
                Devices_Info.RF_Active_Status = true;
                Devices_Info.set_single_match_flag = 1;
                Devices_Info.read_parameter_match_flag = 1;
                // Re_Try_Count comes from textBox6 (limited to 0..99) and is shown after the
                // elapsed time by Timer1_Tick while set_single_match_flag is set.
                int.TryParse(textBox6.Text, out Devices_Info.single_Matches.Re_Try_Count);
                int.TryParse(textBox3.Text, out Devices_Info.single_Matches.Limit_Value);
                Thread thread = new Thread(Cmd_Thread) { IsBackground = true };
                thread.Start();
            }
        }

        /// <summary>
        /// Reads the device state: version, RF setting check, parameters and match parameters.
        /// Connectionbutton_Click also calls it after a successful port open.
        /// </summary>
        private void Loadbutton_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image != pictureBox1.BackgroundImage)
            {
                Displaymesgbox(22);
                return;
            }
            if (message3 != null)
                return;
            if (message3 == null)
            {
                message3 = new Form4();
                Displaymesgbox2(24, false, "");
            }
            Wait_UI();
            Devices_Info.RF_Active_Status = true;
            Devices_Info.version_flag = 1;
            Devices_Info.check_rf_setting_flag = 1;
            Devices_Info.read_Parameter_flag = 1;
            Devices_Info.read_parameter_match_flag = 1;
            int.TryParse(textBox3.Text, out Devices_Info.single_Matches.Limit_Value);
            // Flag value 1 here requests a read of these options, while the write handlers use 2.
            // An unchecked box leaves its flag at whatever value it already holds.
            if (checkBox4.Checked)
                Devices_Info.RW_WG_472_flag = 1;
            if (checkBox5.Checked)
                Devices_Info.RW_Gen2_flag = 1;
            if (textBox5.Visible)
                Devices_Info.RW_samecard_flag = 1;
            Thread thread = new Thread(Cmd_Thread) { IsBackground = true };
            thread.Start();
        }

        /// <summary>
        /// Writes the form settings to the reader. It requests version and parameter reads, the
        /// parameter write, every set_* step, a match-parameter read and an inventory, all handled
        /// by Cmd_Thread.
        /// </summary>
        private void Button3_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image != pictureBox1.BackgroundImage)
            {
                Displaymesgbox(22);
                return;
            }
            if (message3 != null)
                return;
            if (message3 == null)
            {
                message3 = new Form4();
                Displaymesgbox2(30, false, "");
            }
            Wait_UI();
            Devices_Info.RF_Active_Status = true;
            Devices_Info.version_flag = 1;
            Devices_Info.read_Parameter_flag = 1;
            Devices_Info.write_Parameter_flag = 1;
            Devices_Info.set_power_flag = 1;
            Devices_Info.set_sensitivity_flag = 1;
            Devices_Info.set_delay_flag = 1;
            Devices_Info.set_frequency_flag = 1;
            Devices_Info.set_group_area_flag = 1;
            Devices_Info.set_output_flag = 1;
            Devices_Info.read_parameter_match_flag = 1;
            Devices_Info.inventory_flag = 1;
            // Unlock_EU_flag follows checkBox3 on every write, unlike the RW_* flags below, which
            // are only ever raised here.
            if (checkBox3.Checked)
                Devices_Info.Unlock_EU_flag = true;
            else
                Devices_Info.Unlock_EU_flag = false;
            if (checkBox4.Checked)
                Devices_Info.RW_WG_472_flag = 2;
            if (checkBox5.Checked)
                Devices_Info.RW_Gen2_flag = 2;
            if (textBox5.Visible)
                Devices_Info.RW_samecard_flag = 2;
            // Load_Setting_UI runs on the UI thread after all flags are set and before the worker
            // thread starts.
            Load_Setting_UI();
            Thread thread = new Thread(Cmd_Thread) { IsBackground = true };
            thread.Start();
        }

        /// <summary>
        /// Same request set as Button3_Click, but it writes through write_Parameter_match_flag and
        /// first asks for confirmation (message 38). Progress message 58 is shown.
        /// </summary>
        private void Button9_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image != pictureBox1.BackgroundImage)
            {
                Displaymesgbox(22);
                return;
            }
            if (message3 != null)
                return;
            Displaymesgbox1(38);
            if (!message2.check_temp_value)
                return;
            if (message3 == null)
            {
                message3 = new Form4();
                Displaymesgbox2(58, true, "");
            }
            Wait_UI();
            Devices_Info.RF_Active_Status = true;
            Devices_Info.version_flag = 1;
            Devices_Info.read_Parameter_flag = 1;
            Devices_Info.write_Parameter_match_flag = 1;
            Devices_Info.set_power_flag = 1;
            Devices_Info.set_sensitivity_flag = 1;
            Devices_Info.set_delay_flag = 1;
            Devices_Info.set_frequency_flag = 1;
            Devices_Info.set_group_area_flag = 1;
            Devices_Info.set_output_flag = 1;
            Devices_Info.read_parameter_match_flag = 1;
            Devices_Info.inventory_flag = 1;
            if (checkBox3.Checked)
                Devices_Info.Unlock_EU_flag = true;
            else
                Devices_Info.Unlock_EU_flag = false;
            if (checkBox4.Checked)
                Devices_Info.RW_WG_472_flag = 2;
            if (checkBox5.Checked)
                Devices_Info.RW_Gen2_flag = 2;
            if (textBox5.Visible)
                Devices_Info.RW_samecard_flag = 2;
            Load_Setting_UI();
            Thread thread = new Thread(Cmd_Thread) { IsBackground = true };
            thread.Start();
        }

        /// <summary>
        /// Keeps comboBox1's choices in step with comboBox3. When the last comboBox3 entry is
        /// selected, comboBox1 offers only 0; any other choice offers 0..7 and keeps the old text,
        /// or "1" when it was empty.
        /// </summary>
        private void ComboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (comboBox3.SelectedIndex == comboBox3.Items.Count - 1)
            {
                comboBox1.Items.Clear();
                comboBox1.Items.Add(0);
                comboBox1.Text = "0";
                return;
            }
            String text = comboBox1.Text;
            comboBox1.Items.Clear();
            for (int i = 0; i < 8; i++)
                comboBox1.Items.Add(i);
            if (text == "")
                comboBox1.Text = "1";
            else
                comboBox1.Text = text;
        }

        /// <summary>
        /// comboBox4 is treated as a value in thousandths that must fit 0..65535. Any entry above
        /// 65.535 is replaced by "65535" itself. For example, "66" becomes "65535", and the event
        /// raised by that change leaves the text unchanged.
        /// </summary>
        private void ComboBox4_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(comboBox4.Text) * 1000 > 65535)
                    comboBox4.Text = "65535";
                else if (System.Convert.ToDouble(comboBox4.Text) * 1000 <= 0)
                    comboBox4.Text = "0";
            }
            catch (Exception)
            {
                // When the text is not a number, every non-digit char, including a decimal point,
                // is dropped. For example, "1.5s" becomes "15" and empty text stays empty. The
                // digits are gathered into a zero-filled 200-char buffer, and Str_len_1 gives how
                // many to keep.
                char[] Str = new char[200];
                int len;
                int i;
                int j = 0;
                for (i = 0; i < comboBox4.Text.Length; i++)
                {
                    if (comboBox4.Text[i] >= '0' && comboBox4.Text[i] <= '9')
                    {
                        Str[j] = comboBox4.Text[i];
                        j++;
                    }
                }
                len = Str_len_1(Str);
                comboBox4.Text = new string(Str, 0, len);
            }
        }

        /// <summary>
        /// Keeps textBox5 a number between 0 and 250. A negative or zero entry becomes "0", and a
        /// non-numeric entry keeps only its digits.
        /// </summary>
        private void TextBox5_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(textBox5.Text) > 250)
                    textBox5.Text = "250";
                else if (System.Convert.ToDouble(textBox5.Text) <= 0)
                    textBox5.Text = "0";
            }
            catch (Exception)
            {
                char[] Str = new char[200];
                int len;
                int i;
                int j = 0;
                for (i = 0; i < textBox5.Text.Length; i++)
                {
                    if (textBox5.Text[i] >= '0' && textBox5.Text[i] <= '9')
                    {
                        Str[j] = textBox5.Text[i];
                        j++;
                    }
                }
                len = Str_len_1(Str);
                textBox5.Text = new string(Str, 0, len);
            }
        }

        /// <summary>
        /// The fifth click on this label shows the hidden advanced controls. tabPage2 is put back
        /// into tabControl1 by setting its Parent. Later clicks only increase UI_Count, so the
        /// controls are never hidden again here.
        /// </summary>
        private void Label11_Click(object sender, EventArgs e)
        {
            UI_Count++;
            if (UI_Count == 5)
            {
                button10.Visible = true;
                button14.Visible = true;
                button4.Visible = true;
                groupBox1.Visible = true;
                groupBox2.Visible = true;
                label22.Visible = true;
                textBox4.Visible = true;
                dataGridView7.Visible = true;
                button31.Visible = true;
                tabPage2.Parent = tabControl1;
                label12.Visible = true;
                textBox3.Visible = true;
                label29.Visible = true;
                textBox6.Visible = true;
                label41.Visible = true;
                label40.Visible = true;
                label39.Visible = true;
                label35.Visible = true;
                checkBox3.Visible = true;
            }

        }

        /// <summary>
        /// Keeps comboBox19 within 0..255, using the same digit-stripping fallback as
        /// ComboBox4_TextChanged.
        /// </summary>
        private void ComboBox19_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(comboBox19.Text) > 255)
                    comboBox19.Text = "255";
                else if (System.Convert.ToDouble(comboBox19.Text) <= 0)
                    comboBox19.Text = "0";
            }
            catch (Exception)
            {
                char[] Str = new char[200];
                int len;
                int i;
                int j = 0;
                for (i = 0; i < comboBox19.Text.Length; i++)
                {
                    if (comboBox19.Text[i] >= '0' && comboBox19.Text[i] <= '9')
                    {
                        Str[j] = comboBox19.Text[i];
                        j++;
                    }
                }
                len = Str_len_1(Str);
                comboBox19.Text = new string(Str, 0, len);
            }
        }

        /// <summary>
        /// Keeps comboBox9 within 0..255 in the same way.
        /// </summary>
        private void ComboBox9_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(comboBox9.Text) > 255)
                    comboBox9.Text = "255";
                else if (System.Convert.ToDouble(comboBox9.Text) <= 0)
                    comboBox9.Text = "0";
            }
            catch (Exception)
            {
                char[] Str = new char[200];
                int len;
                int i;
                int j = 0;
                for (i = 0; i < comboBox9.Text.Length; i++)
                {
                    if (comboBox9.Text[i] >= '0' && comboBox9.Text[i] <= '9')
                    {
                        Str[j] = comboBox9.Text[i];
                        j++;
                    }
                }
                len = Str_len_1(Str);
                comboBox9.Text = new string(Str, 0, len);
            }
        }

        /// <summary>
        /// Keeps comboBox12 within 0..65535. Unlike comboBox4, the entered value is compared
        /// directly, without scaling by 1000.
        /// </summary>
        private void ComboBox12_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(comboBox12.Text) > 65535)
                    comboBox12.Text = "65535";
                else if (System.Convert.ToDouble(comboBox12.Text) <= 0)
                    comboBox12.Text = "0";
            }
            catch (Exception)
            {
                char[] Str = new char[200];
                int len;
                int i;
                int j = 0;
                for (i = 0; i < comboBox12.Text.Length; i++)
                {
                    if (comboBox12.Text[i] >= '0' && comboBox12.Text[i] <= '9')
                    {
                        Str[j] = comboBox12.Text[i];
                        j++;
                    }
                }
                len = Str_len_1(Str);
                comboBox12.Text = new string(Str, 0, len);
            }
        }

        private void TextBox4_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Updates the progress window with the elapsed time since timer_time as HH:MM:SS. When
        /// that window reports a stop, it ends the operation and frees message3 so new operations
        /// can start.
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {

            try
            {
                TimeSpan timeSpan = DateTime.Now - timer_time;
                String Hours = "";
                String Min = "";
                String Sec = "";
                // TimeSpan.Hours is only the hours part and wraps after 23. One digit is padded,
                // so 5 h 3 min 9 s shows "05:03:09".
                Hours = timeSpan.Hours + "";
                if (Hours.Length == 1)
                    Hours = "0" + Hours;
                Min = timeSpan.Minutes + "";
                if (Min.Length == 1)
                    Min = "0" + Min;
                Sec = timeSpan.Seconds + "";
                if (Sec.Length == 1)
                    Sec = "0" + Sec;
                String ReTry = "";
                if (Devices_Info.set_single_match_flag > 0)
                {
                    ReTry = "-" + Devices_Info.single_Matches.Re_Try_Count;
                }
                message3.label1.Text = message_temp + "\n時間:" + Hours + ":" + Min + ":" + Sec + ReTry;
                message3.Update();
                // Once check_temp_value is false, the light is set red, the timer stops, and
                // message3 is closed and set to null before SetMyForm_Lock.
                if (!message3.check_temp_value)
                {
                    SetMyForm_Light("RED");
                    timer1.Stop();
                    message3.Close();
                    message3 = null;
                    SetMyForm_Lock();
                }
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Sends a raw command typed in textBox12 as hex, with textBox2 giving the timeout.
        /// Cmd_Thread does the sending.
        /// </summary>
        private void Button6_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image != pictureBox1.BackgroundImage)
            {
                Displaymesgbox(22);
                return;
            }
            for (int i = 0; i < textBox12.TextLength; i++)
            {
                // Only 0-9 and uppercase A-F are accepted. Any other char, including lowercase
                // hex, makes the handler return without a message.
                if (!((textBox12.Text[i] >= '0' && textBox12.Text[i] <= '9') || (textBox12.Text[i] >= 'A' && textBox12.Text[i] <= 'F')))
                    return;
            }

            // Each two chars become one byte, and an odd last char is ignored. A single char gives
            // no bytes, so nothing is sent.
            if (((textBox12.TextLength) / 2) > 0)
            {
                Wait_UI();
                button6.Enabled = false;
                button6.Update();
                Devices_Info.cmd_flag = 1;
                Devices_Info.Cmd_Send_Buff = new byte[(textBox12.TextLength) / 2];
                int Temp = 0;
                int i = 0;
                int j = 0;
                while (i < ((textBox12.TextLength) / 2))
                {
                    // Converts an ASCII hex digit to its value. Subtracting 48 maps '0'..'9' to
                    // 0..9 and 'A' to 17, and the extra 7 brings 'A'..'F' to 10..15. For example,
                    // "1A" gives 1*16 + 10 = 0x1A.
                    Temp = textBox12.Text[j] - 48;
                    if (Temp > 9)
                        Temp -= 7;
                    Devices_Info.Cmd_Send_Buff[i] = (byte)(Temp * 16);
                    Temp = textBox12.Text[j + 1] - 48;
                    if (Temp > 9)
                        Temp -= 7;
                    Devices_Info.Cmd_Send_Buff[i] = (byte)(Devices_Info.Cmd_Send_Buff[i] + Temp);
                    i++;
                    j = j + 2;
                }
                Devices_Info.Cmd_timeout = System.Convert.ToInt32(textBox2.Text);

                Thread thread = new Thread(Cmd_Thread) { IsBackground = true };
                thread.Start();
            }

        }

        /// <summary>
        /// Keeps textBox2, the command timeout that Button6_Click reads, within 0..600.
        /// </summary>
        private void TextBox2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(textBox2.Text) > 600)
                    textBox2.Text = "600";
                else if (System.Convert.ToDouble(textBox2.Text) <= 0)
                    textBox2.Text = "0";
            }
            catch (Exception)
            {
                char[] Str = new char[200];
                int len;
                int i;
                int j = 0;
                for (i = 0; i < textBox2.Text.Length; i++)
                {
                    if (textBox2.Text[i] >= '0' && textBox2.Text[i] <= '9')
                    {
                        Str[j] = textBox2.Text[i];
                        j++;
                    }
                }
                len = Str_len_1(Str);
                textBox2.Text = new string(Str, 0, len);
            }
        }

        /// <summary>
        /// Starts continuous card reading. A second press while read_card_flag is 1 does nothing.
        /// An inventory is requested first when the RF side is not yet active.
        /// </summary>
        private void Start_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image != pictureBox1.BackgroundImage)
            {
                Displaymesgbox(22);
                return;
            }
            if (Devices_Info.read_card_flag == 1)
                return;
            Wait_UI();
            if (Devices_Info.RF_Active_Status == false)
                Devices_Info.inventory_flag = 1;

            Devices_Info.read_card_flag = 1;
            Thread thread = new Thread(Cmd_Thread) { IsBackground = true };
            thread.Start();
        }

        /// <summary>
        /// Only clears read_card_flag; Start_Click checks the same flag before it begins another
        /// read.
        /// </summary>
        private void Stopbutton_Click(object sender, EventArgs e)
        {
            Devices_Info.read_card_flag = 0;
        }

        /// <summary>
        /// While reading is active, the grid clear is only requested through read_card_clear_flag.
        /// Once reading has stopped, dataGridView2 is cleared right here.
        /// </summary>
        private void Button16_Click(object sender, EventArgs e)
        {
            if (Devices_Info.read_card_flag > 0)
            {
                Devices_Info.read_card_clear_flag = 1;
            }
            else
            {
                dataGridView2.Rows.Clear();
            }
        }

        /// <summary>
        /// Shows or hides dataGridView2 column 1 together with the menu item's check mark.
        /// </summary>
        private void TimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (timeToolStripMenuItem.Checked == true)
            {
                timeToolStripMenuItem.Checked = false;
                dataGridView2.Columns[1].Visible = false;
            }
            else
            {
                timeToolStripMenuItem.Checked = true;
                dataGridView2.Columns[1].Visible = true;
            }

        }

        /// <summary>
        /// Shows or hides dataGridView2 column 18 together with the menu item's check mark.
        /// </summary>
        private void CountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (countToolStripMenuItem.Checked == true)
            {
                countToolStripMenuItem.Checked = false;
                dataGridView2.Columns[18].Visible = false;
            }
            else
            {
                countToolStripMenuItem.Checked = true;
                dataGridView2.Columns[18].Visible = true;
            }
        }

        /// <summary>
        /// These three menu items act as one exclusive choice. Each click checks one, unchecks the
        /// other two, and rebuilds the grid through Update_DataGridView.
        /// </summary>
        private void WG55ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            wG55ToolStripMenuItem.Checked = true;
            aBAToolStripMenuItem.Checked = false;
            aLLToolStripMenuItem.Checked = false;
            Update_DataGridView();
        }

        private void ABAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            wG55ToolStripMenuItem.Checked = false;
            aBAToolStripMenuItem.Checked = true;
            aLLToolStripMenuItem.Checked = false;
            Update_DataGridView();
        }

        private void ALLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            wG55ToolStripMenuItem.Checked = false;
            aBAToolStripMenuItem.Checked = false;
            aLLToolStripMenuItem.Checked = true;
            Update_DataGridView();
        }

        /// <summary>
        /// Has the same body as Button9_Click: after confirmation it requests the full write with
        /// write_Parameter_match_flag.
        /// </summary>
        private void Button4_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image != pictureBox1.BackgroundImage)
            {
                Displaymesgbox(22);
                return;
            }
            if (message3 != null)
                return;
            Displaymesgbox1(38);
            if (!message2.check_temp_value)
                return;
            if (message3 == null)
            {
                message3 = new Form4();
                Displaymesgbox2(58, true, "");
            }
            Wait_UI();
            Devices_Info.RF_Active_Status = true;
            Devices_Info.version_flag = 1;
            Devices_Info.read_Parameter_flag = 1;
            Devices_Info.write_Parameter_match_flag = 1;
            Devices_Info.set_power_flag = 1;
            Devices_Info.set_sensitivity_flag = 1;
            Devices_Info.set_delay_flag = 1;
            Devices_Info.set_frequency_flag = 1;
            Devices_Info.set_group_area_flag = 1;
            Devices_Info.set_output_flag = 1;
            Devices_Info.read_parameter_match_flag = 1;
            Devices_Info.inventory_flag = 1;
            if (checkBox3.Checked)
                Devices_Info.Unlock_EU_flag = true;
            else
                Devices_Info.Unlock_EU_flag = false;
            if (checkBox4.Checked)
                Devices_Info.RW_WG_472_flag = 2;
            if (checkBox5.Checked)
                Devices_Info.RW_Gen2_flag = 2;
            if (textBox5.Visible)
                Devices_Info.RW_samecard_flag = 2;
            Load_Setting_UI();
            Thread thread = new Thread(Cmd_Thread) { IsBackground = true };
            thread.Start();
        }

        /// <summary>
        /// Keeps textBox3 an integer within 0..65535 and then marks grid cells that exceed it.
        /// Because it uses ToInt32, "1.5" fails and becomes "15".
        /// </summary>
        private void TextBox3_TextChanged(object sender, EventArgs e)
        {
            int limit;
            try
            {
                if (System.Convert.ToInt32(textBox3.Text) > 65535)
                    textBox3.Text = "65535";
                else if (System.Convert.ToInt32(textBox3.Text) <= 0)
                    textBox3.Text = "0";
            }
            catch (Exception)
            {
                char[] Str = new char[200];
                int len;
                int i;
                int j = 0;
                for (i = 0; i < textBox3.Text.Length; i++)
                {
                    if (textBox3.Text[i] >= '0' && textBox3.Text[i] <= '9')
                    {
                        Str[j] = textBox3.Text[i];
                        j++;
                    }
                }
                len = Str_len_1(Str);
                textBox3.Text = new string(Str, 0, len);
            }
            if (!int.TryParse(textBox3.Text, out limit))
                return;
            // Columns 5 and 9 are read as hex. For example, "1F4" is 500, which turns the cell red
            // when the limit is 400. Cells at or below the limit keep whatever color they already
            // have.
            for (int i = 0; i < dataGridView7.Rows.Count; i++)
            {
                if (System.Convert.ToUInt32(dataGridView7.Rows[i].Cells[5].FormattedValue.ToString(), 16) > limit)
                    dataGridView7.Rows[i].Cells[5].Style.BackColor = Color.Red;
                if (System.Convert.ToUInt32(dataGridView7.Rows[i].Cells[9].FormattedValue.ToString(), 16) > limit)
                    dataGridView7.Rows[i].Cells[9].Style.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// Keeps textBox6, the single-match retry count, within 0..99.
        /// </summary>
        private void TextBox6_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (System.Convert.ToInt32(textBox6.Text) > 99)
                    textBox6.Text = "99";
                else if (System.Convert.ToInt32(textBox6.Text) <= 0)
                    textBox6.Text = "0";
            }
            catch (Exception)
            {
                char[] Str = new char[200];
                int len;
                int i;
                int j = 0;
                for (i = 0; i < textBox6.Text.Length; i++)
                {
                    if (textBox6.Text[i] >= '0' && textBox6.Text[i] <= '9')
                    {
                        Str[j] = textBox6.Text[i];
                        j++;
                    }
                }
                len = Str_len_1(Str);
                textBox6.Text = new string(Str, 0, len);
            }
        }

        /// <summary>
        /// Opens the selected COM port when pictureBox1.Image differs from its BackgroundImage, the
        /// opposite of the check in the other handlers. Equal images only turn the light red.
        /// </summary>
        private void Connectionbutton_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image == pictureBox1.BackgroundImage)
            {
                SetMyForm_Light("RED");
                return;
            }//if
            int flag = 0;
            // Comport_Open reports success by setting flag to 1. On success the light turns green
            // and Loadbutton_Click reads the device state at once.
            Comport_serial = Comport_Open(COMPortcomboBox.Text, baudrate, Comport_ReadTimeout, Comport_WriteTimeout, ref flag);
            if (flag == 1)
            {
                SetMyForm_Light("GREEN");
                Loadbutton_Click(sender, e);
            }//if
            else
            {
                SetMyForm_Light("RED");
                Displaymesgbox(16);
            }//else
        }

        /// <summary>
        /// e.NewValue is used because the bar's Value may not yet hold the new position during
        /// Scroll.
        /// </summary>
        private void PowerBar_Scroll(object sender, ScrollEventArgs e)
        {
            Powerlabel.Text = e.NewValue.ToString();
        }

        private void DbBar_Scroll(object sender, ScrollEventArgs e)
        {
            Dblabel.Text = "-" + e.NewValue;
        }

        /// <summary>
        /// Either starts or stops the frequency test. While a test runs, a click clears
        /// TEST_Frequency_flag and disables the button. Otherwise it reads the test settings and
        /// starts the worker.
        /// </summary>
        private void Button12_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image != pictureBox1.BackgroundImage)
            {
                Displaymesgbox(22);
                return;
            }
            if (Devices_Info.TEST_Frequency_flag)
            {
                Devices_Info.TEST_Frequency_flag = false;
                button12.Enabled = false;
                return;
            }
            TextBox[] frequency_box = new TextBox[4] { textBox7, textBox8, textBox9, textBox10 };
            Devices_Info.tEST_Frequency_Info.frequency = new uint[Max_Frequency];
            int count = 0;
            try
            {
                // Empty boxes are skipped and the rest are packed from index 0. For example,
                // "920", "", "925", "" give [920, 925] and a count of 2.
                for (int i = 0; i < frequency_box.Length; i++)
                {
                    if (frequency_box[i].Text != "")
                    {
                        Devices_Info.tEST_Frequency_Info.frequency[count] = System.Convert.ToUInt32(frequency_box[i].Text);
                        count++;
                    }
                }
                // A non-numeric or negative frequency, or a bad time in textBox11, ends the
                // handler with no message and no test started.
                Devices_Info.tEST_Frequency_Info.Frequency_time = System.Convert.ToUInt32(textBox11.Text);
            }
            catch (Exception)
            {
                return;
            }
            Devices_Info.tEST_Frequency_Info.Frequency_count = count;
            // Mode 2 is chosen by radioButton2; every other state gives mode 1.
            if (radioButton2.Checked)
                Devices_Info.TEST_Frequency_MODE_flag = 2;
            else
                Devices_Info.TEST_Frequency_MODE_flag = 1;
            Wait_UI();
            Devices_Info.TEST_Frequency_flag = true;
            Thread thread = new Thread(Cmd_Thread) { IsBackground = true };
            thread.Start();
        }

        /// <summary>
        /// The fifth click sets Debug_msg_bool; later clicks leave it set.
        /// </summary>
        private void PictureBox1_Click(object sender, EventArgs e)
        {
            Debug_Count++;
            if (Debug_Count == 5)
                Debug_msg_bool = true;

        }
    }
}
