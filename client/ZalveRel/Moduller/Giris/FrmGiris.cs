/*
 * Builds four labelled text boxes in rows and fills name, server and company from saved settings.
 * Giriş checks the name and the company number, then calls Kullanici.Baglan with them, the
 * password and the server. A true result closes the window with OK, and a service fault is shown
 * and keeps the window open. A false result closes the window with Cancel when the saved host
 * changed during the call, and otherwise shows a connection error.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.ServiceModel;
using System.Windows.Forms;

namespace ZalveRel.Moduller.Giris
{
    // The login window: its OK connects through Kullanici.Baglan and closes with DialogResult.OK
    // only when that succeeds.
    public class FrmGiris : XtraForm
    {
        private readonly TextBox txtKullanici = new TextBox();
        private readonly TextBox txtSifre = new TextBox { UseSystemPasswordChar = true };
        private readonly TextBox txtSunucu = new TextBox();
        private readonly TextBox txtSirket = new TextBox();

        public FrmGiris()
        {
            Text = "Giriş " + Kullanici.versiyon;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(340, 180);

            satirEkle(0, "Kullanıcı Adı", txtKullanici);
            satirEkle(1, "Şifre", txtSifre);
            satirEkle(2, "Sunucu", txtSunucu);
            satirEkle(3, "Şirket", txtSirket);

            Button btnGiris = new Button { Text = "Giriş", Location = new Point(160, 140), Size = new Size(80, 26) };
            Button btnIptal = new Button { Text = "İptal", Location = new Point(248, 140), Size = new Size(80, 26), DialogResult = DialogResult.Cancel };
            btnGiris.Click += btnGiris_Click;
            Controls.Add(btnGiris);
            Controls.Add(btnIptal);
            // Enter runs the login handler, and Escape closes the window through İptal's Cancel
            // result.
            AcceptButton = btnGiris;
            CancelButton = btnIptal;

            txtKullanici.Text = Kullanici.Instance.getSetting("kullaniciAdi");
            txtSunucu.Text = Kullanici.Instance.getSetting("host");
            txtSirket.Text = Kullanici.Instance.getSetting("company");
            // When a user name was saved, focus starts in the password box.
            ActiveControl = txtKullanici.Text == "" ? txtKullanici : txtSifre;
        }

        private void satirEkle(int satir, string baslik, TextBox kutu)
        {
            // Rows are 30 pixels apart, starting from a top of 12: row 3 (Şirket) sits at y 102,
            // and its label 3 pixels lower at 105.
            int y = 12 + satir * 30;
            Controls.Add(new Label { Text = baslik, Location = new Point(12, y + 3), Size = new Size(100, 20) });
            kutu.Location = new Point(120, y);
            kutu.Size = new Size(208, 22);
            Controls.Add(kutu);
        }

        private void btnGiris_Click(object sender, EventArgs e)
        {
            string adi = txtKullanici.Text.Trim();
            if (adi == "")
            {
                XtraMessageBox.Show("Kullanıcı adı girilmelidir!", "Giriş", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            long companyid;
            // The trimmed text must parse as a long: " 12 " gives 12, while "" or "A1" stops here
            // with a warning.
            if (!long.TryParse(txtSirket.Text.Trim(), out companyid))
            {
                XtraMessageBox.Show("Şirket bir sayı olmalıdır!", "Giriş", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Read before Baglan so that a host saved during the call can be told apart below.
            string eskiHost = Kullanici.Instance.getSetting("host");
            try
            {
                // Only FaultException is caught here. The password goes in untrimmed, unlike the
                // other fields.
                if (Kullanici.Instance.Baglan(adi, txtSifre.Text, txtSunucu.Text.Trim(), companyid))
                {
                    DialogResult = DialogResult.OK;
                    return;
                }
            }
            catch (FaultException ex)
            {
                XtraMessageBox.Show(ex.Message, "Giriş", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A new host was saved: Baglan has already said so and started a new instance, so this
            // one closes.
            if (Kullanici.Instance.getSetting("host") != eskiHost)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            XtraMessageBox.Show("Giriş yapılamadı: sunucuya ulaşılamıyor ya da kullanıcı bilgileri hatalı.", "Giriş", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
