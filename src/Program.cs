/*
 * Enables visual styles, sets the text rendering default, then runs MainForm's message loop on an
 * STA thread; Sleep forwards milliseconds to Module1.Sleep.
 */
using System;
using System.Windows.Forms;

namespace PriraLor
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }

        public static void Sleep(int ms)
        {
            Module1.Sleep((uint)ms);
        }
    }
}
