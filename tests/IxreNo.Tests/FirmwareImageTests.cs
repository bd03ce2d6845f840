using System;
using System.IO;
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
        }

        [Fact]
        public void AFileWithoutHexRecordsGivesAnEmptyImage()
        {
            uint baseAddress = 0;
            Assert.Empty(FirmwareFiles.ReadFirmwareFileIntoCodeImage(WriteTemp("not a hex file\n"), ref baseAddress, false));
        }

        [Fact]
        public void VersionIsReadBehindTheDeviceMarker()
        {
            byte[] image = new byte[64];
            image[16] = 138;
            image[20] = 0xF9; image[21] = 0x01;   // 505 -> v5.05

            Assert.True(FirmwareVersion.VersionInCodeImage(138, image, out FirmwareVersion version));
            Assert.Equal("v5.05", version.VersionString());

            image[16] = 132;
            Assert.False(FirmwareVersion.VersionInCodeImage(138, image, out version));
            Assert.Equal("v0.00", version.VersionString());
        }
    }
}

namespace IxreNo.Tests
{
    public class FrameTests
    {
        [Fact]
        public void VersionQueryAndDataFramesCarryLengthAndChecksum()
        {
            IxreNo.Properties.Settings.Default.OldDownloadProtocol = false;
            IxreNo.Properties.Settings.Default.SendToRadio = false;
            Assert.Equal(new byte[] { 0xF6, 0x07, 0xFE, 0xFF, 0x01, 0x00, 0x00, 0xA5 }, NetworkPackets.VersionQueryPacket());

            byte[] image = new byte[300];
            for (int i = 0; i < image.Length; i++) image[i] = (byte)i;
            Block last = new FirmwareBlocks(image, 300, 213).GetBlock(1);
            byte[] frame = NetworkPackets.FirmwareDownloadDataPacket(last, 213);

            Assert.Equal(12 + 87, frame.Length);
            Assert.Equal(frame.Length - 1, frame[1]);
            Assert.Equal(new byte[] { 0x01, 0x02, 0xFF, 213, 0, 0, 0, 213 }, new[] { frame[4], frame[5], frame[6], frame[7], frame[8], frame[9], frame[10], frame[11] });
            Assert.Equal((byte)(299 & 0xFF), frame[frame.Length - 2]);
            Assert.True(NetworkPackets.CheckSumOK(frame));
        }
    }
}
