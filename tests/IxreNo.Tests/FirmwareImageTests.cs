using System;
using System.IO;
using System.Threading.Tasks;
using IxreNo;
using Xunit;

namespace IxreNo.Tests
{
    public class FirmwareImageTests
    {
        static string WriteTemp(string text)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            return path;
        }

        static string Record(int type, int address, params byte[] data)
        {
            int sum = data.Length + (address >> 8) + (address & 0xFF) + type;
            string hex = "";
            foreach (byte b in data) { hex += b.ToString("X2"); sum += b; }
            return string.Format(":{0:X2}{1:X4}{2:X2}{3}{4:X2}\n", data.Length, address, type, hex, (-sum) & 0xFF);
        }

        [Fact]
        public void HexRecordsLandAtTheirAddressesAboveTheBase()
        {
            string path = WriteTemp(Record(4, 0, 0x00, 0x01) + Record(0, 0x0010, 1, 2, 3, 4) +
                                    Record(0, 0x0018, 9, 8) + Record(1, 0));
            uint baseAddress = 0;
            byte[] image = FirmwareFiles.ReadFirmwareFileIntoCodeImage(path, ref baseAddress, false);

            Assert.Equal(0x10010u, baseAddress);
            Assert.Equal(new byte[] { 1, 2, 3, 4, 0xFF, 0xFF, 0xFF, 0xFF, 9, 8 }, image);

            // Records need not come in address order: a lower one after a higher one moves the base down.
            path = WriteTemp(Record(4, 0, 0x00, 0x01) + Record(0, 0x0018, 9, 8) +
                             Record(0, 0x0010, 1, 2, 3, 4) + Record(1, 0));
            baseAddress = 0;
            Assert.Equal(image, FirmwareFiles.ReadFirmwareFileIntoCodeImage(path, ref baseAddress, false));
            Assert.Equal(0x10010u, baseAddress);

            // The higher record may be the one at the start of its type 4 segment.
            path = WriteTemp(Record(4, 0, 0x00, 0x01) + Record(0, 0x0000, 5, 6) +
                             Record(4, 0, 0x00, 0x00) + Record(0, 0xFFFE, 3, 4) + Record(1, 0));
            var read = Task.Run(() => FirmwareFiles.ReadFirmwareFileIntoCodeImage(path, ref baseAddress, false));
            Assert.True(read.Wait(5000), "the read stopped at an error box");
            Assert.Equal(new byte[] { 3, 4, 5, 6 }, read.Result);
        }

        [Fact]
        public void AFileWithoutHexRecordsGivesAnEmptyImage()
        {
            uint baseAddress = 0;
            Assert.Empty(FirmwareFiles.ReadFirmwareFileIntoCodeImage(WriteTemp("not a hex file\n"), ref baseAddress, false));
        }

        [Fact]
        public void NoVersionIsReadBehindAnotherDevicesMarker()
        {
            byte[] image = new byte[64];
            image[16] = 132;
            image[20] = 0xF9; image[21] = 0x01;

            Assert.False(FirmwareVersion.VersionInCodeImage(138, image, out FirmwareVersion version));
        }
    }
}
