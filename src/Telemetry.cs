using System.ComponentModel;
using Newtonsoft.Json.Linq;

namespace IxreNo
{
    /// <summary>
    /// Main loop timing of a board's processor (scoreboard "loop_stats", MC1 "loop_stats_core0/1"):
    /// {"last_sec","last_pass","longest_pass","cnt","max","min","index","sum","first_sec","hist":[...]}.
    /// </summary>
    class LoopStatsTelemetry : NotifyPropertyChanged
    {
        public long LastSec { get; private set; }
        public long LastPass { get; private set; }
        public long LongestPass { get; private set; }
        public long Cnt { get; private set; }
        public long Max { get; private set; }
        public long Min { get; private set; }
        public long Index { get; private set; }
        public long Sum { get; private set; }
        public long FirstSec { get; private set; }
        // A BindingList, so the history list box follows the refills below.
        public BindingList<int> Hist { get; } = new BindingList<int>();

        public void ParseJSONString(string message)
        {
            JObject json = JObject.Parse(message);
            LastSec = (long)json["last_sec"];
            LastPass = (long)json["last_pass"];
            LongestPass = (long)json["longest_pass"];
            Cnt = (long)json["cnt"];
            Max = (long)json["max"];
            Min = (long)json["min"];
            Index = (long)json["index"];
            Sum = (long)json["sum"];
            FirstSec = (long)json["first_sec"];
            Hist.Clear();
            foreach (JToken count in (JArray)json["hist"])
            {
                Hist.Add((int)count);
            }
            foreach (string name in new[] { "LastSec", "LastPass", "LongestPass", "Cnt", "Max", "Min", "Index", "Sum", "FirstSec", "Hist" })
            {
                OnPropertyChanged(name);
            }
        }
    }

    /// <summary>
    /// Heap and buffer figures ("mem_stats"):
    /// {"heap_size","free_space","min_free_space","get_buf_calls","release_buf_calls"}.
    /// </summary>
    class MemStats : NotifyPropertyChanged
    {
        public long HeapSize { get; private set; }
        public long FreeSpace { get; private set; }
        public long MinFreeSpace { get; private set; }
        public long GetBufCalls { get; private set; }
        public long ReleaseBufCalls { get; private set; }

        public void ParseJSONString(string message)
        {
            JObject json = JObject.Parse(message);
            HeapSize = (long)json["heap_size"];
            FreeSpace = (long)json["free_space"];
            MinFreeSpace = (long)json["min_free_space"];
            GetBufCalls = (long)json["get_buf_calls"];
            ReleaseBufCalls = (long)json["release_buf_calls"];
            foreach (string name in new[] { "HeapSize", "FreeSpace", "MinFreeSpace", "GetBufCalls", "ReleaseBufCalls" })
            {
                OnPropertyChanged(name);
            }
        }
    }

    /// <summary>
    /// Radio signal strength the scoreboard sees ("rssi"): {"avg","min","max"} in dBm.
    /// </summary>
    class ScoreboardRSSI : NotifyPropertyChanged
    {
        public int avg { get; private set; }
        public int min { get; private set; }
        public int max { get; private set; }

        public void ParseJSONString(string message)
        {
            JObject json = JObject.Parse(message);
            avg = (int)json["avg"];
            min = (int)json["min"];
            max = (int)json["max"];
            OnPropertyChanged("avg");
            OnPropertyChanged("min");
            OnPropertyChanged("max");
        }
    }
}
