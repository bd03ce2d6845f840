/*
 * Holds the baseball settings as change-tracked values that are filled from a JSON topic and
 * packed back into a dictionary of the entries that are to be sent. BaseballOptions owns a
 * TimeOptions pitch clock, a BaseballFlagOptions and a GenericFlags, and relays their
 * PropertyChanged events as its own under the member's name. ParseTopic pushes incoming values in
 * through SourceValue, so a value the user has already overridden stays as it is. serialize asks
 * each part for its dictionary and its updated flag and combines them.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.ComponentModel;

namespace IxreNo
{
    class BaseballFlagOptions :  NotifyPropertyChanged
    {
        /// <summary>
        /// Each array's first entry is the constructor's default. ParseTopic stores whatever string
        /// arrives without checking it against these arrays.
        /// </summary>
        public static string[] timeOfDayStrings = { "Game", "Time of Day" };
        public static string[] ClockPitchCountStrings = { "Clock", "Pitch Count" };
        public static string[] PitchCountAtBatStrings = { "At Bat", "Pitch Count" };

        private DataPoint<string> _time_of_day;
        private DataPoint<string> _clock_pitch_count;
        private DataPoint<string> _pitch_count_at_bat;

       

        public DataPoint<string> time_of_day
        {
            get => this._time_of_day;
        }
        public DataPoint<string> clock_pitch_count
        {
            get => this._clock_pitch_count;
        }
        public DataPoint<string> pitch_count_at_bat
        {
            get => this._pitch_count_at_bat;
        }

        public BaseballFlagOptions()
        {
            this._time_of_day = new DataPoint<string>();
            this.time_of_day.SourceValue = timeOfDayStrings[0];
            this._clock_pitch_count = new DataPoint<string>();
            this.clock_pitch_count.SourceValue = ClockPitchCountStrings[0];
            this._pitch_count_at_bat = new DataPoint<string>();
            this.pitch_count_at_bat.SourceValue = PitchCountAtBatStrings[0];

        }

        /// <summary>
        /// Uses the non-short-circuit | so every DataPoint still writes its entry after an earlier
        /// one has reported an update; with || the later serialize calls would be skipped. updated
        /// is true when any of the three was set through Value.
        /// </summary>
        public Dictionary<string, object> serialize(out bool updated)
        {
            updated = false;

            Dictionary<string, object> obj = new Dictionary<string, object>();

            updated = updated | this.time_of_day.serialize(obj, "time_of_day");
            updated = updated | this.clock_pitch_count.serialize(obj, "clock_pitch_count");
            updated = updated | this.pitch_count_at_bat.serialize(obj, "pitch_count_at_bat");

            return obj;

        }
        /// <summary>
        /// All three keys must be present: indexing a missing key gives null, and ToString on it
        /// throws.
        /// </summary>
        public void ParseTopic(JToken obj)
        {
            this.time_of_day.SourceValue = obj["time_of_day"].ToString();
            this.clock_pitch_count.SourceValue = obj["clock_pitch_count"].ToString();
            this.pitch_count_at_bat.SourceValue = obj["pitch_count_at_bat"].ToString();
        }

    }

    class BaseballOptions : NotifyPropertyChanged
    {
        private TimeOptions _pitch_clock;

        public BaseballFlagOptions flags;
       

        public TimeOptions pitch_clock
        {
            get => this._pitch_clock;
        }

        private GenericFlags _multigame_flags;

        public GenericFlags multigame_flags
        {
            get => this._multigame_flags;
        }



        public BaseballOptions()
        {
            // Defaults go in through SourceValue, so a later topic or user edit replaces them and
            // they never count as user updates in serialize.
            this._pitch_clock = new TimeOptions();
            this.pitch_clock.PropertyChanged += pitch_clock_changed;
            this.pitch_clock.time_a.SourceValue = "0:20";
            this.pitch_clock.time_b.SourceValue = "0:30";

            this.flags = new BaseballFlagOptions();
            this.flags.PropertyChanged += flags_changed;

            this._multigame_flags = new GenericFlags();
            this.multigame_flags.PropertyChanged += multigame_flags_changed;

        }

        private void multigame_flags_changed(object sender, PropertyChangedEventArgs e)
        {
            this.OnPropertyChanged("multigame_flags");
        }

        private void flags_changed(object sender, PropertyChangedEventArgs e)
        {
            this.OnPropertyChanged("flags");
        }

        private void pitch_clock_changed(object sender, PropertyChangedEventArgs e)
        {
            this.OnPropertyChanged("pitch_clock");
        }

        /// <summary>
        /// Builds one dictionary: the pitch clock nests under "pitch_clock", while the flag entries
        /// are copied in at the top level beside it. Each part is added only when its updated flag
        /// is true. With ForceSendData.force on and no user edit, both parts are left out.
        /// </summary>
        public Dictionary<string, object> serialize(out bool updated)
        {
            updated = false;
            bool tmp;

            Dictionary<string, object> obj = new Dictionary<string, object>();

            Dictionary<string, object> res = this.pitch_clock.serialize(out tmp);

            if (tmp)
            {
                obj["pitch_clock"] = res;
            }

            updated = updated || tmp;

            Dictionary<string, object> res_f = this.flags.serialize(out tmp);

            if (tmp)
            {
                // Copying key by key merges the flag entries into obj. A key already present in
                // obj would be overwritten.
                foreach (var key in res_f.Keys)
                {
                    obj[key] = res_f[key];
                }
            }

            updated = updated || tmp;

            return obj;
        }

        /// <summary>
        /// Each child reads its own nested object. The flags come from a "flags" object here, while
        /// serialize writes them flat at the top level.
        /// </summary>
        public void ParseTopic(JToken obj)
        {
            this.pitch_clock.ParseTopic(obj.SelectToken("pitch_clock"));
            this.flags.ParseTopic(obj.SelectToken("flags"));
            this.multigame_flags.ParseTopic(obj.SelectToken("multigame_flags"));
        }
    }
}
