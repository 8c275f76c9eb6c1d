using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraVerticalGrid;

namespace ZalveRel.Moduller.GenelTanimFormu
{
    // One definition screen's logic, which FrmTanimForm hosts: the list in its grid, and the
    // actions of its menu.
    public interface ITanimIslemleri
    {
        void init(BindingSource bs, GridView gv);
        void fillBinding();
        void gridColSettings();
        void setMenuItems(BarButtonItem bInsert, BarButtonItem bDelete);
        void insert();
        void updateButton();
        void updateGrid();
        void delete();
        void refresh();
        void import();
        void export();
        void report();
        void destroy();
        String getFormCaption();
        void vGridColSettings(VGridControl grid);
    }
}
