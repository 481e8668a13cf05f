using System;
using System.Windows.Forms;

namespace PrinoVex.Excel2vCard
{
    static class Program
    {
        /// <summary>
        /// Activation is the licensing helper's work, outside this program, so the form always
        /// starts as the demo.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Excel2vCardForm("DEMO", string.Empty));
        }
    }
}
