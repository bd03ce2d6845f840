using System.Windows.Forms;

namespace IxreNo
{
    /// <summary>
    /// The scoreboard's face drawn from its segment buffer. The form is shown again after it is
    /// closed, so closing only hides it.
    /// </summary>
    internal partial class ScoreboardOutputPopup : PopupForm
    {
        public ScoreboardOutputPopup()
        {
            InitializeComponent();
        }
    }
}
