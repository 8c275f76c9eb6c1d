using System;
using System.Windows.Forms;
using ClientRepository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace ZalveRel.Moduller.Genel
{
    // A pick list: the rows of bs in a grid; a double click or Tamam picks the current row (secim
    // Tamam), closing otherwise leaves secim İptal.
    public class FrmAraBul : Form
    {
        public BindingSource bs = new BindingSource();
        public GridControl gridControl1 = new GridControl { Dock = DockStyle.Fill };
        public GridView gridView1;
        public Secim secim = Secim.IPTAL;

        public FrmAraBul()
        {
            Size = new System.Drawing.Size(400, 500);
            gridView1 = new GridView(gridControl1);
            gridControl1.MainView = gridView1;
            Button tamam = new Button { Text = "Tamam", Dock = DockStyle.Bottom };
            tamam.Click += (s, e) => sec();
            gridView1.DoubleClick += (s, e) => sec();
            Controls.Add(gridControl1);
            Controls.Add(tamam);
            Shown += (s, e) => secim = Secim.IPTAL;
            // The grid makes its columns when it is bound with a window, so that the caller can set
            // them up before the list is shown.
            IntPtr pencere = gridControl1.Handle;
        }

        private void sec()
        {
            secim = Secim.Tamam;
            Close();
        }
    }
}
