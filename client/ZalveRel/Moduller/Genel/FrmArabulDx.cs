using System.Windows.Forms;
using ClientRepository;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using ZalveRel.Moduller.Tanimlar.GenelTanimFormu;

namespace ZalveRel.Moduller.Genel
{
    // The pick-from-a-list window: a grid over bs. secim is Evet when a row was chosen ("Seç" or a
    // double click; the chosen row is bs.Current) and IPTAL when the window is cancelled or closed.
    public class FrmArabulDx : XtraForm
    {
        public Secim secim = Secim.IPTAL;
        public BindingSource bs = new BindingSource();
        public GridControl gridControl1 = new GridControl { Dock = DockStyle.Fill, ReadOnly = true };
        public GridView gridView1;

        public FrmArabulDx()
        {
            Size = new System.Drawing.Size(420, 480);
            StartPosition = FormStartPosition.CenterParent;
            gridView1 = gridControl1.MainView;
            Controls.Add(gridControl1);
            Controls.Add(FrmEditInsertForm.butonlar(this, () => secim = Secim.Evet, () => secim = Secim.IPTAL));
            Controls[1].Controls[0].Text = "Seç";
            gridView1.DoubleClick += (s, e) => { secim = Secim.Evet; Close(); };
        }
    }
}
