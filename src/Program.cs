/*
 * Starts the application on an STA thread with visual styles enabled and runs Form1 until the
 * window closes.
 */
using System;
using System.Windows.Forms;

namespace MPEG2DVD_Converter
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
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
