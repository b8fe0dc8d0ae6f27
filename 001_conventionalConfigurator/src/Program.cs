using System;
using System.Windows.Forms;

namespace conventional_Configurator
{
    static class Program
    {
        /// <summary>
        /// The serial and timer threads reach the window's thread through UpdateTextNames.MainWin,
        /// so it is set before the message loop starts.
        /// </summary>
        [STAThread]
        static void Main()
        {
            main_form form = new main_form();
            UpdateTextNames.MainWin = form;
            Application.Run(form);
        }
    }
}
