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
            // Mono's service clients finish a call through the thread's synchronization context;
            // under the window's one the calling (window) thread would wait for itself.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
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
