namespace IxreNo
{
    // Device type IDs used in various places (query to determine if board needs update, in flash header, 
    // in serial/radio download packets, etc
    enum DeviceType
    {
        ETNController,  // 0
            Digits,         // 1
            Scoreboard,     // 2
            Keyboard,       // 3
            Handheld,       // 4
            Radio,          // 5
            MiniHandheld,   // 6
            MiniHandheld3,  // 7
            DataOut,        // 8
            PicoExpansion,  // 9
            Boot,            // 10
    };
    
    // Device Id numbers - used in command header
    // Bootloader values stored in flash built into image, regular firmware values are hard coded for each project
    enum DeviceIDs : byte {
        /// <summary>
        /// Values count up by one from each explicit start, so Digits..STDataOut take 128..142 and
        /// PicoExpansionApp is pinned at 144, leaving 143 unused; inserting a name shifts every
        /// later ID sent in command headers.
        /// </summary>
        Digits = 128, ETNController, Radio, Handheld, Scoreboard, Keyboard, MiniHandheld, MiniHandheld3, DataOut, STRadio, STScoreboard, STKeyboard, STKeypadUSB, STMHH, STDataOut, PicoExpansionApp = 144,
            /// <summary>
            /// Bootloader IDs start at 64, so DigitsBoot is 64 and PicoExpansionBoot ends at 80;
            /// order must match the IDs built into flash images.
            /// </summary>
            DigitsBoot = 64, ETNControllerBoot, RadioBoot, HandheldBoot, ScoreboardBoot, KeyboardBoot, MiniHandheldBoot, MiniHandheld3Boot, DataOutBoot, STRadioBoot, STScoreboardBoot, STKeyboardBoot, STKeypadUSBBoot, STMHHBoot,  STDataOutBoot, STKeypadBoot, PicoExpansionBoot
    };

    /// <summary>
    /// Ordinals differ from DeviceType for the same names (Boot is 9 here, 10 there), so values
    /// from one enum cannot be cast to the other.
    /// </summary>
    enum DeviceTypeSemtech {
         ETNController,  // 0
         Digits,         // 1
         STRadio,     // 2
         STScoreboard,     // 3
         STKeyboard,       // 4
         STKeypadUSB,       // 5
         STMHH,          // 6
         STDataOut, 
         PicoExpansion,  // 8
         Boot            // 9
    };

	enum DeviceTypePico {
		Pico,// 0
		PicoBoot// 1
	};

    // Device Types - used in frame header
    public enum DeviceTypes : byte { Digit, ETN, Handheld_Keypad, Radio, Scoreboard_8051, Keyboard_8051, Scoreboard_ARM, Keyboard_ARM };


    enum DIGIT_TYPES { SEGMENT, DOT, ONES, ARROW_LEFT, ARROW_RIGHT, FOOTBALL_DOT };

    /// <summary>
    /// Byte values travel in frames, so gaps such as 0x05..0x0a stay unused rather than being
    /// renumbered.
    /// </summary>
    public enum FirmwareCommands : byte {
        VERSION_QUERY = 0x00,
        START_FIRMWARE_DOWNLOAD = 0x01,
        FIRMWARE_DOWNLOAD_DATA = 0x02,
        FIRMWARE_DOWNLOAD_COMPLETE = 0x03,
        FIRMWARE_DOWNLOAD_STATUS_QUERY = 0x04,
        FIRMWARE_UPLOAD_START_QUERY = 0x0b,
        FIRMWARE_UPLOAD_DATA_QUERY = 0x0c,
        FIRMWARE_UPLOAD_COMPLETE_QUERY = 0x0d,
        REBOOT = 0x10,
        RESPONSE = 0xff
    };

    /// <summary>
    /// Sub-command bytes are implicit ordinals starting at 0; new entries only go at the end, since
    /// inserting one moves every later code.
    /// </summary>
    public enum ConfigSubCommands : byte {
        CONFIG_SET_MODEL,
        CONFIG_MODEL_QUERY,
        CONFIG_SET_BRIGHTNESS,
        CONFIG_BRIGHTNESS_QUERY,
        CONFIG_SET_MINI_HANDHELD,
        CONFIG_MINI_HANDHELD_QUERY,
        CONFIG_GAMES_QUERY,
        CONFIG_ETN_LENGTH,
        CONFIG_ETN_LENGTH_QUERY,
        CONFIG_ETN_COLOR_QUERY,
        CONFIG_CLEAR_FLASH,
        CONFIG_SET_GAS_SIGN,
        CONFIG_CLEAR_GAS_SIGN,
        CONFIG_QUERY_GAS_SIGN,
        CONFIG_AUTO_BRIGHT_GAS_SIGN,
        CONFIG_SET_AUTO_BRIGHT,
        CONFIG_CLEAR_AUTO_BRIGHT,
        CONFIG_QUERY_AUTO_BRIGHT,
    // v2.7
        CONFIG_PUMP_TOPPER_SCHEDULE,
    // v2.8.7
        CONFIG_MQTT_USERNAME,
        CONFIG_MQTT_PASSWORD,
        CONFIG_GET_MQTT_USERNAME,
        CONFIG_GET_MQTT_PASSWORD,
    // v2.8.18
        CONFIG_SET_OTA_ENV,
        CONFIG_GET_OTA_ENV,
        CONFIG_SET_OTA_SERVER,
        CONFIG_GET_OTA_SERVER

    };

    /// <summary>
    /// A frame starts with the SYNCH byte, and the bytes after it add up to CHECK_SUM, as
    /// NetworkPackets.CheckSum arranges.
    /// </summary>
    public enum ControlChars : byte {
        SYNCH       = 0xF6,
        CHECK_SUM   = 0xAA
    };

    public enum DO_DOWNLOAD_RESULTS {
        DOWNLOAD_COMPLETE,
        DOWNLOAD_CANCELLED,
        DOWNLOAD_FAILED
    };

    // Errors resulting from attempt to download firmware
    public enum DOWNLOAD_ERRORS {
        NO_ERROR,
        INVALID_DEVICE_ID,
        ERASE_ERROR,
        PROGRAM_ERROR,
        INVALID_ADDRESS,
        LENGTH_ERROR,
        CHECKSUM_ERROR
    };


    public enum DEVICE_CONFIGURE_ERRORS {
        NO_ERROR,
        FILE_OPEN_ERROR,
        FILE_READ_WRITE_ERROR,
        COMMAND_SEQUENCE_ERROR
    }

    public enum DOWNLOAD_STATE {
        ERROR,
        IDLE,
        DOWNLOADING
    };

    // Connection type to device from PC (local, HTTP or MQTT)
    public enum ConnectionType { LOCAL, HTTP, MQTT };
}
