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
