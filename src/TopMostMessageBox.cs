using System.Drawing;
using System.Windows.Forms;
namespace EMLConverterWizard
{
    /// <summary>
    /// A message box kept above other windows: it is owned by a tiny TopMost form, so it also
    /// comes up in front when shown from the worker thread.
    /// </summary>
    public static class TopMostMessageBox
    {
        public static DialogResult Show(string text, string caption)
        {
            using (Form topMostForm = new Form())
            {
                topMostForm.StartPosition = FormStartPosition.Manual;
                topMostForm.Location = new Point(-2000, -2000);
                topMostForm.Size = new Size(1, 1);
                topMostForm.ShowInTaskbar = false;
                topMostForm.TopMost = true;
                topMostForm.Show();
                return MessageBox.Show(topMostForm, text, caption);
            }
        }
    }
}
