/*
 * Gives the tests one STA UI thread, created once and kept for the whole process, on which each
 * App builds and shows its own Form1. Test code reaches the form's fields, methods and controls by
 * reflection, and runs each read or write on that thread through Ui. A watcher thread polls the
 * open forms and answers Form2 and Form3 boxes, recording their text in Messages. Until and Idle
 * poll the window until a run has finished.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Stand_Alone_RFID_Reader_Calibrator_Software;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs Form1 as Program does, on one UI thread shared by all tests, and answers its message boxes.
public sealed class App : IDisposable
{
    /// <summary>
    /// A hidden control whose handle ties Invoke calls to the UI thread; it is shared by every App
    /// instance.
    /// </summary>
    static Control marshal;
    static readonly object start = new object();
    public readonly Form1 Form;
    public readonly List<string> Messages = new List<string>();
    public bool Answer = true;          // what Form3 (yes / no) is answered
    volatile bool closing;
    readonly Thread watcher;

    public App()
    {
        lock (start)
        {
            if (marshal == null)
            {
                // The constructor waits on this event so that marshal has a handle before anything
                // is invoked on it.
                var ready = new ManualResetEvent(false);
                var ui = new Thread(() =>
                {
                    marshal = new Control();
                    marshal.CreateControl();
                    ready.Set();
                    // A message loop with no form runs until the process ends; IsBackground lets
                    // the test process exit.
                    Application.Run();
                }) { IsBackground = true };
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
                ready.WaitOne();
            }
        }
        Form = Ui(() => { var f = new Form1(); f.Show(); return f; });
        watcher = new Thread(Watch) { IsBackground = true };
        watcher.Start();
    }

    void Watch()
    {
        while (!closing)
        {
            Thread.Sleep(30);
            // Invoke blocks the watcher until the UI thread has checked the forms, so one check
            // finishes before the next starts.
            marshal.Invoke((MethodInvoker)(() =>
            {
                // The forms are copied first, since clicking a box's button can close it and
                // change Application.OpenForms while it is being walked.
                foreach (Form f in new List<Form>(GetOpenForms()))
                {
                    if (f is Form2 m && m.Visible) { lock (Messages) Messages.Add(m.label2.Text); m.button2.PerformClick(); }
                    if (f is Form3 q && q.Visible) { lock (Messages) Messages.Add(q.label1.Text); (Answer ? q.button1 : q.button2).PerformClick(); }
                }
            }));
        }
    }

    static IEnumerable<Form> GetOpenForms()
    {
        foreach (Form f in Application.OpenForms) yield return f;
    }

    public T Ui<T>(Func<T> f) => (T)marshal.Invoke(f);
    public void Ui(Action a) => marshal.Invoke(a);

    /// <summary>
    /// Reads the field on the calling thread. An unknown name makes GetField return null, and
    /// GetValue then throws. Set looks only at non-public fields.
    /// </summary>
    public T Get<T>(string name) => (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(Form);
    public void Set(string name, object value) => typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, value);
    public object Info(string member) => Ui(() =>
    {
        object info = Get<object>("Devices_Info");
        return info.GetType().GetField(member).GetValue(info);
    });
    /// <summary>
    /// The arguments travel in one array, so Invoke writes any by-reference results back into it.
    /// </summary>
    public object Call(string method, params object[] args) => Ui(() => typeof(Form1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args));

    public string Text(string control) => Ui(() => Get<Control>(control).Text);
    public void Type(string control, string text) => Ui(() => { Get<Control>(control).Text = text; });
    public void Page(string tab) => Ui(() => { Get<TabControl>("tabControl1").SelectedTab = Get<TabPage>(tab); });

    // a click as the user makes it: queued on the UI thread, so that the watcher can answer the message boxes it opens
    public void Click(string button)
    {
        // CanSelect is false for a hidden or disabled button, including one on a tab page that
        // isn't selected.
        Assert.True(Ui(() => Get<Button>(button).CanSelect), button + " can't be clicked: hidden, or on another page");
        IAsyncResult done = marshal.BeginInvoke((MethodInvoker)(() => Get<Button>(button).PerformClick()));
        // Fails if the handler has not returned within 20 seconds.
        Assert.True(done.AsyncWaitHandle.WaitOne(20000), button + " did not return");
    }
    public void ClickLabel(string control, int times) => Ui(() =>
    {
        for (int i = 0; i < times; i++)
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Get<Control>(control), new object[] { EventArgs.Empty });
    });

    /// <summary>
    /// Compares image references: pictureBox1 counts as connected while its Image is its own
    /// BackgroundImage.
    /// </summary>
    public bool Connected => Ui(() => Get<PictureBox>("pictureBox1").Image == Get<PictureBox>("pictureBox1").BackgroundImage);
    public void Connect()
    {
        // Returns at once when already connected, so tests may call Connect more than once.
        if (Connected) return;
        Type("COMPortcomboBox", "COM3");
        Click("Connectionbutton");
        Until(() => Connected);
        Idle();     // Open reads the reader, as the Read button does
    }

    // the run is over when Cmd_Thread has handed the window back
    public void Idle() => Until(() => Get<Form4>("message3") == null && Get<Button>("Connectionbutton").Enabled);

    public void Until(Func<bool> done, int seconds = 20)
    {
        // Polls on the UI thread every 30 ms and throws TimeoutException once the limit has
        // passed.
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!Ui(done))
        {
            if (DateTime.Now > end) throw new TimeoutException("the window did not get there in time");
            Thread.Sleep(30);
        }
    }

    public string LastMessage() { lock (Messages) return Messages.Count > 0 ? Messages[Messages.Count - 1] : null; }

    public void Dispose()
    {
        // The watcher is stopped and joined before the form closes, so no check runs against a
        // disposed form; the UI thread stays alive for the next test.
        closing = true;
        watcher.Join();
        Ui(() => { Form.Close(); Form.Dispose(); });
    }
}
