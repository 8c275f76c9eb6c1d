// Stands in for DevExpress WinForms: MemoEdit, on a multi-line, scrolling TextBox (Lines is the
// TextBox's own).
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class MemoEdit : TextBox
    {
        public MemoEdit()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Both;
            WordWrap = false;
        }
    }
}
