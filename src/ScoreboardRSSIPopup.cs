using System.Windows.Forms;

namespace IxreNo
{
    /// <summary>
    /// The radio signal strength the scoreboard sees. The form is shown again after it is closed,
    /// so closing only hides it.
    /// </summary>
    internal partial class ScoreboardRSSIPopup : PopupForm
    {
        public ScoreboardRSSI rssi;

        public ScoreboardRSSIPopup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the boxes to the rssi object set last.
        /// </summary>
        public void RefreshDataBindings()
        {
            SetTextBoxDataBindings(txtAvg, "avg");
            SetTextBoxDataBindings(txtMin, "min");
            SetTextBoxDataBindings(txtMax, "max");
        }

        private void SetTextBoxDataBindings(TextBox textBox, string dataMember)
        {
            textBox.DataBindings.Clear();
            textBox.DataBindings.Add("Text", rssi, dataMember, true);
        }
    }
}
