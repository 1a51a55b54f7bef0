/*
 * Turns on visual styles and default text rendering, then shows the Manual_Process form until it
 * closes.
 */
using System;
using System.Windows.Forms;

namespace MsSqlToMySql
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Manual_Process());
        }
    }
}
