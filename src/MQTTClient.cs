using System;
using System.Text;
using MQTTnet.Client;

namespace IxreNo
{
    /// <summary>
    /// Broker connection of remote monitoring. Boards publish under "{customer}/{serial}/out/...";
    /// Send publishes a command topic such as "in/pico/command" to the selected board as
    /// "{dest_username}/{dest_serialNumber}/in/pico/command". OnConnectionState is raised on the
    /// thread that calls Open; OnMessageReceived and OnConnectionDisconnect on the connection's
    /// reader thread.
    /// </summary>
    class MQTTClient : IRemoteConnection
    {
        const ushort KEEP_ALIVE_SECONDS = 30;

        string clientId;
        string host;
        int port;
        MqttClient mqtt;

        public string dest_serialNumber;
        public string dest_username;

        public event Action OnConnectionDisconnect;
        public event Action<bool> OnConnectionState;
        public event Action<string, string> OnMessageReceived;

        public MQTTClient(string clientId, string host, int port)
        {
            this.clientId = clientId;
            this.host = host;
            this.port = port;
        }

        /// <summary>
        /// Connects with the given credentials and reports the outcome through OnConnectionState as
        /// well as the return value; a refused login and an unreachable broker both give false.
        /// </summary>
        public bool Open(string username, string password)
        {
            bool connected;
            mqtt = new MqttClient();
            mqtt.MessageReceived += (topic, payload) => OnMessageReceived?.Invoke(topic, Encoding.UTF8.GetString(payload));
            mqtt.Disconnected += () => OnConnectionDisconnect?.Invoke();
            try
            {
                connected = mqtt.Connect(host, port, clientId, username, password, KEEP_ALIVE_SECONDS);
            }
            catch (Exception e) when (e is System.Net.Sockets.SocketException || e is System.IO.IOException)
            {
                connected = false;
            }
            OnConnectionState?.Invoke(connected);
            return connected;
        }

        public bool IsOpen()
        {
            return mqtt != null && mqtt.IsConnected;
        }

        public void Close()
        {
            mqtt?.Disconnect();
        }

        public void Subscribe(string topic)
        {
            mqtt.Subscribe(topic);
        }

        public void Unsubscribe(string topic)
        {
            mqtt.Unsubscribe(topic);
        }

        public bool Send(string topic, string message)
        {
            if (!IsOpen())
                return false;
            return mqtt.Publish(string.Format("{0}/{1}/{2}", dest_username, dest_serialNumber, topic), Encoding.UTF8.GetBytes(message));
        }
    }
}
