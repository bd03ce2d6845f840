/*
 * Holds the status that a board's MC1 expansion publishes, each piece as JSON or plain text under
 * its own topic key. MC1Status.ParseTopic looks the key up in a table and hands the payload to its
 * own parser or to the nested status object that owns that key; unknown keys are ignored. Parsers
 * throw on malformed payloads, and FenvedorMqttBoard.ParseTopic drops those. MC1Status,
 * OTAUpdateStatus and LogFileListStatus raise PropertyChanged so bound controls refresh;
 * LogFileUploadStatus raises none, so its values are seen only when read.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace IxreNo
{
    /// <summary>
    /// Status of a board's MC1 expansion, parsed from the topics "out/pico/status/{key}".
    /// </summary>
    class MC1Status : NotifyPropertyChanged
    {
        string uptime;
        string mc1AppVersion;
        string ssid;
        string ipAddress;
        string digitType;
        /// <summary>
        /// One object per core key, loop_stats_core0 and loop_stats_core1.
        /// </summary>
        LoopStatsTelemetry core0 = new LoopStatsTelemetry();
        LoopStatsTelemetry core1 = new LoopStatsTelemetry();
        MemStats memStats = new MemStats();
        OTAUpdateStatus otaStats = new OTAUpdateStatus();
        ScoreboardVersions mc1Versions = new ScoreboardVersions();
        LogFileListStatus logFileList = new LogFileListStatus();
        LogFileUploadStatus logFileStatus = new LogFileUploadStatus();

        public string Uptime { get { return uptime; } }
        public string MC1AppVersion { get { return mc1AppVersion; } }
        public string SSID { get { return ssid; } }
        public string IPAddress { get { return ipAddress; } }
        /// <summary>
        /// A name of MC1DigitTypes, the items of the digit type combo box.
        /// </summary>
        public string DigitType { get { return digitType; } }
        public LoopStatsTelemetry Core0 { get { return core0; } }
        public LoopStatsTelemetry Core1 { get { return core1; } }
        public MemStats MemoryStats { get { return memStats; } }
        public OTAUpdateStatus OtaStats { get { return otaStats; } }
        public List<ScoreboardVersion> versions { get { return mc1Versions.Versions; } }
        public LogFileListStatus LogFileList { get { return logFileList; } }
        public LogFileUploadStatus LogFileStatus { get { return logFileStatus; } }

        /// <summary>
        /// Maps the first key after "status" to its parser. The entries bind to the nested objects
        /// made by the field initializers, which run before the constructor body; those fields are
        /// not reassigned afterwards, so the delegates and the exposed properties keep pointing at
        /// the same objects.
        /// </summary>
        Dictionary<string, Action<string>> parseSwitcher;

        public MC1Status()
        {
            parseSwitcher = new Dictionary<string, Action<string>>()
            {
                { "uptime", ParseUptime },
                { "settings", ParseSettings },
                { "versions", mc1Versions.ParseJSONString },
                { "loop_stats_core0", core0.ParseJSONString },
                { "loop_stats_core1", core1.ParseJSONString },
                { "mem_stats", memStats.ParseJSONString },
                { "ota_status", otaStats.ParseJSONString },
                { "log_file_list", logFileList.ParseJSONString },
                { "log_file_status", logFileStatus.ParseJSONString },
            };
        }

        /// <summary>
        /// Seconds since start, shown like the scoreboard's uptime ("1 Days 01:01:01").
        /// </summary>
        void ParseUptime(string message)
        {
            // For example, 90061 seconds is 1 day, 1 hour, 1 minute and 1 second and formats as "1
            // Days 01:01:01"; a payload that is not an integer throws in int.Parse.
            uptime = TimeSpan.FromSeconds(int.Parse(message)).ToString(@"d\ \D\a\y\s\ hh\:mm\:ss");
            OnPropertyChanged("Uptime");
        }

        /// <summary>
        /// {"app_version","ssid","ip_address","digit_type"}; digit_type is the MC1DigitTypes value.
        /// </summary>
        void ParseSettings(string message)
        {
            JObject json = JObject.Parse(message);
            mc1AppVersion = json["app_version"].ToString();
            ssid = json["ssid"].ToString();
            ipAddress = json["ip_address"].ToString();
            // The int is cast to MC1DigitTypes and kept by name; a number with no named member
            // formats as its digits.
            digitType = ((MC1DigitTypes)(int)json["digit_type"]).ToString();
            // Raised after all four fields are set, so a handler reading any of them sees the new
            // settings.
            foreach (string name in new[] { "MC1AppVersion", "SSID", "IPAddress", "DigitType" })
            {
                OnPropertyChanged(name);
            }
        }

        public void ParseTopic(string[] topicList, string message)
        {
            // topicList[0] is the key; FenvedorMqttBoard always passes at least one element, since
            // it requires four topic parts and skips three.
            if (parseSwitcher.ContainsKey(topicList[0]))
            {
                parseSwitcher[topicList[0]](message);
            }
        }
    }

    /// <summary>
    /// Progress of a remote firmware update ("ota_status"):
    /// {"status": index into StatusStrings, "percent", "platform", "checksum", "length"}.
    /// Each property raises PropertyChanged only when its value changes.
    /// </summary>
    class OTAUpdateStatus : NotifyPropertyChanged
    {
        /// <summary>
        /// The "status" number indexes this table, so 0 is Idle and 3 is Complete; an index outside
        /// 0 to 4 throws before any field changes.
        /// </summary>
        static readonly string[] statusStrings = { "Idle", "Downloading", "Verifying", "Complete", "Failed" };

        string status = statusStrings[0];
        int percent;
        string platform;
        string checksum;
        int _length;

        public string[] StatusStrings { get { return statusStrings; } }
        public string Status { get { return status; } }
        public int Percent { get { return percent; } }
        public string Platform { get { return platform; } }
        public string Checksum { get { return checksum; } }
        public int length { get { return _length; } }

        public void ParseJSONString(string message)
        {
            // All five values are read before any is stored, so a payload missing a key throws
            // with nothing changed.
            JObject json = JObject.Parse(message);
            string newStatus = statusStrings[(int)json["status"]];
            int newPercent = (int)json["percent"];
            string newPlatform = json["platform"].ToString();
            string newChecksum = json["checksum"].ToString();
            int newLength = (int)json["length"];

            // Each property notifies only on a real change: a second report of percent 40 raises
            // nothing.
            if (newStatus != status) { status = newStatus; OnPropertyChanged("Status"); }
            if (newPercent != percent) { percent = newPercent; OnPropertyChanged("Percent"); }
            if (newPlatform != platform) { platform = newPlatform; OnPropertyChanged("Platform"); }
            if (newChecksum != checksum) { checksum = newChecksum; OnPropertyChanged("Checksum"); }
            // The event name is the property's own lower-case name, length, which bindings match
            // exactly.
            if (newLength != _length) { _length = newLength; OnPropertyChanged("length"); }
        }
    }

    /// <summary>
    /// The system-health files on a device ("log_file_list"): {"files":["name", ...]}.
    /// </summary>
    class LogFileListStatus : NotifyPropertyChanged
    {
        List<string> fileList = new List<string>();

        public List<string> FileList { get { return fileList; } }

        public void ParseJSONString(string message)
        {
            JObject json = JObject.Parse(message);
            List<string> files = new List<string>();
            // The new list is built aside and then swapped in, so a payload without a files array
            // throws before FileList changes, and a caller holding the old list keeps it
            // unchanged.
            foreach (JToken file in (JArray)json["files"])
            {
                files.Add(file.ToString());
            }
            fileList = files;
            OnPropertyChanged("FileList");
        }
    }

    /// <summary>
    /// Progress of a log file the MC1 uploads to the server ("log_file_status"):
    /// {"state","serial_number","file_name","progress","complete","canceled","error"}; state 0 means
    /// idle, ready for the next request; progress counts the bytes read.
    /// </summary>
    class LogFileUploadStatus
    {
        public int state { get; private set; }
        /// <summary>
        /// These start empty rather than null, so they read as empty before the first status
        /// arrives.
        /// </summary>
        public string SerialNumber { get; private set; } = "";
        public string CurrentFile { get; private set; } = "";
        public int Progress { get; private set; }
        public bool Complete { get; private set; }
        public bool Canceled { get; private set; }
        public bool Error { get; private set; }

        public void ParseJSONString(string message)
        {
            // Values are stored straight from the payload, with no change events.
            JObject json = JObject.Parse(message);
            state = (int)json["state"];
            SerialNumber = json["serial_number"].ToString();
            CurrentFile = json["file_name"].ToString();
            Progress = (int)json["progress"];
            Complete = (bool)json["complete"];
            Canceled = (bool)json["canceled"];
            Error = (bool)json["error"];
        }
    }
}
