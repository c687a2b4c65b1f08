/*
 * Declares the plain data records that carry a reader command and its results. These include
 * integer and boolean flags that pick operations, plus RF, Wiegand and Gen2 settings, match table
 * rows, a firmware image, raw send and receive buffers and frequency test data. All four are
 * structs, so assigning one copies its numbers, flags and references, but the arrays inside stay
 * shared between copies. Only TEST_Frequency_Info has a fixed native layout.
 */
using System;
using System.Runtime.InteropServices;

namespace Stand_Alone_RFID_Reader_Calibrator_Software
{
    // what a button asks Cmd_Thread to do, and what the reader answered
    public struct Device_cmd_info
    {
        // ------ command flags (1 = do it; RW_*: 1 = read, 2 = write) ------//
        public int connect_flag;
        public int version_flag;
        public int check_rf_setting_flag;
        public int read_Parameter_flag;
        public int write_Parameter_flag;
        public int write_Parameter_match_flag;
        public int read_parameter_match_flag;
        public int set_power_flag;
        public int set_sensitivity_flag;
        public int set_delay_flag;
        public int set_frequency_flag;
        public int set_group_area_flag;
        public int set_output_flag;
        public int set_match_flag;
        public int set_single_match_flag;
        public int inventory_flag;
        public int read_card_flag;
        public int read_card_clear_flag;
        public int update_erase_flag;
        public int update_process_flag;
        public int cmd_flag;
        public int RW_samecard_flag;
        public int RW_Gen2_flag;
        public int RW_WG_472_flag;
        public bool TEST_Frequency_flag;
        public int TEST_Frequency_MODE_flag;
        public bool Unlock_EU_flag;
        public bool RF_Active_Status;
        public bool Parameter_Change_flag;

        // ------ reader ------//
        public string Model_Name;
        public string Version_Name;

        // ------ RF parameters ------//
        public int RF_Power;
        public int RF_Sensitivity;
        public int RF_Delay;
        /// <summary>
        /// Each *_Str field here is a separate text value beside its number, and nothing in the
        /// struct keeps the pair in step, so code that changes one must also change the other.
        /// </summary>
        public string RF_Delay_Str;
        public int RF_Area;
        public string RF_Area_Str;
        public int RF_Band;
        public string RF_Band_Str;
        public int RF_RS485_Output;
        public string RF_RS485_Output_Str;
        public int RF_WG_Output_En;
        public int RF_WG_Output_Type;
        public int RF_WG_Output_Len;
        public string RF_WG_Output_Str;
        public int RF_WG_Offset_Byte;
        public int RF_WG_Offset_Bit;
        public int RF_Samecard_Time;

        // ------ WG 472 ------//
        public int WG_472_En;
        public int WG_472_Tag_Type;
        public int WG_472_WG_Type;
        public int WG_472_Card_Time;
        public int WG_472_Send_Time;

        // ------ Gen2 ------//
        public int Link_Freq;
        public int Miller;
        public int Session;
        public int Pilot_tone;
        public int Tari;
        public int Q;
        public int Repeat_time;

        // ------ matching ------//
        public Match_Value_Info[] match_Value_Infos;
        public Single_Matches single_Matches;

        // ------ firmware update ------//
        public byte[] Update_File;
        /// <summary>
        /// This is kept apart from Update_File.Length, so code that replaces the file array must
        /// set it too.
        /// </summary>
        public long Update_File_Len;

        // ------ raw command ------//
        public byte[] Cmd_Send_Buff;
        public byte[] Cmd_Recv_Buff;
        public int Cmd_timeout;

        // ------ frequency test ------//
        public TEST_Frequency_Info tEST_Frequency_Info;
    }

    // one row of the match table: capacitor codes and reflected power of antenna 1 and 2, as hex
    public struct Match_Value_Info
    {
        public string C1_1;
        public string C2_1;
        public string C3_1;
        public string Reflected_Power_1;
        public string C1_2;
        public string C2_2;
        public string C3_2;
        public string Reflected_Power_2;
    }

    public struct Single_Matches
    {
        public int Re_Try_Count;
        public int Limit_Value;
        public byte[] Frequency_value;
        /// <summary>
        /// This count is stored apart from Frequency_value, so code that reads the array has to
        /// stay within both.
        /// </summary>
        public int Frequency_count;
    }

    /// <summary>
    /// With sequential layout and the array inlined as 52 uints, the native size is 4 + 4 + 52 × 4
    /// = 216 bytes, and a shorter frequency array makes marshalling to native memory throw.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TEST_Frequency_Info
    {
        public int Frequency_count;
        public uint Frequency_time;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 52)]
        public uint[] frequency;
    }
}
