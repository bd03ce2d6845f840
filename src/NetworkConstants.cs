namespace IxreNo
{
    /// <summary>
    /// Device counts shared by the network settings layouts; the same values as DownloadForm's own
    /// constants of these names.
    /// </summary>
    static class NetworkConstants
    {
        public const int NUMBER_OF_DEVICES = 18;
        public const int SEMTECH_DEVICES = 10;
    }
}
