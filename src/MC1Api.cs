/*
 * Builds JSON command messages for a remote device and hands each one, with a topic string, to an
 * IRemoteConnection. Topics are assembled by small private helpers that nest path segments under
 * "in/", grouped into network, pico and scoreboard branches. Each public method fills a
 * dictionary, serializes it with JavaScriptSerializer and returns the bool from conn.Send. Several
 * methods first check input limits and return false without sending. The gas position and config
 * methods send one message per list entry and block the calling thread for half a second after
 * each send.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json;
using System.Web.Script.Serialization;

namespace IxreNo
{
    class MC1Api
    {
        /// <summary>
        /// Exact, case-sensitive list checked by UpdateDigitTypePayload; a value not among these
        /// five strings is never sent.
        /// </summary>
        static readonly string[] valid_digit_types = { "Serial Debug", "Gas Trac Digit", "Portable Mux", "GPS", "Pump Topper"};

        /// <summary>
        /// Root of every topic; all other topic helpers end here, so changing this prefix moves
        /// every command.
        /// </summary>
        private static string getTopic(string command)
        {
            return String.Format("in/{0}", command);
        }

        private static string getScoreboardTopic(string command)
        {
            return getTopic(String.Format("scoreboard/{0}", command));
        }

        /// <summary>
        /// Network topics, e.g. getNetworkTopic("poll") yields "in/network/poll".
        /// </summary>
        private static string getNetworkTopic(string command)
        {
            return getTopic(String.Format("network/{0}", command));
        }
        private static string getReadNetworkRequest()
        {
            return getNetworkTopic("poll");
        }
        private static string getCreateNetworkRequest()
        {
            return getNetworkTopic("create");
        }
        private static string getEditNetworkOptionsRequest()
        {
            return getNetworkTopic("edit");
        }
        private static string getReadNetworkOptionsRequest()
        {
            return getNetworkTopic("options_read");
        }
        private static string getDeleteNetworkRequest()
        {
            return getNetworkTopic("delete");
        }

        private static string getPicoTopic(string command)
        {
            return getTopic(String.Format("pico/{0}", command));
        }

        private static string getUpdateTopic()
        {
            return getPicoTopic("firmware_update");
        }

        private static string getPicoCommandTopic()
        {
            return getPicoTopic("command");
        }

        /// <summary>
        /// Settings paths add one more level, e.g. getSetPicoSettings("digit_type") gives
        /// "in/pico/settings/digit_type".
        /// </summary>
        private static string getSetPicoSettings(string setting)
        {
            return getPicoTopic("settings/" + setting);
        }

        private static string getSetScoreboardSettings(string setting)
        {
            return getScoreboardTopic("settings/" + setting);
        }

        private static string getPicoSetDigitTypeCmd()
        {
            return getSetPicoSettings("digit_type");
        }

        private static string getPicoDeviceDiscoveryCommand()
        {
            return getPicoTopic("device_search");
        }

        /// <summary>
        /// Scoreboard commands go under the settings branch: the result is
        /// "in/scoreboard/settings/command", unlike the pico command topic "in/pico/command".
        /// </summary>
        private static string getScoreboardCommandTopic()
        {
            return getSetScoreboardSettings("command");
        }

        private static string getSetScoreboardNameCommandTopic()
        {
            return getSetScoreboardSettings("scoreboard_name");
        }

        private static string getSetScoreboardModelCommandTopic()
        {
            return getSetScoreboardSettings("scoreboard_model");
        }

        private static string getSetScoreboardEtnLengthTopic()
        {
            return getSetScoreboardSettings("etn_length");
        }

        private static string getSetScoreboardOtaEnvSettings()
        {
            return getSetScoreboardSettings("ota_env");
        }
        private static string getSetScoreboardOtaHostSettings()
        {
            return getSetScoreboardSettings("ota_host");
        }
        private static string getSetScoreboardBrightness()
        {
            return getSetScoreboardSettings("brightness");
        }

        private static string getSetScoreboardGasConfigs()
        {
            return getSetScoreboardSettings("gas_configs");
        }

        private static string getSetScoreboardGasPositions()
        {
            return getSetScoreboardSettings("gas_positions");
        }
        /// <summary>
        /// Shared serializer for every payload; a Dictionary&lt;string, object&gt; becomes a JSON
        /// object keyed by its entries, and nested objects such as PositionConfigs are written from
        /// their public members.
        /// </summary>
        private static string Serialize(object obj)
        {
            var js = new JavaScriptSerializer();
            var json = js.Serialize(obj);
            return json;
        }

        /// <summary>
        /// System health topics, e.g. "in/pico/system_health/log" for log collection and
        /// "in/pico/system_health/system_health_dir" for the file listing.
        /// </summary>
        private static string getSystemHealthCommand(string command)
        {
            return getPicoTopic("system_health/" + command);
        }
        private static string getPicoSystemHealthFileList()
        {
            return getSystemHealthCommand("system_health_dir");
        }
        private static string getPicoLogFileCommand()
        {
            return getSystemHealthCommand("log");
        }
        /// <summary>
        /// Asks the device with this serial number to start collecting the named log file,
        /// returning whatever Send returns.
        /// </summary>
        public static bool LogFileCollectStart(string serial_number, string file_name, IRemoteConnection conn)
        {
            Dictionary<string, object> payload = new Dictionary<string, object>();
            payload["serial_number"] = serial_number;
            payload["file_name"] = file_name;
            return conn.Send(getPicoLogFileCommand(), Serialize(payload));
        }
        public static bool UpdateScoreboardGasPositions(List<PositionConfigs> positions, IRemoteConnection conn)
        {

            // One dictionary is reused: each pass overwrites "index" and "position", so every
            // message carries a single entry together with its zero-based position in the list.
            Dictionary<string, object> payload = new Dictionary<string, object>();
            int index = 0;
            bool success = true;
            foreach (PositionConfigs p in positions)
            {
                payload["index"] = index;
                payload["position"] = p;
                // Sends happen in list order with a 500 ms pause after each one, including a
                // failed one. The first failure returns false and later entries are not sent. An
                // empty list sends nothing and returns true.
                success &= conn.Send(getSetScoreboardGasPositions(), Serialize(payload));
                System.Threading.Thread.Sleep(500);
                if (!success)
                    return false;
                index++;
            }
            return success;
        }

        public static bool UpdateScoreboardGasConfigs(List<LineConfigs> lines, IRemoteConnection conn)
        {
            bool success = true;
            Dictionary<string, object> payload = new Dictionary<string, object>();
            int index = 0;
            foreach (LineConfigs l in lines)
            {
                payload["index"] = index;
                payload["line_config"] = l;
                success &= conn.Send(getSetScoreboardGasConfigs(), Serialize(payload));
                System.Threading.Thread.Sleep(500);
                // This breaks instead of returning, but the outcome matches the positions method:
                // false after the first failed send, with the remaining lines unsent.
                if (!success)
                    break;
                index++;
            }
            return success;
        }
        public static bool UpdateScoreboardOTAHostSettings(string host, IRemoteConnection conn)
        {
            // Limits are inclusive: a 64-character host is sent, while 65 characters returns
            // false. A null host throws here on Length.
            if(host.Length > 64)
                return false;
            Dictionary<string, object> payload = new Dictionary<string, object>();
            payload["host"] = host;
            return conn.Send(getSetScoreboardOtaHostSettings(), Serialize(payload));
        }

        public static bool UpdateScoreboardOTAEnvSettings(string env, IRemoteConnection conn)
        {
            // Up to 16 characters are accepted; longer values are rejected before any message is
            // built.
            if(env.Length > 16)
                return false;
            Dictionary<string, object> payload = new Dictionary<string, object>();
            payload["env"] = env;
            return conn.Send(getSetScoreboardOtaEnvSettings(), Serialize(payload));
        }

        public static bool UpdateScoreboardBrightness(bool auto, int value, IRemoteConnection conn)
        {
            // Level must be 0 to 100 inclusive, and it is checked and sent even when auto is true.
            if (value < 0 || value > 100)
                return false;
            Dictionary<string, object> payload = new Dictionary<string, object>();
            payload["auto_brightness"] = auto;
            payload["level"] = value;
            return conn.Send(getSetScoreboardBrightness(), Serialize(payload));
        }

        public static bool UpdateScoreboardEtnLength(int length, IRemoteConnection conn)
        {
            // Only an upper bound is applied: 12 is sent, 13 returns false.
            int max_length = 12; 
            if(length > max_length)
                return false;
            Dictionary<string, object> payload = new Dictionary<string, object>();
            payload["length"] = length;
            
            return conn.Send(getSetScoreboardEtnLengthTopic(), Serialize(payload));
        }

        public static bool UpdateScoreboardModel(string platform, string model_number, IRemoteConnection conn)
        {
            // Platform must appear in FenvedorModel.lineList, and its position there is cast to
            // ProductLineEnum, so that array's order is taken to match the enum's numeric values.
            // For example, a platform at index 2 selects the model list of enum value 2.
            if(!FenvedorModel.lineList.Contains(platform))
                return false;
            int product_line_number = Array.IndexOf(FenvedorModel.lineList, platform);
            // The model number must belong to that product line; a model valid only for another
            // line is rejected.
            if(!FenvedorModel.getProductLineModelList((ProductLineEnum)product_line_number).Contains(model_number))
                return false;
            Dictionary<string, object> payload = new Dictionary<string, object>();
            payload["model"] = model_number;
            payload["platform"] = platform;
            return conn.Send(getSetScoreboardModelCommandTopic(), Serialize(payload));
        }

        public static bool UpdateScoreboardName(string name, IRemoteConnection conn)
        {
            if(name.Length > 32)
                return false;
            Dictionary<string, object> payload = new Dictionary<string, object>();
            payload["name"] = name;
            return conn.Send(getSetScoreboardNameCommandTopic(), Serialize(payload));
        }
        public static bool UpdateDigitTypePayload(string digit_type, IRemoteConnection conn)
        {
            if (!valid_digit_types.Contains (digit_type))
                return false;
            Dictionary<string, object> payload = new Dictionary<string, object>();
            payload["digit_type"] = digit_type;
            return conn.Send(getPicoSetDigitTypeCmd(), Serialize(payload));
        }

        public static bool DeviceDiscovery(Dictionary<string, bool> device_selection, IRemoteConnection conn)
        {
            return conn.Send(getPicoDeviceDiscoveryCommand(), Serialize(device_selection));
        }

        public static bool CreateNetwork(Dictionary<string, object> obj, IRemoteConnection conn)
        {
            return conn.Send(getCreateNetworkRequest(), Serialize(obj));
        }
        public static bool EditNetworkOptions(string tag, Dictionary<string, object> obj, IRemoteConnection conn)
        {
            // Writes the tag into the caller's own dictionary, replacing any existing "tag" entry,
            // so the caller sees the change after the call.
            obj["tag"] = tag;
            return conn.Send(getEditNetworkOptionsRequest(), Serialize(obj));
        }

        public static bool DeleteNetwork(string tag, IRemoteConnection conn)
        {
            Dictionary<string, object> obj = new Dictionary<string, object>();
            obj["tag"] = tag;
            return conn.Send(getDeleteNetworkRequest(), Serialize(obj));
        }

        public static bool ReadNetworkOptionsRequest(string tag, IRemoteConnection conn)
        {
            Dictionary<string, object> obj = new Dictionary<string, object>();
            obj["tag"] = tag;
            return conn.Send(getReadNetworkOptionsRequest(), Serialize(obj));
        }

        public static bool ReadNetworkRequest(IRemoteConnection conn)
        {
            Dictionary<string, object> obj = new Dictionary<string, object>();
            // An empty dictionary serializes to {}, so the poll carries no fields.
            return conn.Send(getReadNetworkRequest(), Serialize(obj));
        }

        public static bool RemoteUpdateRequest(List<string> device_list, IRemoteConnection conn)
        {
            Dictionary<string, object> obj = new Dictionary<string, object>();
            // Device names are sent as a JSON array under "update".
            obj["update"] = device_list;
            return conn.Send(getUpdateTopic(), Serialize(obj));
        }

        public static bool RemoteConnectionMC1Command(string command, IRemoteConnection conn)
        {
            Dictionary<string, object> obj = new Dictionary<string, object>();
            obj["command"] = command;
            return conn.Send(getPicoCommandTopic(), Serialize(obj));
        }
        public static bool RemoteConnectionSPNetCommand(string command, IRemoteConnection conn)
        {
            Dictionary<string, object> payload = new Dictionary<string, object>();
            payload["command"] = command;
            return conn.Send(getScoreboardCommandTopic(), Serialize(payload));
        }

        public static bool GetSystemHealthFileList(string SerialNumber, IRemoteConnection conn)
        {
            Dictionary<string, object> request = new Dictionary<string, object>();
            request["serial_number"] = SerialNumber;
            return conn.Send(getPicoSystemHealthFileList(), Serialize(request));
        }
    }
}
