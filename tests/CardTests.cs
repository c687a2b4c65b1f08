/*
 * Exercises the reader window's tag list, dataGridView2 on tabPage5, through the shared App
 * harness. Each test connects, may write output settings on tabPage3, then starts and stops
 * reading and checks the grid's cells and column visibility. Row i is matched against EPC[i] and
 * TID[i] in grid columns 2 and 3, so the tests rely on the three tags appearing in that order.
 * Write and Start_lists_the_three_tags both select tabPage5 before Start is clicked, since Click
 * refuses a button on a page that isn't selected.
 */
using System;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;
using Stand_Alone_RFID_Reader_Calibrator_Software;
using Xunit;

public class CardTests
{
    /// <summary>
    /// Both arrays hold exactly three entries, matching the three rows every test waits for.
    /// </summary>
    static readonly string[] EPC = { "E20000172211010118905A11", "E20000172211010118905A12", "E20000172211010118905A13" };
    static readonly string[] TID = { "E2801105200074B1C2D30001", "E2801105200074B1C2D30002", "E2801105200074B1C2D30003" };

    /// <summary>
    /// Sets the RS485 and WG output boxes, and two other boxes to fixed values, then clicks button3
    /// and waits for the run to end; Click asserts that the button can be selected, so the page
    /// switch has to come first.
    /// </summary>
    static void Write(App app, string rs485, string wg)
    {
        app.Connect();
        app.Page("tabPage3");
        app.Ui(() =>
        {
            app.Get<ComboBox>("comboBox2").Text = rs485;
            app.Get<ComboBox>("comboBox5").Text = wg;
            app.Get<ComboBox>("comboBox3").Text = "1";
            app.Get<ComboBox>("comboBox1").Text = "0";
        });
        app.Click("button3");
        app.Idle();
        app.Page("tabPage5");
    }

    static string Cell(App app, int row, int column) => app.Ui(() => (string)app.Get<DataGridView>("dataGridView2").Rows[row].Cells[column].Value);
    static int Rows(App app) => app.Ui(() => app.Get<DataGridView>("dataGridView2").Rows.Count);
    /// <summary>
    /// Highest value in column 18 across all rows. Max throws on an empty grid and int.Parse throws
    /// on an empty cell, so callers check Rows first, as the &amp;&amp; in each Until does.
    /// </summary>
    static int MaxCount(App app) => app.Ui(() => app.Get<DataGridView>("dataGridView2").Rows.Cast<DataGridViewRow>().Max(r => int.Parse((string)r.Cells[18].Value)));
    static bool Shown(App app, int column) => app.Ui(() => app.Get<DataGridView>("dataGridView2").Columns[column].Visible);

    [Fact]
    public void Start_lists_each_tag_once_as_the_RS485_output_says()
    {
        using (var app = new App())
        {
            foreach (string output in new[] { "EPC", "TID", "EPC+TID" })
            {
                Write(app, output, "Not output");
                app.Click("Start");
                // A maximum count of three or more, with still only three rows, shows that
                // repeated reads of a tag did not add rows.
                app.Until(() => Rows(app) == 3 && MaxCount(app) >= 3);
                app.Click("Stopbutton");
                app.Idle();
                for (int i = 0; i < 3; i++)
                {
                    // With TID output the EPC cell is expected to be empty, with EPC output the
                    // TID cell is empty, and EPC+TID fills both.
                    Assert.Equal(output == "TID" ? "" : EPC[i], Cell(app, i, 2));
                    Assert.Equal(output == "EPC" ? "" : TID[i], Cell(app, i, 3));
                }
                Assert.Equal(output != "TID", Shown(app, 2));
                Assert.Equal(output != "EPC", Shown(app, 3));
                // An unchanged count after 200 ms shows that Stopbutton really stopped the
                // reading.
                int total = MaxCount(app);
                System.Threading.Thread.Sleep(200);
                Assert.Equal(total, MaxCount(app));
                // button16 clears the grid; waiting for zero rows keeps the next mode's checks
                // from seeing old rows.
                app.Click("button16");
                app.Until(() => Rows(app) == 0);
            }
        }
    }

    static void Start_lists_the_three_tags(App app)
    {
        app.Page("tabPage5");
        app.Click("Start");
        app.Until(() => Rows(app) == 3);
        app.Click("Stopbutton");
        app.Idle();
    }

    [Fact]
    public void Start_right_after_Open_lists_the_tags()
    {
        using (var app = new App())
        {
            app.Connect();
            Assert.Equal("UHF-SA-RFID", app.Text("label16"));
            Start_lists_the_three_tags(app);
        }
    }

    [Fact]
    public void Start_lists_the_tags_after_a_command_that_ran_nothing()
    {
        using (var app = new App())
        {
            // These are the same five label11 clicks that ReadMatch in MatchTests makes before
            // connecting.
            app.ClickLabel("label11", 5);
            app.Connect();
            app.Click("Loadbutton");
            app.Idle();
            app.Click("button31");     // Re-Match with no row checked
            // With nothing checked, no progress window is left open, so button31 started no run.
            Assert.Null(app.Get<Form4>("message3"));
            Start_lists_the_three_tags(app);

            app.Page("tabPage3");
            app.Click("Loadbutton");
            app.Idle();
            // The erase below uses a 300-byte image whose stored CRC has its low bit flipped.
            app.Set("Filename", ReaderToolTests.Firmware(300, false));
            app.Page("tabPage6");
            app.Click("button10");     // erase a file with a bad CRC
            app.Until(() => app.LastMessage() != null);
            Assert.StartsWith("CRC error,", app.LastMessage());
            app.Idle();
            // The grid is cleared directly so that the wait for three rows counts only tags read
            // after the failed erase.
            app.Ui(() => app.Get<DataGridView>("dataGridView2").Rows.Clear());
            Start_lists_the_three_tags(app);
        }
    }

    [Fact]
    public void Clear_while_reading_empties_the_grid_and_it_fills_again()
    {
        using (var app = new App())
        {
            Write(app, "EPC", "EPC/WG34");
            app.Page("tabPage3");
            app.Click("Loadbutton");   // a read stops the reader: Start must set it reading again
            app.Idle();
            app.Page("tabPage5");
            app.Click("Start");
            // Ten or more reads give a count that the cleared grid cannot reach again before the
            // next check.
            app.Until(() => Rows(app) == 3 && MaxCount(app) >= 10);
            int before = MaxCount(app);
            app.Click("button16");
            // A lower maximum with three rows means the grid was emptied and refilled during
            // reading, rather than left as it was.
            app.Until(() => Rows(app) == 3 && MaxCount(app) < before);
            app.Until(() => app.Text("label35") != "SS:0");
            app.Click("Stopbutton");
            app.Idle();
        }
    }

    [Fact]
    public void Wiegand_columns_follow_the_WG_output_and_the_menu()
    {
        using (var app = new App())
        {
            Write(app, "EPC", "EPC/WG34");
            app.Click("Start");
            app.Until(() => Rows(app) == 3);
            app.Click("Stopbutton");
            app.Idle();
            // EPC ...01 18 90 5A 11, offset one byte: WG34 number 0x0118905A
            Assert.Equal("0118905A", Cell(app, 0, 9));
            // This is the decimal form of the same number, 18387034, padded to ten digits:
            // "0018387034".
            Assert.Equal(0x0118905A.ToString().PadLeft(10, '0'), Cell(app, 0, 8));
            // The expected text is the same number split into 16-bit halves in decimal: 0x0118 is
            // 280 (padded to five digits) and 0x905A is 36954.
            Assert.Equal("00280:36954", Cell(app, 0, 7));
            Assert.True(Shown(app, 9));
            // Each menu item changes which Wiegand column shows. wG55 shows column 7 and hides 9,
            // and aBA shows 8 and hides 7. After time and count, neither column 1 nor 18 is shown,
            // and a second click on count shows 18 again.
            app.Ui(() => app.Get<ToolStripMenuItem>("wG55ToolStripMenuItem").PerformClick());
            Assert.True(Shown(app, 7) && !Shown(app, 9));
            app.Ui(() => app.Get<ToolStripMenuItem>("aBAToolStripMenuItem").PerformClick());
            Assert.True(Shown(app, 8) && !Shown(app, 7));
            app.Ui(() => app.Get<ToolStripMenuItem>("timeToolStripMenuItem").PerformClick());
            app.Ui(() => app.Get<ToolStripMenuItem>("countToolStripMenuItem").PerformClick());
            Assert.False(Shown(app, 1) || Shown(app, 18));
            app.Ui(() => app.Get<ToolStripMenuItem>("countToolStripMenuItem").PerformClick());
            Assert.True(Shown(app, 18));
        }
    }

    [Fact]
    public void WG_num_takes_the_number_at_the_byte_and_bit_offset()
    {
        using (var app = new App())
        {
            byte[] card = { 0xE2, 0x00, 0x00, 0x17, 0x22, 0x11, 0x01, 0x01, 0x18, 0x90, 0x5A, 0x11 };
            // Each tuple is (output length in bytes, byte offset, bit offset), passed to WG_num in
            // that order.
            foreach (var c in new[] { Tuple.Create(3, 0, 0), Tuple.Create(4, 2, 5), Tuple.Create(8, 1, 3) })
            {
                byte[] wg = new byte[c.Item1];
                app.Call("WG_num", card, wg, (byte)c.Item1, (byte)c.Item2, (byte)c.Item3);
                // The card without its last byte-offset bytes is read as one big-endian unsigned
                // number, then shifted right by the bit offset. The appended zero byte keeps
                // BigInteger from reading the leading 0xE2 as a sign.
                BigInteger number = new BigInteger(card.Take(12 - c.Item2).Reverse().Concat(new byte[] { 0 }).ToArray()) >> c.Item3;
                // ToByteArray is little-endian, so the low length bytes are taken and reversed.
                // The eight padding bytes fill any length the number's bytes don't reach. For (3,
                // 0, 0) this gives 90 5A 11.
                byte[] expected = number.ToByteArray().Concat(new byte[8]).Take(c.Item1).Reverse().ToArray();
                Assert.Equal(expected, wg);
            }
        }
    }
}
