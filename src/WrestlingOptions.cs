/*
 * Holds the wrestling settings. WrestlingFlags carries the injury-display string, and
 * WrestlingOptions pairs it with a GenericFlags, relaying both children's PropertyChanged under
 * "flags" and "multigame_flags". ParseTopic reads the flags from a nested "flags" object and the
 * shared flags from "multigame_flags". serialize flattens the injury entry into the top level of
 * its result.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.ComponentModel;

namespace IxreNo
{
    class WrestlingFlags: NotifyPropertyChanged
    {
        /// <summary>
        /// The first entry is the constructor's default. ParseTopic does not check incoming strings
        /// against this list.
        /// </summary>
        public static string[] WrestlingInjuryStrings = { "Off", "On" };
        private DataPoint<string> _injury_display;

        public DataPoint<string> injury_display { get => this._injury_display; }
        public WrestlingFlags()
        {
            this._injury_display = new DataPoint<string>();
            this.injury_display.SourceValue = WrestlingInjuryStrings[0];
        }

        public Dictionary<string, object> serialize(out bool updated)
        {
            Dictionary<string, object> obj = new Dictionary<string, object>();

            // updated is whether the user set the injury display. With ForceSendData.force on, the
            // entry is still written, but updated stays false.
            updated = this.injury_display.serialize(obj, "injury_display");

            return obj;
        }

        public void ParseTopic(JToken obj)
        {
            this.injury_display.SourceValue = obj["injury_display"].ToString();
        }
    }
    class WrestlingOptions: NotifyPropertyChanged
    {

        
        private WrestlingFlags _flags;
        private GenericFlags _multigame_flags;

        public WrestlingFlags flags { get => _flags; }
        public GenericFlags multigame_flags { get => this._multigame_flags; }

        public WrestlingOptions()
        {
            this._flags = new WrestlingFlags();
            this.flags.PropertyChanged += flags_changed;

            this._multigame_flags = new GenericFlags();
            this.multigame_flags.PropertyChanged += multigame_flags_changed;
 
        }

        private void flags_changed(object sender, PropertyChangedEventArgs e)
        {
            this.OnPropertyChanged("flags");
        }

        private void multigame_flags_changed(object sender, PropertyChangedEventArgs e)
        {
            this.OnPropertyChanged("multigame_flags");
        }

        /// <summary>
        /// Flag entries are merged only when tmp is true, so a forced but unchanged injury display
        /// is dropped here. After the user picks "On", the result is {"injury_display": "On"} and
        /// updated is true.
        /// </summary>
        public Dictionary<string, object> serialize(out bool updated)
        {
            Dictionary<string, object> obj = new Dictionary<string, object>();
            bool tmp;

            Dictionary<string, object> res_f = this.flags.serialize(out tmp);
            updated = tmp;
            if (tmp)
            {
                foreach(var key in res_f.Keys)
                {
                    obj[key] = res_f[key];
                }
            }

            

            return obj;

        }

        public void ParseTopic(JToken obj)
        {
            // A missing "flags" key gives a null token, and the indexing inside
            // WrestlingFlags.ParseTopic then throws before the multigame flags are read.
            this._flags.ParseTopic(obj["flags"]);
            this.multigame_flags.ParseTopic(obj.SelectToken("multigame_flags"));
        }
    }
}
