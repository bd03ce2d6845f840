using System;

namespace IxreNo
{
    /// <summary>
    /// The firmware download exchange on a connected SerialPortConnection: every packet gets one
    /// reply whose code byte is 0 on success. A step that fails returns false and leaves its
    /// reason in last_error. The Pico (pico true) takes the sp_exp forms of the packets and answers
    /// in the same frame, its code at offset 5.
    /// </summary>
    class DownloadProtocol : SerialProtocol
    {
        /// <summary>
        /// Why the last download failed; the form puts it in front of its own error message.
        /// </summary>
        public static string last_error = "";

        private const int PICO_REPLY_CODE_INDEX = 5;
        private bool pico;

        public DownloadProtocol(SerialPortConnection connection, bool pico)
            : base(connection)
        {
            this.pico = pico;
        }

        public bool StartDownload(byte platformID, FirmwareVersion version, uint startAddress, uint length)
        {
            return Step("Start", NetworkPackets.StartFirmwareDownloadPacket(platformID, version, startAddress, length, pico), typeof(DOWNLOAD_ERRORS));
        }

        public bool SendBlock(Block block, uint byteCount)
        {
            return Step("Block at " + byteCount, NetworkPackets.FirmwareDownloadDataPacket(block, byteCount, pico), typeof(DOWNLOAD_ERRORS));
        }

        public bool CompleteDownload(byte platformID, uint length, uint checksum)
        {
            return Step("Complete", NetworkPackets.FirmwareDownloadCompletePacket(platformID, length, checksum, pico), typeof(DOWNLOAD_ERRORS));
        }

        /// <summary>
        /// Succeeds when the device has stored the image and can read its version. The status
        /// query has no Pico form, so the Pico's COMPLETE reply is its last word.
        /// </summary>
        public bool QueryStatus()
        {
            if (pico)
            {
                return true;
            }
            return Step("Status", NetworkPackets.FirmwareDownloadStatusQueryPacket(), typeof(NetworkPackets.FIRMWARE_STATUS));
        }

        private bool Step(string step, byte[] packet, Type replyCodes)
        {
            byte[] reply;
            byte command;
            int codeIndex;

            try
            {
                if (pico)
                {
                    Func<byte[]> receive;
                    command = packet[3];
                    codeIndex = PICO_REPLY_CODE_INDEX;
                    Connection.SendBytes(NetworkPackets.getPicoPacket(packet, out receive, Connection));
                    reply = receive();
                }
                else
                {
                    command = packet[(int)NetworkPackets.PacketIndices.COMMAND_INDEX];
                    codeIndex = (int)NetworkPackets.PacketIndices.DATA_INDEX + 1;
                    Connection.SendBytes(packet);
                    reply = Connection.ReceivePacket(NetworkPackets.STANDARD_RESPONSE_SIZE);
                }
            }
            catch (Exception e)
            {
                last_error = step + ": " + e.Message + ". ";
                return false;
            }

            bool replyOK = pico ?
                reply.Length > codeIndex && reply[3] == command :
                reply.Length == NetworkPackets.STANDARD_RESPONSE_SIZE && NetworkPackets.CheckSumOK(reply) &&
                reply[(int)NetworkPackets.PacketIndices.TYPE_INDEX] == 1 &&
                reply[(int)NetworkPackets.PacketIndices.COMMAND_INDEX] == 0xFF &&
                reply[(int)NetworkPackets.PacketIndices.DATA_INDEX] == command;
            if (!replyOK)
            {
                last_error = step + ": invalid reply. ";
                return false;
            }
            if (reply[codeIndex] != 0)
            {
                last_error = step + ": " + Enum.ToObject(replyCodes, reply[codeIndex]) + ". ";
                return false;
            }
            return true;
        }
    }
}
