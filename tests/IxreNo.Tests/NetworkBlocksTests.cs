using System.Linq;
using IxreNo;
using Xunit;

namespace IxreNo.Tests
{
    public class NetworkBlocksTests
    {
        [Fact]
        public void ImageIsSplitIntoWholeBlocksAndTheRest()
        {
            byte[] image = Enumerable.Range(0, 100).Select(i => (byte)i).ToArray();
            NetworkBlocks blocks = new NetworkBlocks(image, (uint)image.Length, 48);

            Assert.Equal(3, blocks.GetCount());
            Assert.Equal(new[] { 48, 48, 4 }, Enumerable.Range(0, 3).Select(i => blocks.GetBlock(i).ByteCount));
            Assert.Equal(image, Enumerable.Range(0, 3).SelectMany(i => blocks.GetBlock(i).Data));
        }
    }
}
