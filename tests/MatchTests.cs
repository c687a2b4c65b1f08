/*
 * Tests antenna matching: reading the match table into dataGridView7 with button14, writing and
 * matching with button9, cancelling a run through its progress window, and re-matching checked
 * rows with button31. The checks read columns 5 and 9 of the table as hex. They compare those
 * values with the limit in textBox3, or with the values taken before a re-match. ReadMatch
 * connects and fills the table first, so the re-match tests have its 52 rows in place.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Stand_Alone_RFID_Reader_Calibrator_Software;
using Xunit;

public class MatchTests
{
    /// <summary>
    /// Both cells hold hex text; Convert throws on an empty or non-hex cell.
    /// </summary>
    static uint[] Reflected(App app, int row) => app.Ui(() =>
    {
        var cells = app.Get<DataGridView>("dataGridView7").Rows[row].Cells;
        return new[] { Convert.ToUInt32((string)cells[5].Value, 16), Convert.ToUInt32((string)cells[9].Value, 16) };
    });

    /// <summary>
    /// Makes the same five label11 clicks as in CardTests, then types the limit before button14
    /// reads the table.
    /// </summary>
    static void ReadMatch(App app, string limit)
    {
        app.ClickLabel("label11", 5);
        app.Connect();
        app.Type("textBox3", limit);
        app.Click("button14");
        app.Idle();
    }

    [Fact]
    public void Write_and_match_asks_first_then_matches()
    {
        using (var app = new App())
        {
            app.Connect();
            app.Click("Loadbutton");
            app.Idle();
            // Picks a power different from the current one, so that a written value can be told
            // apart from an unwritten one.
            int power = app.Ui(() => app.Get<HScrollBar>("PowerBar").Value) == 25 ? 24 : 25;
            app.Ui(() => { app.Get<HScrollBar>("PowerBar").Value = power; });
            // Declining the question must leave the reader's power as it was, which the read below
            // checks.
            app.Answer = false;
            app.Click("button9");
            app.Until(() => app.Messages.Count == 1);
            Assert.StartsWith("Match the antenna now?", app.LastMessage());
            app.Click("Loadbutton");
            app.Idle();
            Assert.NotEqual(power.ToString(), app.Text("Powerlabel"));

            app.Ui(() => { app.Get<HScrollBar>("PowerBar").Value = power; });
            app.Answer = true;
            app.Click("button9");
            // Waiting for the progress window first keeps Idle from returning before the run has
            // begun.
            app.Until(() => app.Get<Form4>("message3") != null);
            app.Idle();
            Assert.Equal("RFC = FALSE", app.Text("label39"));
            Assert.Equal(52, app.Ui(() => app.Get<DataGridView>("dataGridView7").Rows.Count));
            app.Click("Loadbutton");
            app.Idle();
            Assert.Equal(power.ToString(), app.Text("Powerlabel"));
            Assert.Equal("RFC = FALSE", app.Text("label39"));
            // Only the two confirmation questions were shown; the accepted match added no box.
            Assert.Equal(2, app.Messages.Count);
        }
    }

    [Fact]
    public void Cancel_while_matching_closes_the_port_and_gives_the_window_back()
    {
        using (var app = new App())
        {
            app.Connect();
            app.Click("button9");
            // timer1 running marks the match as under way, so the cancel below hits a live run.
            app.Until(() => app.Get<Timer>("timer1").Enabled);
            app.Ui(() => app.Get<Form4>("message3").button1.PerformClick());
            app.Until(() => !app.Connected && app.Get<Form4>("message3") == null);
            app.Until(() => app.Get<Button>("Connectionbutton").Enabled && app.Get<TabControl>("tabControl1").Enabled);
            // After a pause, the caption must still read Open and only the confirmation question
            // may be recorded. This shows the cancel neither reopened the port nor showed a box.
            System.Threading.Thread.Sleep(1500);
            Assert.Equal("Open", app.Text("Connectionbutton"));
            Assert.Single(app.Messages);
        }
    }

    [Fact]
    public void Read_match_values_marks_the_rows_at_or_over_the_limit()
    {
        using (var app = new App())
        {
            ReadMatch(app, "400");
            var grid = app.Get<DataGridView>("dataGridView7");
            // Counts the rows at or over the limit from their values, then compares that count
            // with the red cells and with label40's total.
            int over = app.Ui(() => grid.Rows.Cast<DataGridViewRow>().Count(r => Convert.ToUInt32((string)r.Cells[9].Value, 16) >= 400));
            int red = app.Ui(() => grid.Rows.Cast<DataGridViewRow>().Count(r => r.Cells[9].Style.BackColor == System.Drawing.Color.Red));
            Assert.Equal(52, app.Ui(() => grid.Rows.Count));
            Assert.Equal(over, red);
            Assert.Equal("MVF2 = " + over, app.Text("label40"));
        }
    }

    // Single_Match takes a third off the chosen rows' reflected power each try
    static uint[] ReMatch(App app, string limit, string tries)
    {
        ReadMatch(app, limit);
        app.Ui(() =>
        {
            var rows = app.Get<DataGridView>("dataGridView7").Rows;
            rows[3].Cells[0].Value = true;
            rows[7].Cells[0].Value = true;
        });
        // Holds four values in order: row 3 columns 5 and 9, then row 7 columns 5 and 9.
        uint[] before = Reflected(app, 3).Concat(Reflected(app, 7)).ToArray();
        app.Type("textBox6", tries);
        app.Click("button31");
        app.Until(() => app.Get<Form4>("message3") != null);
        app.Idle();
        return before;
    }

    [Fact]
    public void Re_match_stops_at_the_try_count_while_still_over_the_limit()
    {
        using (var app = new App())
        {
            // A limit of 0 is never undercut, so all three tries run.
            uint[] before = ReMatch(app, "0", "3");
            uint[] after = Reflected(app, 3).Concat(Reflected(app, 7)).ToArray();
            for (int i = 0; i < 4; i++)
                Assert.Equal(before[i] * 2 / 3 * 2 / 3 * 2 / 3, after[i]);
            // No message follows the confirmation, even though the rows stay over the limit.
            Assert.StartsWith("Match the antenna now?", app.LastMessage());
        }
    }

    [Fact]
    public void Empty_limit_and_try_boxes_read_as_zero()
    {
        using (var app = new App())
        {
            // The box refuses letters, so it stays empty.
            app.Type("textBox3", "abc");
            Assert.Equal("", app.Text("textBox3"));
            uint[] before = ReMatch(app, "", "");
            var grid = app.Get<DataGridView>("dataGridView7");
            // With the limit read as zero, every row is at or over it, so every cell is red; zero
            // tries leave the values unchanged.
            Assert.True(app.Ui(() => grid.Rows.Cast<DataGridViewRow>().All(r => r.Cells[9].Style.BackColor == System.Drawing.Color.Red)));
            Assert.Equal(before, Reflected(app, 3).Concat(Reflected(app, 7)).ToArray());
        }
    }

    [Fact]
    public void Re_match_stops_early_once_the_rows_are_under_the_limit()
    {
        using (var app = new App())
        {
            // Five tries are allowed, but exactly one reduction is expected, after which the rows
            // are under 65535; for example 900 becomes 600.
            uint[] before = ReMatch(app, "65535", "5");
            uint[] after = Reflected(app, 3).Concat(Reflected(app, 7)).ToArray();
            for (int i = 0; i < 4; i++)
                Assert.Equal(before[i] * 2 / 3, after[i]);
        }
    }
}
