using System.Linq;
using IxreNo;
using Xunit;

namespace IxreNo.Tests
{
    public class FirmwareBlocksTests
    {
        [Fact]
        public void AnImageShorterThanOneBlockIsOneShortBlock()
        {
            // Such as a one-device network image.
            byte[] image = Enumerable.Range(0, 100).Select(i => (byte)i).ToArray();
            FirmwareBlocks blocks = new FirmwareBlocks(image, 40, 48);

            Assert.Equal(1, blocks.GetCount());
            Assert.Equal(40, blocks.GetBlock(0).ByteCount);
            // The short block is padded to the full block size with 0xFF.
            Assert.Equal(image.Take(40).Concat(Enumerable.Repeat((byte)0xFF, 8)), blocks.GetBlock(0).Data);
        }
    }
}
