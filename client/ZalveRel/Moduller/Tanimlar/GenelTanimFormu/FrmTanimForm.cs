/*
 * Hosts a definition screen whose logic sits behind ITanimIslemleri. The constructor builds a
 * full-window grid and one ribbon page of seven buttons, and each button forwards its click to the
 * matching method of islem. Binding waits for Load: there the caption is read, the grid is pointed
 * at bindingSource1, islem.init receives the source and the view, and fillBinding loads the rows.
 * A cell edit on a data row calls updateGrid, and closing the window calls destroy.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using ZalveRel.Moduller.GenelTanimFormu;

namespace ZalveRel.Moduller.Tanimlar.GenelTanimFormu
{
    // The window of a definition screen: its list in a grid bound to bindingSource1 and a ribbon
    // whose actions call the screen's logic (ITanimIslemleri). A value changed in the grid goes to
    // updateGrid.
    public class FrmTanimForm : RibbonForm
    {
        private readonly ITanimIslemleri islem;
        public BindingSource bindingSource1 = new BindingSource();
        public GridControl gridControl1;
        public GridView gridView1;
        /// <summary>
        /// These are public so the screen's logic can reach them; only bInsert and bDelete are
        /// passed to setMenuItems on Load.
        /// </summary>
        public BarButtonItem bInsert, bEdit, bDelete, bRefresh, bImport, bExport, bReport;

        public FrmTanimForm(ITanimIslemleri islem)
        {
            this.islem = islem;
            Size = new System.Drawing.Size(1000, 600);

            gridControl1 = new GridControl { Dock = DockStyle.Fill };
            gridView1 = gridControl1.MainView;
            Controls.Add(gridControl1);

            RibbonPageGroup grp = new RibbonPageGroup();
            bInsert = buton(grp, "Ekle", () => islem.insert());
            bEdit = buton(grp, "Düzenle", () => islem.updateButton());
            bDelete = buton(grp, "Sil", () => islem.delete());
            bRefresh = buton(grp, "Yenile", () => islem.refresh());
            bImport = buton(grp, "Excel'den Al", () => islem.import());
            bExport = buton(grp, "Excel'e Ver", () => islem.export());
            bReport = buton(grp, "Rapor", () => islem.report());
            RibbonPage page = new RibbonPage { Text = "İşlemler" };
            page.Groups.Add(grp);
            RibbonControl ribbon = new RibbonControl();
            ribbon.Pages.Add(page);
            Controls.Add(ribbon);

            Load += FrmTanimForm_Load;
            FormClosed += (s, e) => islem.destroy();
            // A negative row index is not a data row, so such an edit does not trigger updateGrid.
            gridControl1.CellValueChanged += (s, e) => { if (e.RowIndex >= 0) islem.updateGrid(); };
        }

        /// <summary>
        /// Creates a ribbon item with this caption, adds its link to the group and runs action on
        /// each click. It returns the item so the form keeps a handle to it.
        /// </summary>
        private static BarButtonItem buton(RibbonPageGroup grp, string caption, Action action)
        {
            BarButtonItem item = new BarButtonItem { Caption = caption };
            item.ItemClick += (s, e) => action();
            grp.ItemLinks.Add(item);
            return item;
        }

        private void FrmTanimForm_Load(object sender, EventArgs e)
        {
            // This runs on Load rather than in the constructor, so islem works on a fully built
            // window. fillBinding comes last, after init and setMenuItems have received the
            // source, the view and the buttons.
            Text = islem.getFormCaption();
            gridControl1.DataSource = bindingSource1;
            islem.init(bindingSource1, gridView1);
            islem.setMenuItems(bInsert, bDelete);
            islem.fillBinding();
        }
    }
}
