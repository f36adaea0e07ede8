using System;
using System.Windows.Forms;

namespace CalmeVik
{
    static class Program
    {
        /// <summary>
        /// Windows Forms and the shell COM types need a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new Sevice());
        }
    }
}
