using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;

namespace ZalveRel.Moduller.Genel
{
    // A window that lists in a grid what one service call gives back; the call runs when the window
    // opens, and its error is shown in a message box.
    public class FrmListe : XtraForm
    {
        public GridControl gridControl1 = new GridControl { Dock = DockStyle.Fill, ReadOnly = true };

        public FrmListe(string baslik, Func<object> liste)
        {
            Text = baslik;
            Size = new System.Drawing.Size(1000, 600);
            Controls.Add(gridControl1);
            Load += (s, e) =>
            {
                try
                {
                    gridControl1.DataSource = liste();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "HATA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            };
        }
    }
}
