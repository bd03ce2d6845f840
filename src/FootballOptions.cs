/*
 * Holds the football settings: a play-clock TimeOptions seeded at 0:40 and 0:25, a timeouts count
 * of 3 and a GenericFlags. Each child relays its PropertyChanged to the options object under the
 * member's name. ParseTopic reads all three from a JSON topic. serialize returns the play clock
 * nested under "play_clock" when the user changed it, plus "timeouts" when it was set by the user
 * or forced.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.ComponentModel;

namespace IxreNo
{
    class FootballOptions: NotifyPropertyChanged
    {
        TimeOptions _play_clock;

        DataPoint<int> _timeouts;

        private GenericFlags _multigame_flags;

        public GenericFlags multigame_flags { get => this._multigame_flags; }
        public TimeOptions play_clock
        {
            get => this._play_clock;
        }
        public DataPoint<int> timeouts { get => this._timeouts; }

        public FootballOptions()
        {
            this._play_clock = new TimeOptions();
            this.play_clock.time_a.SourceValue = "0:40";
            this.play_clock.time_b.SourceValue = "0:25";
            this.play_clock.PropertyChanged += play_clock_changed;

            this._multigame_flags = new GenericFlags();
            this.multigame_flags.PropertyChanged += multigame_flags_changed;

            this._timeouts = new DataPoint<int>();
            this.timeouts.SourceValue = 3;

        }

        private void multigame_flags_changed(object sender, PropertyChangedEventArgs e)
        {
            this.OnPropertyChanged("multigame_flags");
        }

        private void play_clock_changed(object sender, PropertyChangedEventArgs e)
        {
            this.OnPropertyChanged("play_clock");
        }

        /// <summary>
        /// updated starts from the play clock's result and is then ORed with the timeouts flag.
        /// Example: if the user sets only timeouts to 2, the result is {"timeouts": 2} and updated
        /// is true.
        /// </summary>
        public Dictionary<string, object> serialize(out bool updated)
        {
            Dictionary<string, object> obj = new Dictionary<string, object>();
            bool tmp;

            Dictionary<string, object> res = this.play_clock.serialize(out tmp);
            updated = tmp;
            if (tmp) obj["play_clock"] = res;

            updated = updated | this.timeouts.serialize(obj, "timeouts");

            return obj;
        }

        public void ParseTopic(JToken obj)
        {
            this.multigame_flags.ParseTopic(obj["multigame_flags"]);
            // Uses the backing fields, which are the same objects the properties return.
            this._play_clock.ParseTopic(obj["play_clock"]);
            this._timeouts.SourceValue = (int)obj["timeouts"];
        }
    }
}
