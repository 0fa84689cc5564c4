using System;
using System.Windows.Forms;

namespace Arthas
{
    static class Program
    {
        /// <summary>
        /// Punto de entrada principal de la aplicación.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new mainForm());
        }
    }
}
