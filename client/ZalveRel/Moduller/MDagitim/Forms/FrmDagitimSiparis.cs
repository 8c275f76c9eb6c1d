using System.Windows.Forms;

namespace ZalveRel.Moduller.MDagitim.Forms
{
    // The window of the distribution's orders. Nothing in the program says what it holds, so it shows
    // only its title.
    public class FrmDagitimSiparis : Form
    {
        public FrmDagitimSiparis()
        {
            Text = "Dağıtım Siparişleri";
        }
    }
}
