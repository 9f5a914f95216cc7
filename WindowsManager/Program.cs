/*
 * Runs Form1's message loop on a single-threaded apartment thread until that form closes.
 */
using System;
using System.Windows.Forms;

namespace WindowManager
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
