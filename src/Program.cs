/*
 * Starts the Windows Forms application by enabling visual styles, turning off compatible text
 * rendering, and running Form1 until it closes.
 */
using System;
using System.Windows.Forms;

namespace GH360
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before the first window is created, otherwise it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
