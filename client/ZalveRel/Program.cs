using System;
using System.Windows.Forms;
using ZalveRel.Moduller.Giris;

namespace ZalveRel
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // An exception in a window's action is shown in WinForms' error dialog and the program
            // goes on unless Abort is chosen, as under .NET; Mono would end the program.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += (s, e) =>
            {
                using (ThreadExceptionDialog hata = new ThreadExceptionDialog(e.Exception))
                    if (hata.ShowDialog() == DialogResult.Abort)
                        Application.Exit();
            };
            // Under Mono a service call made on a thread with the WinForms synchronization context
            // waits for that thread's message loop, which the call itself holds up, until it times
            // out; the client's windows make their calls without it.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // The main window opens only after a successful login; closing the login window ends
            // the program.
            using (FrmGiris giris = new FrmGiris())
            {
                if (giris.ShowDialog() != DialogResult.OK)
                    return;
            }
            Application.Run(new FrmAnaMenu());
        }
    }
}
