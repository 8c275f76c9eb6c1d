// Stands in for DevExpress WinForms: SplashScreenManager. ShowForm shows a wait form of the given
// type (not modal) and makes it the Default manager until CloseForm closes it.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraSplashScreen
{
    public class SplashScreenManager
    {
        private readonly Form form;

        private SplashScreenManager(Form form)
        {
            this.form = form;
        }

        // The manager of the wait form on screen; null when none is.
        public static SplashScreenManager Default { get; private set; }

        public bool IsSplashFormVisible => form.Visible;

        public static void ShowForm(Type type, bool useFadeIn, bool useFadeOut)
        {
            Form form = (Form)Activator.CreateInstance(type);
            Default = new SplashScreenManager(form);
            form.Show();
            form.Refresh();
        }

        public static void CloseForm()
        {
            Default?.form.Close();
            Default = null;
        }

        public static void ShowForm(Type type)
        {
            ShowForm(type, true, true);
        }
    }
}
