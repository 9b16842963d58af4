using System;
using System.Windows.Forms;

namespace UnitedUI
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles must be enabled before any form is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The login form is the main form, so closing it ends the application.
            Application.Run(new FormLogin());
        }



    }
}
