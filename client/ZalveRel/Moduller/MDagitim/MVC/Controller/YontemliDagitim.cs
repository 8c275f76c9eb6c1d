/*
 * Pairs a method with its window title; yeni opens that window modally and reports the recorded id
 * through the completion event only when the window closes with OK, and init ignores its
 * parameter.
 */
using System.Windows.Forms;
using ZalveRel.Moduller.MDagitim.Forms;
using ZalveRel.Moduller.MDagitim.Yontem;

namespace ZalveRel.Moduller.MDagitim.MVC.Controller
{
    // A distribution made with one method, in the method's window.
    public class YontemliDagitim : AbstractDagitim
    {
        private readonly IDagitimYontem yontem;
        private readonly string baslik;

        public YontemliDagitim(IDagitimYontem yontem, string baslik)
        {
            this.yontem = yontem;
            this.baslik = baslik;
        }

        public override void init(object parametre)
        {
        }

        public override void yeni()
        {
            // The using disposes the window after the dialog ends; the method itself is disposed
            // by the window's FormClosed handler.
            using (var frm = new FrmDagitimYontem(yontem, baslik))
                if (frm.ShowDialog() == DialogResult.OK)
                    dagitimTamam(frm.dagitimId);
        }
    }
}
