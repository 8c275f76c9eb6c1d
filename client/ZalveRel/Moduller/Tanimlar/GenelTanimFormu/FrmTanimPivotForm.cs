/*
 * Hosts a definition screen shown as a pivot over PivotGridControl, driven by
 * ITanimPivotIslemleri. Seven ribbon buttons, including Filtre, each forward their click to islem.
 * Load hands the caption, bindingSource1 and the pivot to islem before fillBinding runs. The
 * window never sets the pivot's DataSource itself, leaving that to init, and it wires no
 * cell-change event.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraPivotGrid;
using ZalveRel.Moduller.GenelTanimFormu;

namespace ZalveRel.Moduller.Tanimlar.GenelTanimFormu
{
    // The window of a definition screen shown as a pivot (ITanimPivotIslemleri): its data in
    // pivotGridControl1 and a ribbon whose actions call the screen's logic.
    public class FrmTanimPivotForm : RibbonForm
    {
        private readonly ITanimPivotIslemleri islem;
        public BindingSource bindingSource1 = new BindingSource();
        public PivotGridControl pivotGridControl1;
        public BarButtonItem bInsert, bEdit, bDelete, bRefresh, bFilter, bImport, bExport;

        public FrmTanimPivotForm(ITanimPivotIslemleri islem)
        {
            this.islem = islem;
            Size = new System.Drawing.Size(1000, 600);

            pivotGridControl1 = new PivotGridControl { Dock = DockStyle.Fill };
            Controls.Add(pivotGridControl1);

            RibbonPageGroup grp = new RibbonPageGroup();
            bInsert = buton(grp, "Ekle", () => islem.insert());
            bEdit = buton(grp, "Düzenle", () => islem.updateButton());
            bDelete = buton(grp, "Sil", () => islem.delete());
            bRefresh = buton(grp, "Yenile", () => islem.refresh());
            // Filtre calls islem.filter; this screen's ribbon has this action and no report item.
            bFilter = buton(grp, "Filtre", () => islem.filter());
            bImport = buton(grp, "Excel'den Al", () => islem.import());
            bExport = buton(grp, "Excel'e Ver", () => islem.export());
            RibbonPage page = new RibbonPage { Text = "İşlemler" };
            page.Groups.Add(grp);
            RibbonControl ribbon = new RibbonControl();
            ribbon.Pages.Add(page);
            Controls.Add(ribbon);

            Load += FrmTanimPivotForm_Load;
            // destroy runs once the window has closed, however it was closed.
            FormClosed += (s, e) => islem.destroy();
        }

        /// <summary>
        /// Creates a ribbon item with this caption, links it into the group and runs action on each
        /// click. The item is returned so the form can keep it.
        /// </summary>
        private static BarButtonItem buton(RibbonPageGroup grp, string caption, Action action)
        {
            BarButtonItem item = new BarButtonItem { Caption = caption };
            item.ItemClick += (s, e) => action();
            grp.ItemLinks.Add(item);
            return item;
        }

        private void FrmTanimPivotForm_Load(object sender, EventArgs e)
        {
            // The order here is caption, then init with bindingSource1 and the pivot, then the
            // insert and delete buttons; fillBinding comes last, once islem holds the source and
            // the pivot.
            Text = islem.getFormCaption();
            islem.init(bindingSource1, pivotGridControl1);
            islem.setMenuItems(bInsert, bDelete);
            islem.fillBinding();
        }
    }
}
