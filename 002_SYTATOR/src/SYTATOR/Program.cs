using System;
using System.Windows.Forms;

namespace SYTATOR
{
    static class Program
    {
        /// <summary>
        /// The program starts on the main window, which finds the attached modules and opens one.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main_Window());
        }
    }
}
