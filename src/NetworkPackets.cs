/*
 * Builds the byte frames sent to devices over the serial protocol and converts 32-bit values to
 * and from little-endian bytes. Most builders produce the same layout. It starts with sync byte
 * 0xF6 and a length byte that counts every byte after the sync byte. Then come a network ID and
 * address chosen from the OldDownloadProtocol and SendToRadio settings, a message type, a command,
 * any payload, and a trailing byte from CheckSum. createMessagePacket builds that layout from a
 * payload, while many builders write the same offsets by hand. Pico frames use a shorter header
 * (sync, length, network ID 0x07, command) and are closed with picoChecksum instead. getPicoPacket
 * decides whether a pico frame goes out unchanged or wrapped by MC1SendTo, and hands back the
 * matching reply reader.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace IxreNo
{
    /// <summary>
    /// Holds no instance state: members are constants, enums and static methods, and each builder
    /// allocates and returns a new array. Settings are read when a frame is built, so a settings
    /// change affects only frames built afterwards.
    /// </summary>
    class NetworkPackets
    {

        public const Byte READ_FILE = 0;
        public const Byte WRITE_FILE = 1;
        /// <summary>
        /// None of the builders in this class compare their output with these limits, so a caller
        /// that needs a frame to fit a size must check the length itself.
        /// </summary>
        public const Byte STANDARD_RESPONSE_SIZE = 10;
        public const int MAX_PACKET_SIZE = 224;
        public const int MAX_DATA_SIZE = 213;
        public const int PAYLOAD_INDEX = 2;

        /// <summary>
        /// Offsets named for a device query: platform ID at 0, then the minor and major numbers,
        /// each with its low byte before its high byte.
        /// </summary>
        public enum DEVICE_QUERY_INDEX
        {
            PLATFORM_ID = 0,

            MINOR_LOW,
            MINOR_HIGH,

            MAJOR_LOW,
            MAJOR_HIGH
        };

        /// <summary>
        /// Header positions used by createMessagePacket. The hand-built frames below write offsets
        /// 0 to 6 as literals, so changing a value here does not move the field in those builders.
        /// </summary>
        public enum PacketIndices
        {
            SYNCH_INDEX = 0,
            LENGTH_INDEX,
            NETWORK_ID_INDEX,
            ADDRESS_INDEX,
            TYPE_INDEX,
            COMMAND_INDEX,
            DATA_INDEX
        }

        /// <summary>
        /// Codes 0, 1 and 2 in declaration order. Because the enum is byte-backed, a single byte
        /// taken from a frame can be cast and compared directly.
        /// </summary>
        public enum FIRMWARE_STATUS : byte
        {
            VERSION_CORRECT = 0x00,
            VERSION_INVALID,
            VERSION_NOT_STORED
        }

        /// <summary>
        /// Same layout as DEVICE_QUERY_INDEX except that a validity byte sits at offset 1, which
        /// shifts each version byte up by one: MINOR_LOW is 2 here and 1 there.
        /// </summary>
        public enum VERSION_INDEX
        {
            PLATFORM_ID = 0,
            VALIDITY_BYTE,
            MINOR_LOW,
            MINOR_HIGH,
            MAJOR_LOW,
            MAJOR_HIGH
        }


        /// <summary>
        /// Holds a single size, 10, the same number as STANDARD_RESPONSE_SIZE.
        /// </summary>
        public enum PACKET_SIZES
        {
            FIRMWARE_DOWNLOAD_STATUS_REPLY = 10,
        }

        /// <summary>
        /// Byte [1] of the gas queries: the index of the packet's checksum byte.
        /// </summary>
        public enum DOWNLOAD_TYPES : byte
        {
            BOARD_CONFIG = 13,
            GET_POSITION = 17
        }

        // The gas serial number travels as a scoreboard message with the gas sub-type command.
        public enum CreatePacketValues : byte
        {
            /// <summary>
            /// Its value is whatever TypeChars.SCORE_BOARD holds, so changing that constant changes
            /// this one too.
            /// </summary>
            MHH_SOURCE = TypeChars.SCORE_BOARD
        }

        public enum _GasCommand : byte
        {
            READ_WRITE_SERIAL_NUMBER_COMMAND = 0x07
        }

        /// <summary>
        /// Members take implicit values 0 to 3 in the order listed, so inserting a member renumbers
        /// every one after it.
        /// </summary>
        public enum _DeviceType : byte
        {
            AR8P,
            ARBC1,
            ARPITCH,
            ART10
        }

        /// <summary>
        /// Adds every byte from index 1 through the trailing checksum, wrapping at 256 and skipping
        /// the 0xF6 sync byte. CheckSum makes that total equal ControlChars.CHECK_SUM, so the frame
        /// passes only when the wrapped sum matches. An empty or one-byte array sums to zero and is
        /// compared as such; a null array throws.
        /// </summary>
        public static bool CheckSumOK(byte[] packet)
        {
            byte sum = 0;

            for (int i = 1; i < packet.Length; ++i)
                sum = (byte)(sum + packet[i]);

            return (sum == (byte)ControlChars.CHECK_SUM);
        }

        /// <summary>
        /// Plain 8-bit sum from index 2 to the end, which leaves out the sync and length bytes. It
        /// includes the last byte, so every builder calls it while the checksum slot is still zero.
        /// Example: network ID 0x07 and command c give (7 + c) mod 256.
        /// </summary>
        public static byte picoChecksum(byte[] packet) 
        {
            byte sum = 0;
            // Start with index after MSG_ID, should be at index 2
            for (int i = 2; i < packet.Length; ++i) {
                sum = (byte) (sum + packet[i]);
            }
            return sum;
         }
        /// <summary>
        /// Returns ControlChars.CHECK_SUM minus the wrapped sum of bytes 1 through Length - 2. Once
        /// this is stored in the last byte, the sum from index 1 to the end equals CHECK_SUM, which
        /// is what CheckSumOK tests. Whatever the last byte holds beforehand is ignored. Example:
        /// bytes summing to 0x130 wrap to 0x30, giving CHECK_SUM - 0x30 mod 256.
        /// </summary>
        public static byte CheckSum(byte[] packet)
        {
            byte sum = 0;

            for (int i = 1; i < packet.Length - 1; ++i)
                sum = (byte)(sum + packet[i]);

            return (byte)((byte)ControlChars.CHECK_SUM - sum);
        }

        
        /// <summary>
        /// Peels bytes off the most significant end by dividing by 2^24, 2^16, 2^8 and 1, and
        /// stores each into index 3 down to 0, so index 0 ends up with the lowest byte. Example:
        /// 0x01020304 puts 1 in ret[3] and leaves 0x020304. Then 2 goes to ret[2], 3 to ret[1] and
        /// 4 to ret[0], giving {04, 03, 02, 01}.
        /// </summary>
        public static byte[] UintToLittleEndian(uint number)
        {
            uint holder;
            uint placeValue = 0x01000000;
            byte[] ret = new byte[4];

            for (int i = 3; i >= 0; --i)
            {
                holder = number / placeValue;
                ret[i] = (byte)holder;

                number -= holder * placeValue;
                placeValue >>= 8;
            }
            return ret;
        }

        /// <summary>
        /// Inverse of UintToLittleEndian: reads four bytes from start, weighted 1, 256, 65536 and
        /// 2^24, so {04, 03, 02, 01} gives 0x01020304. The array must hold at least start + 4
        /// bytes, or indexing throws.
        /// </summary>
        public static uint LittleEndianToUint(byte[] littleEndian, int start)
        {
            uint holder;
            uint num = 0;
            uint placeValue = 0x00000001;

            for (int i = 0; i < 4; ++i)
            {
                holder = littleEndian[i + start];
                num += (holder * placeValue);

                placeValue <<= 8;
            }

            return num;
        }

        /// <summary>
        /// The frame is 7 bytes longer than the payload: six header bytes plus one checksum. The
        /// length byte counts everything after the sync byte, so a 2-byte payload gives a 9-byte
        /// frame with length 8 and the checksum at index 8. The length is cast to a byte, so
        /// payloads over 249 bytes wrap it.
        /// </summary>
        public static byte[] createMessagePacket(byte message_type, byte command, byte[] data)
        {
            byte[] packet = new byte[7 + data.Length];

            packet[(int)PacketIndices.SYNCH_INDEX] = 0xf6;
            packet[(int)PacketIndices.LENGTH_INDEX] = (byte)(data.Length + 6);
            // The network ID is 0xFF under the old download protocol and 0xFE otherwise, and the
            // address is 0xFE when sending to the radio and 0xFF otherwise. Every settings-driven
            // builder below repeats this pair.
            packet[(int)PacketIndices.NETWORK_ID_INDEX] = (Properties.Settings.Default.OldDownloadProtocol ? (byte)0xff : (byte)0xfe);
            packet[(int)PacketIndices.ADDRESS_INDEX] = (Properties.Settings.Default.SendToRadio ? (byte)0xFE : (byte)0xFF);
            
            packet[(int)PacketIndices.TYPE_INDEX] = message_type;
            packet[(int)PacketIndices.COMMAND_INDEX] = command;
            data.CopyTo(packet, (int)PacketIndices.DATA_INDEX);
            // Computed last because CheckSum reads every byte before the final slot.
            packet[packet.Length - 1] = CheckSum(packet);

            return packet;


        }      


        /// <summary>
        /// Builds a pico-style frame with no address or type byte: sync, length, network ID 0x07
        /// and command, then the data and a picoChecksum byte. The frame is data length + 5 bytes.
        /// Example: 2 data bytes give 7 bytes, with length 6 and the checksum at index 6.
        /// </summary>
        public static byte[] UploadQuery(byte command, byte[] data)
        {
            // Create packet 
            byte[] uploadQueryPacket = new byte[data.Length + 2 + 3];
            uploadQueryPacket[0] = 0xF6; // Sync word for Via packets
            uploadQueryPacket[1] = (byte)(data.Length + 2 + 2); // Length of packet after length word
            uploadQueryPacket[2] = 0x07; // Incoming Network ID for Pico
            uploadQueryPacket[3] = command; // Upload query message type
            // Copy data into packet
            Array.Copy(data, 0, uploadQueryPacket, 4, data.Length);
            // The slot is still zero here, so picoChecksum covers only network ID, command and
            // data.
            uploadQueryPacket[data.Length + 4] = picoChecksum(uploadQueryPacket);
            return uploadQueryPacket;
        }

        /// <summary>
        /// The data is a reserved zero byte followed by the block ID, giving a 7-byte frame.
        /// UploadStartPacket sends the same data under a different command.
        /// </summary>
        public static byte[] UploadCompleteQuery(byte block_id)
        {
            byte[] data = new byte[2];
            data[0] = 0x00; 
            data[1] = block_id;
            return UploadQuery((byte)FirmwareCommands.FIRMWARE_UPLOAD_COMPLETE_QUERY, data);
        }

        /// <summary>
        /// Appends the byte position as four little-endian bytes after the reserved byte and block
        /// ID, making an 11-byte frame. For example, position 300 travels as 2C 01 00 00.
        /// </summary>
        public static byte[] UploadNextPacket(byte block_id, uint current_byte) {
            byte[] data = new byte[2 + 4];
            data[0] = 0x00; // RESERVED
            data[1] = block_id;
            Array.Copy(UintToLittleEndian(current_byte), 0, data, 2, 4);

            return UploadQuery((byte)FirmwareCommands.FIRMWARE_UPLOAD_DATA_QUERY, data);
        }

        public static byte[] UploadStartPacket(byte block_id) 
        {
            byte[] data = new byte[2];
            data[0] = 0x00;
            data[1] = block_id;

            return UploadQuery((byte)FirmwareCommands.FIRMWARE_UPLOAD_START_QUERY, data);
        }


        /// <summary>
        /// Lays out the six-byte network header, then the total file length as four little-endian
        /// bytes at 6 to 9, then the first block's data from index 10, and the checksum last. The
        /// frame is ByteCount + 11 bytes with a length byte of ByteCount + 10. Only ByteCount bytes
        /// of firstBlock.Data are copied, so Data must hold at least that many.
        /// </summary>
        public static byte[] WriteNetworkStartQueryPacket(uint totalFileLength, Block firstBlock)
        {
            byte[] packet = new byte[11 + firstBlock.ByteCount];
            byte[] length = UintToLittleEndian(totalFileLength);
            packet[0] = 0xF6; // Sync word for Via packets
            packet[1] = (byte)(firstBlock.ByteCount + 11 - 1); // Length of packet after length word
            packet[2] = (Properties.Settings.Default.OldDownloadProtocol ? (byte)0xff : (byte)0xfe);
            packet[3] = (Properties.Settings.Default.SendToRadio ? (byte)0xFE : (byte)0xFF);
            packet[4] = (byte)TypeChars.NETWORK;
            packet[5] = (byte)NetworkCommands.WRITE_NETWORK_START_QUERY;
            Array.Copy(length, 0, packet, 6, 4);
            Array.Copy(firstBlock.Data, 0, packet, 10, firstBlock.ByteCount);
            packet[packet.Length - 1] = CheckSum(packet);

            return packet;
        }



        /// <summary>
        /// The payload is the configuration sub-command followed by the length cast to one byte, so
        /// only the low 8 bits travel: 300 would arrive as 44.
        /// </summary>
        public static byte[] SetEtnLength(uint length)
        {
            byte[] payload = new byte[2];
            payload[0] = (byte)ConfigSubCommands.CONFIG_ETN_LENGTH;
            payload[1] = (byte)length;
            return createMessagePacket((byte)TypeChars.SCORE_BOARD, (byte)ScoreboardCommands.CONFIG_SUB_TYPE, payload);

        }

        /****************************************************************/
        /*---------------MQTT CONFIGURATION QUERY PACKET----------------*/
      
        // Return a packet with the new username
        public static byte[] GetUpdateMQTTUsernamePacket(String username)
        {
            // Fixed 36-byte field: the sub-command at 0 and up to 35 name bytes after it, with
            // unused bytes left zero. A 5-byte name leaves 30 zeros, so the framed packet is
            // always 43 bytes. The text is encoded with Encoding.Default, unlike the UTF-8 used
            // for device names and models.
            byte[] usernameField = new byte[36];
            byte[] username_bytes = System.Text.Encoding.Default.GetBytes(username);
            usernameField[0] = (byte)ConfigSubCommands.CONFIG_MQTT_USERNAME;
            // Adding in length check so that an overly long username won't cause this to fail.
            Array.Copy(username_bytes, 0, usernameField, 1, (username_bytes.Length < 35) ? username_bytes.Length : 35);

            return NetworkPackets.createMessagePacket((byte)TypeChars.SCORE_BOARD, (byte)ScoreboardCommands.CONFIG_SUB_TYPE, usernameField);
        }

        // Return a packet with the new password
        public static byte[] GetUpdateMQTTPasswordPacket(String password)
        {
            // Same 36-byte layout and 35-byte cap as the username packet, with the password
            // sub-command at index 0.
            byte[] passwordField = new byte[36];
            passwordField[0] = (byte)ConfigSubCommands.CONFIG_MQTT_PASSWORD;
            byte[] password_bytes = System.Text.Encoding.Default.GetBytes(password);
            // Adding in length check so that an overly long password won't cause this to fail.
            Array.Copy(password_bytes, 0, passwordField, 1, (password_bytes.Length < 35) ? password_bytes.Length : 35);

            return NetworkPackets.createMessagePacket((byte)TypeChars.SCORE_BOARD, (byte)ScoreboardCommands.CONFIG_SUB_TYPE, passwordField);
        }
        /****************************************************************/


        public static byte[] WriteNetworkBlockQueryPacket(uint blocksReported, Block nextBlock)
        {
            // The frame is ByteCount + 8 bytes: the header, the block counter at index 6, the
            // block data from index 7, and the checksum at the last index, ByteCount + 7.
            // blocksReported is cast to a byte, so 256 is sent as 0.
            byte[] packet = new byte[8 + nextBlock.ByteCount];


            packet[0] = 0xF6; // Sync word for Via packets
            packet[1] = (byte)(nextBlock.ByteCount + 8 - 1); // Length of packet after length word
            packet[2] = (Properties.Settings.Default.OldDownloadProtocol ? (byte)0xff : (byte)0xfe);
            packet[3] = (Properties.Settings.Default.SendToRadio ? (byte)0xFE : (byte)0xFF);
            packet[4] = (byte)TypeChars.NETWORK;
            packet[5] = (byte)NetworkCommands.WRITE_NETWORK_BLOCK_QUERY;
            packet[6] = (byte)(blocksReported);
            Array.Copy(nextBlock.Data, 0, packet, 7, nextBlock.ByteCount);
            packet[nextBlock.ByteCount + 8 - 1] = CheckSum(packet);

            return packet;
        }

        /// <summary>
        /// The UTF-8 name follows the header with no terminator or padding; the receiver learns its
        /// size only from the length byte, 6 + name bytes. For example, "Court" gives a 12-byte
        /// frame with length 11.
        /// </summary>
        public static byte[] SetDeviceNamePacket(string deviceName)
        {
            byte[] nameBytes = System.Text.Encoding.UTF8.GetBytes(deviceName);
            byte[] message = new byte[7 + nameBytes.Length];
            
            message[0] =0xf6; 
            message[1] =(byte) (7 + nameBytes.Length - 1);
            message[2] = (Properties.Settings.Default.OldDownloadProtocol ? (byte)0xff : (byte)0xfe);
            message[3] = (Properties.Settings.Default.SendToRadio ? (byte)0xFE : (byte)0xFF);
            
            message[4] = (byte)TypeChars.NETWORK;
            message[5] = (byte)NetworkCommands.SET_DEVICE_NAME;
            Buffer.BlockCopy(nameBytes, 0, message, 6, nameBytes.Length);

            message[nameBytes.Length + 7 - 1] = CheckSum(message);

            return message;
        }

        /// <summary>
        /// One-byte payload holding the model query sub-command, so createMessagePacket returns 8
        /// bytes.
        /// </summary>
        public static byte[] GetModelPacket()
        {
        

            byte[] payload = new byte[1];
            payload[0] = (byte)ConfigSubCommands.CONFIG_MODEL_QUERY;


            return createMessagePacket((byte)TypeChars.SCORE_BOARD, (byte)ScoreboardCommands.CONFIG_SUB_TYPE, payload);
        }

        /// <summary>
        /// Writes by hand the layout createMessagePacket would produce for a payload of
        /// sub-command, product line and model bytes. The result is 9 + model length bytes, with
        /// the model text from index 8 and the checksum last.
        /// </summary>
        public static byte[] SetModelPacket(byte productLine, string model)
        {

            byte[] modelBytes = System.Text.Encoding.UTF8.GetBytes(model);
            byte[] modelPacket = new byte[9 + modelBytes.Length];

            modelPacket[0] =0xf6; 
            modelPacket[1] = (byte)(9 + modelBytes.Length - 1);
            modelPacket[2] = (Properties.Settings.Default.OldDownloadProtocol ? (byte)0xff : (byte)0xfe);
            modelPacket[3] = (Properties.Settings.Default.SendToRadio ? (byte)0xFE : (byte)0xFF);
            
            modelPacket[4] = (byte)TypeChars.SCORE_BOARD;
            modelPacket[5] = (byte)ScoreboardCommands.CONFIG_SUB_TYPE;
            modelPacket[6] = (byte)ConfigSubCommands.CONFIG_SET_MODEL;
            modelPacket[7] = productLine;
            Buffer.BlockCopy(modelBytes, 0, modelPacket, 8, modelBytes.Length);
           
            modelPacket[9 + modelBytes.Length - 1] = CheckSum(modelPacket);

            return modelPacket;
        }

        /// <summary>
        /// Header-only network frame of 7 bytes with length 6; the checksum at index 6 takes the
        /// place of any payload.
        /// </summary>
        public static byte[] GetSerialNumberPacket()
        {

            byte[] serialNumberPacket = new byte[6 + 1];


            serialNumberPacket[0] = 0xf6;
            serialNumberPacket[1] =6;
            serialNumberPacket[2] = (Properties.Settings.Default.OldDownloadProtocol ? (byte)0xff : (byte)0xfe);
            serialNumberPacket[3] = (Properties.Settings.Default.SendToRadio ? (byte)0xFE : (byte)0xFF);
            
            serialNumberPacket[4] = (byte)TypeChars.NETWORK;
            serialNumberPacket[5] = (byte)NetworkCommands.NETWORK_GET_SERIAL_NUMBER;


            serialNumberPacket[7 - 1] = CheckSum(serialNumberPacket);

            return serialNumberPacket;
        }

        /// <summary>
        /// The serial number goes at 6 to 9, least significant byte first, giving an 11-byte frame
        /// with the checksum at 10.
        /// </summary>
        public static byte[] SetSerialNumberPacket(uint serialNumber)
        {
            byte[] serialNumberBeginningPacket = new byte[10 + 1];

            serialNumberBeginningPacket[0] = 0xf6;
            serialNumberBeginningPacket[1] = 10;
            serialNumberBeginningPacket[2] = (Properties.Settings.Default.OldDownloadProtocol ? (byte)0xff : (byte)0xfe);
            serialNumberBeginningPacket[3] = (Properties.Settings.Default.SendToRadio ? (byte)0xFE : (byte)0xFF);
            serialNumberBeginningPacket[4] = (byte)TypeChars.NETWORK;
            serialNumberBeginningPacket[5] = (byte)NetworkCommands.SET_SERIAL_NUMBER;
            byte[] serialNumber4 = UintToLittleEndian(serialNumber);
            Array.Copy(serialNumber4, 0, serialNumberBeginningPacket, 6, 4);

            serialNumberBeginningPacket[11 - 1] = CheckSum(serialNumberBeginningPacket);
            return serialNumberBeginningPacket;
        }

        /// <summary>
        /// The three config bytes go at 6, 7 and 8 in argument order, with the checksum at 9,
        /// making a 10-byte mini-handheld frame.
        /// </summary>
        public static byte[] SetConfigPacket(byte masterOrSlave, byte masterGame, byte slaveFunction)
        {
            byte[] message = new byte[9 + 1];

            

            message[0] = 0xf6;
            message[1] = 9;
            message[2] = (Properties.Settings.Default.OldDownloadProtocol ? (byte)0xff : (byte)0xfe);
            message[3] = (Properties.Settings.Default.SendToRadio ? (byte)0xFE : (byte)0xFF);
            
            message[4] = (byte)TypeChars.MINI_HANDHELD;
            message[5] = (byte)MHHCommands.SET_CONFIG;
            message[6] = masterOrSlave;
            message[7] = masterGame;
            message[8] = slaveFunction;
            message[10 - 1] = CheckSum(message);
            return message;
        }
        /// <summary>
        /// Header-only 7-byte mini-handheld query, the same shape as GetSerialNumberPacket with a
        /// different type and command.
        /// </summary>
        public static byte[] GetConfigQueryPacket()
        {
            byte[] message = new byte[6 + 1];
            message[0] =0xf6;
            message[1] =6;
            message[2] = (Properties.Settings.Default.OldDownloadProtocol ? (byte)0xff : (byte)0xfe);
            
            message[3] = (Properties.Settings.Default.SendToRadio ? (byte)0xFE : (byte)0xFF);

            message[4] = (byte)TypeChars.MINI_HANDHELD;
            message[5] = (byte)MHHCommands.GET_CONFIG;
            message[7 - 1] = CheckSum(message);

            return message;
        }

        /// <summary>
        /// Both forms carry start address, length and version, in that order, after a header; only
        /// the header and the checksum method differ. The pico header is F6, 18, 07, command, block
        /// ID 0, platform ID, so the fields start at 6 and the checksum lands at 18. The other form
        /// has an 8-byte header with 0xFF at 6 and the platform ID at 7, putting the fields at 8 to
        /// 19 and the checksum at 20.
        /// </summary>
        public static byte[] StartFirmwareDownloadPacket(byte platformID, FirmwareVersion version, uint startAddress, uint length, bool pico = false) 
        {
            byte[] startFirmwarePacket;
            int index;

            if (pico) {
                // Pico has a Network ID of 7
                startFirmwarePacket = new byte[19]; // 19 bytes including the trailing checksum
                startFirmwarePacket[0] = (byte) 0xF6;
                startFirmwarePacket[1] = 18; // Length of packet after the sync byte
                startFirmwarePacket[2] = 0x07; // Pico network ID
                startFirmwarePacket[3] = (byte)FirmwareCommands.START_FIRMWARE_DOWNLOAD;
                startFirmwarePacket[4] = 0x00; // BLOCK ID
                startFirmwarePacket[5] = platformID;
                index = 6;
            }
            else {
                startFirmwarePacket = new byte[21]; // 21 bytes including the trailing checksum
                startFirmwarePacket[0] = (byte) 0xF6;
                startFirmwarePacket[1] = 20; // Length of packet after the sync byte
                startFirmwarePacket[2] = (Properties.Settings.Default.OldDownloadProtocol ? (byte)0xff : (byte)0xfe);
                startFirmwarePacket[3] = (Properties.Settings.Default.SendToRadio ? (byte)0xFE : (byte)0xFF);
                startFirmwarePacket[4] = (byte)TypeChars.FIRMWARE;
                startFirmwarePacket[5] = (byte)FirmwareCommands.START_FIRMWARE_DOWNLOAD;
                startFirmwarePacket[6] = 0xFF;
                startFirmwarePacket[7] = platformID;
                index = 8;
            }

            // Copy start address into packet
            byte[] packetData = UintToLittleEndian(startAddress);
            // index advances by 4 after each field, so the same code fills the frame whichever
            // header size was chosen.
            Array.Copy(packetData, 0, startFirmwarePacket, index, 4);
            index += 4;
            // Copy length into packet
            packetData = UintToLittleEndian(length);
            Array.Copy(packetData, 0, startFirmwarePacket, index, 4);
            index += 4;
            // Copy version into packet
            startFirmwarePacket[index++] = version.MinorLow;
            startFirmwarePacket[index++] = version.MinorHigh;
            startFirmwarePacket[index++] = version.MajorLow;
            startFirmwarePacket[index++] = version.MajorHigh;
            // Calculate checksum and add to packet
            if (!pico) {
                // 20 is the last index of the 21-byte array, the same value index reaches after
                // the version bytes.
                startFirmwarePacket[20] = CheckSum(startFirmwarePacket);
            } 
            else { 
                startFirmwarePacket[index] = picoChecksum(startFirmwarePacket);
            }
            return startFirmwarePacket;
        }

        /// <summary>
        /// Header, then the byteCount argument as four little-endian bytes, then block.ByteCount
        /// bytes of block data and a checksum. The pico header is 5 bytes (block ID 0 at 4) and the
        /// other is 7 (0xFF at 6), so a 200-byte block gives 210 or 212 bytes. byteCount is written
        /// as given and is not compared with the block size.
        /// </summary>
        public static byte[] FirmwareDownloadDataPacket(Block block, uint byteCount, bool pico = false) 
        {
            byte[] downloadDataPacket;
            int index;
            
            if (pico) {
                // Pico has a Network ID of 7
                downloadDataPacket = new byte[10 + block.ByteCount]; // Header, byte count, block data and 1 byte checksum
                downloadDataPacket[0] = 0xF6;
                // The length fits one byte only while ByteCount is at most 246; larger blocks wrap
                // it.
                downloadDataPacket[1] = (byte)(9 + block.ByteCount); // Length of packet after the sync byte
                downloadDataPacket[2] = 0x07; // Network ID
                downloadDataPacket[3] = (byte)FirmwareCommands.FIRMWARE_DOWNLOAD_DATA;
                downloadDataPacket[4] = 0x00; // Block ID
                index = 5;
            } 
            else {
                downloadDataPacket = new byte[12 + block.ByteCount]; // Header, byte count, block data and 1 byte checksum
                downloadDataPacket[0] = 0xF6;
                // The length fits one byte only while ByteCount is at most 244; larger blocks wrap
                // it.
                downloadDataPacket[1] = (byte)(11 + block.ByteCount); // Length of packet after the sync byte
                downloadDataPacket[2] = (Properties.Settings.Default.OldDownloadProtocol ? (byte)0xff : (byte)0xfe);
                downloadDataPacket[3] = (Properties.Settings.Default.SendToRadio ? (byte)0xFE : (byte)0xFF);
                downloadDataPacket[4] = (byte)TypeChars.FIRMWARE;
                downloadDataPacket[5] = (byte)FirmwareCommands.FIRMWARE_DOWNLOAD_DATA;
                downloadDataPacket[6] = 0xFF;
                index = 7;
            }

            // Copy byte count into packet
            byte[] packetData = UintToLittleEndian(byteCount);
            Array.Copy(packetData, 0, downloadDataPacket, index, 4);
            index  += 4;

            // Copy Block Data into packet
            Array.Copy(block.Data, 0, downloadDataPacket, index, block.ByteCount);
            index  += block.ByteCount;
            if (!pico) {
                // block.ByteCount + 11 is the last index of the 12 + ByteCount array, the same
                // position index points to now.
                downloadDataPacket[block.ByteCount + 11] = CheckSum(downloadDataPacket);
            }
            else {
                downloadDataPacket[index] = picoChecksum(downloadDataPacket);
            }
            return downloadDataPacket;
    }

        /// <summary>
        /// Header, then the image length and the image checksum as four little-endian bytes each.
        /// Pico: a 6-byte header, fields at 6 to 13, and the checksum at 14 in a 15-byte frame.
        /// Otherwise: an 8-byte header, fields at 8 to 15, and the checksum at 16 in a 17-byte
        /// frame.
        /// </summary>
        public static byte[] FirmwareDownloadCompletePacket(byte platformID, uint length, uint checksum, bool pico = false) 
        {
            byte[] completePacket;
            int index;

            // Pico always uses network ID 0x07
            if (pico) {
                completePacket = new byte[15]; // 15 bytes including the trailing checksum
                completePacket[0] = 0xF6;
                completePacket[2] = 0x07; // Network ID
                completePacket[3] = (byte)FirmwareCommands.FIRMWARE_DOWNLOAD_COMPLETE;
                completePacket[4] = 0x00; // Block ID
                completePacket[5] = platformID;
                index = 6;
            }
            else {
                completePacket = new byte[17]; // 17 bytes including the trailing checksum
                completePacket[0] = 0xF6;
                completePacket[1] = 16; // Length of packet after the sync byte
                completePacket[2] = (Properties.Settings.Default.OldDownloadProtocol ? (byte)0xff : (byte)0xfe);
                completePacket[3] = (Properties.Settings.Default.SendToRadio ? (byte)0xFE : (byte)0xFF);
                completePacket[4] = (byte)TypeChars.FIRMWARE;
                completePacket[5] = (byte)FirmwareCommands.FIRMWARE_DOWNLOAD_COMPLETE;
                completePacket[6] = 0xFF;
                completePacket[7] = platformID;
                index = 8;
            }

            // Copy Length and Checksum into Packet
            byte[] packetData = UintToLittleEndian(length);
            Array.Copy(packetData, 0, completePacket, index, 4);
            index += 4;
            packetData = UintToLittleEndian(checksum);
            Array.Copy(packetData, 0, completePacket, index, 4);
            index += 4;
            // Calculate packet checksum and add to package
            if (!pico) {
                completePacket[16] = CheckSum(completePacket);
            }
            else {
                // In the pico form the length byte is filled only here, as 14, the count of bytes
                // after the sync. picoChecksum starts at index 2, so this byte never enters the
                // sum.
                completePacket[1] = (byte) (index);
                completePacket[index] = picoChecksum(completePacket);
            }
            return completePacket;
        }

        /// <summary>
        /// An 8-byte firmware frame whose single payload byte, 0x00, sits at 6, with the checksum
        /// at 7.
        /// </summary>
        public static byte[] RebootPacket()
        {
            byte[] rebootPacket = new byte[7 + 1];

            
            rebootPacket[0] =0xf6; 
            rebootPacket[1] =7;
            rebootPacket[2] = (Properties.Settings.Default.OldDownloadProtocol ? (byte)0xff : (byte)0xfe);
            rebootPacket[3] = (Properties.Settings.Default.SendToRadio ? (byte)0xFE : (byte)0xFF);

            rebootPacket[4] = (byte)TypeChars.FIRMWARE;
            rebootPacket[5] = (byte)FirmwareCommands.REBOOT;
            rebootPacket[6] = 0x00; // Clear to Reboot 

            rebootPacket[8 - 1] = CheckSum(rebootPacket);

            return rebootPacket;
        }

        /// <summary>
        /// Same 8-byte shape as RebootPacket, carrying the version query command and a zero payload
        /// byte.
        /// </summary>
        public static byte[] VersionQueryPacket() {
            
            
        byte[] versionQueryPacket = new byte[7 + 1];

        versionQueryPacket[0] =0xf6;
        versionQueryPacket[1] =7;
        versionQueryPacket[2] = (Properties.Settings.Default.OldDownloadProtocol ? (byte)0xff : (byte)0xfe);
        versionQueryPacket[3] = (Properties.Settings.Default.SendToRadio ? (byte)0xFE : (byte)0xFF);

        versionQueryPacket[4] = (byte)TypeChars.FIRMWARE;
        versionQueryPacket[5] = (byte)FirmwareCommands.VERSION_QUERY;
        versionQueryPacket[6] =0x00;

        versionQueryPacket[8 - 1] =CheckSum(versionQueryPacket);

        return versionQueryPacket;
    }

    /// <summary>
    /// Chooses how a pico frame travels. On any port type other than USB, the frame is returned
    /// unchanged and replies are read with ReceiveSpExpPacket. On USB, the whole frame, sync and
    /// checksum included, becomes the payload of an MC1 send-to frame, and replies come through
    /// ReceivePassThrough. The out delegate is bound to conn, so it reads from the same connection.
    /// </summary>
    public static byte[] getPicoPacket(byte[] bytes, out Func<byte[]> responseMethod, SerialPortConnection conn)
    {
        if (conn.Settings.PortType != PortType.USB_PORT)
        {
            responseMethod = conn.ReceiveSpExpPacket;
            return bytes;
        }
        else
        {
            responseMethod = conn.ReceivePassThrough;
            return MC1SendTo(bytes);
        }
    }

    /// <summary>
    /// Smallest pico frame: 5 bytes with length 4. Index 4 is still zero when summed, so the
    /// checksum covers only network ID 0x07 and the command.
    /// </summary>
    public static byte[] VersionQueryPico() {
        byte[] versionQueryPacket = new byte[5];

        versionQueryPacket[0] = 0xF6; // Start of Message
        versionQueryPacket[1] = (byte) (versionQueryPacket.Length - 1); // Message Length

        versionQueryPacket[2] = 0x07; // Network ID (incoming)

        versionQueryPacket[3] = (byte)FirmwareCommands.VERSION_QUERY;
        versionQueryPacket[versionQueryPacket.Length - 1] = picoChecksum(versionQueryPacket); // Checksum

        return versionQueryPacket;
    }

        /// <summary>
        /// An 8-byte network-type query with payload byte 0 at index 6 and the checksum at 7.
        /// </summary>
        public static byte[] DeviceQueryPacket() {
            
            
        byte[] deviceQueryPacket = new byte[7 + 1];

        deviceQueryPacket[ 0] =0xf6; 
        deviceQueryPacket[ 1] =7;

        deviceQueryPacket[2] = (Properties.Settings.Default.OldDownloadProtocol ? (byte)0xff : (byte)0xfe);
        deviceQueryPacket[3] = (Properties.Settings.Default.SendToRadio ? (byte)0xFE : (byte)0xFF);

        deviceQueryPacket[4] = (byte)TypeChars.NETWORK;
        deviceQueryPacket[5] = (byte)NetworkCommands.DEVICE_QUERY;
        deviceQueryPacket[ 6] =0x00; 


        deviceQueryPacket[ 8 - 1] =CheckSum(deviceQueryPacket);

        return deviceQueryPacket;
       
     }

        /// <summary>
        /// An 8-byte firmware-type query, laid out like VersionQueryPacket but carrying the
        /// download status command.
        /// </summary>
        public static byte[] FirmwareDownloadStatusQueryPacket()
        {
            
            
            byte[] firmwareDownloadStatusQueryPacket = new byte[7 + 1];

            firmwareDownloadStatusQueryPacket[0] =0xf6;
            firmwareDownloadStatusQueryPacket[1] =7;

            firmwareDownloadStatusQueryPacket[2] = (Properties.Settings.Default.OldDownloadProtocol ? (byte)0xff : (byte)0xfe);
            firmwareDownloadStatusQueryPacket[3] = (Properties.Settings.Default.SendToRadio ? (byte)0xFE : (byte)0xFF);

            firmwareDownloadStatusQueryPacket[4] = (byte)TypeChars.FIRMWARE;
            firmwareDownloadStatusQueryPacket[5] = (byte)FirmwareCommands.FIRMWARE_DOWNLOAD_STATUS_QUERY;
            firmwareDownloadStatusQueryPacket[6] =0x00;

            firmwareDownloadStatusQueryPacket[8 - 1] =CheckSum(firmwareDownloadStatusQueryPacket);

            return firmwareDownloadStatusQueryPacket;
        }

        /*********************************************************
        *                PACKETS FOR PACKET CONTROL
        *********************************************************/
        public static byte[] SystemHealthGetFirstFileQueryPacket()
        {
            
            
            // System-health frames use the network header with type SYSTEM_HEALTH and a zero
            // request byte at 6. The first-file and next-file queries are both 8 bytes and differ
            // only in command.
            byte[] systemHealthGetFirstFileQueryPacket = new byte[7 + 1];

            systemHealthGetFirstFileQueryPacket[0] =0xf6;
            systemHealthGetFirstFileQueryPacket[1] =7;
            systemHealthGetFirstFileQueryPacket[2] = (Properties.Settings.Default.OldDownloadProtocol ? (byte)0xff : (byte)0xfe);
            systemHealthGetFirstFileQueryPacket[3] = (Properties.Settings.Default.SendToRadio ? (byte)0xFE : (byte)0xFF);

            systemHealthGetFirstFileQueryPacket[4] = (byte)TypeChars.SYSTEM_HEALTH;
            systemHealthGetFirstFileQueryPacket[5] = (byte)SystemHealthCommands.GET_FIRST_FILE_QUERY;
            systemHealthGetFirstFileQueryPacket[6] =0x00;

            systemHealthGetFirstFileQueryPacket[7] = CheckSum(systemHealthGetFirstFileQueryPacket);

            return systemHealthGetFirstFileQueryPacket;
        }

        public static byte[] SystemHealthGetNextFileQueryPacket()
        {
           
            
            byte[] systemHealthGetNextFileQueryPacket = new byte[7 + 1];

            systemHealthGetNextFileQueryPacket[0] =0xf6;
            systemHealthGetNextFileQueryPacket[1] =7;

            systemHealthGetNextFileQueryPacket[2] = (Properties.Settings.Default.OldDownloadProtocol ? (byte)0xff : (byte)0xfe);
            systemHealthGetNextFileQueryPacket[3] = (Properties.Settings.Default.SendToRadio ? (byte)0xFE : (byte)0xFF);

            systemHealthGetNextFileQueryPacket[4] = (byte)TypeChars.SYSTEM_HEALTH;
            systemHealthGetNextFileQueryPacket[5] = (byte)SystemHealthCommands.GET_NEXT_FILE_QUERY;
            systemHealthGetNextFileQueryPacket[6] =0x00;


            systemHealthGetNextFileQueryPacket[8 - 1] =CheckSum(systemHealthGetNextFileQueryPacket);

            return systemHealthGetNextFileQueryPacket;
        }

        /// <summary>
        /// The frame is 9 + UTF-8 name length bytes: request ID 0 at 6, mode at 7, name bytes from
        /// 8, and the checksum at 8 + name length, the last index. Both the size and the copied
        /// bytes come from UTF-8 without a byte order mark, so the counted and copied lengths
        /// agree.
        /// </summary>
        public static byte[] SystemHealthOpenFileQueryPacket(byte mode, string fileName)
        {
            
            
            byte[] systemHealthOpenFileQueryPacket = new byte[7 + 2 + System.Text.Encoding.UTF8.GetByteCount(fileName)];

            systemHealthOpenFileQueryPacket[0] =0xf6;
            systemHealthOpenFileQueryPacket[1] = (byte)(8 + System.Text.Encoding.UTF8.GetByteCount(fileName));
            systemHealthOpenFileQueryPacket[2] = (Properties.Settings.Default.OldDownloadProtocol ? (byte)0xff : (byte)0xfe);
            systemHealthOpenFileQueryPacket[3] = (Properties.Settings.Default.SendToRadio ? (byte)0xFE : (byte)0xFF);

            systemHealthOpenFileQueryPacket[4] = (byte)TypeChars.SYSTEM_HEALTH;
            systemHealthOpenFileQueryPacket[5] = (byte)SystemHealthCommands.OPEN_FILE_QUERY;
            systemHealthOpenFileQueryPacket[6] =0x00; // Request ID
            systemHealthOpenFileQueryPacket[7] = mode;


            System.Text.UTF8Encoding utfEncoding = new System.Text.UTF8Encoding();
            byte[] fileNameBytes = utfEncoding.GetBytes(fileName);
            for (int i = 0; i < fileNameBytes.Length; i++) {
                systemHealthOpenFileQueryPacket[8 + i] = fileNameBytes[i];
            }

            systemHealthOpenFileQueryPacket[8 + fileNameBytes.Length] =CheckSum(systemHealthOpenFileQueryPacket);

            return systemHealthOpenFileQueryPacket;
        }

        /// <summary>
        /// 9 bytes: request byte 0 at 6, the requested byte count at 7 (so at most 255), and the
        /// checksum at 8.
        /// </summary>
        public static byte[] SystemHealthReadFileQueryPacket(byte numberOfBytes)
        {
            
            
            byte[] systemHealthReadFileQueryPacket = new byte[7 + 2];

            systemHealthReadFileQueryPacket[0] =0xf6;
            systemHealthReadFileQueryPacket[1] =8;

            systemHealthReadFileQueryPacket[2] =(Properties.Settings.Default.OldDownloadProtocol ? (byte)0xff : (byte)0xfe);
            systemHealthReadFileQueryPacket[3] = (Properties.Settings.Default.SendToRadio ? (byte)0xFE : (byte)0xFF);

            systemHealthReadFileQueryPacket[4] = (byte)TypeChars.SYSTEM_HEALTH;
            systemHealthReadFileQueryPacket[5] = (byte)SystemHealthCommands.READ_FILE_QUERY;
            systemHealthReadFileQueryPacket[6] =0x00;
            systemHealthReadFileQueryPacket[7] = numberOfBytes;


            systemHealthReadFileQueryPacket[9 - 1] = CheckSum(systemHealthReadFileQueryPacket);

            return systemHealthReadFileQueryPacket;
        }

        /// <summary>
        /// Unlike the settings-driven builders, both network ID and address are fixed at 0xFF, and
        /// the payload byte is 0xFF rather than 0.
        /// </summary>
        public static byte[] NetworkUnidentifiedDeviceQuery()
        {
           
            byte[] networkUnidentifiedDeviceQuery = new byte[7 + 1];

            networkUnidentifiedDeviceQuery[0] = 0xf6;
            networkUnidentifiedDeviceQuery[1] = 7;

            networkUnidentifiedDeviceQuery[2] = 0xff;
            networkUnidentifiedDeviceQuery[3] = 0xff;

            networkUnidentifiedDeviceQuery[4] = (byte)TypeChars.NETWORK;
            networkUnidentifiedDeviceQuery[5] = (byte)NetworkCommands.UNIDENTIFIED_DEVICE_QUERY;
            networkUnidentifiedDeviceQuery[6] = 0xFF;


            networkUnidentifiedDeviceQuery[8 - 1] = CheckSum(networkUnidentifiedDeviceQuery);

            return networkUnidentifiedDeviceQuery;
        }

        /// <summary>
        /// Also fixes network ID and address at 0xFF; a header-only 7-byte frame with the checksum
        /// at 6.
        /// </summary>
        public static byte[] ConnectionReset()
        {


            byte[] connectionResetPacket = new byte[7];

            connectionResetPacket[0] = 0xf6;
            connectionResetPacket[1] = 6;

            connectionResetPacket[2] = 0xff;
            connectionResetPacket[3] = 0xff;

            connectionResetPacket[4] = (byte)TypeChars.NETWORK;
            connectionResetPacket[5] = (byte)NetworkCommands.RESET_DEVICE_ID_SEARCH;


            connectionResetPacket[7 - 1] = CheckSum(connectionResetPacket);

            return connectionResetPacket;
        }

        /// <summary>
        /// 8 + UTF-8 length bytes: request byte 0 at 6, the text from 7, and the checksum at 7 +
        /// text length. No separate size field is sent; the text size follows from the length byte,
        /// 7 + text bytes.
        /// </summary>
        public static byte[] SystemHealthWriteFileQueryPacket(string dataString)
        {
            
            
            byte[] systemHealthWriteFileQueryPacket = new byte[8 + System.Text.Encoding.UTF8.GetByteCount(dataString)];

            systemHealthWriteFileQueryPacket[0] =0xf6;
            systemHealthWriteFileQueryPacket[1] = (byte)(7 + System.Text.Encoding.UTF8.GetByteCount(dataString));

            systemHealthWriteFileQueryPacket[2] = (Properties.Settings.Default.OldDownloadProtocol ? (byte)0xff : (byte)0xfe);
            systemHealthWriteFileQueryPacket[3] = (Properties.Settings.Default.SendToRadio ? (byte)0xFE : (byte)0xFF);

            systemHealthWriteFileQueryPacket[4] = (byte)TypeChars.SYSTEM_HEALTH;
            systemHealthWriteFileQueryPacket[5] = (byte)SystemHealthCommands.WRITE_FILE_QUERY;
            systemHealthWriteFileQueryPacket[6] =0x00;

            System.Text.UTF8Encoding utfEncoding = new System.Text.UTF8Encoding();
            byte[] dataStringBytes = utfEncoding.GetBytes(dataString);
            for (int i = 0; i < dataStringBytes.Length; i++) {
        systemHealthWriteFileQueryPacket[7 + i] = dataStringBytes[i];
    }

            systemHealthWriteFileQueryPacket[7 + dataStringBytes.Length] = CheckSum(systemHealthWriteFileQueryPacket);

            return systemHealthWriteFileQueryPacket;
        }

        /// <summary>
        /// 8 bytes with a zero request byte, the same shape as the first-file query.
        /// </summary>
        public static byte[] SystemHealthCloseFileQueryPacket()
        {
            
            
            byte[] systemHealthCloseFileQueryPacket = new byte[7 + 1];

            systemHealthCloseFileQueryPacket[0] =0xf6;
            systemHealthCloseFileQueryPacket[1] =7;

            systemHealthCloseFileQueryPacket[2] = (Properties.Settings.Default.OldDownloadProtocol ? (byte)0xff : (byte)0xfe);
            systemHealthCloseFileQueryPacket[3] = (Properties.Settings.Default.SendToRadio ? (byte)0xFE : (byte)0xFF);

            systemHealthCloseFileQueryPacket[4] = (byte)TypeChars.SYSTEM_HEALTH;
            systemHealthCloseFileQueryPacket[5] = (byte)SystemHealthCommands.CLOSE_FILE_QUERY;
            systemHealthCloseFileQueryPacket[6] =0x00;

            systemHealthCloseFileQueryPacket[8 - 1] = CheckSum(systemHealthCloseFileQueryPacket);


            return systemHealthCloseFileQueryPacket;
        }



        /// <summary>
        /// The payload is empty, so the expansion frame is only the six header bytes plus the
        /// checksum, 7 bytes.
        /// </summary>
        public static byte[] MC1AttachedQuery()
        {
            byte[] bytes = new byte[0] {};
            return NetworkPackets.createMessagePacket((byte)SP_NET_MESSAGE_TYPE.SP_EXPANSION_MGS_TYPE, (byte)MC1_PASSTHROUGH_MESSAGE_CMDS.MC1_AVAILABLE_QUERY, bytes);

        }
        /// <summary>
        /// A single payload byte, 0xFF, giving an 8-byte frame.
        /// </summary>
        public static byte[] MC1SetResponseIface()
        {
            byte[] bytes = new byte[1] { 0xFF };
            return NetworkPackets.createMessagePacket((byte)SP_NET_MESSAGE_TYPE.SP_EXPANSION_MGS_TYPE, (byte)MC1_PASSTHROUGH_MESSAGE_CMDS.MC1_SET_RESPONSE_IFACE, bytes);
        }
        /// <summary>
        /// Carries an entire frame as its payload, so the result is 7 bytes longer than message; a
        /// 19-byte pico start frame becomes 26 bytes. getPicoPacket uses this on USB ports.
        /// </summary>
        public static byte[] MC1SendTo(byte[] message)
        {
            return NetworkPackets.createMessagePacket((byte)SP_NET_MESSAGE_TYPE.SP_EXPANSION_MGS_TYPE, (byte)MC1_PASSTHROUGH_MESSAGE_CMDS.MC1_SEND_TO, message);
        }
    }

}
