using System.Windows.Forms;

namespace IxreNo
{
    /// <summary>
    /// A popup that the form keeps and shows again after it is closed, so closing only hides it.
    /// </summary>
    internal class PopupForm : Form
    {
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
