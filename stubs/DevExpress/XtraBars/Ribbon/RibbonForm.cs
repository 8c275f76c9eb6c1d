// Stands in for DevExpress WinForms: RibbonForm, on System.Windows.Forms.Form. Its RibbonControl
// is added to Controls like any menu strip.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonForm : Form
    {

        // The form's ribbon (a menu strip among its controls); a page without a caption shows as
        // "Menü". It is not the form's MainMenuStrip, which an MDI parent would merge into its own.
        public RibbonControl Ribbon
        {
            get { return ribbon; }
            set
            {
                ribbon = value;
                foreach (RibbonPage page in value.Pages)
                    if (string.IsNullOrEmpty(page.Text))
                        page.Text = "Menü";
            }
        }

        private RibbonControl ribbon;

        public RibbonStatusBar StatusBar { get; set; }
    }
}
