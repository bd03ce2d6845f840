// Stand-in replacement for the MQTTnet library, which is not served for .NET Framework 4.8. It holds
// only what IxreNo's MQTTClient calls: an MQTT 3.1.1 client over TCP (connect with user name and
// password, subscribe, unsubscribe, QoS 0 publish and receive, keepalive ping, disconnect).
// This file: the MQTT 3.1.1 control packets the client writes and reads.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MQTTnet.Packets
{
    public enum MqttPacketType
    {
        Connect = 1,
        ConnAck = 2,
        Publish = 3,
        Subscribe = 8,
        SubAck = 9,
        Unsubscribe = 10,
        UnsubAck = 11,
        PingReq = 12,
        PingResp = 13,
        Disconnect = 14
    }

    /// <summary>
    /// One control packet: the type and flag bits of its first byte and the bytes after the
    /// remaining length.
    /// </summary>
    public class MqttPacket
    {
        public MqttPacketType Type;
        public byte Flags;
        public byte[] Body;

        public static byte[] Connect(string clientId, string username, string password, ushort keepAliveSeconds)
        {
            List<byte> body = new List<byte>();
            AddString(body, "MQTT");
            body.Add(4);                // protocol level 4 = MQTT 3.1.1
            byte flags = 0x02;          // clean session
            if (!string.IsNullOrEmpty(username))
            {
                flags |= 0x80;
                if (password != null)
                    flags |= 0x40;
            }
            body.Add(flags);
            body.Add((byte)(keepAliveSeconds >> 8));
            body.Add((byte)keepAliveSeconds);
            AddString(body, clientId);
            if ((flags & 0x80) != 0)
                AddString(body, username);
            if ((flags & 0x40) != 0)
                AddString(body, password);
            return Frame(MqttPacketType.Connect, 0, body);
        }

        public static byte[] Publish(string topic, byte[] payload)
        {
            List<byte> body = new List<byte>();
            AddString(body, topic);
            body.AddRange(payload);
            return Frame(MqttPacketType.Publish, 0, body);
        }

        /// <summary>
        /// A subscription asks for QoS 0, so the broker delivers every message at most once and
        /// nothing received needs an acknowledgement.
        /// </summary>
        public static byte[] Subscribe(ushort packetId, string topicFilter)
        {
            List<byte> body = new List<byte> { (byte)(packetId >> 8), (byte)packetId };
            AddString(body, topicFilter);
            body.Add(0);
            return Frame(MqttPacketType.Subscribe, 2, body);
        }

        public static byte[] Unsubscribe(ushort packetId, string topicFilter)
        {
            List<byte> body = new List<byte> { (byte)(packetId >> 8), (byte)packetId };
            AddString(body, topicFilter);
            return Frame(MqttPacketType.Unsubscribe, 2, body);
        }

        /// <summary>
        /// PINGREQ and DISCONNECT have no body.
        /// </summary>
        public static byte[] Empty(MqttPacketType type)
        {
            return Frame(type, 0, new List<byte>());
        }

        static void AddString(List<byte> body, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            body.Add((byte)(bytes.Length >> 8));
            body.Add((byte)bytes.Length);
            body.AddRange(bytes);
        }

        static byte[] Frame(MqttPacketType type, byte flags, List<byte> body)
        {
            List<byte> packet = new List<byte> { (byte)((int)type << 4 | flags) };
            // Remaining length: 7 bits a byte, low bits first, the top bit set while more follow.
            int length = body.Count;
            do
            {
                byte b = (byte)(length & 0x7F);
                length >>= 7;
                packet.Add(length > 0 ? (byte)(b | 0x80) : b);
            } while (length > 0);
            packet.AddRange(body);
            return packet.ToArray();
        }

        /// <summary>
        /// Reads one whole packet; throws EndOfStreamException when the connection closes.
        /// </summary>
        public static MqttPacket Read(Stream stream)
        {
            int first = ReadByte(stream);
            int length = 0;
            int shift = 0;
            int b;
            do
            {
                b = ReadByte(stream);
                length |= (b & 0x7F) << shift;
                shift += 7;
            } while ((b & 0x80) != 0);

            byte[] body = new byte[length];
            int read = 0;
            while (read < length)
            {
                int n = stream.Read(body, read, length - read);
                if (n <= 0)
                    throw new EndOfStreamException();
                read += n;
            }
            return new MqttPacket { Type = (MqttPacketType)(first >> 4), Flags = (byte)(first & 0x0F), Body = body };
        }

        static int ReadByte(Stream stream)
        {
            int b = stream.ReadByte();
            if (b < 0)
                throw new EndOfStreamException();
            return b;
        }

        int TopicLength { get { return Body[0] << 8 | Body[1]; } }

        /// <summary>
        /// Topic of a received PUBLISH.
        /// </summary>
        public string Topic { get { return Encoding.UTF8.GetString(Body, 2, TopicLength); } }

        /// <summary>
        /// Payload of a received PUBLISH; above QoS 0 a packet id sits between topic and payload.
        /// </summary>
        public byte[] Payload
        {
            get
            {
                int start = 2 + TopicLength + ((Flags & 0x06) != 0 ? 2 : 0);
                byte[] payload = new byte[Body.Length - start];
                System.Array.Copy(Body, start, payload, 0, payload.Length);
                return payload;
            }
        }
    }
}
