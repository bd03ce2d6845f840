namespace IxreNo
{
    /// <summary>
    /// One chunk of a network image as the write-network packets carry it.
    /// </summary>
    class NetworkBlock
    {
        public byte[] Data { get; private set; }

        public int ByteCount
        {
            get { return Data.Length; }
        }

        public NetworkBlock(byte[] data)
        {
            Data = data;
        }
    }
}
