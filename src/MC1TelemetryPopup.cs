using System.Windows.Forms;

namespace IxreNo
{
    /// <summary>
    /// Loop timing of the MC1's two cores and its memory figures. The form is shown again after it
    /// is closed, so closing only hides it.
    /// </summary>
    internal partial class MC1TelemetryPopup : PopupForm
    {
        public LoopStatsUserControl Core0LoopStats { get { return core0LoopStats; } }
        public LoopStatsUserControl Core1LoopStats { get { return core1LoopStats; } }
        public MemStatsUserControl MemoryStats { get { return memoryStats; } }

        public MC1TelemetryPopup()
        {
            InitializeComponent();
        }
    }
}
