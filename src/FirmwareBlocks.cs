/*
 * Splits a code image into fixed-size blocks kept in order in a list, the last of which may be
 * shorter; callers read the count and fetch blocks by zero-based index.
 */
using System;
using System.Collections.Generic;

namespace IxreNo
{
    class FirmwareBlocks
    {
        private int blockSize;
        private int numberOfBlocks;
        private List<Block> firmwareBlocks = new List<Block>();

        public FirmwareBlocks(byte[] codeImage, UInt32 codeImageSize, int blockSize)
        {
            this.blockSize = blockSize;

            // This is a ceiling division: a 1000-byte image with 256-byte blocks gives 3, and the
            // remainder 232 adds a fourth. blockSize must be nonzero, and a zero-size image gives
            // no blocks.
            numberOfBlocks = (int)(codeImageSize / (UInt32)blockSize);

            if (codeImageSize % (UInt32)blockSize > 0)
            {
                numberOfBlocks++;
            }           

            //load the whole code image into blocks; an image of one block is that block's length
            int currentBlockSize = numberOfBlocks > 1 ? blockSize : (int)codeImageSize;
            for (int i = 0; i < numberOfBlocks; i++)
            {
                Block b = new Block(codeImage, i * blockSize, blockSize, currentBlockSize);
                firmwareBlocks.Add(b);
                // The last block's length is set while the one before it is added: for 1000 and
                // 256 it becomes 1000 - 3*256 = 232 at i = 2.
                if (i == numberOfBlocks - 2)
                {
                    currentBlockSize = ((int)(codeImageSize - (numberOfBlocks - 1) * blockSize));  
                }

            }

        }

        public Block GetBlock(int blockNumber)
        {
            return firmwareBlocks[blockNumber];
        }

        public int GetCount()
        {
            return numberOfBlocks;
        }

    }
}
