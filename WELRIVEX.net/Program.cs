/*
 * Starts the application unless another process with the same name is running, shows the splash
 * screen for two seconds, then runs the main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace WELRIVEX.net {
    internal static class Program {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung
        /// </summary>
        [STAThread]
        static void Main() {
            System.Diagnostics.Process[] appProcesses = System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName);
            // The list includes this process, so a second match means another instance is already
            // running.
            if (appProcesses.Length > 1) {
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            
            frm_splash.ShowSplashScreen();
            System.Threading.Thread.Sleep(2000);
            frm_splash.CloseForm();
            Application.Run(new frm_main());
        }
    }
}
