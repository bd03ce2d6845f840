namespace IxreNo
{
    /// <summary>
    /// The download choices of the options dialog (destination, protocol, where the device is
    /// reached) plus what the form sets per download: the update tab and whether the file must
    /// carry a version for the platform.
    /// </summary>
    public class DownloadSettings
    {
        public bool sendToRadio;
        public bool oldDownloadProtocol;
        public bool checkVersion;
        public ConnectionType locationRemote;
        public string host;
        public int port;
        public int tab;
    }

    /// <summary>
    /// One firmware download for DownloadThread: the HEX file, the block size of the connection,
    /// the settings, and whether the target takes extended (32-bit, Pico) addressing.
    /// </summary>
    class DownloadOptions
    {
        public string fileName;
        public byte blockSize;
        public DownloadSettings settings;
        public bool supportsExtAddressing;

        public DownloadOptions(string fileName, byte blockSize, DownloadSettings settings, bool supportsExtAddressing)
        {
            this.fileName = fileName;
            this.blockSize = blockSize;
            this.settings = settings;
            this.supportsExtAddressing = supportsExtAddressing;
        }
    }
}
