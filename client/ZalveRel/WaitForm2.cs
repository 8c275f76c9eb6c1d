using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraSplashScreen;

namespace ZalveRel
{
    // The program's wait form: "please wait" while a list is read or written.
    public class WaitForm2 : WaitForm
    {
        private readonly Label lblMesaj;

        public WaitForm2()
        {
            lblMesaj = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, Text = "Lütfen bekleyiniz..." };
            Controls.Add(lblMesaj);
        }

        // Shows a message on the open wait form.
        internal static void Mesaj(string mesaj)
        {
            WaitForm2 f = Application.OpenForms.OfType<WaitForm2>().FirstOrDefault();
            if (f == null)
                return;
            f.lblMesaj.Text = mesaj;
            f.Refresh();
        }
    }
}
