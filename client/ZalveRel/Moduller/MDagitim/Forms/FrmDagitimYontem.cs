using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using ZalveRel.Moduller.MDagitim.Yontem;

namespace ZalveRel.Moduller.MDagitim.Forms
{
    // The window of a distribution method: the source filters (two groups) with the source stock list,
    // the target filters with the store list, and the button that runs the distribution. A right click
    // on a filter list checks all, a double click clears it; the lists are picked by setting SEC.
    public class FrmDagitimYontem : XtraForm
    {
        private readonly IDagitimYontem yontem;
        public GroupControl gcxKaynak1 = new GroupControl { Text = "Kaynak Filtre", Dock = DockStyle.Left, Width = 200 };
        public GroupControl gcxKaynak2 = new GroupControl { Text = "Kaynak Filtre", Dock = DockStyle.Left, Width = 200 };
        public GroupControl gcxHedef = new GroupControl { Text = "Hedef Filtre", Dock = DockStyle.Left, Width = 200 };
        public PivotGridControl pgKaynak = new PivotGridControl { Dock = DockStyle.Fill };
        public PivotGridControl pgHedef = new PivotGridControl { Dock = DockStyle.Fill };
        public Button btnKaynak = new Button { Text = "Kaynak Listele", Dock = DockStyle.Top };
        public Button btnHedef = new Button { Text = "Hedef Listele", Dock = DockStyle.Top };
        public Button btnDagit = new Button { Text = "Dağıt", Dock = DockStyle.Bottom, Height = 32 };

        /// <summary>
        /// The id of the distribution made, 0 until one is made.
        /// </summary>
        public int dagitimId;

        public FrmDagitimYontem(IDagitimYontem yontem, string baslik)
        {
            this.yontem = yontem;
            Text = baslik;
            Size = new Size(1200, 800);
            SplitContainerControl bolme = new SplitContainerControl { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, SplitterDistance = 380 };
            Panel kaynakListe = new Panel { Dock = DockStyle.Fill };
            kaynakListe.Controls.Add(pgKaynak);
            kaynakListe.Controls.Add(btnKaynak);
            bolme.Panel1.Controls.Add(kaynakListe);
            bolme.Panel1.Controls.Add(gcxKaynak2);
            bolme.Panel1.Controls.Add(gcxKaynak1);
            Panel hedefListe = new Panel { Dock = DockStyle.Fill };
            hedefListe.Controls.Add(pgHedef);
            hedefListe.Controls.Add(btnHedef);
            bolme.Panel2.Controls.Add(hedefListe);
            bolme.Panel2.Controls.Add(gcxHedef);
            Controls.Add(bolme);
            Controls.Add(btnDagit);
            yontem.hareketFiltreleriniHazirla1(gcxKaynak1, gcxKaynak2, gcxHedef);
            btnKaynak.Click += (s, e) => calistir(() => yontem.filtreClickKaynak(pgKaynak));
            btnHedef.Click += (s, e) => calistir(() => yontem.filtreClickHedef(pgHedef));
            btnDagit.Click += (s, e) => calistir(() =>
            {
                dagitimId = yontem.dagit();
                DialogResult = DialogResult.OK;
            });
            FormClosed += (s, e) => yontem.Dispose();
        }

        private void calistir(Action islem)
        {
            try
            {
                islem();
            }
            catch (Exception ex)
            {
                Funcs.closeWaitForm();
                MessageBox.Show(ex.Message, "HATA", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
