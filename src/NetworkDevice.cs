using System.Collections.Generic;

namespace IxreNo
{
    /// <summary>
    /// A device of a scoreboard network: one a board reports over MQTT, or one of a site survey
    /// built from an order.
    /// </summary>
    class NetworkDevice
    {
        public string BrandedPartNumber { get; set; }
        public string DeviceName { get; set; }
        public string ID { get; set; }
        public string ModelName { get; set; }
        public string Platform { get; set; }
        public string ProductLine { get; set; }
        public string SerialNumber { get; set; }
        public bool Setup { get; set; }
        public string SetupBy { get; set; }
    }

    /// <summary>
    /// A network of a site survey: its name, sport and devices.
    /// </summary>
    class Network
    {
        public string Name { get; set; }
        public string Sport { get; set; }
        public List<NetworkDevice> Devices { get; } = new List<NetworkDevice>();
    }
}
