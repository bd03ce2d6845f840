using System.Linq;
using IxreNo;
using Xunit;

namespace IxreNo.Tests
{
    public class FirmwareBlocksTests
    {
        [Fact]
        public void ImageIsSplitIntoWholeBlocksAndTheRest()
        {
            byte[] image = Enumerable.Range(0, 100).Select(i => (byte)i).ToArray();
            FirmwareBlocks blocks = new FirmwareBlocks(image, (uint)image.Length, 48);

            Assert.Equal(3, blocks.GetCount());
            Assert.Equal(new[] { 48, 48, 4 }, Enumerable.Range(0, 3).Select(i => blocks.GetBlock(i).ByteCount));
            Assert.Equal(image, Enumerable.Range(0, 3).SelectMany(i => blocks.GetBlock(i).Data));

            // An image shorter than one block, such as a one-device network image, is one short block.
            blocks = new FirmwareBlocks(image, 40, 48);
            Assert.Equal(1, blocks.GetCount());
            Assert.Equal(image.Take(40), blocks.GetBlock(0).Data);
        }
    }
}
