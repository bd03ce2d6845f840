using System;
using System.Windows.Forms;

namespace IxreNo
{
    /// <summary>
    /// The controls and lookup tables of one firmware update page. Every array is indexed by the
    /// page's device slot; the last slot of a page with a boot list is its boot slot, whose
    /// platform comes from BootTranslator at the boot list's selection.
    /// </summary>
    class UpdateTabDetails
    {
        public int TabIndex;
        public int DeviceCount;

        public RadioButton[] DeviceSelection;
        public TextBox[] PathNames;
        public Button[,] BrowserButtons;
        public Label[,] FileVersions;
        public Label[,] DeviceVersions;
        public ComboBox ArbitraryBlock;
        public Label BootLabel;
        public ProgressBar VersionProgressBar;
        public ProgressBar DownloadProgressBar;
        public Label StatusMessage;

        public byte[] PlatformTranslator;
        public byte[] BootTranslator;
        public byte[] DeviceIdArray;
        public byte[] BootIdArray;

        public FileInformation[] FileInformation;
        public DeviceInformation[] DeviceInformation;

        public Func<string>[] BootFileTranslator;
        public string[] BootFileNames;
        public Array BootFileIndices;
    }
}
