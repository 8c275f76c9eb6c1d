using System.Windows.Forms;
using ClientRepository;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;

namespace ZalveRel.Moduller.Tanimlar.GenelTanimFormu
{
    // The window that asks for a screen's filters: a vertical grid over bindingSource1; secim is
    // EVET after "Kaydet" and IPTAL when the window is cancelled or closed.
    public class FrmFilterForm : XtraForm
    {
        public Secim secim = Secim.IPTAL;
        public BindingSource bindingSource1 = new BindingSource();
        public VGridControl vGridControl1;

        public FrmFilterForm(string caption)
        {
            Text = caption;
            Size = new System.Drawing.Size(480, 400);
            StartPosition = FormStartPosition.CenterParent;

            vGridControl1 = new VGridControl { Dock = DockStyle.Fill };
            vGridControl1.DataSource = bindingSource1;
            Controls.Add(vGridControl1);
            Controls.Add(FrmEditInsertForm.butonlar(this, () => { vGridControl1.EndEdit(); secim = Secim.EVET; }, () => secim = Secim.IPTAL));
        }
    }
}
