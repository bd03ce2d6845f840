/*
 * Groups five on/off flags, each a DataPoint with its own default: tenths and auto horn start on,
 * and the three timeout flags start off. Each sport's options class here owns one and relays its
 * changes as "multigame_flags". ParseTopic fills the flags from a JSON object through SourceValue.
 * serialize packs any user-set or forced flag under its key and reports whether a user had set
 * one.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace IxreNo
{
    class GenericFlags : NotifyPropertyChanged
    {
        private DataPoint<bool> _tenths_enabled;
        private DataPoint<bool> _auto_horn;

        DataPoint<bool> _timeout_alarm;
        DataPoint<bool> _timeout_display;
        DataPoint<bool> _timeout_warning;

        public DataPoint<bool> tenths_enabled
        {
            get => this._tenths_enabled;
        }

        public DataPoint<bool> auto_horn
        {
            get => this._auto_horn;
        }

        public DataPoint<bool> timeout_alarm
        {
            get => this._timeout_alarm;
        }

        public DataPoint<bool> timeout_display
        {
            get => this._timeout_display;
        }

        public DataPoint<bool> timeout_warning
        {
            get => this._timeout_warning;
        }

        public GenericFlags()
        {
            this._tenths_enabled = new DataPoint<bool>();
            this.tenths_enabled.SourceValue = true;

            this._auto_horn = new DataPoint<bool>();
            this.auto_horn.SourceValue = true;

            // Setting false on a new DataPoint<bool> matches its default, so these three
            // assignments raise no Value change.
            this._timeout_alarm = new DataPoint<bool>();
            this.timeout_alarm.SourceValue = false;

            this._timeout_display = new DataPoint<bool>();
            this.timeout_display.SourceValue = false;

            this._timeout_warning = new DataPoint<bool>();
            this.timeout_warning.SourceValue = false;
        }

        /// <summary>
        /// No sport's serialize calls this, so these flags are parsed from the board but
        /// not packed for sending.
        /// </summary>
        public Dictionary<string, object> serialize(out bool updated)
        {

            updated = false;

            Dictionary<string, object> obj = new Dictionary<string, object>();

            // The single | keeps every flag's serialize running even after an earlier one returned
            // true.
            updated = updated | this.tenths_enabled.serialize(obj, "tenths_enabled");
            updated = updated | this.auto_horn.serialize(obj, "auto_horn");
            updated = updated | this.timeout_alarm.serialize(obj, "timeout_alarm");
            updated = updated | this.timeout_display.serialize(obj, "timeout_display");
            updated = updated | this.timeout_warning.serialize(obj, "timeout_warning");

            return obj;
        }

        public void ParseTopic(JToken obj)
        {

            // Each key is required, because the explicit bool cast on a missing key throws. Flags
            // the user has set keep their values, since SourceValue skips overridden points.
            this.tenths_enabled.SourceValue = (bool)obj["tenths_enabled"];
            this.auto_horn.SourceValue = (bool)obj["auto_horn"];
            this.timeout_alarm.SourceValue = (bool)obj["timeout_alarm"];
            this.timeout_display.SourceValue = (bool)obj["timeout_display"];
            this.timeout_warning.SourceValue = (bool)obj["timeout_warning"];

        }
    }
}
