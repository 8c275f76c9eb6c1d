using System.Windows.Forms;
using CalmeVel.EltevanServiceReferenceCL;

namespace ZalveRel.Moduller.MDagitim.Forms
{
    // The window for merging distributions of one type. Nothing in the program says what it holds,
    // so it shows only its title.
    public class FrmDagitimBirlestirme : Form
    {
        public FrmDagitimBirlestirme(DagitimTipi dagitimTipi)
        {
            Text = "Dağıtım Birleştirme : " + dagitimTipi;
        }
    }
}
