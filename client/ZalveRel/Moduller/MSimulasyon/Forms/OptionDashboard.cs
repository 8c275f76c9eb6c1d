using System.Windows.Forms;

namespace ZalveRel.Moduller.MSimulasyon.Forms
{
    // The options' capacity window. Nothing in the program says what it holds, so it shows only its
    // title.
    public class OptionDashboard : Form
    {
        public OptionDashboard()
        {
            Text = "Kapasite";
        }
    }
}
