// Stands in for DevExpress WinForms: RibbonForm, on System.Windows.Forms.Form. Its RibbonControl
// is added to Controls like any menu strip.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonForm : Form
    {

        // The form's ribbon is its main menu; a page without a caption shows as "Menü".
        public RibbonControl Ribbon
        {
            get { return (RibbonControl)MainMenuStrip; }
            set
            {
                MainMenuStrip = value;
                foreach (RibbonPage page in value.Pages)
                    if (string.IsNullOrEmpty(page.Text))
                        page.Text = "Menü";
            }
        }

        public RibbonStatusBar StatusBar { get; set; }
    }
}
