/*
 * Starts the Windows Forms application on an STA thread and runs Form1 until it closes; both
 * Application settings take effect only if set before any window is created.
 */
using System;
using System.Windows.Forms;

namespace VypocetSouradnicVysilace
{
    static class Program
    {
        /// <summary>
        /// Hlavní vstupní bod aplikace.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
