/*
 * Turns JSON status messages from a scoreboard and its network into model objects that raise
 * property-changed notifications. ScoreboardStatus and NetworkStatus each map the first topic
 * segment to a parse method of a sub-object they create once in their constructor, and pass the
 * raw message text to it. Most parsers clear and rebuild their lists on each message. The network
 * parsers instead reconcile what they already hold, reusing entries matched by serial number or
 * tag, updating them in place and dropping any that the new message no longer lists.
 */
using Flurl;
using Flurl.Http;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using MQTTnet;
using Newtonsoft.Json.Linq;
using System.Linq;
using MQTTnet.Client;
using MQTTnet.Packets;

namespace IxreNo
{
    /// <summary>
    /// Keeps the full list of reported firmware entries plus a separate reference to the entry
    /// whose platform is the scoreboard app.
    /// </summary>
    class ScoreboardVersions : NotifyPropertyChanged
    {
        List<ScoreboardVersion> versions;
        /// <summary>
        /// Only a matching entry reassigns this, so a message without a match leaves the previous
        /// reference in place.
        /// </summary>
        ScoreboardVersion scoreboardFirmwareVersion;

        public List<ScoreboardVersion> Versions { get { return versions; } }
        public ScoreboardVersion ScoreboardFirmwareVersion { get { return scoreboardFirmwareVersion; } }

        public ScoreboardVersions()
        {
            versions = new List<ScoreboardVersion>();
            scoreboardFirmwareVersion = new ScoreboardVersion();
        }

        /// <summary>
        /// Expects {"versions":[{"firmware":...,"version":...}]}; if "versions" is missing, data is
        /// null and data.Count throws. Versions is notified once after the loop, while
        /// ScoreboardFirmwareVersion is notified once for each match.
        /// </summary>
        public void ParseJSONString(string message)
        {
            JObject json = JObject.Parse(message);
            JArray data = (JArray)json.SelectToken("versions");
            versions.Clear();
            for (int i=0; i< data.Count; i++)
            {
                ScoreboardVersion version = new ScoreboardVersion();
                versions.Add(version);
                version.platform = data[i]["firmware"].ToString();
                version.version = data[i]["version"].ToString();

                // Exact, case-sensitive comparison; if several entries match, the last one wins.
                if(version.platform == "ST SCOREBOARD APP")
                {
                    scoreboardFirmwareVersion = version;
                    OnPropertyChanged("ScoreboardFirmwareVersion");
                }
            }
            OnPropertyChanged("Versions");
        }
    }

    /// <summary>
    /// Raises no notifications, so callers only see new data by reading lines again.
    /// </summary>
    public class LineConfigList
    {
        public List<LineConfigs> lines;

        public LineConfigList()
        {
            lines = new List<LineConfigs>();
        }


        public void ParseJSONString(string message)
        {
            JObject json = JObject.Parse(message);
            JArray data = (JArray)json.SelectToken("lines");
            lines.Clear();
            for (int i = 0; i < data.Count; i++)
            {
                LineConfigs line = new LineConfigs();

                // The value is compared as text, so a JSON number 1 or a string "1" counts as
                // active, while true does not because it prints as "True".
                line.active = data[i]["active"].ToString() == "1";
                // Bit 2 of flags marks a message line; for example, flags 6 (binary 110) masked
                // with 4 gives 4, so the result is true, while flags 3 gives false.
                line.message_line = ((int)data[i]["flags"] & 0x4) > 0;

                line.font = data[i]["font"].ToString();
                line.position = (int)data[i]["position"];

                lines.Add(line);
            }
        }
    }

    /// <summary>
    /// Although it derives from NotifyPropertyChanged, its parser raises no notification.
    /// </summary>
    class PositionConfigList : NotifyPropertyChanged
    {
        public List<PositionConfigs> positions;

        public PositionConfigList()
        {
            positions = new List<PositionConfigs>();
        }


        public void ParseJSONString(string message)
        {
            JObject json = JObject.Parse(message);
            JArray data = (JArray)json.SelectToken("positions");
            positions.Clear();
            for (int i = 0; i < data.Count; i++)
            {
                PositionConfigs position = new PositionConfigs();
                // Prices and captions are copied only up to PositionConfigs.VALUES entries, so
                // extra entries are ignored and slots past a short array are not written.
                JArray prices = (JArray)data[i].SelectToken("price");
                for (int pi = 0; pi < prices.Count && pi < PositionConfigs.VALUES; pi++)
                {
                    position.price[pi] = (uint)prices[pi];
                }

                JArray captions = (JArray)data[i].SelectToken("caption");
                for (int pi = 0; pi < captions.Count && pi < PositionConfigs.VALUES; pi++)
                {
                    position.caption[pi] = captions[pi].ToString();
                }

                position.length = (byte)data[i]["length"];
                position.cycle_count = (byte)data[i]["cycle_count"];
                // '0' is the character code 48, so an end value of 48 is stored as 0 and any other
                // value is stored unchanged.
                position.end = (byte)((int)data[i]["end"] == '0' ? 0 : (int)data[i]["end"]);
                position.flags = (byte)data[i]["flags"];
                position.period = (byte)data[i]["period"];

                positions.Add(position);
            }
        }
    }

    /// <summary>
    /// The parse dictionary is bound to the sub-object instances made in the constructor, so those
    /// fields must not be reassigned, or messages would still go to the old instances.
    /// </summary>
    class ScoreboardStatus : NotifyPropertyChanged
    {
        string uptime;

        LoopStatsTelemetry loopStats;
        MemStats memStats;
        ScoreboardConfigs scoreboardConfigs;
        ScoreboardOTASettings otaSettings;
        ScoreboardDigitOutput digitOutput;
        LineConfigList gasLines;
        PositionConfigList gasPosition;

        ScoreboardVersions versions;

        ScoreboardRSSI rssi;

        public LoopStatsTelemetry LoopStats { get { return loopStats; } }
        public MemStats MemoryStats { get { return memStats; } }
        public ScoreboardConfigs ScoreboardConfigs { get { return scoreboardConfigs; } }
        public ScoreboardOTASettings OtaSettings { get { return otaSettings; } }
        public ScoreboardDigitOutput DigitOutput { get { return digitOutput; } }
        public LineConfigList GasLines { get { return gasLines; } }
        public PositionConfigList GasPositions { get { return gasPosition; } }

        public string Uptime {
            get {return uptime;}
            set 
            {
                if (uptime != value)
                {
                    uptime = value;
                    OnPropertyChanged("Uptime");
                }
            }
        }
        public ScoreboardVersions Version { get { return versions; } }

        public ScoreboardRSSI RSSI { get { return rssi; } }

        delegate void ParseScoreboardStatusMessage(string message);

        /// <summary>
        /// The constructor replaces this initial empty dictionary. Its keys are the first topic
        /// segment.
        /// </summary>
        Dictionary<string, ParseScoreboardStatusMessage> parseSwitcher = new Dictionary<string, ParseScoreboardStatusMessage>();

        public ScoreboardStatus()
        {
            digitOutput = new ScoreboardDigitOutput();
            versions = new ScoreboardVersions();
            loopStats = new LoopStatsTelemetry();
            memStats = new MemStats();
            scoreboardConfigs = new ScoreboardConfigs();
            otaSettings = new ScoreboardOTASettings();
            rssi = new ScoreboardRSSI();
            gasPosition = new PositionConfigList();
            gasLines = new LineConfigList();

            // Each handler is a method bound to an instance created just above, so those instances
            // must exist before this point. The "mem_stats" entry reads the MemoryStats property,
            // which returns the same memStats object.
            parseSwitcher = new Dictionary<string, ParseScoreboardStatusMessage>()
            {
                { "uptime", ParseUptime },
                { "ota_settings", otaSettings.ParseJSONString },
                { "loop_stats", loopStats.ParseJSONString },
                { "mem_stats", MemoryStats.ParseJSONString },
                { "settings", ScoreboardConfigs.ParseJSONString },
                { "segment_digits", digitOutput.ParseSegmentDigits },
                { "versions", versions.ParseJSONString },
                { "rssi",rssi.ParseJSONString },
                { "gas_lines", gasLines.ParseJSONString},
                { "gas_positions", gasPosition.ParseJSONString},
            };
        }

        // We were sent an updated uptime message at topic st_scoreboard/status/uptime with it to parse
        void ParseUptime(string message)
        {
            // Strings longer than 10 characters are dropped. A 10-character value like
            // "9999999999" still passes this check and then overflows int.Parse, and non-numeric
            // text throws as well.
            if (message.Length > 10)
                return;

            int seconds = int.Parse(message);
            TimeSpan time = TimeSpan.FromSeconds(seconds);
            // For example, 93784 seconds is 1 day, 2 h, 3 min and 4 s, which this format renders
            // as "1 Days 02:03:04". The day count is not zero-padded.
            Uptime = time.ToString(@"d\ \D\a\y\s\ hh\:mm\:ss"); 
        }

        /// <summary>
        /// Only the first segment is used and unknown keys are ignored; an empty topic array makes
        /// topicList[0] throw.
        /// </summary>
        public void ParseTopic(string[] topicList, string message)
        {
            if(parseSwitcher.ContainsKey(topicList[0]))
            {
                parseSwitcher[topicList[0]](message);
            }
        }
    }

    class NetworkDeviceStatus : NotifyPropertyChanged
    {
        int count;

        public string DeviceSearchMask
        {
            get { return deviceSearchMask; }
            set
            {
                if (value != deviceSearchMask)
                {
                    deviceSearchMask = value;
                    OnPropertyChanged("DeviceSearchMask");
                }
            }
        }
        public int DeviceCount
        {
            get { return count; }
            set
            {
                if (value != count)
                {
                    count = value;
                    OnPropertyChanged("DeviceCount");
                }
            }
        }

        /// <summary>
        /// Although declared after the properties, this initializer runs before any constructor
        /// body, so the mask starts as "" and never null.
        /// </summary>
        string deviceSearchMask = "";
        public List<NetworkDevice> Devices = new List<NetworkDevice>();


        /// <summary>
        /// The count and the mask each notify only when their value changes, but the device list is
        /// rebuilt from scratch and notified every time. A missing "count" or "device_mask" key
        /// throws.
        /// </summary>
        public void ParseTopic(string message)
        {
            JObject json = JObject.Parse(message);

            DeviceCount = int.Parse(json["count"].ToString());
            DeviceSearchMask = json["device_mask"].ToString();

            Devices.Clear();
            JArray data = (JArray)json.SelectToken("devices");
            for (int i=0;i< data.Count;i++)
            {
                NetworkDevice device = new NetworkDevice();
                device.Platform = data[i]["platform"].ToString();
                device.DeviceName = data[i]["name"].ToString();
                device.SerialNumber = data[i]["serial_number"].ToString();
                Devices.Add(device);
            }
            OnPropertyChanged("Devices");
        }
    }

    class NetworkDetails : NotifyPropertyChanged
    {
        string tag = "";
        int revision;
        int number_of_devices = 1;
        DataPoint<string> game;
        DataPoint<string> name;
        List<NetworkDevice> devices = new List<NetworkDevice>();

        /// <summary>
        /// Unlike NetworkDeviceStatus, these setters raise a notification on every assignment, even
        /// when the value is unchanged.
        /// </summary>
        public string Tag {
            get { return tag; }
            set { tag = value; OnPropertyChanged("Tag"); }
        }
        public int Revision
        {
            get { return revision; }
            set { revision = value; OnPropertyChanged("Revision"); }
        }
        public int NumberOfDevices {
            get { return number_of_devices; }
            set { number_of_devices = value; OnPropertyChanged("NumberOfDevices"); }
        }
        public DataPoint<string> Game
        {
            get { return game; }
            set { game = value; OnPropertyChanged("Game"); }
        }
        public DataPoint<string> Name
        {
            get { return name; }
            set { name = value; OnPropertyChanged("Name"); }
        }
        public List<NetworkDevice> Devices { get { return devices; } }


        /// <summary>
        /// Game and Name read "Baseball" until a header has been parsed.
        /// </summary>
        public NetworkDetails()
        {
            game = new DataPoint<string>();
            game.SourceValue = "Baseball";
            name = new DataPoint<string>();
            name.SourceValue = "Baseball";
        }

        public void ParseTopic(JObject network)
        {
            JToken header = network.SelectToken("header");
            Tag =  header.SelectToken("tag").ToString();
            Revision = (int)header.SelectToken("revision");
            NumberOfDevices = (int)header.SelectToken("num_devices");
            // This writes into the existing DataPoint objects instead of using the Game and Name
            // setters, so this class raises no "Game" or "Name" notification.
            Game.SourceValue = (string)header.SelectToken("game");
            Name.SourceValue = (string)header.SelectToken("name");
            
            // Records the index of every device matched or added from this message, so that any
            // device not listed can be removed afterwards.
            List<int> arraySlotsFound = new List<int>();

            JToken deviceMembers = network.SelectToken("members");
            foreach(JObject deviceEntry in deviceMembers)
            {

                // Try to find the network device, using its serial number first
                NetworkDevice existingElement = devices.Find(x => x.SerialNumber == deviceEntry["serial_number"].ToString());

                // When no device matches, Find returns null and IndexOf(null) gives -1, which
                // selects the add path.
                int index = devices.IndexOf(existingElement);

                // if there isnt a device with that serial number found, create a new one
                if (index == -1)
                {
                    // The new device is appended, so its index is the old Count.
                    index = devices.Count;
                    NetworkDevice newDevice = new NetworkDevice();
                    devices.Add(newDevice);
                }

                // Two members with the same serial number map to the same index, so the later
                // member's fields overwrite the earlier one's and the index is recorded twice.
                arraySlotsFound.Add(index);
                devices[index].SerialNumber = deviceEntry["serial_number"].ToString();
                devices[index].Platform = deviceEntry["platform"].ToString();
                devices[index].DeviceName = deviceEntry["name"].ToString();
            }
            //Remove duplicate elements in collection
            arraySlotsFound = arraySlotsFound.Distinct().ToList();
            // Sorting in descending order puts the largest kept index first, matching the downward
            // walk. For example, with four devices and kept indices {2,0}, index 3 is removed, 2
            // is kept, 1 is removed and 0 is kept.
            arraySlotsFound.Sort((a, b) => b.CompareTo(a));
            // Walks from the last index down so RemoveAt never shifts an index still to be
            // checked.
            for(int i= devices.Count - 1; i>=0;i--)
            {
                if(arraySlotsFound.Count == 0 || i != arraySlotsFound[0])
                {
                    devices.RemoveAt(i);
                }
                else
                {
                    arraySlotsFound.RemoveAt(0);
                }
            }

            // Raised on every parse, whether or not the list changed.
            OnPropertyChanged("Devices");
        }
    }

    /// <summary>
    /// Holds one NetworkDetails per network, matched across messages by header tag.
    /// </summary>
    class NetworkList : NotifyPropertyChanged
    {
        List<NetworkDetails> networks;

        public List<NetworkDetails> Networks { get { return networks; } }

        public NetworkList()
        {
            networks = new List<NetworkDetails>();
        }

        public void ParseTopic(string message)
        {
            JObject json = JObject.Parse(message);

            JArray networkArray = (JArray)json.SelectToken("network");

            List<NetworkDetails> UpdatedNetworks = new List<NetworkDetails>();

            foreach (JObject network in networkArray)
            {
                // A network missing "header.tag" throws here.
                NetworkDetails existingElement = networks.Find(x => x.Tag == network.SelectToken("header.tag").ToString());
                int index = networks.IndexOf(existingElement);

                if (index == -1)
                {
                    index = networks.Count;
                    NetworkDetails newNetwork = new NetworkDetails();
                    networks.Add(newNetwork);
                    UpdatedNetworks.Add(newNetwork);
                }
                else
                {
                    UpdatedNetworks.Add(existingElement);
                }
                // A new entry is parsed right after it is added, so it takes its tag from this
                // message and can be matched next time.
                networks[index].ParseTopic(network);
            }
            // NetworkDetails does not override Equals, so Intersect compares by reference. It
            // keeps the existing order, removes networks this message did not list, and collapses
            // repeats caused by one tag appearing twice.
            networks = networks.Intersect(UpdatedNetworks).ToList();

            OnPropertyChanged("Networks");
        }
    }

    /// <summary>
    /// Routes network messages by first topic segment to the device-search, network-list or options
    /// parser.
    /// </summary>
    class NetworkStatus : NotifyPropertyChanged
    {
        delegate void ParseNetworkStatusMessage(string message);

        Dictionary<string, ParseNetworkStatusMessage> parseSwitcher;
        public NetworkDeviceStatus Devices;
        public NetworkList Networks;
        public NetworkOptions NetworkOptions;
        public NetworkStatus()
        {
            Devices = new NetworkDeviceStatus();
            Networks = new NetworkList();
            NetworkOptions = new NetworkOptions();

            parseSwitcher = new Dictionary<string, ParseNetworkStatusMessage>()
            {
                { "devices", Devices.ParseTopic },
                { "network_list", Networks.ParseTopic },
                { "options", NetworkOptions.ParseTopic }
            };
        }

        /// <summary>
        /// Dispatches only on topicList[0]. Unknown keys are ignored, and an empty array throws.
        /// </summary>
        public void ParseTopic(string[] topicList, string message)
        {
            if (parseSwitcher.ContainsKey(topicList[0]))
            {
                parseSwitcher[topicList[0]](message);
            }
        }
    }
}
