using System;
using System.Collections.Generic;

namespace IxreNo
{
    /// <summary>
    /// Splits the first length bytes of a network image into blocks of blockSize bytes; the last
    /// block holds what is left, e.g. 100 bytes in 48-byte blocks give 48, 48 and 4.
    /// </summary>
    class NetworkBlocks
    {
        private List<NetworkBlock> blocks = new List<NetworkBlock>();

        public NetworkBlocks(byte[] image, uint length, int blockSize)
        {
            for (uint offset = 0; offset < length; offset += (uint)blockSize)
            {
                byte[] data = new byte[Math.Min((uint)blockSize, length - offset)];
                Array.Copy(image, offset, data, 0, data.Length);
                blocks.Add(new NetworkBlock(data));
            }
        }

        public NetworkBlock GetBlock(int index)
        {
            return blocks[index];
        }

        public int GetCount()
        {
            return blocks.Count;
        }
    }
}
