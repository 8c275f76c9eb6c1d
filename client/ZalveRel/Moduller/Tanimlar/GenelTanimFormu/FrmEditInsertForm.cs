using System;
using System.Windows.Forms;
using ClientRepository;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using ZalveRel.Global;

namespace ZalveRel.Moduller.Tanimlar.GenelTanimFormu
{
    // The window that adds or changes one record: a vertical grid over bindingSource1. islem says
    // which; secim is EVET after "Kaydet" and IPTAL when the window is cancelled or closed. The
    // screen saves in its FormClosing handler.
    public class FrmEditInsertForm : XtraForm
    {
        public Islem islem;
        public Secim secim = Secim.IPTAL;
        public BindingSource bindingSource1 = new BindingSource();
        public VGridControl vGridControl1;

        public FrmEditInsertForm(Islem islem, string caption)
        {
            this.islem = islem;
            Text = caption + (islem == Islem.INSERT ? " - EKLE" : " - DÜZENLE");
            Size = new System.Drawing.Size(480, 520);
            StartPosition = FormStartPosition.CenterParent;

            vGridControl1 = new VGridControl { Dock = DockStyle.Fill };
            vGridControl1.DataSource = bindingSource1;
            Controls.Add(vGridControl1);
            Controls.Add(butonlar(this, () => { vGridControl1.EndEdit(); secim = Secim.EVET; }, () => secim = Secim.IPTAL));
        }

        // A bottom panel with "Kaydet" and "İptal", each setting the answer and closing the window.
        internal static Panel butonlar(Form frm, Action kaydet, Action iptal)
        {
            Panel panel = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            Button bKaydet = new Button { Text = "Kaydet", Width = 90, Location = new System.Drawing.Point(10, 8) };
            Button bIptal = new Button { Text = "İptal", Width = 90, Location = new System.Drawing.Point(110, 8) };
            bKaydet.Click += (s, e) => { kaydet(); frm.Close(); };
            bIptal.Click += (s, e) => { iptal(); frm.Close(); };
            panel.Controls.Add(bKaydet);
            panel.Controls.Add(bIptal);
            return panel;
        }
    }
}
