/*
 * Holds the network-settable options for each sport and a shared set of game and timeout clocks.
 * It loads them from a JSON message and builds a dictionary of only the changed values for one
 * chosen sport. NetworkOptions owns one options object per sport, plus two TimeOptions arrays
 * indexed in the same order as game_strings. Each child relays its PropertyChanged as a change of
 * its own property name, so a change deep in a flag or clock surfaces on NetworkOptions as, for
 * example, "lacrosse". ParseTopic walks the JSON top-down and hands each sub-object to the
 * matching child's ParseTopic. serialize walks the tree and adds a key only when the child reports
 * updated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace IxreNo
{
    /// <summary>
    /// Options holder that carries only the shared multigame flags; any change inside those flags
    /// is re-raised here as a change of multigame_flags, dropping the inner property name.
    /// </summary>
    class GenericGame : NotifyPropertyChanged
    {
        private GenericFlags _flags;
        public GenericFlags multigame_flags { get { return _flags; } }

        public GenericGame()
        {
            _flags = new GenericFlags();
            multigame_flags.PropertyChanged += flags_changed;
        }

        private void flags_changed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged("multigame_flags");
        }

        public Dictionary<string, object> serialize()
        {
            return null;
        }

        /// <summary>
        /// Hands the multigame_flags member of the given object to GenericFlags.ParseTopic; if the
        /// key is absent, the JObject indexer passes null on.
        /// </summary>
        public void ParseTopic(JToken obj)
        {
            _flags.ParseTopic(obj["multigame_flags"]);
        }
    }

    /// <summary>
    /// A single string setting, the clock direction, whose choices are listed in ClockDir.
    /// </summary>
    class SoccerFlags : NotifyPropertyChanged
    {
        /// <summary>
        /// Static and shared by every instance; index 0, "Up", is the default the constructor
        /// applies.
        /// </summary>
        public static string[] ClockDir = { "Up", "Down" };

        private DataPoint<string> _clock_direction;
        public DataPoint<string> clock_direction { get { return _clock_direction; } }

        public SoccerFlags()
        {
            _clock_direction = new DataPoint<string>();
            clock_direction.SourceValue = ClockDir[0];
        }

        /// <summary>
        /// updated is exactly the bool returned by DataPoint.serialize for clock_direction; whether
        /// the key is actually added to dict is decided inside that call.
        /// </summary>
        public Dictionary<string, object> serialize(out bool updated)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();

            updated = clock_direction.serialize(dict, "clock_direction");

            return dict;
        }

        /// <summary>
        /// The clock_direction key must be present, because a missing key yields null and ToString
        /// then throws. The string is stored as received, without a check against ClockDir.
        /// </summary>
        public void ParseTopic(JToken obj)
        {
            clock_direction.SourceValue = obj["clock_direction"].ToString();
        }
    }

    /// <summary>
    /// Soccer options: a SoccerFlags set plus the shared multigame flags, each relayed upward under
    /// its own property name.
    /// </summary>
    class SoccerOptions : NotifyPropertyChanged
    {
        private SoccerFlags _flags;
        private GenericFlags _multigame_flags;

        public SoccerFlags flags { get { return _flags; } }
        public GenericFlags multigame_flags { get { return _multigame_flags; } }

        public SoccerOptions()
        {
            _flags = new SoccerFlags();
            flags.PropertyChanged += flags_changed;
            _multigame_flags = new GenericFlags();
            multigame_flags.PropertyChanged += multigame_flags_changed;
        }

        /// <summary>
        /// Returns the flags dictionary itself, so keys such as clock_direction sit at this level
        /// with no "flags" wrapper around them. The multigame flags are not written.
        /// </summary>
        public Dictionary<string, object> serialize(out bool updated)
        {
            return flags.serialize(out updated);
        }

        private void multigame_flags_changed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged("multigame_flags");
        }

        private void flags_changed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged("flags");
        }

        /// <summary>
        /// Expects "flags" and "multigame_flags" members, each handed to the matching child's
        /// ParseTopic.
        /// </summary>
        public void ParseTopic(JToken obj)
        {
            _flags.ParseTopic(obj["flags"]);
            multigame_flags.ParseTopic(obj["multigame_flags"]);
        }
    }

    /// <summary>
    /// Hockey options: a penalty clock plus the shared multigame flags.
    /// </summary>
    class HockeyOptions : NotifyPropertyChanged
    {
        private TimeOptions _penalty_time;
        private GenericFlags _multigame_flags;

        public TimeOptions penalty_time { get { return _penalty_time; } }
        public GenericFlags multigame_flags { get { return _multigame_flags; } }

        public HockeyOptions()
        {
            _multigame_flags = new GenericFlags();
            _multigame_flags.PropertyChanged += flags_changed;
            _penalty_time = new TimeOptions();
            // Only time_a gets a default here; time_b keeps whatever TimeOptions starts with. The
            // default is set before the handler on the next line is attached, so it is not relayed
            // as a penalty_time change.
            penalty_time.time_a.SourceValue = "2:00";
            penalty_time.PropertyChanged += penalty_time_changed;
        }

        private void flags_changed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged("multigame_flags");
        }

        private void penalty_time_changed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged("penalty_time");
        }

        /// <summary>
        /// Writes penalty_time as a nested dictionary only when its serialize reports updated.
        /// Multigame flags are not written, so the result can be empty with updated false.
        /// </summary>
        public Dictionary<string, object> serialize(out bool updated)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            Dictionary<string, object> inner_dict;

            inner_dict = penalty_time.serialize(out updated);
            if (updated) dict["penalty_time"] = inner_dict;

            return dict;
        }

        /// <summary>
        /// Parses multigame_flags first and then penalty_time; each member is passed on even when
        /// the key is absent.
        /// </summary>
        public void ParseTopic(JToken obj)
        {
            multigame_flags.ParseTopic(obj["multigame_flags"]);
            _penalty_time.ParseTopic(obj["penalty_time"]);
        }
    }

    /// <summary>
    /// A single flag for how the shot clock horn sounds, chosen from ShotClockHorn with "Stutter"
    /// as the default.
    /// </summary>
    class LacrosseFlags : NotifyPropertyChanged
    {
        public static string[] ShotClockHorn = { "Stutter", "Normal" };

        private DataPoint<string> _shot_clock_horn;
        public DataPoint<string> shot_clock_horn { get { return _shot_clock_horn; } }

        public LacrosseFlags()
        {
            _shot_clock_horn = new DataPoint<string>();
            _shot_clock_horn.SourceValue = ShotClockHorn[0];
        }

        /// <summary>
        /// updated is the bool returned by DataPoint.serialize for shot_clock_horn; the key and
        /// value are placed into dict by that call, not here.
        /// </summary>
        public Dictionary<string, object> serialize(out bool updated)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();

            updated = shot_clock_horn.serialize(dict, "shot_clock_horn");

            return dict;
        }

        /// <summary>
        /// The shot_clock_horn key must be present, or ToString on the null result throws. The
        /// value is not checked against ShotClockHorn.
        /// </summary>
        public void ParseTopic(JToken obj)
        {
            shot_clock_horn.SourceValue = obj["shot_clock_horn"].ToString();
        }
    }

    /// <summary>
    /// Lacrosse options: a shot clock, a penalty clock, a flag set and the shared multigame flags,
    /// each relayed under its own property name.
    /// </summary>
    class LacrosseOptions : NotifyPropertyChanged
    {
        private TimeOptions _shot_clock;
        private TimeOptions _penalty_clock;
        private LacrosseFlags _flags;
        private GenericFlags _multigame_flags;

        public TimeOptions shot_clock { get { return _shot_clock; } }
        public TimeOptions penalty_clock { get { return _penalty_clock; } }
        public LacrosseFlags flags { get { return _flags; } }
        public GenericFlags multigame_flags { get { return _multigame_flags; } }

        public LacrosseOptions()
        {
            _flags = new LacrosseFlags();

            // Clock defaults are assigned before any handler is attached below, so setting them
            // raises no shot_clock or penalty_clock change on this object.
            _shot_clock = new TimeOptions();
            shot_clock.time_a.SourceValue = "1:30";
            shot_clock.time_b.SourceValue = "1:00";

            _penalty_clock = new TimeOptions();
            _penalty_clock.time_a.SourceValue = "2:00";
            _penalty_clock.time_b.SourceValue = "2:00";

            // Handlers are attached only after every default is in place; the multigame flags are
            // created and hooked last.
            shot_clock.PropertyChanged += shot_clock_changed;
            penalty_clock.PropertyChanged += penalty_clock_changed;
            flags.PropertyChanged += flags_changed;
            _multigame_flags = new GenericFlags();
            multigame_flags.PropertyChanged += multigame_flags_changed;
        }

        private void multigame_flags_changed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged("multigame_flags");
        }

        private void flags_changed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged("flags");
        }

        private void shot_clock_changed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged("shot_clock");
        }

        private void penalty_clock_changed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged("penalty_clock");
        }

        /// <summary>
        /// Flag keys are copied flat into the result while the clocks sit under "shot_clock" and
        /// "penalty_clock"; updated is true if any part changed.
        /// </summary>
        public Dictionary<string, object> serialize(out bool updated)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            bool updated_all = false;
            Dictionary<string, object> inner_dict;

            // updated_all starts as the flags result. Flag keys are merged flat only when it is
            // true, so an unchanged flag set adds nothing to dict.
            inner_dict = flags.serialize(out updated_all);
            if (updated_all)
            {
                foreach (string key in inner_dict.Keys)
                    dict[key] = inner_dict[key];
            }
            // The out parameter is overwritten by each clock call below, so the earlier results are
            // kept in updated_all and combined afterwards.
            updated = updated_all;

            inner_dict = shot_clock.serialize(out updated);
            if (updated) dict["shot_clock"] = inner_dict;
            updated_all = updated_all | updated;

            inner_dict = penalty_clock.serialize(out updated);
            if (updated) dict["penalty_clock"] = inner_dict;

            // Example: flags unchanged, shot clock changed, penalty clock unchanged. updated_all
            // is true after the shot clock, the last call sets updated to false, and this OR still
            // yields true.
            updated = updated_all | updated;
            return dict;
        }

        /// <summary>
        /// All four members must exist for the children to receive real tokens; they are read in
        /// the order flags, multigame_flags, shot_clock, penalty_clock.
        /// </summary>
        public void ParseTopic(JToken obj)
        {
            _flags.ParseTopic(obj["flags"]);
            multigame_flags.ParseTopic(obj["multigame_flags"]);
            _shot_clock.ParseTopic(obj["shot_clock"]);
            _penalty_clock.ParseTopic(obj["penalty_clock"]);
        }
    }

    /// <summary>
    /// Standalone shot clock options: one TimeOptions with no defaults set here, plus the shared
    /// multigame flags.
    /// </summary>
    class ShotClockOptions : NotifyPropertyChanged
    {
        private TimeOptions _shot_clock;
        private GenericFlags _multigame_flags;

        public TimeOptions shot_clock { get { return _shot_clock; } }
        public GenericFlags multigame_flags { get { return _multigame_flags; } }

        public ShotClockOptions()
        {
            _multigame_flags = new GenericFlags();
            multigame_flags.PropertyChanged += flags_changed;

            _shot_clock = new TimeOptions();
            shot_clock.PropertyChanged += shot_clock_changed;
        }

        private void flags_changed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged("multigame_flags");
        }

        private void shot_clock_changed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged("shot_clock");
        }

        /// <summary>
        /// Only the shot clock is written, nested under "shot_clock" when its serialize reports
        /// updated; the multigame flags are left out.
        /// </summary>
        public Dictionary<string, object> serialize(out bool updated)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            Dictionary<string, object> inner_dict;

            inner_dict = shot_clock.serialize(out updated);
            if (updated) dict["shot_clock"] = inner_dict;

            return dict;
        }

        public void ParseTopic(JToken obj)
        {
            multigame_flags.ParseTopic(obj["multigame_flags"]);
            shot_clock.ParseTopic(obj["shot_clock"]);
        }
    }

    /// <summary>
    /// Ten home and ten guest name slots, each a DataPoint&lt;string&gt;, sent and received as
    /// string arrays.
    /// </summary>
    class TeamNames : NotifyPropertyChanged
    {
        private DataPoint<string>[] _home;
        private DataPoint<string>[] _guest;

        public DataPoint<string>[] home { get { return _home; } }
        public DataPoint<string>[] guest { get { return _guest; } }

        public TeamNames()
        {
            // Both arrays have ten slots. The loops in serialize that walk guest use home.Length
            // as their bound, so the two lengths must stay equal.
            _home = new DataPoint<string>[10];
            _guest = new DataPoint<string>[10];

            for (int i = 0; i < home.Length; i++)
            {
                home[i] = new DataPoint<string>();
                guest[i] = new DataPoint<string>();
            }
        }

        /// <summary>
        /// A side is written only when at least one of its slots has value_override set. The whole
        /// side is then sent as a compacted array of its non-blank Value strings, not just the
        /// overridden slot.
        /// </summary>
        public Dictionary<string, object> serialize(out bool updated)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            bool homeUpdated = false;

            // Example: if only home[3] is overridden, homeUpdated becomes true and all ten home
            // slots are then considered for the array.
            for (int i = 0; i < home.Length; i++)
            {
                if (home[i].value_override)
                    homeUpdated = true;
            }
            List<string> home_vals = new List<string>();
            if (homeUpdated)
            {
                for (int i = 0; i < home.Length; i++)
                {
                    // Null, empty and whitespace-only names are dropped, so the array can be
                    // shorter than ten and later names shift down: slots "A", "", "C" give ["A",
                    // "C"].
                    if ((home[i].Value != null) && (home[i].Value.Trim() != ""))
                        home_vals.Add(home[i].Value);
                }
                dict["home"] = home_vals.ToArray();
            }

            bool guestUpdated = false;
            for (int i = 0; i < home.Length; i++)
            {
                if (guest[i].value_override)
                    guestUpdated = true;
            }
            List<string> guest_vals = new List<string>();
            if (guestUpdated)
            {
                for (int i = 0; i < home.Length; i++)
                {
                    if ((guest[i].Value != null) && (guest[i].Value.Trim() != ""))
                        guest_vals.Add(guest[i].Value);
                }
                dict["guest"] = guest_vals.ToArray();
            }
            // True when either side was written; a side with no override is left out of dict
            // entirely rather than sent as an empty array.
            updated = guestUpdated | homeUpdated;
            return dict;
        }

        /// <summary>
        /// Both "home" and "guest" must be JSON arrays. Up to ten names per side are copied into
        /// SourceValue by position, and slots beyond the received count keep their previous values.
        /// </summary>
        public void ParseTopic(JToken obj)
        {
            JArray home_names = (JArray)obj.SelectToken("home");
            JArray guest_names = (JArray)obj.SelectToken("guest");

            for (int i = 0; i < home_names.Count && i < home.Length; i++)
                home[i].SourceValue = home_names[i].ToString();

            for (int i = 0; i < guest_names.Count && i < guest.Length; i++)
                guest[i].SourceValue = guest_names[i].ToString();

            // Raised explicitly for both arrays, because the constructor attaches no handlers to
            // the slots; writing an element's SourceValue raises nothing on this object by itself.
            OnPropertyChanged("home");
            OnPropertyChanged("guest");
        }
    }

    /// <summary>
    /// Root of the options tree: per-sport clocks, every sport's options, team names and the
    /// timeout warning time, with a single-sport serialize and a whole-tree ParseTopic.
    /// </summary>
    class NetworkOptions : NotifyPropertyChanged
    {
        private TimeOptions[] _game_time;
        private TimeOptions[] _timeout_time;
        private BaseballOptions _baseball;
        private BasketballOptions _basketball;
        private VolleyballOptions _volleyball;
        private WrestlingOptions _wrestling;
        private BaseballOptions _softball;
        private FootballOptions _football;
        private GenericGame _football_practice;
        private SoccerOptions _soccer;
        private HockeyOptions _hockey;
        private GenericGame _track_timed;
        private GenericGame _track_distance;
        private LacrosseOptions _lacrosse;
        private GenericGame _cricket;
        private ShotClockOptions _shot_clock;
        private TeamNames _team_names;
        public GenericFlags[] multigame_opts;
        /// <summary>
        /// Default "0:15". ParseTopic reads this value, but serialize does not write it.
        /// </summary>
        private DataPoint<string> _timeout_warning_time;

        public TimeOptions[] game_time { get { return _game_time; } }
        public TimeOptions[] timeout_time { get { return _timeout_time; } }
        public BaseballOptions baseball { get { return _baseball; } }
        public BasketballOptions basketball { get { return _basketball; } }
        public VolleyballOptions volleyball { get { return _volleyball; } }
        public WrestlingOptions wrestling { get { return _wrestling; } }
        public BaseballOptions softball { get { return _softball; } }
        public FootballOptions football { get { return _football; } }
        public GenericGame football_practice { get { return _football_practice; } }
        public SoccerOptions soccer { get { return _soccer; } }
        public HockeyOptions hockey { get { return _hockey; } }
        public GenericGame track_timed { get { return _track_timed; } }
        public GenericGame track_distance { get { return _track_distance; } }
        public LacrosseOptions lacrosse { get { return _lacrosse; } }
        public GenericGame cricket { get { return _cricket; } }
        public ShotClockOptions shot_clock { get { return _shot_clock; } }
        public TeamNames team_names { get { return _team_names; } }
        public DataPoint<string> timeout_warning_time { get { return _timeout_warning_time; } }

        /// <summary>
        /// A sport's position here selects its slot in game_time and timeout_time. There are
        /// fifteen names for fifteen slots, and serialize matches against them case-insensitively,
        /// so "soccer" selects index 7.
        /// </summary>
        private string[] game_strings = { "Baseball", "Basketball", "Volleyball", "Wrestling", "Softball", "Football", "Football Practice",
                                            "Soccer", "Hockey", "Track Timed", "Track Distance", "Lacrosse", "Cricket", "Shot Clock", "Gas Sign" };

        public NetworkOptions()
        {
            // One clock per entry in game_strings; each relays its changes as game_time, without
            // saying which slot changed.
            _game_time = new TimeOptions[15];
            for (int i = 0; i < game_time.Length; i++)
            {
                game_time[i] = new TimeOptions();
                game_time[i].PropertyChanged += game_time_changed;
            }
            // Defaults are set for indices 0 to 8 and 11. Entries 9, 10 and 12 to 14 keep whatever
            // TimeOptions starts with.
            game_time[0].time_a.SourceValue = "45:00";  game_time[0].time_b.SourceValue = "45:00";
            game_time[1].time_a.SourceValue = "8:00";  game_time[1].time_b.SourceValue = "6:00";
            game_time[2].time_a.SourceValue = "5:00";  game_time[2].time_b.SourceValue = "5:00";  
            game_time[3].time_a.SourceValue = "2:00";  game_time[3].time_b.SourceValue = "2:00";  
            game_time[4].time_a.SourceValue = "45:00";  game_time[4].time_b.SourceValue = "45:00";  
            game_time[5].time_a.SourceValue = "12:00";  game_time[5].time_b.SourceValue = "12:00";  
            game_time[6].time_a.SourceValue = "12:00";  game_time[6].time_b.SourceValue = "12:00";  
            game_time[7].time_a.SourceValue = "20:00";  game_time[7].time_b.SourceValue = "20:00"; 
            game_time[8].time_a.SourceValue = "20:00";  game_time[8].time_b.SourceValue = "20:00"; 
            game_time[11].time_a.SourceValue = "20:00"; game_time[11].time_b.SourceValue = "20:00"; 

            // Every timeout slot gets the same defaults, "1:00" and "0:30", and each relays its
            // changes as timeout_time.
            _timeout_time = new TimeOptions[15];
            for (int i = 0; i < game_time.Length; i++)
            {
                timeout_time[i] = new TimeOptions();
                timeout_time[i].PropertyChanged += timeout_time_changed;
                timeout_time[i].time_a.SourceValue = "1:00";             timeout_time[i].time_b.SourceValue = "0:30";
            }

            _timeout_warning_time = new DataPoint<string>();
            timeout_warning_time.SourceValue = "0:15"; 

            _baseball = new BaseballOptions();
            _basketball = new BasketballOptions();
            _volleyball = new VolleyballOptions();
            _wrestling = new WrestlingOptions();
            _softball = new BaseballOptions();
            _football = new FootballOptions();
            _football_practice = new GenericGame();
            _soccer = new SoccerOptions();
            _hockey = new HockeyOptions();
            _track_timed = new GenericGame();
            _track_distance = new GenericGame();
            _lacrosse = new LacrosseOptions();
            _cricket = new GenericGame();
            _shot_clock = new ShotClockOptions();
            _team_names = new TeamNames();

            // Built only after every sport object exists, because it reads their multigame_flags.
            // The fourteen entries follow game_strings order; "Gas Sign", the last name, has no
            // entry.
            multigame_opts = new GenericFlags[] { _baseball.multigame_flags, _basketball.multigame_flags, _volleyball.multigame_flags,
                                        _wrestling.multigame_flags, _softball.multigame_flags, _football.multigame_flags,                                       _football_practice.multigame_flags,  _soccer.multigame_flags, _hockey.multigame_flags,
                                        _track_timed.multigame_flags, _track_distance.multigame_flags, _lacrosse.multigame_flags,                              _cricket.multigame_flags,  _shot_clock.multigame_flags };

            // Each sport's changes are relayed under that sport's property name, so a listener on
            // this object learns which sport changed but not which setting.
            baseball.PropertyChanged += baseball_changed;
            basketball.PropertyChanged += basketball_changed;
            volleyball.PropertyChanged += volleyball_changed;
            wrestling.PropertyChanged += wrestling_changed;
            softball.PropertyChanged += softball_changed;
            football.PropertyChanged += football_changed;
            football_practice.PropertyChanged += football_practice_changed;
            soccer.PropertyChanged += soccer_changed;
            hockey.PropertyChanged += hockey_changed;
            track_timed.PropertyChanged += track_timed_changed;
            track_distance.PropertyChanged += track_distance_changed;
            lacrosse.PropertyChanged += lacrosse_changed;
            cricket.PropertyChanged += cricket_changed;
            shot_clock.PropertyChanged += shot_clock_changed;
            team_names.PropertyChanged += team_names_changed;
        }

        private void team_names_changed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged("team_names");
        }

        private void baseball_changed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged("baseball");
        }

        private void basketball_changed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged("basketball");
        }

        private void wrestling_changed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged("wrestling");
        }

        private void softball_changed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged("softball");
        }

        private void volleyball_changed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged("volleyball");
        }

        private void football_changed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged("football");
        }

        private void football_practice_changed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged("football_practice");
        }

        private void soccer_changed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged("soccer");
        }

        private void hockey_changed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged("hockey");
        }

        private void track_timed_changed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged("track_timed");
        }

        private void track_distance_changed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged("track_distance");
        }

        private void lacrosse_changed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged("lacrosse");
        }

        private void cricket_changed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged("cricket");
        }

        private void shot_clock_changed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged("shot_clock");
        }

        private void game_time_changed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged("game_time");
        }

        private void timeout_time_changed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged("timeout_time");
        }

        /// <summary>
        /// Builds the outgoing dictionary for one sport: that sport's game and timeout clocks, the
        /// team names, and the options of the sports listed below, each added only if it reports
        /// updated. Returns null when sport matches no name.
        /// </summary>
        public Dictionary<string, object> serialize(string sport)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            bool updated = false;
            Dictionary<string, object> inner_dict;
            int game_list_index = 0;

            // The loop runs one step past the last name so that a miss reaches the return of null.
            // For "Hockey" it stops at index 8, which selects game_time[8] and timeout_time[8].
            for (game_list_index = 0; game_list_index < (game_strings.Length + 1); game_list_index++)
            {
                if (game_strings.Length == game_list_index)
                    return null;
                if (game_strings[game_list_index].ToLower() == sport.ToLower())
                    break;
            }
            inner_dict = game_time[game_list_index].serialize(out updated);
            if (updated) dict["game_time"] = inner_dict;

            // Team names are written for whichever sport is chosen; updated is overwritten by each
            // call, so every check reflects only the call just before it.
            inner_dict = team_names.serialize(out updated);
            if (updated) dict["team_names"] = inner_dict;

            inner_dict = timeout_time[game_list_index].serialize(out updated);
            if (updated) dict["timeout_time"] = inner_dict;

            // These sport options are written regardless of the sport named. football_practice,
            // track_timed, track_distance and cricket are not among them.
            inner_dict = baseball.serialize(out updated);
            if (updated) dict["baseball"] = inner_dict;

            inner_dict = basketball.serialize(out updated);
            if (updated) dict["basketball"] = inner_dict;

            inner_dict = volleyball.serialize(out updated);
            if (updated) dict["volleyball"] = inner_dict;

            inner_dict = wrestling.serialize(out updated);
            if (updated) dict["wrestling"] = inner_dict;

            inner_dict = softball.serialize(out updated);
            if (updated) dict["softball"] = inner_dict;

            inner_dict = football.serialize(out updated);
            if (updated) dict["football"] = inner_dict;

            inner_dict = soccer.serialize(out updated);
            if (updated) dict["soccer"] = inner_dict;

            inner_dict = hockey.serialize(out updated);
            if (updated) dict["hockey"] = inner_dict;

            inner_dict = lacrosse.serialize(out updated);
            if (updated) dict["lacrosse"] = inner_dict;

            inner_dict = shot_clock.serialize(out updated);
            if (updated) dict["shot_clock"] = inner_dict;

            return dict;
        }

        /// <summary>
        /// Expects a full message: game_time and timeout_time arrays of at least fifteen entries
        /// each, matched to slots by position, plus a member for timeout_warning_time, every sport
        /// and team_names. A missing or shorter array throws partway through, leaving the members
        /// already parsed changed.
        /// </summary>
        public void ParseTopic(string message)
        {
            JObject Obj = JObject.Parse(message);
            JArray arr_time;

            arr_time = (JArray)Obj.SelectToken("game_time");
            for (int i = 0; i < game_time.Length; i++)
                game_time[i].ParseTopic(arr_time[i]);

            arr_time = (JArray)Obj.SelectToken("timeout_time");
            for (int i = 0; i < timeout_time.Length; i++)
                timeout_time[i].ParseTopic(arr_time[i]);

            // The timeout_warning_time key must be present, or ToString on the null result throws
            // before any sport is parsed.
            timeout_warning_time.SourceValue = Obj["timeout_warning_time"].ToString();

            // Each sport receives its own member by name. Baseball and softball share the
            // BaseballOptions type but read separate keys.
            baseball.ParseTopic(Obj["baseball"]);
            basketball.ParseTopic(Obj["basketball"]);
            volleyball.ParseTopic(Obj["volleyball"]);
            wrestling.ParseTopic(Obj["wrestling"]);
            softball.ParseTopic(Obj["softball"]);
            football.ParseTopic(Obj["football"]);
            football_practice.ParseTopic(Obj["football_practice"]);
            soccer.ParseTopic(Obj["soccer"]);
            hockey.ParseTopic(Obj["hockey"]);
            track_timed.ParseTopic(Obj["track_timed"]);
            track_distance.ParseTopic(Obj["track_distance"]);
            lacrosse.ParseTopic(Obj["lacrosse"]);
            cricket.ParseTopic(Obj["cricket"]);
            shot_clock.ParseTopic(Obj["shot_clock"]);
            // Team names are parsed last; their explicit home and guest notifications reach this
            // object's listeners as a team_names change.
            team_names.ParseTopic(Obj["team_names"]);
        }
    }
}
