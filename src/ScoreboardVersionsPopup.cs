using System.Collections.Generic;
using System.Windows.Forms;

namespace IxreNo
{
    /// <summary>
    /// The firmware versions a board reports. The form is shown again after it is closed, so
    /// closing only hides it.
    /// </summary>
    internal partial class ScoreboardVersionsPopup : PopupForm
    {
        public List<ScoreboardVersion> versions;

        public ScoreboardVersionsPopup()
        {
            InitializeComponent();
        }

        public void RefreshList()
        {
            lsvVersions.Items.Clear();
            foreach (ScoreboardVersion version in versions)
            {
                lsvVersions.Items.Add(new ListViewItem(new string[] { version.platform, version.version }));
            }
        }
    }
}
