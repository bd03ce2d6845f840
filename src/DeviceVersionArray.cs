using System.Drawing;
using System.Windows.Forms;

namespace IxreNo
{
    /// <summary>
    /// Fills a panel with one row of labels per code block of the attached device: the platform,
    /// the version in the device and the version offered by the server (empty until known).
    /// </summary>
    class DeviceVersionArray
    {
        private const int ROW_HEIGHT = 20;

        public class DeviceVersionRow
        {
            public Label ServerVersionLabel;
        }

        private DeviceVersionRow[] rows;

        public DeviceVersionArray(Panel panel, CodeBlocksSupported codeBlocks)
        {
            panel.Controls.Clear();
            rows = new DeviceVersionRow[codeBlocks.NumberSupported];

            for (int i = 0; i < rows.Length; i++)
            {
                CodeBlockInfo codeBlock = codeBlocks.GetCodeBlockInfo(i);

                Label platformLabel = new Label();
                platformLabel.Location = new Point(0, i * ROW_HEIGHT);
                platformLabel.Size = new Size(180, ROW_HEIGHT);
                platformLabel.Text = Platforms.PlatformIDToDeviceDescription(codeBlock.PlatformID);

                Label deviceVersionLabel = new Label();
                deviceVersionLabel.Location = new Point(180, i * ROW_HEIGHT);
                deviceVersionLabel.Size = new Size(60, ROW_HEIGHT);
                deviceVersionLabel.Text = codeBlock.Valid ? codeBlock.Version.VersionString() : "Invalid";

                rows[i] = new DeviceVersionRow();
                rows[i].ServerVersionLabel = new Label();
                rows[i].ServerVersionLabel.Location = new Point(240, i * ROW_HEIGHT);
                rows[i].ServerVersionLabel.Size = new Size(60, ROW_HEIGHT);

                panel.Controls.Add(platformLabel);
                panel.Controls.Add(deviceVersionLabel);
                panel.Controls.Add(rows[i].ServerVersionLabel);
            }
        }

        public DeviceVersionRow this[int index]
        {
            get { return rows[index]; }
        }
    }
}
