/*
 * Tests the reader tools: firmware update and flash erase from a generated file, raw hex commands
 * on tabPage2, and the frequency test on tabPage1. Generated files take their checksum from the
 * form's own CRC16 through reflection, so they agree with whatever CRC the window computes.
 * Flipping one bit makes a file that the window must refuse. After an update, whether completed or
 * refused, the version label is read back on tabPage3 to see what the reader now holds.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Stand_Alone_RFID_Reader_Calibrator_Software;
using Xunit;

public class ReaderToolTests
{
    /// <summary>
    /// CRC16 is static and returns its result through its third, by-reference argument, which
    /// Invoke writes back into args; 0 is only that slot's starting value.
    /// </summary>
    static int Crc(byte[] data, int size)
    {
        object[] args = { data, size, 0 };
        typeof(Form1).GetMethod("CRC16", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
        return (int)args[2];
    }

    // a firmware file as the maker ships it: the image, then its CRC16 high byte first
    internal static string Firmware(int size, bool good)
    {
        byte[] file = new byte[size + 2];
        // Seeding with the size gives the same bytes for the same size on every run, and the file
        // name repeats the same way. The two trailing random bytes are overwritten below.
        new Random(size).NextBytes(file);
        // XOR with 1 flips the CRC's lowest bit, so a bad file's trailer is off by exactly one.
        int crc = Crc(file, size) ^ (good ? 0 : 1);
        file[size] = (byte)(crc >> 8);
        file[size + 1] = (byte)crc;
        string path = Path.Combine(Path.GetTempPath(), "fw" + size + good + ".bin");
        File.WriteAllBytes(path, file);
        return path;
    }

    static void Choose(App app, string file)
    {
        // Filename is set directly, so no file dialog is needed; textBox1 shows the same path.
        app.Set("Filename", file);
        app.Type("textBox1", file);
        app.Page("tabPage6");
    }

    [Fact]
    public void Firmware_update_sends_the_image_in_pieces()
    {
        using (var app = new App())
        {
            app.Connect();
            string file = Firmware(1000, true);
            Choose(app, file);
            app.Click("button5");
            app.Until(() => app.Messages.Count == 2);
            Assert.StartsWith("Update the firmware?", app.Messages[0]);
            Assert.Equal("Firmware update completed", app.LastMessage());
            app.Idle();
            // The test expects a progress value of 4 after the 1000-byte image has been sent.
            Assert.Equal(4, app.Ui(() => app.Get<ProgressBar>("progressBar1").Value));
            byte[] image = File.ReadAllBytes(file);
            app.Page("tabPage3");
            app.Click("Loadbutton");
            app.Idle();
            // The expected version ends with the file's CRC trailer as four hex digits, high byte
            // first.
            Assert.Equal("V1.00-" + (image[1000] * 256 + image[1001]).ToString("X4"), app.Text("label21"));
        }
    }

    [Fact]
    public void Firmware_with_a_bad_CRC_is_refused_and_erase_runs_on_a_good_one()
    {
        using (var app = new App())
        {
            app.Connect();
            app.Click("Loadbutton");
            app.Idle();
            string version = app.Text("label21");
            Choose(app, Firmware(300, false));
            app.Click("button5");
            app.Until(() => app.Messages.Count == 2);
            Assert.StartsWith("CRC error,", app.LastMessage());
            app.Idle();
            app.Page("tabPage3");
            app.Click("Loadbutton");
            app.Idle();
            // The version was taken before the refused update, so the same text afterwards shows
            // that nothing was written.
            Assert.StartsWith("V1.00", version);
            Assert.Equal(version, app.Text("label21"));

            app.ClickLabel("label11", 5);
            Choose(app, Firmware(300, true));
            app.Click("button10");
            // This is the third message, after the question and the CRC error.
            app.Until(() => app.Messages.Count == 3);
            Assert.Equal("Flash erased", app.LastMessage());
            app.Idle();
        }
    }

    static string Send(App app, string hex)
    {
        // The reply box is cleared first, so an unanswered command leaves it empty rather than
        // showing the previous reply.
        app.Type("textBox13", "");
        app.Type("textBox12", hex);
        app.Click("button6");
        app.Idle();
        return app.Text("textBox13");
    }

    [Fact]
    public void Raw_command_is_answered_as_hex_and_text_that_is_not_hex_sends_nothing()
    {
        using (var app = new App())
        {
            app.Connect();
            app.ClickLabel("label11", 5);
            app.Page("tabPage2");
            app.Type("textBox2", "100");
            string crc = Crc(new byte[] { 0xA1, 0xB2 }, 2).ToString("X4");
            // The expected reply is the two sent bytes followed by their CRC16 as four uppercase
            // hex digits.
            Assert.Equal("A1B2" + crc, Send(app, "A1B2"));
            // A trailing odd digit is expected to be dropped, so A1B2C is sent as A1B2.
            Assert.Equal("A1B2" + crc, Send(app, "A1B2C"));
            // A non-hex digit, or lower-case letters, cause nothing to be sent.
            Assert.Equal("", Send(app, "A1G2"));
            Assert.Equal("", Send(app, "a1b2"));
            // button6 stays enabled after the refused sends.
            Assert.True(app.Ui(() => app.Get<Button>("button6").Enabled));
        }
    }

    static void Test(App app, string mode, string frequency)
    {
        app.Page("tabPage1");
        app.Ui(() => { app.Get<RadioButton>(mode).Checked = true; });
        app.Type("textBox7", frequency);
        app.Type("textBox8", "922750");
        app.Type("textBox11", "500");
        app.Click("button12");
    }

    [Fact]
    public void Frequency_test_runs_until_stop_in_either_mode()
    {
        using (var app = new App())
        {
            app.Connect();
            foreach (string mode in new[] { "radioButton1", "radioButton2" })
            {
                Test(app, mode, "915250");
                // The running state is the caption Stop with both group boxes disabled.
                app.Until(() => app.Text("button12") == "Stop" && !app.Get<GroupBox>("groupBox5").Enabled && !app.Get<GroupBox>("groupBox4").Enabled);
                // The device info field records 1 for radioButton1 and 2 for radioButton2.
                Assert.Equal(mode == "radioButton2" ? 2 : 1, app.Info("TEST_Frequency_MODE_flag"));
                app.Click("button12");
                app.Until(() => app.Text("button12") == "Start" && app.Get<GroupBox>("groupBox5").Enabled && app.Get<Button>("button12").Enabled);
                app.Idle();
            }
            // With 100 typed as the start frequency, the reader is expected not to answer, and the
            // button returns to Start.
            Test(app, "radioButton2", "100");
            app.Until(() => app.LastMessage() != null);
            Assert.StartsWith("The reader did not answer,", app.LastMessage());
            app.Idle();
            Assert.Equal("Start", app.Text("button12"));
        }
    }
}
