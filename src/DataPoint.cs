/*
 * Provides the change-tracked value used by every options class. A DataPoint keeps one value that
 * incoming data sets through SourceValue and the user sets through Value; once the user has set
 * it, incoming updates no longer replace it. serialize writes the value into a shared dictionary
 * when the user has set it or ForceSendData.force is on, and it reports only the user flag.
 * TimeOptions groups three such points for a two-time clock.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace IxreNo
{
    class ForceSendData
    {
        /// <summary>
        /// Global switch read by every DataPoint.serialize. While it is true, all values are
        /// written, but the updated results still reflect only user edits.
        /// </summary>
        public static bool force;
    }
    class DataPoint<T> : NotifyPropertyChanged
    {
        T _value;
        /// <summary>
        /// Set by the Value setter, and nothing in DataPoint clears it. Once it is true,
        /// SourceValue assignments are ignored.
        /// </summary>
        public bool value_override;

        public T SourceValue
        {
            get => _value;
            set
            {
                // Equal values raise no event. Example: after the user has set "0:25", an incoming
                // "0:30" is dropped because value_override is true.
                if (!value.Equals(this._value) && !this.value_override) {
                    this._value = value;
                    this.OnPropertyChanged("Value");
                }

            }
        }

        public T Value
        {
            get => _value;
            set
            {
                if (!value.Equals(this._value))
                {
                    this._value = value;
                    this.value_override = true;
                    this.OnPropertyChanged("Value");
                }
            }
        }

        //Returns true if the DataPoint has been updated by the user
        public bool serialize(Dictionary<string, object> obj, string name)
        {
            if (this.value_override || ForceSendData.force)
            {
                // Value returns the same field that SourceValue sets, so either path's latest
                // accepted value is written.
                obj[name] = Value;
            }

            return this.value_override;
        }
    }

    class TimeOptions : NotifyPropertyChanged
    {
        private DataPoint<int> _index;
        private DataPoint<string> _time_a;
        private DataPoint<string> _time_b;

        public DataPoint<int> index
        {
            get => this._index;
        }

        public DataPoint<string> time_a
        {
            get => this._time_a;
        }

        public DataPoint<string> time_b
        {
            get => this._time_b;
        }


        public TimeOptions()
        {
            // index starts at 0 and both times start at null until a caller or ParseTopic sets
            // them.
            this._index = new DataPoint<int>();
            this._time_a = new DataPoint<string>();
            this._time_b = new DataPoint<string>();
        }

        public Dictionary<string, object> serialize(out bool updated)
        {
            updated = false;

            Dictionary<string, object> obj = new Dictionary<string, object>();

            updated = updated | this.index.serialize(obj, "index");
            updated = updated | this.time_a.serialize(obj, "time_a");
            updated = updated | this.time_b.serialize(obj, "time_b");

            return obj;
        }

        public void ParseTopic(JToken obj)
        {
            this.index.SourceValue = (int)obj["index"];


            // Incoming topics carry the two times as an array under "time": ["0:35","0:20"] gives
            // time_a "0:35" and time_b "0:20". serialize writes them back as separate "time_a" and
            // "time_b" keys.
            Newtonsoft.Json.Linq.JArray times = (JArray)obj["time"];
            this.time_a.SourceValue = times[0].ToString();
            this.time_b.SourceValue = times[1].ToString();



        }


    }
}
