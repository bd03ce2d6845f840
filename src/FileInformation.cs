namespace IxreNo
{
    /// <summary>
    /// What the version check found in the firmware file of one device slot.
    /// </summary>
    class FileInformation
    {
        public bool FileExists;
        public bool VersionInCodeImage;
        public FirmwareVersion FirmwareVersion;

        public FileInformation(byte deviceId)
        {
        }
    }

    /// <summary>
    /// What the version check found in the attached device for one device slot.
    /// </summary>
    class DeviceInformation
    {
        public bool DeviceSupported;
        public bool FirmwareIsValid;
        public FirmwareVersion FirmwareVersion;

        public DeviceInformation(byte deviceId)
        {
        }
    }
}
