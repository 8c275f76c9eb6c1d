/*
 * Builds the main MDI window: a ribbon page with two groups. The first group holds one button for
 * each entry of ekranlar whose code appears among the user's menu rights; the second always holds
 * the exit button. A click runs the entry's factory and shows the resulting form as a child of
 * this window. A factory that returns null, as the RamKontrol entry does, opens nothing here.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Linq;
using System.Windows.Forms;
using ZalveRel.Moduller.Giris;
using ZalveRel.Moduller.MDagitim.Forms;
using ZalveRel.Moduller.Genel.TanimSiniflari;
using ZalveRel.Moduller.Tanimlar.GenelTanimFormu;

namespace ZalveRel
{
    // The main window. Its menu lists each screen of the build for which the user holds a menu
    // right, and opens the screen inside this window.
    public class FrmAnaMenu : RibbonForm
    {
        // One line a screen: the MENU_KODU of the right that shows it, its caption, and how it is
        // made.
        private static readonly (string kod, string baslik, Func<Form> yap)[] ekranlar =
        {
            ("TanimAsortiMaster", "Asorti Tanım", () => new FrmTanimForm(new TanimAsortiMaster())),
            ("TanimSube", "Şube Tanım", () => new FrmTanimForm(new TanimSube())),
            ("TanimOption", "Option Tanım", () => new FrmTanimForm(new TanimOption())),
            ("TanimAnaBeden", "Ana Beden Tanım", () => new FrmTanimForm(new TanimAnaBeden())),
            ("TanimDgtMinMax", "Ürün Beden Min-Max", () => new FrmTanimPivotForm(new TanimDgtMinMax())),
            ("TanimKaynakMin", "Kaynak Minimum", () => new FrmTanimForm(new TanimKaynakMin())),
            ("TanimKoliLimit", "Koli Limit", () => new FrmTanimForm(new TanimKoliLimit())),
            ("TanimMinMaxLimit", "Min-Max Limit", () => new FrmTanimForm(new TanimMinMaxLimit())),
            ("TanimStrPhysicalCpc", "Mağaza Kapasite", () => new FrmTanimForm(new TanimStrPhysicalCpc())),
            ("TanimTrendKatsayi", "Trend Katsayı", () => new FrmTanimForm(new TanimTrendKatsayi())),
            ("TanimOrderList", "Sipariş Listesi", () => new FrmTanimForm(new TanimOrderList())),
            // The sending limits of master 1: no screen of the sources lists the masters.
            ("TanimSevkLimitDetay", "Sevk Limit", () => new FrmTanimForm(new TanimSevkLimitDetay(1))),
            ("FrmUrunMagazaKisit", "Ürün Mağaza Kısıt", () => new Moduller.MDagitim.Forms.FrmUrunMagazaKisit()),
            ("SafetyStock_Rules", "Safety Stock", () => new Moduller.MDagitim.SafetyStock.SafetyStock_Rules()),
            // The RAM check shows its own log window.
            ("RamKontrol", "RAM Kontrol", () => { new Moduller.Admin.RamKontrol().butceRamKontrol(); return null; }),
            ("FrmDagitim", "Dağıtım", () => new ZalveRel.Moduller.MDagitim.MVC.View.FrmDagitim()),
            ("DAGITIM_PLAN", "Dağıtım Planı", () => new FrmDagitimPlan()),
            ("KAPASITE_PLAN", "Kapasite Planı", () => new FrmKapasitePlan()),
        };

        public FrmAnaMenu()
        {
            // The title and the menu are fixed from Kullanici.Instance at construction, so rights
            // that change later do not alter the buttons.
            Text = "Dağıtım Planlama " + Kullanici.versiyon + " - " + Kullanici.Instance.getKullaniciAdi();
            IsMdiContainer = true;
            // This size applies when the window is restored from maximized.
            Size = new System.Drawing.Size(1024, 700);
            WindowState = FormWindowState.Maximized;

            RibbonPageGroup grpEkranlar = new RibbonPageGroup();
            foreach (var ekran in ekranlar)
            {
                // Codes are compared by exact, case-sensitive string equality, so a right whose
                // MENU_KODU differs only in case shows no button.
                if (!Kullanici.Instance.menuYetkiler.Any(y => y.MENU_KODU == ekran.kod))
                    continue;
                BarButtonItem item = new BarButtonItem { Caption = ekran.baslik };
                // Each click calls yap again, so two clicks open two separate forms. The foreach
                // variable is fresh on each pass, so each handler keeps its own entry.
                item.ItemClick += (s, e) => ekranAc(ekran.yap());
                grpEkranlar.ItemLinks.Add(item);
            }

            // The exit group is added whatever the rights, so a user with none can still close the
            // program.
            RibbonPageGroup grpProgram = new RibbonPageGroup();
            BarButtonItem cikis = new BarButtonItem { Caption = "Çıkış" };
            cikis.ItemClick += (s, e) => Close();
            grpProgram.ItemLinks.Add(cikis);

            RibbonPage page = new RibbonPage { Text = "Menü" };
            page.Groups.Add(grpEkranlar);
            page.Groups.Add(grpProgram);
            RibbonControl ribbon = new RibbonControl();
            ribbon.Pages.Add(page);
            Controls.Add(ribbon);
            MainMenuStrip = ribbon;
        }

        /// <summary>
        /// Shows a form made by a menu entry inside this window.
        /// </summary>
        private void ekranAc(Form frm)
        {
            // Null comes from entries such as RamKontrol that show their own window.
            if (frm == null)
                return;
            // Setting MdiParent relies on IsMdiContainer having been set earlier in the
            // constructor.
            frm.MdiParent = this;
            frm.Show();
        }
    }
}
