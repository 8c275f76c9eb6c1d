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
            // Disposed rather than closed: under Mono a Close() while a modal window runs its loop
            // never reaches the form, which then stays on screen.
            Default?.form.Dispose();
            Default = null;
        }

        public static void ShowForm(Type type)
        {
            ShowForm(type, true, true);
        }

        // A manager of its own wait form of the given type (not the Default one), shown and closed by
        // ShowWaitForm and CloseWaitForm; commands and the description go to the form.
        public SplashScreenManager(Form parentForm, Type formType, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened)
            : this((Form)Activator.CreateInstance(formType))
        {
        }

        public void ShowWaitForm()
        {
            form.Show();
            form.Refresh();
        }

        public void CloseWaitForm()
        {
            form.Hide();
        }

        public void SendCommand(Enum cmd, object arg)
        {
            (form as WaitForm)?.ProcessCommand(cmd, arg);
            form.Refresh();
        }

        public void SetWaitFormDescription(string value)
        {
            (form as WaitForm)?.SetDescription(value);
            form.Refresh();
        }
    }
}
