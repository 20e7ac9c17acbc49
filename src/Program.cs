using System;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// The start of the program: opens the main window with the optimization queue and the tuning lab.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmQueueMain());
        }
    }
}
