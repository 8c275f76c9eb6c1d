/*
 * A DevExpress wait form that shows a caption above a progress bar; ProcessCommand either sets the
 * bar's range or moves the bar, depending on the command, and SetDescription replaces the caption
 * text.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraSplashScreen;

namespace Bases.Libs
{
    // A wait form with a progress bar: ParamFormPosition sets the number of steps, IncreaseProgress
    // the step reached.
    public class FormProgressBar : WaitForm
    {
        public enum WaitFormCommand
        {
            ParamFormPosition,
            IncreaseProgress
        }

        private readonly Label lblAciklama = new Label { Dock = DockStyle.Top, Text = "Lütfen bekleyiniz..." };
        private readonly ProgressBar progressBar = new ProgressBar { Dock = DockStyle.Bottom };

        public FormProgressBar()
        {
            Controls.Add(progressBar);
            Controls.Add(lblAciklama);
        }

        /// <summary>
        /// Any command other than ParamFormPosition moves the bar. The maximum never drops below 1
        /// (arg 0 gives 1), and a value above the maximum is cut down to it: with Maximum 10, arg
        /// 15 sets 10.
        /// </summary>
        public override void ProcessCommand(Enum cmd, object arg)
        {
            int deger = Convert.ToInt32(arg);
            if ((WaitFormCommand)cmd == WaitFormCommand.ParamFormPosition)
                progressBar.Maximum = Math.Max(deger, 1);
            else
                progressBar.Value = Math.Min(deger, progressBar.Maximum);
        }

        public override void SetDescription(string description)
        {
            lblAciklama.Text = description;
        }
    }
}
