/*
 * Holds the volleyball settings: a clock-mode string that defaults to the first entry of
 * VolleyballClockStrings, and a GenericFlags whose PropertyChanged is relayed as
 * "multigame_flags". ParseTopic reads both, while serialize packs only the clock mode.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.ComponentModel;

namespace IxreNo
{
    class VolleyballOptions: NotifyPropertyChanged
    {
        public static string[] VolleyballClockStrings = { "Off", "Count-Down", "Count-Up" };
        private DataPoint<string> _clock_options;

    

        private GenericFlags _multigame_flags;

        public DataPoint<string> clock_options { get => _clock_options; }
        public GenericFlags multigame_flags { get => this._multigame_flags; }

        public VolleyballOptions()
        {
            this._multigame_flags = new GenericFlags();
            this.multigame_flags.PropertyChanged += multigame_flags_changed;

            this._clock_options = new DataPoint<string>();
            this.clock_options.SourceValue = VolleyballClockStrings[0];
        }

        

        public Dictionary<string, object> serialize(out bool updated)
        {

            Dictionary<string, object> obj = new Dictionary<string, object>();
            updated = false;

            // This assignment replaces the false set above, so updated is exactly whether the user
            // set the clock mode.
            updated = this.clock_options.serialize(obj, "clock_options");

            return obj;

        }

        private void multigame_flags_changed(object sender, PropertyChangedEventArgs e)
        {
            this.OnPropertyChanged("multigame_flags");
        }

        public void ParseTopic(JToken obj)
        {
            // The clock-mode string is stored as sent, without a check against
            // VolleyballClockStrings.
            this.clock_options.SourceValue = obj["clock_options"].ToString();
            this.multigame_flags.ParseTopic(obj.SelectToken("multigame_flags"));
        }
    }
}
