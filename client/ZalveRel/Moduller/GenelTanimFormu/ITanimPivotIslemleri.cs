using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraVerticalGrid;

namespace ZalveRel.Moduller.GenelTanimFormu
{
    // One definition screen shown as a pivot, which FrmTanimPivotForm hosts: its data in the
    // pivot grid, and the actions of its menu (with the filter window).
    public interface ITanimPivotIslemleri
    {
        void init(BindingSource bs, PivotGridControl gv);
        void fillBinding();
        void gridColSettings();
        void setMenuItems(BarButtonItem bInsert, BarButtonItem bDelete);
        void insert();
        void updateButton();
        void updateGrid();
        void delete();
        void refresh();
        void filter();
        void import();
        void export();
        void destroy();
        String getFormCaption();
        void vGridColSettings(VGridControl grid);
    }
}
