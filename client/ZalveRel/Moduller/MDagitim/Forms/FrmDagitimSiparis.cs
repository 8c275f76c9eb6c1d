using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using ZalveRel.Moduller.Giris;

namespace ZalveRel.Moduller.MDagitim.Forms
{
    // The window of the distribution's orders: the company's orders (those "Sipariş Aktar" writes) in a
    // grid.
    public class FrmDagitimSiparis : XtraForm
    {
        public GridControl gridControl1 = new GridControl { Dock = DockStyle.Fill, ReadOnly = true };

        public FrmDagitimSiparis()
        {
            Text = "Dağıtım Siparişleri";
            Size = new System.Drawing.Size(1000, 600);
            Controls.Add(gridControl1);
            Load += (s, e) =>
            {
                try
                {
                    gridControl1.DataSource = Kullanici.Instance.Servisler.getDagitimClient().getOrderList(Kullanici.Instance.companyid);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "HATA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            };
        }
    }
}
