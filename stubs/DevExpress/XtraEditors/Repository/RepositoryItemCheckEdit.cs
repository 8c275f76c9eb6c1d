// Stands in for DevExpress WinForms: RepositoryItemCheckEdit, a check box whose ticked and
// unticked states stand for ValueChecked and ValueUnchecked.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;

        internal override DataGridViewCell HucreYap()
        {
            return new DataGridViewCheckBoxCell { TrueValue = ValueChecked, FalseValue = ValueUnchecked };
        }

        internal override DataGridViewColumn KolonYap()
        {
            return new DataGridViewCheckBoxColumn { TrueValue = ValueChecked, FalseValue = ValueUnchecked };
        }
    }
}
