using System;
using System.Threading;
using System.Windows.Forms;

namespace IxreNo
{
    /// <summary>
    /// Runs one firmware download on its own thread: the HEX file becomes a code image, which is
    /// cut into blocks and sent with DownloadProtocol. CurrentState is DOWNLOADING from create()
    /// on and ends in IDLE when the device has stored the image, or ERROR
    /// (DownloadProtocol.last_error says why).
    /// </summary>
    class DownloadThread
    {
        /// <summary>
        /// The names the conversion code gives the two end states.
        /// </summary>
        public static class DOWNLOAD_THREAD_CURRENT_STATE
        {
            public const DOWNLOAD_STATE Idle = DOWNLOAD_STATE.IDLE;
            public const DOWNLOAD_STATE Abort = DOWNLOAD_STATE.ERROR;
        }

        private IStatusListener listener;
        private DownloadOptions options;
        private SerialPortConnection connection;
        private volatile DOWNLOAD_STATE currentState = DOWNLOAD_STATE.DOWNLOADING;

        public DOWNLOAD_STATE CurrentState
        {
            get { return currentState; }
        }

        private DownloadThread(IStatusListener listener, DownloadOptions options, SerialPortConnection connection)
        {
            this.listener = listener;
            this.options = options;
            this.connection = connection;
        }

        /// <summary>
        /// Downloads options.fileName to the platform connection.DeviceID names.
        /// </summary>
        public static DownloadThread create(IStatusListener listener, DownloadOptions options, SerialPortConnection connection)
        {
            DownloadThread downloadThread = new DownloadThread(listener, options, connection);
            Thread thread = new Thread(downloadThread.Run);
            thread.IsBackground = true;
            thread.Start();
            return downloadThread;
        }

        private void Run()
        {
            DOWNLOAD_STATE endState = DOWNLOAD_STATE.ERROR;
            DownloadProtocol.last_error = "";
            try
            {
                // A receive of SerialPortConnection times out on its Windows Forms timer, which
                // ticks on the thread that starts it while that thread pumps messages. This gives
                // the thread its message queue first: under Mono a timer started on a thread
                // without one never ticks.
                Application.DoEvents();
                if (Download())
                {
                    endState = DOWNLOAD_STATE.IDLE;
                }
                else
                {
                    listener.OnStatus(STATUS_FIELD.STATUS_MESSAGE, true, DownloadProtocol.last_error, 0, 0);
                }
            }
            catch (Exception e)
            {
                DownloadProtocol.last_error = e.Message + " ";
            }
            finally
            {
                // Set last: the form stops waiting as soon as the state leaves DOWNLOADING.
                currentState = endState;
            }
        }

        private bool Download()
        {
            byte platformID = connection.DeviceID;
            string platform = Platforms.PlatformIDToDeviceDescription(platformID);
            UInt32 startAddress = 0;
            byte[] codeImage = FirmwareFiles.ReadFirmwareFileIntoCodeImage(options.fileName, ref startAddress, false);
            if (codeImage.Length == 0)
            {
                DownloadProtocol.last_error = "No firmware in " + options.fileName + ". ";
                return false;
            }

            FirmwareVersion version;
            if (!FirmwareVersion.VersionInCodeImage(platformID, codeImage, out version) && options.settings.checkVersion)
            {
                DownloadProtocol.last_error = "No " + platform + " version in " + options.fileName + ". ";
                return false;
            }

            FirmwareBlocks blocks = new FirmwareBlocks(codeImage, (UInt32)codeImage.Length, options.blockSize);
            DownloadProtocol protocol = new DownloadProtocol(connection, options.supportsExtAddressing);

            listener.OnStatus(STATUS_FIELD.STATUS_MESSAGE, false, "Downloading " + platform + " " + version.VersionString(), 0, 0);
            ReportProgress(0);
            if (!protocol.StartDownload(platformID, version, startAddress, (UInt32)codeImage.Length))
            {
                return false;
            }

            for (int i = 0; i < blocks.GetCount(); i++)
            {
                if (!protocol.SendBlock(blocks.GetBlock(i), (UInt32)(i * options.blockSize)))
                {
                    return false;
                }
                ReportProgress((i + 1) * 100 / blocks.GetCount());
            }

            UInt32 checksum = 0;
            foreach (byte b in codeImage)
            {
                checksum += b;
            }
            if (!protocol.CompleteDownload(platformID, (UInt32)codeImage.Length, checksum) || !protocol.QueryStatus())
            {
                return false;
            }

            listener.OnStatus(STATUS_FIELD.STATUS_MESSAGE, false, platform + " " + version.VersionString() + " downloaded", 0, 0);
            return true;
        }

        /// <summary>
        /// Moves the current tab's download bar.
        /// </summary>
        private void ReportProgress(int percent)
        {
            listener.OnStatus(STATUS_FIELD.PROGRESS_BAR, false, "", percent, 0);
        }
    }
}
