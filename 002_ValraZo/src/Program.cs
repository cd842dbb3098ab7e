/*
 * Sets process-wide options (visual styles, DevExpress form skins, ServiceStack JSON errors, TLS
 * protocols) and then runs MainForm until it closes. Exceptions that escape UI threads or the app
 * domain go to two handlers that show only the exception message.
 */
using System;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Skins;
using ServiceStack.Text;

namespace ValraZo
{
    /// <summary>
    /// Der Einstiegspunkt für die WinForms-Anwendung.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Der StartUp-Punkt der Anwendung.
        /// Alle unbehandelten Fehler werden hier abgefangen.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, so it stays ahead of Application.Run.
            Application.SetCompatibleTextRenderingDefault(false);
            SkinManager.EnableFormSkins();
            Application.ThreadException +=Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException +=CurrentDomain_UnhandledException;
            // Deserialization errors throw instead of being skipped.
            JsConfig.ThrowOnError = true;
            // Assigning replaces the protocol set, leaving only TLS 1.1 and 1.2.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            Application.Run(new MainForm());
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            MessageBox.Show(e.Exception.Message, "Unhandled Thread Exception");
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // After this handler returns, the runtime still ends the process.
            MessageBox.Show((e.ExceptionObject as Exception).Message, "Unhandled UI Exception");
        }
    }
}
