/*
 * Moves reader state between background code and the Windows Forms controls, always doing the
 * control work on the UI thread. Most methods check InvokeRequired and, when called from another
 * thread, call themselves again through Invoke (the caller waits) or BeginInvoke (the call is
 * queued and the caller goes on), using a delegate whose signature matches. Update_RF_UI copies
 * the shared Devices_Info object into the settings controls, and Load_Setting_UI reads the
 * controls back into it, turning display strings such as "EPC/WG34" into numeric codes.
 * Update_Card_NUM_UI turns each card read into EPC/TID strings and WG numbers via WG_num, merges
 * repeat reads into one dataGridView2 row and keeps a reads-per-second figure, while
 * Update_DataGridView decides which of that grid's card-number columns are shown. Wait_UI,
 * SetMyForm_Lock and ReSet_Devices_flag lock and unlock the command buttons and clear the
 * Devices_Info flags around a command.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Stand_Alone_RFID_Reader_Calibrator_Software
{
    public partial class Form1 : Form
    {
        #region Update UI

        /// <summary>
        /// Each delegate matches the signature of one or more marshalling methods below, so a
        /// method can wrap itself and be re-run on the UI thread: UpdateUI4 takes a string,
        /// UpdateUI6 takes nothing, UpdateUI10 takes a bool, UpdateUI12 carries a card read and
        /// UpdateUI13 carries a debug message.
        /// </summary>
        delegate void UpdateUI4(string value);
        delegate void UpdateUI6();
        delegate void UpdateUI10(bool value);
        delegate void UpdateUI12(string text, char[] temp, int len);
        delegate void UpdateUI13(bool on_off, string value);

        // UI thread value
        private void Settimer()
        {
            // Called off the UI thread, the method wraps itself in a delegate and runs again on
            // the UI thread through Invoke, which blocks until the UI thread has run it; the else
            // branch then runs with direct access to the controls. The same pattern repeats in
            // most methods of this file.
            if (this.InvokeRequired)
            {
                UpdateUI6 a = new UpdateUI6(Settimer);
                this.Invoke(a);
            }//if
            else
            {
                // check_temp_value is set on message3 with no null check, so message3 must already
                // exist when this runs.
                message3.check_temp_value = true;
                // The start time is recorded only when the timer is not already running, so
                // repeated calls while it runs neither restart timer1 nor move timer_time forward.
                if (timer1.Enabled == false)
                {
                    timer_time = DateTime.Now;
                    timer1.Start();
                }
            }
        }

        /// <summary>
        /// Stops timer1 on the UI thread; timer_time keeps the last start time, which the next
        /// Settimer call replaces.
        /// </summary>
        private void Stoptimer()
        {
            if (this.InvokeRequired)
            {
                UpdateUI6 a = new UpdateUI6(Stoptimer);
                this.Invoke(a);
            }//if
            else
            {
                timer1.Stop();
            }
        }

        private void Setbar(int value)
        {
            if (this.InvokeRequired)
            {
                UpdateUI a = new UpdateUI(Setbar);
                this.Invoke(a, new object[] { value });
            }//if
            else
            {
                // The value becomes the bar's Maximum and the bar then advances by one Step, so
                // each call both resets the range and moves the bar forward once.
                progressBar1.Maximum = value;
                progressBar1.PerformStep();
                progressBar1.Update();
            }
        }

        /// <summary>
        /// Handles one card read: text holds the card number as hex characters, temp holds the raw
        /// bytes as chars, and len is how many characters of text are fed into the CRC. The read is
        /// split into EPC and TID parts according to the RS485 output mode, WG numbers are derived
        /// for the WG output mode, and the read either increments a matching grid row or adds a new
        /// one.
        /// </summary>
        private void Update_Card_NUM_UI(string text, char[] temp, int len)
        {
            if (this.InvokeRequired)
            {
                UpdateUI12 a = new UpdateUI12(Update_Card_NUM_UI);
                // BeginInvoke only queues the call and returns at once, so the card reader thread
                // never waits on the grid; the temp array is passed as a reference and is read
                // later, on the UI thread.
                this.BeginInvoke(a, new object[] { text, temp, len });
            }//if
            else
            {
                // Reads that arrive after read_card_flag has been cleared, for example by
                // ReSet_Devices_flag, are dropped here before anything touches the grid.
                if (Devices_Info.read_card_flag == 0)
                {
                    return;
                }
                DateTime time1;
                time1 = DateTime.Now;
                String str_temp1 = "";
                String str_temp2 = "";
                byte[] byte_temp1 = new byte[temp.Length];
                byte[] byte_temp2 = new byte[temp.Length];
                string str_aba = "";
                string str_wg55 = "";
                string str_all = "";
                // Each RS485 mode accepts only text of one exact length (48 characters for
                // EPC+TID, 24 for EPC or TID, 0 for any other mode) and silently ignores a read of
                // any other length. str_temp1 ends up with the EPC text and str_temp2 with the TID
                // text; a part that the mode lacks stays "".
                if (Devices_Info.RF_RS485_Output_Str == "EPC+TID")
                {

                    if (text.Length != 48)
                    {
                        return;
                    }
                    // In EPC+TID mode the raw bytes are split into halves, the first half going to
                    // byte_temp1 (EPC) and the second to byte_temp2 (TID), matching how the text
                    // is split below.
                    byte_temp1 = new byte[temp.Length / 2];
                    byte_temp2 = new byte[temp.Length / 2];
                    char[] local_temp = new char[24];
                    char[] local_temp2 = new char[24];
                    // Characters 0 to 23 become the EPC string and 24 to 47 the TID string.
                    for (int ii = 0; ii < 48; ii++)
                    {
                        if (ii < 24)
                        {
                            local_temp[ii] = text[ii];
                        }
                        else
                        {
                            local_temp2[ii - 24] = text[ii];
                        }
                    }
                    str_temp1 = new String(local_temp, 0, 24);
                    str_temp2 = new String(local_temp2, 0, 24);

                    for (int ii = 0; ii < temp.Length; ii++)
                    {
                        if (ii < temp.Length / 2)
                        {
                            byte_temp1[ii] = (byte)temp[ii];
                        }
                        else
                        {
                            byte_temp2[ii - temp.Length / 2] = (byte)temp[ii];
                        }
                    }
                }
                else if (Devices_Info.RF_RS485_Output_Str == "TID")
                {
                    // TID-only mode: the whole text is the TID, and byte_temp1 stays zero while
                    // str_temp1 stays "".
                    if (text.Length != 24)
                    {
                        return;
                    }
                    str_temp2 = text;
                    for (int ii = 0; ii < temp.Length; ii++)
                    {
                        byte_temp2[ii] = (byte)temp[ii];
                    }

                }
                else if (Devices_Info.RF_RS485_Output_Str == "EPC")
                {
                    if (text.Length != 24)
                    {
                        return;
                    }
                    // EPC-only mode mirrors the TID branch, filling only str_temp1 and byte_temp1.
                    str_temp1 = text;
                    for (int ii = 0; ii < temp.Length; ii++)
                    {
                        byte_temp1[ii] = (byte)temp[ii];
                    }
                }
                else
                {
                    // With no card-number output mode only an empty text is accepted, both byte
                    // buffers are zeroed and both strings stay "", so every WG branch below takes
                    // its error path.
                    if (text.Length != 0)
                    {
                        return;
                    }
                    for (int ii = 0; ii < temp.Length; ii++)
                    {
                        byte_temp1[ii] = 0;
                        byte_temp2[ii] = 0;
                    }
                }
                // The WG output mode picks the source (EPC bytes for "EPC/...", TID bytes for
                // "TID/...") and the width (3, 4 or 8 bytes). If the chosen part is missing from
                // this read, all three result strings get the matching error text:
                // rs485_output_set_err1 for EPC modes, rs485_output_set_err2 for TID modes.
                if (Devices_Info.RF_WG_Output_Str == "EPC/WG26")
                {
                    if (str_temp1 != "")
                    {
                        byte[] byte_temp_wg26 = new byte[3];
                        // WG_num takes 3 bytes from the EPC, using the configured byte and bit
                        // offsets, and writes them into byte_temp_wg26 with the most significant
                        // byte first.
                        WG_num(byte_temp1, byte_temp_wg26, 3, (byte)(Devices_Info.RF_WG_Offset_Byte), (byte)(Devices_Info.RF_WG_Offset_Bit));
                        // The 3 bytes are read as one 24-bit number. Example: bytes 12 34 56 (hex)
                        // give tt = 0x123456 = 1193046, so str_aba is "0001193046".
                        int tt = ((byte_temp_wg26[0] << 16) + (byte_temp_wg26[1] << 8) + byte_temp_wg26[2]);
                        str_aba = tt.ToString().PadLeft(10, '0');
                        int WG_2634_1 = byte_temp_wg26[0];
                        int WG_2634_2 = ((byte_temp_wg26[1] << 8) + byte_temp_wg26[2]);
                        // The first byte and the last two bytes are shown as two decimal parts of
                        // 5 digits each. For bytes 12 34 56 (hex) this gives "00018:13398".
                        str_wg55 = WG_2634_1.ToString().PadLeft(5, '0') + ":" + WG_2634_2.ToString().PadLeft(5, '0');
                        // str_all is the bytes as hex digits with no separators, such as "123456".
                        str_all = BitConverter.ToString(byte_temp_wg26).Replace("-", "");

                    }//if
                    else
                    {
                        str_aba = rs485_output_set_err1;
                        str_wg55 = rs485_output_set_err1;
                        str_all = rs485_output_set_err1;
                    }//else

                }//if(Devices_Info.RF_WG_Output_Str=="EPC/WG26")
                else if (Devices_Info.RF_WG_Output_Str == "EPC/WG34")
                {
                    if (str_temp1 != "")
                    {
                        byte[] byte_temp_wg34 = new byte[4];
                        WG_num(byte_temp1, byte_temp_wg34, 4, (byte)(Devices_Info.RF_WG_Offset_Byte), (byte)(Devices_Info.RF_WG_Offset_Bit));
                        // Same idea with 4 bytes: tt joins all 32 bits into an int and str_aba
                        // pads it to 10 digits, while str_wg55 shows the two 16-bit halves as
                        // 5-digit numbers, for example bytes 00 01 00 02 give "00001:00002".
                        int tt = ((byte_temp_wg34[0] << 24) + (byte_temp_wg34[1] << 16) + (byte_temp_wg34[2] << 8) + byte_temp_wg34[3]);
                        str_aba = tt.ToString().PadLeft(10, '0');

                        int WG_2634_1 = ((byte_temp_wg34[0] << 8) + byte_temp_wg34[1]);
                        int WG_2634_2 = ((byte_temp_wg34[2] << 8) + byte_temp_wg34[3]);
                        str_wg55 = WG_2634_1.ToString().PadLeft(5, '0') + ":" + WG_2634_2.ToString().PadLeft(5, '0');


                        str_all = BitConverter.ToString(byte_temp_wg34).Replace("-", "");

                    }//if
                    else
                    {
                        str_aba = rs485_output_set_err1;
                        str_wg55 = rs485_output_set_err1;
                        str_all = rs485_output_set_err1;
                    }//else
                }//if(Devices_Info.RF_WG_Output_Str=="EPC/WG34")
                else if (Devices_Info.RF_WG_Output_Str == "EPC/WG66")
                {
                    if (str_temp1 != "")
                    {
                        // For the 8-byte widths only the hex string is built, so str_aba and
                        // str_wg55 stay "" on success; Update_DataGridView shows only the ALL
                        // column in these modes.
                        byte[] byte_temp_wg66 = new byte[8];
                        WG_num(byte_temp1, byte_temp_wg66, 8, (byte)(Devices_Info.RF_WG_Offset_Byte), (byte)(Devices_Info.RF_WG_Offset_Bit));
                        str_all = BitConverter.ToString(byte_temp_wg66).Replace("-", "");
                    }//if
                    else
                    {
                        str_aba = rs485_output_set_err1;
                        str_wg55 = rs485_output_set_err1;
                        str_all = rs485_output_set_err1;
                    }//else
                }//if(Devices_Info.RF_WG_Output_Str=="EPC/WG66")
                else if (Devices_Info.RF_WG_Output_Str == "TID/WG26")
                {
                    if (str_temp2 != "")
                    {
                        byte[] byte_temp_wg26 = new byte[3];
                        // The TID branches repeat the EPC ones exactly, but read from byte_temp2,
                        // the TID bytes.
                        WG_num(byte_temp2, byte_temp_wg26, 3, (byte)(Devices_Info.RF_WG_Offset_Byte), (byte)(Devices_Info.RF_WG_Offset_Bit));
                        int tt = ((byte_temp_wg26[0] << 16) + (byte_temp_wg26[1] << 8) + byte_temp_wg26[2]);
                        str_aba = tt.ToString().PadLeft(10, '0');
                        int WG_2634_1 = byte_temp_wg26[0];
                        int WG_2634_2 = ((byte_temp_wg26[1] << 8) + byte_temp_wg26[2]);
                        str_wg55 = WG_2634_1.ToString().PadLeft(5, '0') + ":" + WG_2634_2.ToString().PadLeft(5, '0');
                        str_all = BitConverter.ToString(byte_temp_wg26).Replace("-", "");

                    }//if
                    else
                    {
                        str_aba = rs485_output_set_err2;
                        str_wg55 = rs485_output_set_err2;
                        str_all = rs485_output_set_err2;
                    }//else
                }//if(Devices_Info.RF_WG_Output_Str=="TID/WG26")
                else if (Devices_Info.RF_WG_Output_Str == "TID/WG34")
                {
                    if (str_temp2 != "")
                    {
                        byte[] byte_temp_wg34 = new byte[4];
                        WG_num(byte_temp2, byte_temp_wg34, 4, (byte)(Devices_Info.RF_WG_Offset_Byte), (byte)(Devices_Info.RF_WG_Offset_Bit));
                        int tt = ((byte_temp_wg34[0] << 24) + (byte_temp_wg34[1] << 16) + (byte_temp_wg34[2] << 8) + byte_temp_wg34[3]);
                        str_aba = tt.ToString().PadLeft(10, '0');

                        int WG_2634_1 = ((byte_temp_wg34[0] << 8) + byte_temp_wg34[1]);
                        int WG_2634_2 = ((byte_temp_wg34[2] << 8) + byte_temp_wg34[3]);
                        str_wg55 = WG_2634_1.ToString().PadLeft(5, '0') + ":" + WG_2634_2.ToString().PadLeft(5, '0');

                        str_all = BitConverter.ToString(byte_temp_wg34).Replace("-", "");

                    }//if
                    else
                    {
                        str_aba = rs485_output_set_err2;
                        str_wg55 = rs485_output_set_err2;
                        str_all = rs485_output_set_err2;
                    }//else
                }//if(Devices_Info.RF_WG_Output_Str=="TID/WG34")
                else if (Devices_Info.RF_WG_Output_Str == "TID/WG66")
                {
                    if (str_temp2 != "")
                    {
                        byte[] byte_temp_wg66 = new byte[8];
                        WG_num(byte_temp2, byte_temp_wg66, 8, (byte)(Devices_Info.RF_WG_Offset_Byte), (byte)(Devices_Info.RF_WG_Offset_Bit));
                        str_all = BitConverter.ToString(byte_temp_wg66).Replace("-", "");
                    }//if
                    else
                    {
                        str_aba = rs485_output_set_err2;
                        str_wg55 = rs485_output_set_err2;
                        str_all = rs485_output_set_err2;
                    }//else
                }//if(Devices_Info.RF_WG_Output_Str=="TID/WG66")

                // The CRC covers the first len characters of text, each cut to a byte. text must
                // therefore have at least len characters, and in the no-output mode, where text is
                // empty, len must be 0.
                byte[] tempbuff = new byte[len];
                for (int i = 0; i < len; i++)
                {
                    tempbuff[i] = (byte)text[i];
                }
                int u16CRC = 0;
                // The value CRC16 writes into u16CRC is stored as text in column 19 and serves,
                // together with the EPC and TID strings, as the key that tells whether a read
                // repeats a card already listed.
                CRC16(tempbuff, len, ref u16CRC);
                // Rows are searched in order. A row whose CRC, EPC and TID cells all match is
                // updated in place; if the loop reaches the last row without a match, a new row is
                // appended. Either way the loop stops there.
                for (int jj = 0; jj < dataGridView2.Rows.Count; jj++)
                {
                    if (dataGridView2.Rows[jj].Cells[19].FormattedValue.ToString() == u16CRC.ToString() &&

                        str_temp1 == dataGridView2.Rows[jj].Cells[2].FormattedValue.ToString() &&
                        str_temp2 == dataGridView2.Rows[jj].Cells[3].FormattedValue.ToString())
                    {
                        String count_str;
                        count_str = dataGridView2.Rows[jj].Cells[18].FormattedValue.ToString();
                        // Column 18 holds the read count; after 999999 it goes back to 1 rather
                        // than reaching 1000000.
                        UInt64 count = (Convert.ToUInt64(count_str) + 1);
                        if (count >= 1000000)
                        {
                            count = 1;
                        }
                        dataGridView2.Rows[jj].Cells[18].Value = count.ToString();

                        // The time stamp is built from unpadded parts, for example 9:05:03.007
                        // shows as "9:5:3:7".
                        dataGridView2.Rows[jj].Cells[1].Value = time1.Year + "/" + time1.Month + "/" + time1.Day + " " + time1.Hour + ":" + time1.Minute + ":" + time1.Second + ":" + time1.Millisecond;
                        dataGridView2.Rows[jj].Cells[4].Value = str_wg55;
                        dataGridView2.Rows[jj].Cells[5].Value = str_aba;
                        dataGridView2.Rows[jj].Cells[6].Value = str_all;

                        // Every WG column group (4-6 EPC WG26, 7-9 EPC WG34, 10 EPC WG66, 11-13
                        // TID WG26, 14-16 TID WG34, 17 TID WG66) gets the same three strings;
                        // Update_DataGridView shows only the column that fits the current mode and
                        // menu choice.
                        dataGridView2.Rows[jj].Cells[7].Value = str_wg55;
                        dataGridView2.Rows[jj].Cells[8].Value = str_aba;
                        dataGridView2.Rows[jj].Cells[9].Value = str_all;

                        dataGridView2.Rows[jj].Cells[10].Value = str_all;

                        dataGridView2.Rows[jj].Cells[11].Value = str_wg55;
                        dataGridView2.Rows[jj].Cells[12].Value = str_aba;
                        dataGridView2.Rows[jj].Cells[13].Value = str_all;

                        dataGridView2.Rows[jj].Cells[14].Value = str_wg55;
                        dataGridView2.Rows[jj].Cells[15].Value = str_aba;
                        dataGridView2.Rows[jj].Cells[16].Value = str_all;

                        dataGridView2.Rows[jj].Cells[17].Value = str_all;
                        break;
                    }//if
                    else if (jj == dataGridView2.Rows.Count - 1)
                    {
                        // The new row is given number Rows.Count + 1 and a count of "1". Its 20
                        // values follow the column order used above: number, time, EPC, TID,
                        // fourteen WG cells, count, CRC.
                        dataGridView2.Rows.Add((dataGridView2.Rows.Count + 1).ToString(), time1.Year + "/" + time1.Month + "/" + time1.Day + " " + time1.Hour + ":" + time1.Minute + ":" + time1.Second + ":" + time1.Millisecond, str_temp1, str_temp2,
                        str_wg55, str_aba, str_all, str_wg55, str_aba, str_all, str_all, str_wg55, str_aba, str_all, str_wg55, str_aba, str_all, str_all, "1", u16CRC.ToString());
                        break;
                    }//else
                }//for
                // An empty grid never enters the loop, so the first read is added here; once the
                // loop has added a row, Rows.Count is no longer 0 and this does not add a second
                // one.
                if (dataGridView2.Rows.Count == 0)
                {
                    dataGridView2.Rows.Add((dataGridView2.Rows.Count + 1).ToString(), time1.Year + "/" + time1.Month + "/" + time1.Day + " " + time1.Hour + ":" + time1.Minute + ":" + time1.Second + ":" + time1.Millisecond, str_temp1, str_temp2,
            str_wg55, str_aba, str_all, str_wg55, str_aba, str_all, str_all, str_wg55, str_aba, str_all, str_wg55, str_aba, str_all, str_all, "1", u16CRC.ToString());
                }

                // card_temp_count counts reads since the last change of the clock second; the read
                // that notices the change is counted into the batch being closed.
                card_temp_count++;

                // On a new second the batch is folded into a moving average. card_temp_avg_seconds
                // goes up by one each second but stops at 2, so once it reaches 2 the old average
                // weighs twice as much as the new batch.
                if (Time_temp_Second_temp != time1.Second)
                {
                    card_temp_avg_seconds++;
                    if (card_temp_avg_seconds >= 2)
                    {
                        card_temp_avg_seconds = 2;
                    }
                    if (card_temp_AVG_count == 0)
                    {
                        // The first average is simply the batch divided by the seconds counted so
                        // far.
                        card_temp_AVG_count = card_temp_count / card_temp_avg_seconds;
                    }
                    else
                    {
                        // Example: average 10, weight 2, batch 13 gives (10*2 + 13) / 3 = 11.
                        card_temp_AVG_count = (card_temp_AVG_count * card_temp_avg_seconds + card_temp_count) / (card_temp_avg_seconds + 1);
                    }
                    label35.Text = "SS:" + card_temp_AVG_count;
                    card_temp_count = 0;
                }
                Time_temp_Second_temp = time1.Second;
                // With checkBox2 ticked the grid moves its current cell to the last row, which
                // scrolls it there after each read.
                if (checkBox2.Checked == true)
                {
                    dataGridView2.CurrentCell = dataGridView2.Rows[dataGridView2.Rows.Count - 1].Cells[0];
                }
            }

        }

        /// <summary>
        /// Copies WG_Card_Len bytes from the 12-byte card_num into WG_buff, starting WG_offset_byte
        /// bytes before the last byte and moving down WG_offset_bit bits, with the most significant
        /// byte first in WG_buff. Example: length 3, offsets 0 and 0 give WG_buff = card_num[9],
        /// card_num[10], card_num[11]; with a bit offset of 4, WG_buff[2] becomes the low 4 bits of
        /// card_num[10] followed by the high 4 bits of card_num[11].
        /// </summary>
        private void WG_num(byte[] card_num, byte[] WG_buff, byte WG_Card_Len, byte WG_offset_byte, byte WG_offset_bit)
        {
            uint ii = 0;
            uint jj = 0;
            UInt64 temp2 = 0;
            UInt64 temp = 0;
            // Only the first WG_Card_Len bytes of WG_buff are cleared, and only those bytes are
            // written below.
            Array.Clear(WG_buff, 0, WG_Card_Len);
            //先转换大小端数据，数据作||运算,offset_byte的数据不能拷贝
            for (ii = 0; ii < WG_Card_Len + 1; ii++)
            {
                // The loop reads WG_Card_Len + 1 bytes, one more than it outputs, so that the
                // shift by the bit offset can bring the low bits of the next byte into the top of
                // the last output byte. temp2 collects bytes from index 6 upward (at bit 0 and up)
                // for the 8-byte width.
                if (ii > 5)
                {
                    temp2 |= (((UInt64)card_num[12 - 1 - WG_offset_byte - ii]) << ((byte)((ii - 6) * 8)));
                }
                // temp holds bytes 0 to 6. Byte 6 is also byte 0 of temp2, so after both are
                // shifted by the same number of bits, temp2's low byte equals what temp holds in
                // byte 6.
                if (ii <= 6)
                {
                    temp |= ((((UInt64)card_num[12 - 1 - WG_offset_byte - ii])) << ((byte)(ii * 8)));
                }
                // The loop stops once it has read card_num[0], which keeps the index from going
                // below zero when the byte offset plus the length reaches past the start of the
                // array.
                if (12 - 1 - WG_offset_byte - ii == 0 && ii < WG_Card_Len + 1)
                {
                    break;
                }

            }//for
            //2020.7.17 WG_offset_bit can be 0 now
            temp2 >>= (WG_offset_bit);
            // After the loop both collectors are moved down by the bit offset, with bit 0 of temp
            // lined up with the first bit to be output.
            temp >>= (WG_offset_bit);
            //高位在低位
            ii = 0;
            // ii counts from the least significant byte while jj fills WG_buff from its end, so
            // WG_buff[0] gets the most significant byte. Bytes 0 to 5 come from temp and bytes 6
            // and up from temp2.
            jj = (uint)(WG_Card_Len - 1);
            while (ii < WG_Card_Len)
            {
                if (ii < 6)
                {
                    WG_buff[jj] = (byte)((temp >> ((byte)(ii * 8))) & 0xff);
                }
                else
                {
                    WG_buff[jj] = (byte)((temp2 >> ((byte)((ii - 6) * 8))) & 0xff);
                }

                ii++;
                jj--;
            }//while        

        }//WG_num_Cal

        /// <summary>
        /// Shows Devices_Info.Cmd_Recv_Buff as uppercase hex in textBox13, two characters per byte,
        /// with no separators, then enables button6 again.
        /// </summary>
        private void Update_cmd_UI()
        {
            if (this.InvokeRequired)
            {
                UpdateUI6 a = new UpdateUI6(Update_cmd_UI);
                this.Invoke(a);
            }//if
            else
            {
                char[] local_temp = new char[Devices_Info.Cmd_Recv_Buff.Length * 2];
                int i = 0, j = 0;
                while (i < Devices_Info.Cmd_Recv_Buff.Length)
                {
                    // Each half-byte plus 0x30 gives '0'..'9'; values 10 to 15 land past '9' and
                    // the extra 7 moves them to 'A'..'F'. Example: 0xAB gives 10+0x30 = ':', then
                    // +7 = 'A', and 'B' in the same way.
                    local_temp[j] = (char)(Devices_Info.Cmd_Recv_Buff[i] / 16 + 0x30);
                    if (local_temp[j] > '9')
                    {
                        local_temp[j] += (char)7;
                    }
                    local_temp[j + 1] = (char)(Devices_Info.Cmd_Recv_Buff[i] % 16 + 0x30);
                    if (local_temp[j + 1] > '9')
                    {
                        local_temp[j + 1] += (char)7;
                    }
                    i++;
                    j += 2;
                }//while
                textBox13.Text = new String(local_temp);
                button6.Enabled = true;
                button6.Update();
            }
        }

        private void Frequency_test_UI(bool value)
        {
            if (this.InvokeRequired)
            {
                UpdateUI10 a = new UpdateUI10(Frequency_test_UI);
                this.Invoke(a, new object[] { value });
            }//if
            else
            {
                // While a frequency test runs, groupBox4, 5 and 6 are disabled and button12 reads
                // "Stop"; passing false restores them and also enables button12.
                if (value)
                {
                    groupBox5.Enabled = false;
                    groupBox6.Enabled = false;
                    groupBox4.Enabled = false;
                    button12.Text = "Stop";
                    button12.Update();
                }//if(value)
                else
                {
                    button12.Text = "Start";
                    button12.Update();
                    groupBox5.Enabled = true;
                    groupBox6.Enabled = true;
                    groupBox4.Enabled = true;
                    button12.Enabled = true;
                }//else            
            }
        }

        /// <summary>
        /// Empties the card grid; the next read then adds row 1 again with a count of 1.
        /// </summary>
        private void Clear_UI()
        {
            if (this.InvokeRequired)
            {
                UpdateUI6 a = new UpdateUI6(Clear_UI);
                this.Invoke(a);
            }//if
            else
            {
                dataGridView2.Rows.Clear();
            }
        }

        /// <summary>
        /// Reads the area and group combo boxes on the UI thread and keeps their text in Area_Temp
        /// and Group_Temp.
        /// </summary>
        private void Update_UI_Text()
        {
            if (this.InvokeRequired)
            {
                UpdateUI6 a = new UpdateUI6(Update_UI_Text);
                this.Invoke(a);
            }//if
            else
            {
                Area_Temp = AreacomboBox.Text;
                Group_Temp = GroupcomboBox.Text;
            }
        }

        /// <summary>
        /// Sets which dataGridView2 columns are visible to match the output modes in Devices_Info
        /// and the card-number type chosen in the menu.
        /// </summary>
        private void Update_DataGridView()
        {
            if (this.InvokeRequired)
            {
                UpdateUI6 a = new UpdateUI6(Update_DataGridView);
                this.Invoke(a);
            }//if
            else
            {
                // Column 2 (EPC) and column 3 (TID) are shown only when the RS485 mode includes
                // that part.
                if (Devices_Info.RF_RS485_Output_Str == "EPC")
                {
                    dataGridView2.Columns[2].Visible = true;
                    dataGridView2.Columns[3].Visible = false;
                }
                else if (Devices_Info.RF_RS485_Output_Str == "TID")
                {
                    dataGridView2.Columns[2].Visible = false;
                    dataGridView2.Columns[3].Visible = true;
                }
                else if (Devices_Info.RF_RS485_Output_Str == "EPC+TID")
                {
                    dataGridView2.Columns[2].Visible = true;
                    dataGridView2.Columns[3].Visible = true;
                }
                else
                {
                    dataGridView2.Columns[2].Visible = false;
                    dataGridView2.Columns[3].Visible = false;
                }
                // All WG columns (4 to 17) are hidden first, so that at most one of them is shown
                // afterwards; an unknown WG mode leaves them all hidden.
                for (int ii = 4; ii < 18; ii++)
                {
                    dataGridView2.Columns[ii].Visible = false;
                }
                // The three type menu items are enabled again on each call, so a switch away from
                // a 66 mode makes them usable again.
                cardNumberTypeToolStripMenuItem.Enabled = true;
                wG55ToolStripMenuItem.Enabled = true;
                aBAToolStripMenuItem.Enabled = true;
                aLLToolStripMenuItem.Enabled = true;

                // For the 26 and 34 widths the column follows the menu: WG55 checked takes
                // priority, then ABA, and otherwise the ALL column is shown.
                if (Devices_Info.RF_WG_Output_Str == "EPC/WG26")
                {
                    if (wG55ToolStripMenuItem.Checked == true)
                    {
                        dataGridView2.Columns[4].Visible = true;
                    }//if
                    else if (aBAToolStripMenuItem.Checked == true)
                    {
                        dataGridView2.Columns[5].Visible = true;
                    }//if
                    else
                    {
                        dataGridView2.Columns[6].Visible = true;
                    }//else
                }//if(Devices_Info.RF_WG_Output_Str=="EPC/WG26")
                else if (Devices_Info.RF_WG_Output_Str == "EPC/WG34")
                {
                    if (wG55ToolStripMenuItem.Checked == true)
                    {
                        dataGridView2.Columns[7].Visible = true;
                    }//if
                    else if (aBAToolStripMenuItem.Checked == true)
                    {
                        dataGridView2.Columns[8].Visible = true;
                    }//if
                    else
                    {
                        dataGridView2.Columns[9].Visible = true;
                    }//else
                }//if(Devices_Info.RF_WG_Output_Str=="EPC/WG34")
                else if (Devices_Info.RF_WG_Output_Str == "EPC/WG66")
                {
                    // The 66 width has only an ALL value, so WG55 and ABA are unchecked and
                    // disabled and ALL is forced on.
                    dataGridView2.Columns[10].Visible = true;
                    wG55ToolStripMenuItem.Enabled = false;
                    aBAToolStripMenuItem.Enabled = false;
                    wG55ToolStripMenuItem.Checked = false;
                    aBAToolStripMenuItem.Checked = false;
                    aLLToolStripMenuItem.Checked = true;
                }//if(Devices_Info.RF_WG_Output_Str=="EPC/WG66")
                else if (Devices_Info.RF_WG_Output_Str == "TID/WG26")
                {
                    if (wG55ToolStripMenuItem.Checked == true)
                    {
                        dataGridView2.Columns[11].Visible = true;
                    }//if
                    else if (aBAToolStripMenuItem.Checked == true)
                    {
                        dataGridView2.Columns[12].Visible = true;
                    }//if
                    else
                    {
                        dataGridView2.Columns[13].Visible = true;
                    }//else
                }//if(Devices_Info.RF_WG_Output_Str=="TID/WG26")
                else if (Devices_Info.RF_WG_Output_Str == "TID/WG34")
                {
                    if (wG55ToolStripMenuItem.Checked == true)
                    {
                        dataGridView2.Columns[14].Visible = true;
                    }//if
                    else if (aBAToolStripMenuItem.Checked == true)
                    {
                        dataGridView2.Columns[15].Visible = true;
                    }//if
                    else
                    {
                        dataGridView2.Columns[16].Visible = true;
                    }//else
                }//if(Devices_Info.RF_WG_Output_Str=="TID/WG34")
                else if (Devices_Info.RF_WG_Output_Str == "TID/WG66")
                {
                    dataGridView2.Columns[17].Visible = true;
                    wG55ToolStripMenuItem.Enabled = false;
                    aBAToolStripMenuItem.Enabled = false;
                    wG55ToolStripMenuItem.Checked = false;
                    aBAToolStripMenuItem.Checked = false;
                    aLLToolStripMenuItem.Checked = true;
                }//if(Devices_Info.RF_WG_Output_Str=="TID/WG66")			
            }

        }

        /// <summary>
        /// Copies the device settings in Devices_Info into the settings controls, the reverse of
        /// Load_Setting_UI, and refreshes the grid columns to match.
        /// </summary>
        private void Update_RF_UI()
        {
            if (this.InvokeRequired)
            {
                UpdateUI6 a = new UpdateUI6(Update_RF_UI);
                this.Invoke(a);
            }//if
            else
            {
                label16.Text = Devices_Info.Model_Name;
                label21.Text = Devices_Info.Version_Name;
                AreacomboBox.Text = Devices_Info.RF_Area_Str;
                GroupcomboBox.Text = Devices_Info.RF_Band_Str;
                PowerBar.Value = Devices_Info.RF_Power;
                Powerlabel.Text = Devices_Info.RF_Power.ToString();
                try
                {
                    // The bar shows the sensitivity negated, so -70 is shown as 70. If setting the
                    // value throws, the error is ignored and the bar keeps its previous value,
                    // while Dblabel below still shows the new number.
                    DbBar.Value = Devices_Info.RF_Sensitivity * (-1);
                }
                catch (Exception)
                {

                }

                Dblabel.Text = Devices_Info.RF_Sensitivity.ToString();

                comboBox5.Text = Devices_Info.RF_WG_Output_Str;
                comboBox4.Text = Devices_Info.RF_Delay_Str;
                comboBox3.Text = Devices_Info.RF_WG_Offset_Byte.ToString();
                comboBox1.Text = Devices_Info.RF_WG_Offset_Bit.ToString();
                comboBox2.Text = Devices_Info.RF_RS485_Output_Str;
                // This already runs on the UI thread, so Update_DataGridView goes straight to its
                // else branch without another Invoke.
                Update_DataGridView();

                // The WG 472 fields are filled only while checkBox4 is ticked. Their stored values
                // are used directly as indexes into the combo boxes' Items, so they must be within
                // each list's range or Items throws.
                if (checkBox4.Checked == true)
                {
                    if (Devices_Info.WG_472_En == 1) { checkBox1.Checked = true; } else { checkBox1.Checked = false; };
                    comboBox10.Text = comboBox10.Items[Devices_Info.WG_472_Tag_Type].ToString();
                    comboBox11.Text = comboBox11.Items[Devices_Info.WG_472_WG_Type].ToString();
                    comboBox9.Text = Devices_Info.WG_472_Card_Time.ToString();

                    comboBox12.Text = Devices_Info.WG_472_Send_Time.ToString();
                }
                if (checkBox5.Checked == true)
                {
                    // Link_Freq is used directly as an index into RF_Gen2_Link_Freq_array, so
                    // every code Load_Setting_UI can store (0, 6, 8, 9, 12 or 15) must be a valid
                    // index there. The remaining Gen2 fields are indexes into their combo boxes'
                    // Items.
                    comboBox13.Text = RF_Gen2_Link_Freq_array[Devices_Info.Link_Freq];
                    comboBox14.Text = comboBox14.Items[Devices_Info.Miller].ToString();
                    comboBox15.Text = comboBox15.Items[Devices_Info.Session].ToString();
                    comboBox16.Text = comboBox16.Items[Devices_Info.Pilot_tone].ToString();
                    comboBox17.Text = comboBox17.Items[Devices_Info.Tari].ToString();
                    comboBox18.Text = comboBox18.Items[Devices_Info.Q].ToString();
                    comboBox19.Text = Devices_Info.Repeat_time.ToString();
                }
                // The same-card time is shown only while its text box is visible, which
                // SetMyForm_Samecard controls.
                if (textBox5.Visible == true)
                {
                    textBox5.Text = Devices_Info.RF_Samecard_Time.ToString();
                }
                // label39 shows Parameter_Change_flag, in red when true.
                if (Devices_Info.Parameter_Change_flag == true)
                {
                    label39.Text = "RFC = TRUE";
                    label39.ForeColor = Color.Red;
                }//if
                else
                {
                    label39.Text = "RFC = FALSE";
                    label39.ForeColor = Color.Black;
                }//else
                tabPage3.Update();

            }
        }

        /// <summary>
        /// Rebuilds dataGridView7 with one row per entry in Devices_Info.match_Value_Infos (none
        /// when it is null) and marks reflected power values at or above Limit_Value in red.
        /// </summary>
        private void Update_RF_Value_UI()
        {
            if (this.InvokeRequired)
            {
                UpdateUI6 a = new UpdateUI6(Update_RF_Value_UI);
                this.Invoke(a);
            }//if
            else
            {
                // tabControl1 is enabled while the rows are added and disabled again at the end,
                // so it stays disabled when this returns until SetMyForm_Lock enables it.
                dataGridView7.Rows.Clear();
                tabControl1.Enabled = true;
                int temp_count1 = 0;
                int temp_count2 = 0;
                for (int ii = 0; Devices_Info.match_Value_Infos != null && ii < Devices_Info.match_Value_Infos.Length; ii++)
                {
                    dataGridView7.Rows.Add(false, (dataGridView7.Rows.Count + 1).ToString(), Devices_Info.match_Value_Infos[ii].C1_1, Devices_Info.match_Value_Infos[ii].C2_1, Devices_Info.match_Value_Infos[ii].C3_1, Devices_Info.match_Value_Infos[ii].Reflected_Power_1, Devices_Info.match_Value_Infos[ii].C1_2, Devices_Info.match_Value_Infos[ii].C2_2, Devices_Info.match_Value_Infos[ii].C3_2, Devices_Info.match_Value_Infos[ii].Reflected_Power_2);
                    // The reflected power strings are read as hex. Example: "1F4" is 500, which is
                    // red-flagged when Limit_Value is 500 or less. A string that is not valid hex
                    // makes Convert throw.
                    if (Convert.ToUInt32(Devices_Info.match_Value_Infos[ii].Reflected_Power_1, 16) >= Devices_Info.single_Matches.Limit_Value)
                    {
                        dataGridView7.Rows[dataGridView7.Rows.Count - 1].Cells[5].Style.BackColor = Color.Red;
                        temp_count1++;
                    }
                    if (Convert.ToUInt32(Devices_Info.match_Value_Infos[ii].Reflected_Power_2, 16) >= Devices_Info.single_Matches.Limit_Value) {
                        dataGridView7.Rows[dataGridView7.Rows.Count - 1].Cells[9].Style.BackColor = Color.Red;
                        temp_count2++;
                    }
                }
                // MVF1 and MVF2 are the counts of flagged values in the first and second reflected
                // power columns.
                label41.Text = ("MVF1 = " + temp_count1);
                label40.Text = ("MVF2 = " + temp_count2);
                tabControl1.Enabled = false;
            }
        }

        /// <summary>
        /// Shows or hides the same-card time controls. Hiding them also clears RW_samecard_flag,
        /// and while textBox5 is hidden Update_RF_UI and Load_Setting_UI skip RF_Samecard_Time.
        /// </summary>
        private void SetMyForm_Samecard(bool value)
        {
            if (this.InvokeRequired)
            {
                UpdateUI10 a = new UpdateUI10(SetMyForm_Samecard);
                this.Invoke(a, new object[] { value });
            }//if
            else
            {
                if (value == true)
                {
                    label37.Visible = true;
                    label38.Visible = true;
                    textBox5.Visible = true;
                }
                else
                {
                    label37.Visible = false;
                    label38.Visible = false;
                    textBox5.Visible = false;
                    Devices_Info.RW_samecard_flag = 0;
                }
            }
        }

        private void Debug_msg(bool on_off, string value)
        {
            if (this.InvokeRequired)
            {
                UpdateUI13 a = new UpdateUI13(Debug_msg);
                // Debug messages are queued with BeginInvoke, so the caller does not wait for the
                // dialog to update.
                this.BeginInvoke(a, new object[] { on_off, value });
            }//if
            else
            {
                // When message3 is null, after SetMyForm_Lock has closed it, the message is
                // dropped.
                if (on_off == true && message3 != null)
                {
                    // Each message goes on a new line of message3's label, and the full text is
                    // also kept in message_temp.
                    message3.label1.Text += ("\n" + value);
                    pictureBox1.Image = pictureBox1.BackgroundImage;
                    // The dialog is resized around the label: the width is the label width plus
                    // twice its left offset, and the height is 120 plus the label height plus the
                    // button height.
                    message3.Size = new Size(message3.label1.Size.Width + message3.label1.Location.X + message3.label1.Location.X, 120 + message3.label1.Size.Height + message3.button1.Height);
                    message_temp = message3.label1.Text;
                }//if
            }
        }

        private void SetMyForm_Light(String value)
        {
            if (this.InvokeRequired)
            {
                UpdateUI4 a = new UpdateUI4(SetMyForm_Light);
                this.Invoke(a, new object[] { value });
            }//if
            else
            {
                // "RED" means disconnected: the button shows the first Connectionbutton_array
                // entry, the status image switches, and the serial port is closed. Any other value
                // shows the second entry.
                if (value == "RED")
                {
                    Connectionbutton.Text = Connectionbutton_array[0];
                    pictureBox1.Image = pictureBox2.BackgroundImage;
                    try
                    {
                        // Any error from closing the port is ignored. The handle is set to zero
                        // only when Comport_Close returns normally, because an exception skips
                        // that line.
                        Comport_Close(Comport_serial);
                        Comport_serial = IntPtr.Zero;
                    }
                    catch (Exception)
                    {

                    }
                }//if
                else
                {
                    Connectionbutton.Text = Connectionbutton_array[1];
                    pictureBox1.Image = pictureBox1.BackgroundImage;
                }//else
            }
        }

        /// <summary>
        /// Reads the settings controls into Devices_Info, the reverse of Update_RF_UI. Convert
        /// calls here have no catch, so non-numeric text in a combo box throws out of this method,
        /// and through Invoke back to the caller on the other thread.
        /// </summary>
        private void Load_Setting_UI()
        {
            if (this.InvokeRequired)
            {
                UpdateUI6 a = new UpdateUI6(Load_Setting_UI);
                this.Invoke(a);
            }//if
            else
            {
                Devices_Info.RF_Power = PowerBar.Value;
                // The bar holds a positive number and the stored sensitivity is its negative, so
                // 70 becomes -70.
                Devices_Info.RF_Sensitivity = 0 - DbBar.Value;
                Devices_Info.RF_Delay = (int)(Convert.ToDouble(comboBox4.Text) * 1000);

                // The area code is the index of the matching text in RF_Area_array; with no match
                // RF_Area keeps its old value.
                for (int ii = 0; ii < RF_Area_array.Length; ii++)
                {
                    if (RF_Area_array[ii] == AreacomboBox.Text)
                    {
                        Devices_Info.RF_Area = ii;
                    }//if
                }//for                
                // The group is its first letter counted from 'A', so "B" gives 1. Empty text makes
                // the index throw.
                Devices_Info.RF_Band = GroupcomboBox.Text[0] - 'A';

                // RS485 output codes: TID 1, EPC 2, EPC+TID 3, anything else 0. The display string
                // is stored as well, since Update_Card_NUM_UI and Update_DataGridView compare
                // against the string.
                if (comboBox2.Text == "EPC+TID")
                {
                    Devices_Info.RF_RS485_Output = 3;
                }
                else if (comboBox2.Text == "TID")
                {
                    Devices_Info.RF_RS485_Output = 1;
                }
                else if (comboBox2.Text == "EPC")
                {
                    Devices_Info.RF_RS485_Output = 2;
                }
                else
                {
                    Devices_Info.RF_RS485_Output = 0;
                }
                Devices_Info.RF_RS485_Output_Str = comboBox2.Text;

                // WG output is split into three codes: En 1 for the six known modes, Type 0 for
                // EPC and 1 for TID, Len 0, 1 or 2 for 26, 34 or 66. Any other text turns the WG
                // output off with all three codes set to 0.
                if (comboBox5.Text == "EPC/WG26")
                {
                    Devices_Info.RF_WG_Output_En = 1;
                    Devices_Info.RF_WG_Output_Type = 0;
                    Devices_Info.RF_WG_Output_Len = 0;
                }//if(comboBox5.Text=="EPC/WG26")
                else if (comboBox5.Text == "EPC/WG34")
                {
                    Devices_Info.RF_WG_Output_En = 1;
                    Devices_Info.RF_WG_Output_Type = 0;
                    Devices_Info.RF_WG_Output_Len = 1;
                }//if(comboBox5.Text=="EPC/WG34")
                else if (comboBox5.Text == "EPC/WG66")
                {
                    Devices_Info.RF_WG_Output_En = 1;
                    Devices_Info.RF_WG_Output_Type = 0;
                    Devices_Info.RF_WG_Output_Len = 2;
                }//if(comboBox5.Text=="EPC/WG66")
                else if (comboBox5.Text == "TID/WG26")
                {
                    Devices_Info.RF_WG_Output_En = 1;
                    Devices_Info.RF_WG_Output_Type = 1;
                    Devices_Info.RF_WG_Output_Len = 0;
                }//if(comboBox5.Text=="TID/WG26")
                else if (comboBox5.Text == "TID/WG34")
                {
                    Devices_Info.RF_WG_Output_En = 1;
                    Devices_Info.RF_WG_Output_Type = 1;
                    Devices_Info.RF_WG_Output_Len = 1;
                }//if(comboBox5.Text=="TID/WG34")
                else if (comboBox5.Text == "TID/WG66")
                {
                    Devices_Info.RF_WG_Output_En = 1;
                    Devices_Info.RF_WG_Output_Type = 1;
                    Devices_Info.RF_WG_Output_Len = 2;
                }//if(comboBox5.Text=="TID/WG66")
                else
                {
                    Devices_Info.RF_WG_Output_En = 0;
                    Devices_Info.RF_WG_Output_Type = 0;
                    Devices_Info.RF_WG_Output_Len = 0;
                }//
                Devices_Info.RF_WG_Output_Str = comboBox5.Text;
                // The byte and bit offsets stored here are the values Update_Card_NUM_UI passes to
                // WG_num.
                Devices_Info.RF_WG_Offset_Byte = Convert.ToInt32(comboBox3.Text);
                Devices_Info.RF_WG_Offset_Bit = Convert.ToInt32(comboBox1.Text);

                // The WG 472 values are read only while checkBox4 is ticked, and they are stored
                // as the combo boxes' selected indexes.
                if (checkBox4.Checked == true)
                {
                    if (checkBox1.Checked == true) { Devices_Info.WG_472_En = 1; } else { Devices_Info.WG_472_En = 0; };
                    Devices_Info.WG_472_Tag_Type = comboBox10.SelectedIndex;
                    Devices_Info.WG_472_WG_Type = comboBox11.SelectedIndex;
                    Devices_Info.WG_472_Card_Time = Convert.ToInt32(comboBox9.Text);

                    Devices_Info.WG_472_Send_Time = Convert.ToInt32(comboBox12.Text);
                }
                if (checkBox5.Checked == true)
                {
                    // Each link frequency text maps to a fixed code; any text not listed gets code
                    // 9.
                    if (comboBox13.Text == "40KHz")
                    {
                        Devices_Info.Link_Freq = 0;
                    }
                    else if (comboBox13.Text == "160KHz")
                    {
                        Devices_Info.Link_Freq = 6;
                    }
                    else if (comboBox13.Text == "213KHz")
                    {
                        Devices_Info.Link_Freq = 8;
                    }
                    else if (comboBox13.Text == "320KHz")
                    {
                        Devices_Info.Link_Freq = 12;
                    }
                    else if (comboBox13.Text == "640KHz")
                    {
                        Devices_Info.Link_Freq = 15;
                    }
                    else
                    {
                        Devices_Info.Link_Freq = 9;
                    }
                    Devices_Info.Miller = comboBox14.SelectedIndex;
                    Devices_Info.Session = comboBox15.SelectedIndex;
                    Devices_Info.Pilot_tone = comboBox16.SelectedIndex;
                    Devices_Info.Tari = comboBox17.SelectedIndex;
                    Devices_Info.Q = comboBox18.SelectedIndex;
                    Devices_Info.Repeat_time = Convert.ToInt32(comboBox19.Text);

                }
                // The same-card time is read only while textBox5 is visible, matching
                // Update_RF_UI.
                if (textBox5.Visible == true)
                {
                    Devices_Info.RF_Samecard_Time = Convert.ToInt32(textBox5.Text);
                }
            }
        }

        /// <summary>
        /// Locks the command buttons before a command starts; this.Update repaints the form at once
        /// so they appear disabled before the command's work begins.
        /// </summary>
        private void Wait_UI()
        {
            if (this.InvokeRequired)
            {
                UpdateUI6 a = new UpdateUI6(Wait_UI);
                this.Invoke(a);
            }//if
            else
            {
                Cmd_Buttons(false);
                this.Update();
            }
        }

        // the buttons that start a command, locked while one runs
        private void Cmd_Buttons(bool value)
        {
            // This touches the buttons with no InvokeRequired check, so it must run on the UI
            // thread; both callers call it from their UI-thread branch.
            Button[] buttons = new Button[] { Connectionbutton, Loadbutton, button3, button9, button4, button14, button31, button5, button10, Start };
            for (int i = 0; i < buttons.Length; i++)
                buttons[i].Enabled = value;
        }

        /// <summary>
        /// Ends a command: the buttons and tabControl1 are enabled again, and the message dialog is
        /// closed and set to null so that later Debug_msg calls skip it.
        /// </summary>
        private void SetMyForm_Lock()
        {
            if (this.InvokeRequired)
            {
                UpdateUI6 a = new UpdateUI6(SetMyForm_Lock);
                this.Invoke(a);
            }//if
            else
            {
                Cmd_Buttons(true);
                tabControl1.Enabled = true;
                if (message3 != null)
                {
                    message3.Close();
                    message3 = null;
                }//if
            }
        }

        /// <summary>
        /// Resets every command and status flag in Devices_Info, the same-card and Gen2 flags and
        /// the retry count to idle. Unlike most methods here it does not marshal to the UI thread,
        /// yet it sets button12.Enabled, so it must be called on the UI thread.
        /// </summary>
        private void ReSet_Devices_flag()
        {
            Devices_Info.check_rf_setting_flag = 0;
            Devices_Info.cmd_flag = 0;
            Devices_Info.connect_flag = 0;
            Devices_Info.read_Parameter_flag = 0;
            Devices_Info.update_erase_flag = 0;
            Devices_Info.update_process_flag = 0;
            Devices_Info.version_flag = 0;
            Devices_Info.write_Parameter_flag = 0;
            Devices_Info.write_Parameter_match_flag = 0;
            Devices_Info.read_parameter_match_flag = 0;
            Devices_Info.RW_samecard_flag = 0;
            Devices_Info.RW_Gen2_flag = 0;
            Devices_Info.RW_WG_472_flag = 0;

            Devices_Info.set_power_flag = 0;
            Devices_Info.set_sensitivity_flag = 0;
            Devices_Info.set_delay_flag = 0;
            Devices_Info.set_frequency_flag = 0;
            Devices_Info.set_group_area_flag = 0;
            Devices_Info.set_output_flag = 0;
            Devices_Info.set_match_flag = 0;
            Devices_Info.set_single_match_flag=0;
            Devices_Info.inventory_flag = 0;
            // Clearing read_card_flag makes Update_Card_NUM_UI ignore any card reads still queued.
            Devices_Info.read_card_flag = 0;
            Devices_Info.single_Matches.Re_Try_Count = 0;
            Devices_Info.TEST_Frequency_flag = false;
			Devices_Info.TEST_Frequency_MODE_flag = 0;
            button12.Enabled = true;
        }
        #endregion

    }

}
