/*
 * A fixed 600 by 400 window centred on its parent: the memo is read-only and fills the space above
 * a bottom "Kapat" button, which only closes the window. Callers write the text straight into the
 * public memoHata and then show the window.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalveRel.Moduller.Tanimlar.GenelTanimFormu
{
    // Shows the messages of an import, one line each, in memoHata.
    public class FrmImport : XtraForm
    {
        public MemoEdit memoHata;

        public FrmImport()
        {
            Text = "Aktarım Sonucu";
            Size = new System.Drawing.Size(600, 400);
            StartPosition = FormStartPosition.CenterParent;
            memoHata = new MemoEdit { Dock = DockStyle.Fill, ReadOnly = true };
            Controls.Add(memoHata);
            Button bKapat = new Button { Text = "Kapat", Dock = DockStyle.Bottom };
            bKapat.Click += (s, e) => Close();
            Controls.Add(bKapat);
        }
    }
}
