/*
 * Starts the application by running MainForm on a single-threaded apartment thread.
 */
using System;
using System.Windows.Forms;

namespace WinFormLab1
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
