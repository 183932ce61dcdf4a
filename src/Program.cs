/*
 * Entry point that runs the message loop with a new login form as the main window, ending when
 * that form closes.
 */
using System;
using System.Windows.Forms;

namespace SSD_Main
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new login());
        }
    }
}
