using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using ZalveRel.Moduller.Giris;

namespace ZalveRel.Moduller.MDagitim.Forms
{
    // The window of today's distributions: the lines of the distributions made today (the daily
    // distribution report) in a grid.
    public class FrmDagitimRapor : XtraForm
    {
        public GridControl gridControl1 = new GridControl { Dock = DockStyle.Fill, ReadOnly = true };

        public FrmDagitimRapor()
        {
            Text = "Bugün Yapılan Dağıtımlar";
            Size = new System.Drawing.Size(1000, 600);
            Controls.Add(gridControl1);
            Load += (s, e) =>
            {
                try
                {
                    gridControl1.DataSource = Kullanici.Instance.Servisler.getDagitimClient().getGunlukDagitimRaporu(DateTime.Today).DETAY;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "HATA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            };
        }
    }
}
