namespace IxreNo.Properties {
    
    internal sealed partial class Settings {
        
        /// <summary>
        /// Root address of the order server that FenvedorDRMOrder logs in to and imports orders
        /// from.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8088/")]
        public string OrderServerURL {
            get {
                return ((string)(this["OrderServerURL"]));
            }
            set {
                this["OrderServerURL"] = value;
            }
        }
    }
}
