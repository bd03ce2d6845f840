/*
 * Holds the program's per-user settings as typed properties over the string-keyed store of
 * ApplicationSettingsBase. Each getter reads this[name] and casts the stored object to the
 * property's type, and each setter writes the value back under the same key. Every caller reaches
 * one shared instance through Default, which a static initializer builds the first time the class
 * is used. Until a saved value exists, each property reads as the value in its DefaultSettingValue
 * attribute, converted from that string to the property's type.
 */
namespace IxreNo.Properties {
    
    
    /// <summary>
    /// The user's settings; each value persists through Save() in the user's configuration file.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the new instance so that reads and writes through its indexer take a
        /// lock, which lets code on different threads use the same settings object.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// Returns the same instance every time, so a value set anywhere in the program is seen
        /// everywhere else without passing the object around.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// User scope makes the value writable at run time and stored for each user separately; the
        /// default string "0" is converted to int only when no saved value exists.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BootCodeBlockSelected {
            get {
                // The key must match the property name exactly, because the indexer looks the
                // setting up by that name and throws SettingsPropertyNotFoundException for a name
                // it does not know; it does not return null.
                return ((int)(this["BootCodeBlockSelected"]));
            }
            set {
                // Assigning through the indexer raises SettingChanging first, where a handler can
                // cancel the change, and then PropertyChanged, so controls bound to this setting
                // update.
                this["BootCodeBlockSelected"] = value;
            }
        }
        
        /// <summary>
        /// Stored as text exactly as it was set; nothing here checks that the named port exists
        /// when the value is read back.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CommPort {
            get {
                return ((string)(this["CommPort"]));
            }
            set {
                this["CommPort"] = value;
            }
        }
        
        /// <summary>
        /// An index kept apart from DeviceSelectionIndexSemtech, so the two values are saved and
        /// restored independently of each other.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DeviceSelectionIndex {
            get {
                return ((int)(this["DeviceSelectionIndex"]));
            }
            set {
                this["DeviceSelectionIndex"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DeviceSelectionIndexSemtech {
            // The cast is an unboxing cast, so the stored object must be an int; the settings
            // store keeps it that way because the property is declared as int.
            get {
                return ((int)(this["DeviceSelectionIndexSemtech"]));
            }
            set {
                this["DeviceSelectionIndexSemtech"] = value;
            }
        }
        
        /// <summary>
        /// Like the other path settings below, this holds a file path as plain text, and nothing
        /// here checks that the file still exists, so a reader of the value must handle a file that
        /// has moved or been deleted.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DigitBootHexPathSemtech {
            get {
                return ((string)(this["DigitBootHexPathSemtech"]));
            }
            set {
                this["DigitBootHexPathSemtech"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ESP32UpdatePWD {
            get {
                return ((string)(this["ESP32UpdatePWD"]));
            }
            set {
                this["ESP32UpdatePWD"] = value;
            }
        }
        
        /// <summary>
        /// Each string setting here reads back as whatever string was last assigned, including an
        /// empty one.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ESP32UpdateSSID {
            get {
                return ((string)(this["ESP32UpdateSSID"]));
            }
            set {
                this["ESP32UpdateSSID"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ETNBootHexPathSemtech {
            get {
                return ((string)(this["ETNBootHexPathSemtech"]));
            }
            set {
                this["ETNBootHexPathSemtech"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ExpansionBootPathSemtech {
            get {
                return ((string)(this["ExpansionBootPathSemtech"]));
            }
            set {
                this["ExpansionBootPathSemtech"] = value;
            }
        }
        
        /// <summary>
        /// Like GameSelection and UpdateTab, an int that starts at 0 until a different value is
        /// saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FunctionSelection {
            get {
                return ((int)(this["FunctionSelection"]));
            }
            set {
                this["FunctionSelection"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int GameSelection {
            get {
                return ((int)(this["GameSelection"]));
            }
            set {
                this["GameSelection"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to the loopback address, so until it is changed any address built from it
        /// points at this machine.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string HTTPHost {
            get {
                return ((string)(this["HTTPHost"]));
            }
            set {
                this["HTTPHost"] = value;
            }
        }
        
        /// <summary>
        /// Kept apart from HTTPHost as an int; the default 80 is the standard HTTP port.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("80")]
        public int HTTPPort {
            get {
                return ((int)(this["HTTPPort"]));
            }
            set {
                this["HTTPPort"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LocationRemote {
            get {
                return ((int)(this["LocationRemote"]));
            }
            set {
                this["LocationRemote"] = value;
            }
        }
        
        /// <summary>
        /// The default string "False" is parsed to bool when no saved value exists, so the value
        /// starts unchecked.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MHHMasterChecked {
            get {
                return ((bool)(this["MHHMasterChecked"]));
            }
            set {
                this["MHHMasterChecked"] = value;
            }
        }
        
        /// <summary>
        /// Root address of the order server that FenvedorDRMOrder logs in to and imports orders
        /// from.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8088/")]
        public string OrderServerURL {
            get {
                // The URL is stored as typed, so any checking of its form is left to the code that
                // reads it.
                return ((string)(this["OrderServerURL"]));
            }
            set {
                this["OrderServerURL"] = value;
            }
        }
        
        /// <summary>
        /// MQTTClientId and MQTTUsername are stored separately and have no defaults beyond empty
        /// strings.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MQTTClientId {
            get {
                return ((string)(this["MQTTClientId"]));
            }
            set {
                this["MQTTClientId"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MQTTUsername {
            get {
                return ((string)(this["MQTTUsername"]));
            }
            set {
                this["MQTTUsername"] = value;
            }
        }
        
        /// <summary>
        /// A bool that starts false; changing it affects only the in-memory copy until the settings
        /// are saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool OldDownloadProtocol {
            get {
                return ((bool)(this["OldDownloadProtocol"]));
            }
            set {
                this["OldDownloadProtocol"] = value;
            }
        }
        
        /// <summary>
        /// The STDataOutBootHexPath through STScoreboardBootHexPath settings each hold one path, so
        /// choosing a file for one board leaves the paths for the others unchanged.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string STDataOutBootHexPath {
            get {
                return ((string)(this["STDataOutBootHexPath"]));
            }
            set {
                this["STDataOutBootHexPath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string STKeyboardBootHexPath {
            get {
                return ((string)(this["STKeyboardBootHexPath"]));
            }
            set {
                this["STKeyboardBootHexPath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string STKeypadUSBBootHexPath {
            get {
                return ((string)(this["STKeypadUSBBootHexPath"]));
            }
            set {
                this["STKeypadUSBBootHexPath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string STMHHBootHexPath {
            get {
                return ((string)(this["STMHHBootHexPath"]));
            }
            set {
                this["STMHHBootHexPath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string STRadioBootHexPath {
            get {
                return ((string)(this["STRadioBootHexPath"]));
            }
            set {
                this["STRadioBootHexPath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string STScoreboardBootHexPath {
            get {
                return ((string)(this["STScoreboardBootHexPath"]));
            }
            set {
                this["STScoreboardBootHexPath"] = value;
            }
        }
        
        /// <summary>
        /// Starts false and is stored as a bool, so the value read back is exactly true or false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SendToRadio {
            get {
                return ((bool)(this["SendToRadio"]));
            }
            set {
                this["SendToRadio"] = value;
            }
        }
        
        /// <summary>
        /// The default is a relative path, so any file API given it resolves it against the
        /// process's current directory rather than against a fixed folder.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("index.txt")]
        public string TempIndexFilePath {
            get {
                return ((string)(this["TempIndexFilePath"]));
            }
            set {
                this["TempIndexFilePath"] = value;
            }
        }
        
        /// <summary>
        /// The last setting here; like the other ints it is unboxed straight from the store, and it
        /// starts at 0 until a value is saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int UpdateTab {
            get {
                return ((int)(this["UpdateTab"]));
            }
            set {
                // Writing the value raises PropertyChanged with the name "UpdateTab", which is the
                // name that bindings to this setting must use.
                this["UpdateTab"] = value;
            }
        }
    }
}
