namespace IxreNo
{
    /// <summary>
    /// The image of a site-survey network that device setup writes to a device: the number of
    /// devices (4 bytes, little-endian), then for each device its ID as a number (4 bytes,
    /// little-endian) and its name (32 ASCII bytes, zero-padded). A network without devices gives
    /// 4 bytes, which setup rejects as invalid network data.
    /// </summary>
    static class NetworkImage
    {
        private const int NAME_SIZE = 32;

        public static byte[] NetworkToImage(Network network)
        {
            byte[] image = new byte[4 + network.Devices.Count * (4 + NAME_SIZE)];
            int offset = 0;
            MessageFile.putUint(image, ref offset, (uint)network.Devices.Count);
            foreach (NetworkDevice device in network.Devices)
            {
                uint id;
                uint.TryParse(device.ID, out id);
                MessageFile.putUint(image, ref offset, id);
                MessageFile.putString(image, ref offset, device.DeviceName, NAME_SIZE, NAME_SIZE);
            }
            return image;
        }
    }
}
