using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalveRel.Moduller.Genel
{
    // Lays check lists out in group boxes, each list under its caption: spread over the two groups
    // (first half in the first) when ikiyeBol, else all in the first.
    public class GroupPanelDuzen
    {
        public GroupPanelDuzen(bool ikiyeBol, GroupControl grup1, GroupControl grup2, CheckedListBoxControl[] listeler, string[] basliklar)
        {
            grup1.Controls.Clear();
            grup2.Controls.Clear();
            int yari = ikiyeBol ? (listeler.Length + 1) / 2 : listeler.Length;
            // Docked at the top, the control added last is shown first, so they are added in reverse.
            for (int i = listeler.Length - 1; i >= 0; i--)
            {
                GroupControl kutu = new GroupControl { Text = i < basliklar.Length ? basliklar[i] : "", Dock = DockStyle.Top, Height = 110 };
                listeler[i].Dock = DockStyle.Fill;
                kutu.Controls.Add(listeler[i]);
                (i < yari ? grup1 : grup2).Controls.Add(kutu);
            }
        }
    }
}
