using System.Windows.Forms;

namespace ZalveRel.Moduller.Admin
{
    // The admin log window: a text box that diagnostics write their lines into.
    public class FrmAdminMemoLog : Form
    {
        public RichTextBox richTextBox1 = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true };

        public FrmAdminMemoLog()
        {
            Text = "Log";
            Size = new System.Drawing.Size(600, 400);
            Controls.Add(richTextBox1);
        }
    }
}
