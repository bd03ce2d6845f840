/*
 * Models the basketball settings. BasketballFlags holds the on/off and mode flags, and
 * BasketballOptions adds the numeric limits, a shot-clock TimeOptions, a GenericFlags and the
 * goal-light string. Every value is a DataPoint: the constructor seeds it through SourceValue,
 * ParseTopic overwrites it from an incoming JSON topic, and serialize writes it only once the user
 * has set it or while ForceSendData.force is on. The options object relays each child's
 * PropertyChanged under the child's member name, so a listener on BasketballOptions sees "flags",
 * "shot_clock" or "multigame_flags" rather than the inner property.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.ComponentModel;


namespace IxreNo
{
    class BasketballFlags: NotifyPropertyChanged
    {

        /// <summary>
        /// These are option lists whose first entry the constructor uses as the default. ParseTopic
        /// stores incoming strings without checking them against these lists.
        /// </summary>
        public static string[] DoubleBonusStateStrings = { "Normal", "Tied", "Off" };
        public static string[] FoulResetStateStrings = { "Off", "Period", "Half" };

        DataPoint<string> _double_bonus;
        DataPoint<bool> _shot_clock_off;
        DataPoint<bool> _shot_clock_backboard_lights_off;
        DataPoint<string> _foul_reset_state;
        DataPoint<bool> _time_out_reset;
        DataPoint<bool> _sc_stutter;
        DataPoint<bool> _player_points;
        DataPoint<bool> _team_fouls;
        DataPoint<bool> _player_fouls;
        DataPoint<bool> _sc_horn_off;


        public DataPoint<string> double_bonus { get => this._double_bonus; }
        public DataPoint<bool> shot_clock_off { get => this._shot_clock_off; }
        public DataPoint<bool> shot_clock_backboard_lights_off { get => this._shot_clock_backboard_lights_off; }
        public DataPoint<string> foul_reset_state { get => this._foul_reset_state; }
        public DataPoint<bool> time_out_reset { get => this._time_out_reset; }
        public DataPoint<bool> sc_stutter { get => this._sc_stutter; }
        public DataPoint<bool> player_points { get => this._player_points; }
        public DataPoint<bool> team_fouls { get => this._team_fouls; }
        public DataPoint<bool> player_fouls { get => this._player_fouls; }
        public DataPoint<bool> sc_horn_off { get => this._sc_horn_off; }

        /// <summary>
        /// Setting false on a fresh DataPoint&lt;bool&gt; raises no event, because false already
        /// equals the default. The true values and the strings do raise "Value".
        /// </summary>
        public BasketballFlags()
        {
            this._double_bonus = new DataPoint<string>();
            this.double_bonus.SourceValue = DoubleBonusStateStrings[0];

            this._shot_clock_off = new DataPoint<bool>();
            this.shot_clock_off.SourceValue = false;

            this._shot_clock_backboard_lights_off = new DataPoint<bool>();
            this._shot_clock_backboard_lights_off.SourceValue = false;

            this._foul_reset_state = new DataPoint<string>();
            this.foul_reset_state.SourceValue = FoulResetStateStrings[0];

            this._time_out_reset = new DataPoint<bool>();
            this.time_out_reset.SourceValue = true;

            this._sc_stutter = new DataPoint<bool>();
            this.sc_stutter.SourceValue = false;

            this._player_points = new DataPoint<bool>();
            this.player_points.SourceValue = false;

            this._team_fouls = new DataPoint<bool>();
            this.team_fouls.SourceValue = true;

            this._player_fouls = new DataPoint<bool>();
            this.player_fouls.SourceValue = true;

            this._sc_horn_off = new DataPoint<bool>();
            this.sc_horn_off.SourceValue = false;

            
        }

        /// <summary>
        /// Keys match the ones ParseTopic reads. The double-bonus mode goes out as
        /// "double_bonus_state" so that it does not clash with the numeric "double_bonus" when
        /// BasketballOptions merges these entries into its own dictionary.
        /// </summary>
        public Dictionary<string, object> serialize(out bool updated)
        {
            updated = false;

            Dictionary<string, object> obj = new Dictionary<string, object>();

            updated = updated | double_bonus.serialize(obj, "double_bonus_state");
            updated = updated | shot_clock_off.serialize(obj, "shot_clock_off");
            updated = updated | shot_clock_backboard_lights_off.serialize(obj, "shot_clock_backboard_lights_off");
            updated = updated | foul_reset_state.serialize(obj, "foul_reset_state");
            updated = updated | time_out_reset.serialize(obj, "time_out_reset");
            updated = updated | sc_stutter.serialize(obj, "sc_stutter");
            updated = updated | player_points.serialize(obj, "player_points");
            updated = updated | team_fouls.serialize(obj, "team_fouls");
            updated = updated | player_fouls.serialize(obj, "player_fouls");
            updated = updated | sc_horn_off.serialize(obj, "sc_horn_off");

            return obj;
        }

        public void ParseTopic(JToken obj)
        {
            // Strings are stored via ToString and booleans via the explicit JToken cast. Any
            // missing key throws, so a topic must carry all ten.
            this.double_bonus.SourceValue = obj["double_bonus_state"].ToString();
            this.shot_clock_off.SourceValue = (bool)obj["shot_clock_off"];
            this.shot_clock_backboard_lights_off.SourceValue = (bool)obj["shot_clock_backboard_lights_off"];
            this.foul_reset_state.SourceValue = obj["foul_reset_state"].ToString();
            this.time_out_reset.SourceValue = (bool)obj["time_out_reset"];
            this.sc_stutter.SourceValue = (bool)obj["sc_stutter"];
            this.player_points.SourceValue = (bool)obj["player_points"];
            this.team_fouls.SourceValue = (bool)obj["team_fouls"];
            this.player_fouls.SourceValue = (bool)obj["player_fouls"];
            this.sc_horn_off.SourceValue = (bool)obj["sc_horn_off"];
        }
    }

    class BasketballOptions: NotifyPropertyChanged
    {
        DataPoint<int> _bonus;
        DataPoint<int> _double_bonus;
        DataPoint<int> _max_team_fouls;

        
        DataPoint<int> _periods;
        DataPoint<int> _timeouts;

        /// <summary>
        /// The constructor gives this no starting value, so it stays null until ParseTopic fills
        /// it. serialize does not write it.
        /// </summary>
        DataPoint<string> _goal_light_settings;

        private TimeOptions _shot_clock;
        private BasketballFlags _flags;

        private GenericFlags _multigame_flags;

        public TimeOptions shot_clock { get => _shot_clock; }
        public BasketballFlags flags { get => this._flags; }

        public GenericFlags multigame_flags { get => this._multigame_flags; }
        public DataPoint<int> bonus { get => _bonus; }
        public DataPoint<int> double_bonus { get => _double_bonus; }
        public DataPoint<int> max_team_fouls { get => _max_team_fouls; }
    
        public DataPoint<int> periods { get => _periods; }
        public DataPoint<int> timeouts { get => _timeouts; }
        public DataPoint<string> goal_light_settings { get => _goal_light_settings; }

        public BasketballOptions()
        {
            // All defaults go in through SourceValue, so the first topic replaces them and none of
            // them counts as a user update in serialize.
            this._shot_clock = new TimeOptions();
            this.shot_clock.time_a.SourceValue = "0:35";
            this.shot_clock.time_b.SourceValue = "0:20";
            this.shot_clock.PropertyChanged += shot_clock_changed;

            this._flags = new BasketballFlags();
            this.flags.PropertyChanged += flags_changed;

            this._multigame_flags = new GenericFlags();
            this.multigame_flags.PropertyChanged += multigame_flags_changed;

            this._bonus = new DataPoint<int>();
            this.bonus.SourceValue = 5;

            this._double_bonus = new DataPoint<int>();
            this.double_bonus.SourceValue = 10;

            this._max_team_fouls = new DataPoint<int>();
            this.max_team_fouls.SourceValue = 5;

            this._periods = new DataPoint<int>();
            this.periods.SourceValue = 4;

            this._timeouts = new DataPoint<int>();
            this.timeouts.SourceValue = 3;

            this._goal_light_settings = new DataPoint<string>();
        }

        private void multigame_flags_changed(object sender, PropertyChangedEventArgs e)
        {
            this.OnPropertyChanged("multigame_flags");
        }

        private void shot_clock_changed(object sender, PropertyChangedEventArgs e)
        {
            this.OnPropertyChanged("shot_clock");
        }

        private void flags_changed(object sender, PropertyChangedEventArgs e)
        {
            this.OnPropertyChanged("flags");
        }

        /// <summary>
        /// Flag entries are merged into the top level without checking tmp. The flag dictionary
        /// holds only user-set or forced entries, so an untouched flag set adds nothing. The
        /// numeric points then write straight into obj, and the shot clock nests under "shot_clock"
        /// only when one of its three points was user-set. Example: if the user changes only
        /// periods to 2, obj becomes {"periods": 2} and updated is true.
        /// </summary>
        public Dictionary<string, object> serialize(out bool updated)
        {
            updated = false;
            bool tmp;

            Dictionary<string, object> obj = new Dictionary<string, object>();

            Dictionary<string, object> res_f = this.flags.serialize(out tmp);
      
            foreach(var key in res_f.Keys)
            {
                obj[key] = res_f[key];
            }

            // || is harmless here because tmp was already computed. The single | on the following
            // lines keeps each serialize call running.
            updated = updated || tmp;

            updated = updated | this.bonus.serialize(obj, "bonus");
            updated = updated | this.double_bonus.serialize(obj, "double_bonus");
            updated = updated | this.max_team_fouls.serialize(obj, "max_team_fouls");
            updated = updated | this.periods.serialize(obj, "periods");
            updated = updated | this.timeouts.serialize(obj, "timeouts");


            Dictionary<string, object> shot_clock_tmp = this.shot_clock.serialize(out tmp);
            if (tmp) obj["shot_clock"] = shot_clock_tmp;

            updated = updated || tmp;

            return obj;
        }

        /// <summary>
        /// A missing key throws part way through, which leaves the values parsed before it set and
        /// the later ones unchanged.
        /// </summary>
        public void ParseTopic(JToken obj)
        {
            this.shot_clock.ParseTopic(obj["shot_clock"]);
            this.flags.ParseTopic(obj["flags"]);
            this.bonus.SourceValue = (int)obj["bonus"];
            this.double_bonus.SourceValue = (int)obj["double_bonus"];
            this.max_team_fouls.SourceValue = (int)obj["max_team_fouls"];
            this.periods.SourceValue = (int)obj["periods"];
            this.timeouts.SourceValue = (int)obj["timeouts"];
            this.goal_light_settings.SourceValue = obj["goal_light_settings"].ToString();
            this.multigame_flags.ParseTopic(obj.SelectToken("multigame_flags"));
        }
    }
}
