// Stand-in replacement for the MQTTnet library, which is not served for .NET Framework 4.8. It holds
// only what IxreNo's MQTTClient calls: an MQTT 3.1.1 client over TCP (connect with user name and
// password, subscribe, unsubscribe, QoS 0 publish and receive, keepalive ping, disconnect).
// This file: the client connection.
using System;
using System.Net.Sockets;
using System.Threading;
using MQTTnet.Packets;

namespace MQTTnet.Client
{
    /// <summary>
    /// One broker session. Received messages and the end of the session are reported on the
    /// session's own reader thread; Subscribe and Unsubscribe do not wait for the broker's answer.
    /// </summary>
    public class MqttClient
    {
        const int CONNACK_TIMEOUT_MS = 10000;

        TcpClient tcp;
        NetworkStream stream;
        Timer pingTimer;
        readonly object writeLock = new object();
        ushort packetId;

        public bool IsConnected { get; private set; }

        public event Action<string, byte[]> MessageReceived;
        public event Action Disconnected;

        /// <summary>
        /// Opens the connection and sends CONNECT. True when the broker accepts it (CONNACK return
        /// code 0); a refused connection (bad user name or password, ...) is closed and gives false.
        /// Socket and DNS failures throw.
        /// </summary>
        public bool Connect(string host, int port, string clientId, string username, string password, ushort keepAliveSeconds)
        {
            tcp = new TcpClient(host, port);
            stream = tcp.GetStream();
            MqttPacket ack;
            try
            {
                Write(MqttPacket.Connect(clientId, username, password, keepAliveSeconds));
                tcp.ReceiveTimeout = CONNACK_TIMEOUT_MS;
                ack = MqttPacket.Read(stream);
                tcp.ReceiveTimeout = 0;
            }
            catch (System.IO.IOException)
            {
                tcp.Close();
                throw;
            }
            if (ack.Type != MqttPacketType.ConnAck || ack.Body.Length < 2 || ack.Body[1] != 0)
            {
                tcp.Close();
                return false;
            }
            IsConnected = true;
            // A ping at half the keepalive keeps the broker from dropping an idle session.
            int period = keepAliveSeconds * 500;
            pingTimer = new Timer(state => Write(MqttPacket.Empty(MqttPacketType.PingReq)), null, period, period);
            new Thread(ReadLoop) { IsBackground = true, Name = "MQTT reader" }.Start();
            return true;
        }

        public bool Publish(string topic, byte[] payload)
        {
            return Write(MqttPacket.Publish(topic, payload));
        }

        public bool Subscribe(string topicFilter)
        {
            return Write(MqttPacket.Subscribe(NextPacketId(), topicFilter));
        }

        public bool Unsubscribe(string topicFilter)
        {
            return Write(MqttPacket.Unsubscribe(NextPacketId(), topicFilter));
        }

        /// <summary>
        /// Sends DISCONNECT and closes the socket; the reader thread then ends and raises
        /// Disconnected.
        /// </summary>
        public void Disconnect()
        {
            if (!IsConnected)
                return;
            IsConnected = false;
            Write(MqttPacket.Empty(MqttPacketType.Disconnect));
            tcp.Close();
        }

        ushort NextPacketId()
        {
            lock (writeLock)
            {
                // Packet ids run 1..65535; 0 is not allowed.
                packetId = (ushort)(packetId % ushort.MaxValue + 1);
                return packetId;
            }
        }

        bool Write(byte[] packet)
        {
            try
            {
                lock (writeLock)
                {
                    stream.Write(packet, 0, packet.Length);
                }
                return true;
            }
            catch (Exception e) when (e is System.IO.IOException || e is ObjectDisposedException || e is InvalidOperationException)
            {
                return false;
            }
        }

        void ReadLoop()
        {
            try
            {
                while (true)
                {
                    MqttPacket packet = MqttPacket.Read(stream);
                    if (packet.Type == MqttPacketType.Publish)
                    {
                        MessageReceived?.Invoke(packet.Topic, packet.Payload);
                    }
                }
            }
            catch (Exception)
            {
                // The socket closed or failed, or a message handler threw: the session ends.
            }
            IsConnected = false;
            pingTimer.Dispose();
            tcp.Close();
            Disconnected?.Invoke();
        }
    }
}
