/*
 * On load, the window lists the distributions whose method maps to its type, ordered by ID, and
 * shows the lines of the current one. A change of selection shows the lines again. Birleştir sends
 * the sorted IDs of the selected distributions to the distribution service, then lists everything
 * again whether the merge worked or not.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CalmeVel.EltevanServiceReferenceCL;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using ZalveRel.Moduller.Giris;
using ZalveRel.Moduller.MDagitim.MVC.Model;

namespace ZalveRel.Moduller.MDagitim.Forms
{
    // The window for merging distributions of one type: the distributions of that type not yet sent to
    // the ERP above, the lines of the one in focus below. "Birleştir" merges the chosen ones into the
    // first of them.
    public class FrmDagitimBirlestirme : XtraForm
    {
        private readonly DagitimTipi dagitimTipi;
        public GridControl gridBaslik = new GridControl { Dock = DockStyle.Fill, ReadOnly = true };
        public GridControl gridDetay = new GridControl { Dock = DockStyle.Bottom, Height = 250, ReadOnly = true };
        public Button btnBirlestir = new Button { Text = "Birleştir", Dock = DockStyle.Bottom };

        public FrmDagitimBirlestirme(DagitimTipi dagitimTipi)
        {
            this.dagitimTipi = dagitimTipi;
            Text = "Dağıtım Birleştirme : " + dagitimTipi;
            Size = new System.Drawing.Size(900, 600);
            Controls.Add(gridBaslik);
            Controls.Add(btnBirlestir);
            Controls.Add(gridDetay);
            gridBaslik.SelectionChanged += (s, e) => detayGoster();
            btnBirlestir.Click += (s, e) => birlestir();
            Load += (s, e) => listele();
        }

        private void listele()
        {
            try
            {
                gridBaslik.DataSource = Kullanici.Instance.Servisler.getDagitimClient().getDstMasterList()
                    .Where(m => DagitimModel.tipi(m.DST_METHOD) == dagitimTipi).OrderBy(m => m.ID).ToArray();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "HATA", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Called after a failed list too, so the detail grid follows whatever the upper grid
            // now holds.
            detayGoster();
        }

        private void detayGoster()
        {
            var baslik = gridBaslik.CurrentRow?.DataBoundItem as DST_MASTER;
            // With no current distribution, the lower grid gets an empty array and so shows no
            // lines.
            gridDetay.DataSource = baslik == null ? new DST_DETAIL_S[0] : Kullanici.Instance.Servisler.getDagitimClient().getDstDetailList(baslik.ID);
        }

        private void birlestir()
        {
            // Sorted ascending, so ids[0] is the smallest: selecting 42, 17 and 30 sends [17, 30,
            // 42], and the message names 17.
            long[] ids = gridBaslik.SelectedRows.Cast<DataGridViewRow>().Select(r => ((DST_MASTER)r.DataBoundItem).ID).OrderBy(id => id).ToArray();
            // With fewer than two selected, nothing is sent to the service.
            if (ids.Length < 2)
            {
                MessageBox.Show("Birleştirilecek en az iki dağıtım seçin.", "Birleştirme", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                Kullanici.Instance.Servisler.getDagitimClient().dagitimlariBirlestir(ids);
                MessageBox.Show("Dağıtımlar " + ids[0] + " numaralı dağıtımda birleştirildi.", "Birleştirme", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "HATA", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Relisting refreshes both grids, so the list above shows the server's state after the
            // merge attempt.
            listele();
        }
    }
}
