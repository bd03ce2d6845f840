/*
 * Runs SerialPortConnection and DownloadThread against a simulated device on a socat pty pair.
 * SerialPeer reads every 0xF6 frame the program writes on the device end, records it, and writes
 * back whatever the test's answer function returns; StatusLog records every status callback as
 * text. The tests cover reading the version reply, a reply with a bad checksum, and the variant
 * link that finds no matching record. They also cover a firmware download that stops at its first
 * error, checked against the frames sent and the log.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using IxreNo;
using Xunit;

namespace IxreNo.Tests
{
    // The device side of a socat pty pair, opened with Mono's SerialPort (LD_PRELOAD ptyshim.so):
    // it keeps every frame the program sends and writes back what answer returns for it.
    sealed class SerialPeer : IDisposable
    {
        /// <summary>
        /// The host end of the pty pair, which the program opens as its serial port.
        /// </summary>
        public readonly string HostPort;
        /// <summary>
        /// Filled by the reader thread and read by tests, so both sides lock it.
        /// </summary>
        public readonly List<byte[]> Frames = new List<byte[]>();
        readonly Func<byte[], byte[]> answer;
        readonly Process socat;
        readonly SerialPort port;
        readonly Thread thread;
        /// <summary>
        /// Set by Dispose and read by the reader thread, which sees the change on its next loop
        /// after a read timeout at most.
        /// </summary>
        volatile bool stop;

        public SerialPeer(Func<byte[], byte[]> answer)
        {
            this.answer = answer;
            string name = Path.Combine(Path.GetTempPath(), "ixreno-pty-" + Guid.NewGuid().ToString("N"));
            HostPort = name + "-host";
            socat = Process.Start(new ProcessStartInfo("socat",
                "pty,raw,echo=0,link=" + HostPort + " pty,raw,echo=0,link=" + name + "-dev") { UseShellExecute = false });
            // socat creates its links asynchronously, so this waits up to 100 × 50 ms for both
            // links before opening the device end.
            for (int i = 0; i < 100 && !(File.Exists(HostPort) && File.Exists(name + "-dev")); i++) Thread.Sleep(50);
            // The 200 ms read timeout keeps ReadByte from blocking forever, so the loop can notice
            // stop.
            port = new SerialPort(name + "-dev", 115200) { ReadTimeout = 200 };
            port.Open();
            thread = new Thread(Run) { IsBackground = true };
            thread.Start();
        }

        void Run()
        {
            while (!stop)
            {
                try
                {
                    // Bytes are skipped until a 0xF6 start byte.
                    if (port.ReadByte() != 0xF6) continue;
                    // The length byte L counts every byte after the start byte, itself included.
                    // For L = 9 the frame is 10 bytes: the start byte, the length byte and 8 more.
                    byte[] frame = new byte[port.ReadByte() + 1];
                    frame[0] = 0xF6; frame[1] = (byte)(frame.Length - 1);
                    for (int i = 2; i < frame.Length; i++) frame[i] = (byte)port.ReadByte();
                    lock (Frames) Frames.Add(frame);
                    byte[] reply = answer(frame);
                    if (reply != null) port.Write(reply, 0, reply.Length);
                }
                catch (TimeoutException) { }
            }
        }

        public void Dispose()
        {
            stop = true;
            // Join can wait up to one read timeout, until the blocked ReadByte returns.
            thread.Join();
            port.Close();
            socat.Kill();
            socat.WaitForExit();
        }

        // Frame A as NetworkPackets builds it: the checksum byte makes bytes 1..L sum to 0xAA.
        public static byte[] Reply(params byte[] body)
        {
            // A body of n bytes gives n + 4 bytes: the start byte, the length n + 3, 0xFE, the
            // body and the checksum. For example, a 6-byte body gives a 10-byte frame with length
            // byte 9.
            byte[] frame = new byte[body.Length + 4];
            frame[0] = 0xF6; frame[1] = (byte)(frame.Length - 1); frame[2] = 0xFE;
            body.CopyTo(frame, 3);
            frame[frame.Length - 1] = NetworkPackets.CheckSum(frame);
            return frame;
        }

        // Version reply: ST scoreboard app v5.05 (valid), an unknown platform 0x20, its boot block
        // v1.01 marked invalid.
        public static byte[] VersionReply()
        {
            return Reply(0xFF, 0x01, 0xFF, 0x00,
                         138, 1, 0xF9, 0x01, 0x00, 0x00,
                         0x20, 1, 0x01, 0x00, 0x00, 0x00,
                         74, 0, 0x65, 0x00, 0x00, 0x00);
        }
    }

    /// <summary>
    /// Each call becomes one space-separated string, so an empty message leaves two spaces in a
    /// row, as in "PROGRESS_BAR False  100 0".
    /// </summary>
    class StatusLog : IStatusListener
    {
        public readonly List<string> Entries = new List<string>();

        public void OnStatus(STATUS_FIELD field, bool isError, string statusMessage, int statusNumber, int statusNumber2)
        {
            lock (Entries) Entries.Add(field + " " + isError + " " + statusMessage + " " + statusNumber + " " + statusNumber2);
        }
    }

    public class SerialCoreTests
    {
        static SerialPortConnection Connect(SerialPeer peer, StatusLog log, bool sp_exp = false)
        {
            // The program's UI thread has a message queue, in which the read timer ticks.
            Application.DoEvents();
            SerialPortSettings settings = new SerialPortSettings();
            settings.portName = peer.HostPort;
            SerialPortConnection connection = new SerialPortConnection(log, settings);
            // sp_exp is passed through to select the variant link.
            connection.Connect(1000, false, sp_exp);
            return connection;
        }

        [Fact]
        public void VersionReplyListsTheDevicesCodeBlocks()
        {
            var log = new StatusLog();
            using (var peer = new SerialPeer(frame => SerialPeer.VersionReply()))
            {
                SerialPortConnection connection = Connect(peer, log);
                CodeBlocksSupported blocks = connection.AvailableCodeBlocks;
                connection.Close();

                // The reply has three records; the 0x20 record is skipped, leaving two.
                Assert.True(blocks.NumberSupported == 2, "unknown platform 0x20 is skipped");
                Assert.False(blocks.PlatformVersionValid(74));
                // The boot block's version is still read and formatted even though it is flagged
                // invalid.
                Assert.Equal("v1.01", blocks.PlatformVersionInfo(74).VersionString());
            }
        }

        [Fact]
        public void VersionReplyWithBadChecksumConnectsNothing()
        {
            var log = new StatusLog();
            // Raising the last byte by one breaks the checksum sum.
            using (var peer = new SerialPeer(frame => { byte[] r = SerialPeer.VersionReply(); r[r.Length - 1]++; return r; }))
            {
                SerialPortConnection connection = Connect(peer, log);

                Assert.False(connection.IsConnected);
                Assert.Null(connection.AvailableCodeBlocks);
            }
        }

        [Fact]
        public void TheVariantLinkLetsGoWhenNoAnswerFits()
        {
            using (var peer = new SerialPeer(frame => SerialPeer.VersionReply()))
            {
                // The reply holds no record with code 16: nothing connects and the port is free again.
                SerialPortConnection connection = Connect(peer, new StatusLog(), true);
                Assert.False(connection.IsConnected);
                Assert.False(connection.Port.IsOpen);

                // Nothing more arrives: the receive gives up empty when the read timer fires.
                connection.Port.Open();
                // The port is opened again by hand, since the failed connect closed it.
                Assert.Empty(connection.ReceiveSpExpPacket());
                connection.Close();
            }
        }

        // 500 bytes at 0x1000 with the ST scoreboard marker and version v5.05: three blocks of 213.
        static byte[] WriteImage(string path)
        {
            byte[] image = Enumerable.Range(0, 500).Select(i => (byte)(i * 7)).ToArray();
            image[16] = 138; image[20] = 0xF9; image[21] = 0x01; image[22] = 0; image[23] = 0;
            using (var writer = new StreamWriter(path))
            {
                for (int at = 0; at < image.Length; at += 16)
                {
                    byte[] data = image.Skip(at).Take(16).ToArray();
                    int address = 0x1000 + at;
                    int sum = data.Length + (address >> 8) + (address & 0xFF) + data.Sum(b => b);
                    writer.Write(":{0:X2}{1:X4}00{2}{3:X2}\n", data.Length, address,
                                 string.Concat(data.Select(b => b.ToString("X2"))), (-sum) & 0xFF);
                }
                writer.Write(":00000001FF\n");
            }
            return image;
        }

        // code 0xFF: no reply at all, as from a device that went away.
        [Theory]
        [InlineData(1, 0xFF, "Start: Read Timeout #4. ", "1.1 ")]
        [InlineData(2, 3, "Block at 213: PROGRAM_ERROR. ", "1.1 1.2 1.2 ")]
        [InlineData(4, 2, "Status: VERSION_NOT_STORED. ", "1.1 1.2 1.2 1.2 1.3 1.4 ")]
        public void DownloadStopsAtTheFirstError(byte failingCommand, byte code, string lastError, string commands)
        {
            string hexFile = Path.GetTempFileName();
            byte[] image = WriteImage(hexFile);
            var log = new StatusLog();
            int dataPackets = 0;
            Func<byte[], byte[]> answer = frame =>
            {
                // The version request made during Connect is always answered with a good version
                // reply.
                if (frame[4] == 1 && frame[5] == 0) return SerialPeer.VersionReply();
                // For command 2 (data blocks) only the second block fails, so one block gets
                // through first. That gives "1.1 1.2 1.2 " for the second case: the start, the
                // accepted block 0 and the failed block at 213.
                bool fails = frame[5] == failingCommand && (failingCommand != 2 || ++dataPackets == 2);
                if (fails && code == 0xFF) return null;
                // Each reply echoes the command byte with status 0, or with the test's code on the
                // failing command.
                return SerialPeer.Reply(0xFF, 0x01, 0xFF, frame[5], fails ? code : (byte)0, 0x00);
            };
            using (var peer = new SerialPeer(answer))
            {
                SerialPortConnection connection = Connect(peer, log);
                // 138 matches the marker byte written into the image, and it appears in the start
                // frame checked below.
                connection.DeviceID = 138;
                DownloadThread thread = DownloadThread.create(log,
                    new DownloadOptions(hexFile, connection.BlockSize, new DownloadSettings(), false), connection);
                Stopwatch clock = Stopwatch.StartNew();
                while (thread.CurrentState > DOWNLOAD_STATE.IDLE && clock.ElapsedMilliseconds < 20000) Thread.Sleep(10);
                connection.Close();
                File.Delete(hexFile);

                Assert.Equal(DOWNLOAD_STATE.ERROR, thread.CurrentState);
                Assert.Equal(lastError, DownloadProtocol.last_error);

                List<byte[]> sent;
                // Skip(1) drops the version request that Connect sent.
                lock (peer.Frames) sent = peer.Frames.Skip(1).ToList();
                Assert.Equal(commands, string.Concat(sent.Select(f => f[4] + "." + f[5] + " ")));

                // From byte 6 on, the start frame carries the device id 138 and 0x1000 as a
                // little-endian address. It also carries the length 500 as F4 01 and the bytes F9
                // 01, which match image bytes 20 and 21.
                Assert.Equal(new byte[] { 0xFF, 138, 0x00, 0x10, 0, 0, 0xF4, 0x01, 0, 0, 0xF9, 0x01, 0, 0 }, sent[0].Skip(6).Take(14));
                for (int block = 0; block < sent.Count(f => f[5] == 2); block++)
                {
                    // Block k carries its offset 213 × k as a little-endian uint at bytes 7 to 10,
                    // and its data from byte 11 up to the last (checksum) byte. The blocks hold
                    // 213, 213 and 74 bytes.
                    Assert.Equal(BitConverter.GetBytes((uint)(213 * block)), sent[1 + block].Skip(7).Take(4));
                    Assert.Equal(image.Skip(213 * block).Take(213), sent[1 + block].Skip(11).Take(sent[1 + block].Length - 12));
                }
                // Only the last case gets past all three blocks. Its fifth frame (1.3) carries the
                // device id, the length 500 and the plain byte sum of the image as a little-endian
                // uint.
                if (sent.Count > 4)
                {
                    uint checksum = (uint)image.Sum(b => b);
                    Assert.Equal(new byte[] { 0xFF, 138, 0xF4, 0x01, 0, 0 }.Concat(BitConverter.GetBytes(checksum)), sent[4].Skip(6).Take(10));
                }
                lock (log.Entries)
                {
                    // 100 % progress is logged only when every block went through, which is the
                    // last case only.
                    Assert.Equal(sent.Count > 4, log.Entries.Contains("PROGRESS_BAR False  100 0"));
                    Assert.Contains("STATUS_MESSAGE True " + lastError + " 0 0", log.Entries);
                }
            }
        }
    }
}
