/*
 * Entry point that opens Form1 with visual styles turned on.
 */
using System;
using System.Windows.Forms;

namespace Laser
{
    static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Any exception that leaves the form's message loop is caught and shown before the
            // process ends.
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Form1());
            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }
        } // Main
    } // class Program
} // namespace Laser
