using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using ZalveRel.Moduller.Giris;

namespace ZalveRel.Moduller.MSimulasyon.Forms
{
    // The options' capacity window: each store's product and option capacity (the store physical
    // capacities) in a grid.
    public class OptionDashboard : XtraForm
    {
        public GridControl gridControl1 = new GridControl { Dock = DockStyle.Fill, ReadOnly = true };

        public OptionDashboard()
        {
            Text = "Kapasite";
            Size = new System.Drawing.Size(1000, 600);
            Controls.Add(gridControl1);
            Load += (s, e) =>
            {
                try
                {
                    gridControl1.DataSource = Kullanici.Instance.Servisler.getDagitimClient().getStrPhysicalCpc();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "HATA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            };
        }
    }
}
