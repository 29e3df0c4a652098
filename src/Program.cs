using System;
using System.Windows.Forms;

namespace Evvolia {
    static class Program {
        /// <summary>
        /// The main window opens the database and everything else it needs in its constructor.
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.Run(new Evvolia());
        }
    }
}
