using System.Windows.Forms;

namespace IxreNo
{
    /// <summary>
    /// Loop timing and memory figures of the scoreboard. The form is shown again after it is
    /// closed, so closing only hides it.
    /// </summary>
    internal partial class ScoreboardTelemetryPopup : PopupForm
    {
        public LoopStatsUserControl LoopStats { get { return loopStats; } }
        public MemStatsUserControl MemoryStats { get { return memoryStats; } }

        public ScoreboardTelemetryPopup()
        {
            InitializeComponent();
        }
    }
}
