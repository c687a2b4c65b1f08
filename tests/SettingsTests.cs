/*
 * Drives the reader calibrator's form through the App helper. Tests set controls with Choose or
 * Type, press buttons with Click, wait with Idle or Until, and then compare control text or
 * internal fields with expected values. Choose and Shows use the same order of nine settings, so a
 * list written by one can be checked by the other. The write-then-read tests write with button3,
 * change every control, and then expect Loadbutton to bring the written values back. Each test
 * builds its own App inside using, so it is disposed even when an assertion fails.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Stand_Alone_RFID_Reader_Calibrator_Software;
using Xunit;

public class SettingsTests
{
    /// <summary>
    /// Sets all nine settings inside one app.Ui call. Power and db go to the scroll bars as raw
    /// numbers, and the other seven are set as combo box text, in the same order that Shows checks
    /// them.
    /// </summary>
    static void Choose(App app, int power, int db, string area, string group, string delay, string rs485, string wg, string offset_byte, string offset_bit)
    {
        app.Ui(() =>
        {
            app.Get<HScrollBar>("PowerBar").Value = power;
            app.Get<HScrollBar>("DbBar").Value = db;
            app.Get<ComboBox>("AreacomboBox").Text = area;
            app.Get<ComboBox>("GroupcomboBox").Text = group;
            app.Get<ComboBox>("comboBox4").Text = delay;
            app.Get<ComboBox>("comboBox2").Text = rs485;
            app.Get<ComboBox>("comboBox5").Text = wg;
            app.Get<ComboBox>("comboBox3").Text = offset_byte;
            app.Get<ComboBox>("comboBox1").Text = offset_bit;
        });
    }

    /// <summary>
    /// Compares the controls with texts by index, so texts needs at least nine entries in Choose's
    /// order. The first two are the labels beside the bars, and the sensitivity label shows the bar
    /// value negated: a DbBar of 70 shows "-70".
    /// </summary>
    static void Shows(App app, params string[] texts)
    {
        string[] controls = { "Powerlabel", "Dblabel", "AreacomboBox", "GroupcomboBox", "comboBox4", "comboBox2", "comboBox5", "comboBox3", "comboBox1" };
        for (int i = 0; i < controls.Length; i++)
            Assert.Equal(texts[i], app.Text(controls[i]));
    }

    [Fact]
    public void Read_shows_the_reader_and_its_match_table()
    {
        using (var app = new App())
        {
            app.Connect();
            app.Click("Loadbutton");
            app.Idle();
            Assert.Equal("UHF-SA-RFID", app.Text("label16"));
            Assert.StartsWith("V1.00", app.Text("label21"));
            Assert.StartsWith("RFC = ", app.Text("label39"));
            Assert.True(app.Ui(() => app.Get<TextBox>("textBox5").Visible));
            var grid = app.Get<DataGridView>("dataGridView7");
            // After Connect and a read, the match table must hold exactly 52 rows.
            Assert.Equal(52, app.Ui(() => grid.Rows.Count));
            int red = app.Ui(() =>
            {
                int n = 0;
                foreach (DataGridViewRow row in grid.Rows)
                {
                    // Column 5 is parsed as hexadecimal, so "12C" is 300 and must be red, while
                    // "12B" is 299 and must not be.
                    bool over = Convert.ToUInt32((string)row.Cells[5].Value, 16) >= 300;
                    Assert.Equal(over, row.Cells[5].Style.BackColor == System.Drawing.Color.Red);
                    if (over) n++;
                }
                return n;
            });
            // label41 must report the number of red cells, so the colouring and the shown count
            // must agree.
            Assert.Equal("MVF1 = " + red, app.Text("label41"));
        }
    }

    [Fact]
    public void Write_then_read_shows_what_was_written()
    {
        using (var app = new App())
        {
            app.Connect();
            Choose(app, 20, 70, "Japan", "C", "0.5", "TID", "TID/WG34", "2", "3");
            app.Click("button3");
            app.Idle();
            Assert.Equal("UHF-SA-RFID", app.Text("label16"));
            // Every control is changed before the read, so the values checked below can only come
            // from Loadbutton and not from what was left in the form.
            Choose(app, 30, 60, "Europe", "A", "0.1", "EPC", "Not output", "1", "0");
            app.Click("Loadbutton");
            app.Idle();
            Shows(app, "20", "-70", "Japan", "C", "0.5", "TID", "TID/WG34", "2", "3");
            // The bar keeps the positive 70 while its label shows "-70".
            Assert.Equal(70, app.Ui(() => app.Get<HScrollBar>("DbBar").Value));
            Assert.Equal("RFC = TRUE", app.Text("label39"));
        }
    }

    [Fact]
    public void Gen2_WG472_and_same_card_time_are_written_and_read_when_asked()
    {
        using (var app = new App())
        {
            app.Connect();
            app.Click("Loadbutton");
            app.Idle();
            app.Ui(() =>
            {
                app.Get<CheckBox>("checkBox4").Checked = true;
                app.Get<CheckBox>("checkBox5").Checked = true;
                app.Get<CheckBox>("checkBox1").Checked = true;
                // Index 2 of comboBox11 reads back as "WG66", and index 7 of comboBox18 reads back
                // as "Q7".
                app.Get<ComboBox>("comboBox11").SelectedIndex = 2;
                app.Get<ComboBox>("comboBox12").Text = "3000";
                app.Get<ComboBox>("comboBox13").Text = "640KHz";
                app.Get<ComboBox>("comboBox18").SelectedIndex = 7;
                app.Get<TextBox>("textBox5").Text = "42";
            });
            app.Click("button3");
            app.Idle();
            app.Ui(() =>
            {
                // Resetting these controls before the read shows that the checked values come from
                // the read.
                app.Get<CheckBox>("checkBox1").Checked = false;
                app.Get<ComboBox>("comboBox11").SelectedIndex = 0;
                app.Get<ComboBox>("comboBox12").Text = "1";
                app.Get<ComboBox>("comboBox13").Text = "40KHz";
                app.Get<ComboBox>("comboBox18").SelectedIndex = 0;
                app.Get<TextBox>("textBox5").Text = "1";
            });
            app.Click("Loadbutton");
            app.Idle();
            Assert.True(app.Ui(() => app.Get<CheckBox>("checkBox1").Checked));
            Assert.Equal("WG66", app.Text("comboBox11"));
            Assert.Equal("3000", app.Text("comboBox12"));
            Assert.Equal("640KHz", app.Text("comboBox13"));
            Assert.Equal("Q7", app.Text("comboBox18"));
            Assert.Equal("42", app.Text("textBox5"));
        }
        // A second, newly built App must read textBox5 as 42 again, so that value is not kept only
        // in the first form.
        using (var fresh = new App())
        {
            fresh.Connect();
            fresh.Click("Loadbutton");
            fresh.Idle();
            Assert.Equal("42", fresh.Text("textBox5"));
        }
    }

    [Fact]
    public void Load_Setting_UI_maps_the_outputs_to_the_reader_codes()
    {
        using (var app = new App())
        {
            // Each tuple holds a Wiegand choice, then the expected enable, type and length codes.
            // For example, "EPC/WG66" gives enable 1, type 0 and length 2, and "Not output" gives
            // zero for all three.
            foreach (var c in new[] { Tuple.Create("EPC/WG26", 1, 0, 0), Tuple.Create("EPC/WG66", 1, 0, 2), Tuple.Create("TID/WG34", 1, 1, 1), Tuple.Create("Not output", 0, 0, 0) })
            {
                app.Type("comboBox5", c.Item1);
                app.Call("Load_Setting_UI");
                Assert.Equal(c.Item2, app.Info("RF_WG_Output_En"));
                Assert.Equal(c.Item3, app.Info("RF_WG_Output_Type"));
                Assert.Equal(c.Item4, app.Info("RF_WG_Output_Len"));
            }
            // For RS485, "EPC+TID" gives 3, which equals TID's 1 plus EPC's 2, and "Not output"
            // gives 0.
            foreach (var c in new[] { Tuple.Create("EPC+TID", 3), Tuple.Create("TID", 1), Tuple.Create("EPC", 2), Tuple.Create("Not output", 0) })
            {
                app.Type("comboBox2", c.Item1);
                app.Call("Load_Setting_UI");
                Assert.Equal(c.Item2, app.Info("RF_RS485_Output"));
            }
            // Traced values: delay "2" becomes RF_Delay 2000, which is 1000 times the typed
            // number. Db 45 becomes sensitivity -45, "USA" becomes area 2, and group "Z" becomes
            // band 25.
            Choose(app, 5, 45, "USA", "Z", "2", "EPC", "Not output", "11", "0");
            app.Call("Load_Setting_UI");
            Assert.Equal(5, app.Info("RF_Power"));
            Assert.Equal(-45, app.Info("RF_Sensitivity"));
            Assert.Equal(2000, app.Info("RF_Delay"));
            Assert.Equal(2, app.Info("RF_Area"));
            Assert.Equal(25, app.Info("RF_Band"));
        }
    }

    [Fact]
    public void A_reader_that_does_not_answer_ends_the_run_with_a_message()
    {
        using (var app = new App())
        {
            app.Connect();
            // Replacing Comport_serial after Connect makes the read fail. The test then waits for
            // the message and checks that the tab control and Loadbutton are enabled again.
            app.Set("Comport_serial", (IntPtr)1);
            app.Click("Loadbutton");
            app.Until(() => app.LastMessage() != null);
            Assert.StartsWith("The reader did not answer,", app.LastMessage());
            app.Idle();
            Assert.True(app.Ui(() => app.Get<TabControl>("tabControl1").Enabled));
            Assert.True(app.Ui(() => app.Get<Button>("Loadbutton").Enabled));
        }
    }

    [Fact]
    public void Load_reads_ini_ini_into_the_controls()
    {
        using (var app = new App())
        {
            Choose(app, 3, 20, "USA", "Q", "5", "TID", "EPC/WG26", "4", "5");
            app.Click("button2");
            // Waits for Powerlabel to reach 30 before the other controls are compared.
            app.Until(() => app.Text("Powerlabel") == "30");
            // The ini.ini beside the program holds these values, so every setting made by Choose
            // is overwritten.
            Shows(app, "30", "-60", "Europe", "A", "0.1", "EPC", "Not output", "1", "0");
            Assert.Equal(60, app.Ui(() => app.Get<HScrollBar>("DbBar").Value));

            // started from another folder: ini.ini is still the one beside the program; with none there, Load changes nothing
            string folder = Environment.CurrentDirectory, ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ini.ini");
            try
            {
                Environment.CurrentDirectory = Path.GetTempPath();
                Choose(app, 3, 20, "USA", "Q", "5", "TID", "EPC/WG26", "4", "5");
                app.Click("button2");
                Shows(app, "30", "-60", "Europe", "A", "0.1", "EPC", "Not output", "1", "0");
                File.Move(ini, ini + ".away");
                Choose(app, 3, 20, "USA", "Q", "5", "TID", "EPC/WG26", "4", "5");
                app.Call("Button2_Click", null, EventArgs.Empty);   // a throw here reaches the test
                Assert.Equal("USA", app.Text("AreacomboBox"));
            }
            finally
            {
                Environment.CurrentDirectory = folder;
                // The file is only moved back if it was actually moved. This way a failure before
                // the move does not raise a second error in finally that would hide the first.
                if (File.Exists(ini + ".away"))
                    File.Move(ini + ".away", ini);
            }
        }
    }

    [Fact]
    public void Hidden_controls_and_debug_lines_show_after_five_clicks()
    {
        using (var app = new App())
        {
            // Five clicks on label11 must reveal a fifth tab, the match grid and groupBox1.
            app.ClickLabel("label11", 5);
            Assert.Equal(5, app.Ui(() => app.Get<TabControl>("tabControl1").TabCount));
            Assert.True(app.Ui(() => app.Get<DataGridView>("dataGridView7").Visible && app.Get<Control>("groupBox1").Visible));
            app.Connect();
            // After five clicks on pictureBox1, button9 must bring up the message3 form reporting
            // "Set_Freq : OK".
            app.ClickLabel("pictureBox1", 5);
            app.Click("button9");
            app.Until(() => app.Get<Form4>("message3") != null && app.Get<Form4>("message3").label1.Text.Contains("Set_Freq : OK"));
            app.Idle();
        }
    }

    [Fact]
    public void Inputs_are_clamped_to_their_limits()
    {
        using (var app = new App())
        {
            // Typed numbers are clamped to their limits. For example, 70000 becomes 65535 and 300
            // in textBox5 becomes 250.
            app.Type("textBox3", "70000");
            Assert.Equal("65535", app.Text("textBox3"));
            // The stray letter is dropped, so "1x5" becomes 15.
            app.Type("textBox6", "1x5");
            Assert.Equal("15", app.Text("textBox6"));
            app.Type("comboBox4", "70");
            Assert.Equal("65535", app.Text("comboBox4"));
            app.Type("textBox5", "300");
            Assert.Equal("250", app.Text("textBox5"));
            // Negative input is raised to the lower limit, so "-5" becomes 0.
            app.Type("textBox2", "-5");
            Assert.Equal("0", app.Text("textBox2"));
            app.Ui(() =>
            {
                // OnScroll is protected, so it is invoked by reflection to raise the Scroll event.
                // The labels must then show each event's new value, with the sensitivity label
                // negated: 61 shows "-61".
                var scroll = typeof(ScrollBar).GetMethod("OnScroll", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                scroll.Invoke(app.Get<HScrollBar>("PowerBar"), new object[] { new ScrollEventArgs(ScrollEventType.SmallDecrement, 29) });
                scroll.Invoke(app.Get<HScrollBar>("DbBar"), new object[] { new ScrollEventArgs(ScrollEventType.SmallIncrement, 61) });
            });
            Assert.Equal("29", app.Text("Powerlabel"));
            Assert.Equal("-61", app.Text("Dblabel"));
        }
    }
}
