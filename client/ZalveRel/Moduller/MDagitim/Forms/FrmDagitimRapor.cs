using System.Windows.Forms;

namespace ZalveRel.Moduller.MDagitim.Forms
{
    // The window of today's distributions. Nothing in the program says what it holds, so it shows only
    // its title.
    public class FrmDagitimRapor : Form
    {
        public FrmDagitimRapor()
        {
            Text = "Bugün Yapılan Dağıtımlar";
        }
    }
}
