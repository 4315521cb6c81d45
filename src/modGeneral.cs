/*
 * Starts the program by running the main verification window, on a single-threaded apartment
 * thread as Windows Forms requires.
 */
using System;
using System.Windows.Forms;

namespace PreValFormato120
{
    internal static class modGeneral
    {
        public static string strNombreProject = "Pre-Validador Formato 120";

        [STAThread]
        public static void Main()
        {
            Application.Run(new frm_PreVal120());
        }
    }
}
