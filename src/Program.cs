/*
 * Starts the app by turning on visual styles and GDI text rendering, which must happen before any
 * window exists, then runs Form1's message loop on an STA thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace Stand_Alone_RFID_Reader_Calibrator_Software
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
