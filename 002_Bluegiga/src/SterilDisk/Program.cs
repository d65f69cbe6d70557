using System;
using System.Windows.Forms;

namespace SterilDisk {
    /// <summary>
    /// La classe principale per l'applicazione.
    /// </summary>
    static class Program {
        /// <summary>
        /// Punto di ingresso principale dell'applicazione.
        /// </summary>
        [STAThread]
        static void Main() {
            // Both settings must be applied before the first window is created, or Application.Run
            // throws.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new fSterilDisk());
        }
    }
}
