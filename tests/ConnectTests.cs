/*
 * Checks the window's state before and after opening the port: a red picture, an Open caption and
 * filled lists at start, Close after connecting and Open again after a second click. It also
 * checks the messages shown when the port name is empty.
 */
using System.Windows.Forms;
using Stand_Alone_RFID_Reader_Calibrator_Software;
using Xunit;

public class ConnectTests
{
    [Fact]
    public void Start_shows_the_window_red_with_its_lists_filled()
    {
        using (var app = new App())
        {
            Assert.False(app.Connected);
            // The red state is the image pictureBox2 holds as background, whereas Connected
            // compares pictureBox1 with its own background.
            Assert.Same(app.Get<PictureBox>("pictureBox2").BackgroundImage, app.Ui(() => app.Get<PictureBox>("pictureBox1").Image));
            Assert.Equal("Open", app.Text("Connectionbutton"));
            Assert.Equal(4, app.Ui(() => app.Get<TabControl>("tabControl1").TabCount));
            Assert.Equal(26, app.Ui(() => app.Get<ComboBox>("GroupcomboBox").Items.Count));
            Assert.Equal(7, app.Ui(() => app.Get<ComboBox>("comboBox5").Items.Count));
            Assert.Equal("Europe", app.Text("AreacomboBox"));
        }
    }

    [Fact]
    public void Connect_turns_green_and_a_second_click_closes()
    {
        using (var app = new App())
        {
            app.Connect();
            Assert.Equal("Close", app.Text("Connectionbutton"));
            app.Click("Connectionbutton");
            app.Until(() => !app.Connected);
            Assert.Equal("Open", app.Text("Connectionbutton"));
        }
    }

    [Fact]
    public void Empty_port_name_stays_red_with_a_message_and_device_buttons_ask_to_connect()
    {
        using (var app = new App())
        {
            app.Type("COMPortcomboBox", "");
            app.Click("Connectionbutton");
            app.Until(() => app.LastMessage() != null);
            Assert.Contains("could not be opened", app.LastMessage());
            Assert.False(app.Connected);

            app.Click("Loadbutton");
            // The first message comes from the failed open and the second from Loadbutton.
            app.Until(() => app.Messages.Count == 2);
            Assert.StartsWith("Not connected,", app.LastMessage());
            // No progress window means that Loadbutton started no run.
            Assert.Null(app.Get<Form4>("message3"));
        }
    }
}
