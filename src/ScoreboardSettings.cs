using System;
using Newtonsoft.Json.Linq;

namespace IxreNo
{
    /// <summary>
    /// The scoreboard's own settings ("settings"): {"name","platform","model","etn_length"}, the
    /// values that MC1Api's scoreboard_name, scoreboard_model and etn_length commands set.
    /// </summary>
    class ScoreboardConfigs : NotifyPropertyChanged
    {
        public string DeviceName { get; private set; }
        public string ProductLineString { get; private set; }
        public string ModelNumber { get; private set; }
        public int EtnLength { get; private set; }

        public void ParseJSONString(string message)
        {
            JObject json = JObject.Parse(message);
            DeviceName = json["name"].ToString();
            ProductLineString = json["platform"].ToString();
            ModelNumber = json["model"].ToString();
            EtnLength = (int)json["etn_length"];
            foreach (string name in new[] { "DeviceName", "ProductLineString", "ModelNumber", "EtnLength" })
            {
                OnPropertyChanged(name);
            }
        }
    }

    /// <summary>
    /// Where the scoreboard looks for firmware updates ("ota_settings"): {"host","env"}, the values
    /// of MC1Api's ota_host and ota_env commands.
    /// </summary>
    class ScoreboardOTASettings : NotifyPropertyChanged
    {
        public string Target { get; private set; }
        public string Environment { get; private set; }

        public void ParseJSONString(string message)
        {
            JObject json = JObject.Parse(message);
            Target = json["host"].ToString();
            Environment = json["env"].ToString();
            OnPropertyChanged("Target");
            OnPropertyChanged("Environment");
        }
    }

    /// <summary>
    /// What the scoreboard shows ("segment_digits"): its segment buffer as hex byte pairs separated
    /// by spaces, the form the command topics use ("37 38 00 01 ...").
    /// </summary>
    class ScoreboardDigitOutput
    {
        const int SEGMENT_BYTES = 48;

        public byte[] SegmentDigits { get; private set; } = new byte[SEGMENT_BYTES];

        /// <summary>
        /// The buffer keeps its 48 bytes, the indexes the layout files address: bytes not sent are
        /// 0 and bytes past 48 are dropped.
        /// </summary>
        public void ParseSegmentDigits(string message)
        {
            string[] pairs = message.Trim().Split(' ');
            byte[] digits = new byte[SEGMENT_BYTES];
            for (int i = 0; i < pairs.Length && i < SEGMENT_BYTES; i++)
            {
                digits[i] = Convert.ToByte(pairs[i], 16);
            }
            SegmentDigits = digits;
        }
    }

    /// <summary>
    /// One firmware entry of a "versions" list.
    /// </summary>
    class ScoreboardVersion
    {
        public string platform;
        public string version;

        public string Version { get { return version; } }
    }
}
