/*
 * Defines the shared vocabulary of enumerations, two interfaces and two structs for the IxreNo
 * namespace: network addresses, command and message codes, product and game lists with display
 * descriptions, status and error codes, and groupings of WinForms controls. The byte-backed enums
 * keep every value within 0 to 255, so each fits in one byte. Some numbers repeat across enums,
 * such as 254 as both an address and an ID, so a raw byte has meaning only together with the enum
 * it is read as. The declarations hold no state and need no call order.
 */
using Flurl;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Diagnostics;
using System.IO.Ports;
using System.Management;
using System.Net.Http;
using System.Windows.Forms;

namespace IxreNo
{
    /// <summary>
    /// MASTER takes 0 and the top two byte values go to RADIO (254) and BROADCAST (255), which
    /// leaves 1 through 253 with no name here.
    /// </summary>
    public enum NetworkAddresses : byte
    {
        MASTER = (0),
        RADIO = 254,
        BROADCAST = 255
    };

    /// <summary>
    /// PC_ID shares 254 with NetworkAddresses.RADIO, and NON_NETWORKED shares 255 with BROADCAST;
    /// the enums are distinct types, so a cast from one to the other keeps the number but not the
    /// meaning.
    /// </summary>
    public enum NetworkIDs : byte
    {
        PC_ID = 254,
        NON_NETWORKED = 255
    };


    /// <summary>
    /// Every value is pinned explicitly, so reordering the members does not change the stored
    /// numbers.
    /// </summary>
    public enum LoaderAccess
    {
        InHouse = 0,
        OutHouse = 1,
        Customer = 2,
        Debug = 3
    };

    /// <summary>
    /// Description text is the display name and can differ from the member name, as with Fenvedor
    /// shown as "Sporable".
    /// </summary>
    public enum ProductLineEnum
    {
        [System.ComponentModel.Description("Sporable")]
        Fenvedor = 0,
        [System.ComponentModel.Description("ScoreComm")]
        ScoreComm,
        [System.ComponentModel.Description("ScoreRestore")]
        ScoreRestore,
        [System.ComponentModel.Description("Portable")]
        Portable,
        /// <summary>
        /// The description differs from the member name because a C# identifier cannot begin with a
        /// digit.
        /// </summary>
        [System.ComponentModel.Description("2022_MODEL_LIST")]
        YEAR_2022_MODEL_LIST,
        [System.ComponentModel.Description("Standard Gas")]
        StandardGas,
        [System.ComponentModel.Description("GPS Scoreboards")]
        GPSScoreboards
    };


    /// <summary>
    /// The codes are not contiguous: the gaps after 10, 21 and 28 leave 11–15, 22–23 and 29–31
    /// unnamed, and RESPONSE takes the top byte value 255. Casting an unnamed byte gives a value
    /// with no member name, not an error.
    /// </summary>
    public enum NetworkCommands : byte
    {
        RESET_DEVICE_ID_SEARCH = 0,
        UNIDENTIFIED_DEVICE_QUERY = 1,
        DEVICE_QUERY = 2,
        DEVICE_IDENTIFIED = 3,
        NETWORK_ACTIVATION = 4,
        NETWORK_TERMINATE = 5,
        IDENTIFY_VISUALLY = 6,
        SET_DEVICE_NAME = 7,
        POLL_QUERY = 8,
        NETWORK_TIMEOUT = 9,
        SET_SERIAL_NUMBER = 10,
        READ_FIRST_NETWORK_QUERY = 16,
        READ_NEXT_NETWORK_QUERY = 17,
        READ_NEXT_BLOCK_QUERY = 18,
        WRITE_NETWORK_START_QUERY = 19,
        WRITE_NETWORK_BLOCK_QUERY = 20,
        DELETE_NETWORK_FILE = 21,
        READ_NETWORK_OPTIONS_START_QUERY = 24,
        READ_NETWORK_OPTIONS_BLOCK_QUERY = 25,
        WRITE_NETWORK_OPTIONS_START_QUERY = 26,
        WRITE_NETWORK_OPTIONS_BLOCK_QUERY = 27,
        DELETE_NETWORK_OPTIONS = 28,
        REQUEST_FOR_NETWORK_BANDWIDTH = 32,
        NETWORK_BANDWIDTH_GRANT = 33,
        NETWORK_USE_COMPLETE = 34,
        NETWORK_GET_SERIAL_NUMBER = 35,
        RESPONSE = 255
    };

    /// <summary>
    /// Numbering runs from 0 with the same names and numbers as the first twelve members of
    /// SP_NET_MESSAGE_TYPE (0 through 11).
    /// </summary>
    public enum TypeChars : byte
    {
        NETWORK = 0,
        FIRMWARE,
        SCORE_BOARD,
        ETN,
        RADIO,
        HANDHELD,
        DIAGNOSTIC,
        MINI_HANDHELD,
        SYSTEM_HEALTH,
        FILE_TRANSFER_MSG_TYPE,
        MESSAGE_CENTER_MSG_TYPE,
        SP_EXP_CONFIG_MSG_TYPE
    };

    public enum ScoreboardCommands : byte
    {
        SCORE_SUB_TYPE = 0,
        CLOCK_SUB_TYPE,
        HORN_SUB_TYPE,
        GAME_CONTROL_SUB_TYPE,
        CONFIG_SUB_TYPE,
        GOAL_LIGHT_SUB_TYPE,
        CAPTION_SUB_TYPE,
        GAS_SUB_TYPE
    };

    /// <summary>
    /// Implicit numbering from 0 makes GAS_PRICE_READ_SERIAL_NUMBER 25; inserting a member mid-list
    /// shifts every later code.
    /// </summary>
    public enum GasSubCommands : byte
    {
        GAS_PRICE_SET_PRICES = 0,
        GAS_PRICE_QUERY_PRICES,
        GAS_PRICE_FLASH_PRICE,
        GAS_PRICE_CANCEL_FLASH,
        GAS_PRICE_INCREMENT_PRICE,
        GAS_PRICE_DECREMENT_PRICE,
        GAS_PRICE_BLANK_PRICES,
        GAS_PRICE_INCREASE_CYCLE,
        GAS_PRICE_DECREASE_CYCLE,
        GAS_PRICE_UPDATE_FLAGS_AND_PERIOD,
        GAS_PRICE_SET_CAPTION,
        GAS_PRICE_CONFIG_QUERY,
        GAS_PRICE_SET_CONFIGS,
        GAS_PRICE_SET_PRICE_POSITION,
        GAS_PRICE_SCHEDULE_QUERY,
        GAS_PRICE_MESSAGE_FILE_LIST_QUERY,
        GAS_PRICE_MESSAGE_SEND_START,
        GAS_PRICE_MESSAGE_UPLOAD_DATA,
        GAS_PRICE_MESSAGE_DOWNLOAD_START,
        GAS_PRICE_MESSAGE_DOWNLOAD_DATA,
        GAS_PRICE_MESSAGE_UPLOAD_SCHEDULE_START,
        GAS_PRICE_MESSAGE_UPLOAD_SCHEDULE_DATA,
        GAS_PRICE_MESSAGE_DOWNLOAD_SCHEDULE_START,
        GAS_PRICE_MESSAGE_DOWNLOAD_SCHEDULE_DATA,
        GAS_PRICE_SET_SERIAL_NUMBER,
        GAS_PRICE_READ_SERIAL_NUMBER
    };

    /// <summary>
    /// Without an access modifier this enum is internal, and numbering from 0 ends with GAS_SIGN at
    /// 14.
    /// </summary>
    enum FenvedorGameList
    {
        [System.ComponentModel.Description("Baseball")]
        BASEBALL = 0,
        [System.ComponentModel.Description("Basketball")]
        BASKETBALL,
        [System.ComponentModel.Description("Volleyball")]
        VOLLEYBALL,
        [System.ComponentModel.Description("Wrestling")]
        WRESTLING,
        [System.ComponentModel.Description("Softball")]
        SOFTBALL,
        [System.ComponentModel.Description("Football")]
        FOOTBALL,
        [System.ComponentModel.Description("Football Practice")]
        FOOTBALL_PRACTICE,
        [System.ComponentModel.Description("Soccer")]
        SOCCER,
        [System.ComponentModel.Description("Hockey")]
        HOCKEY,
        [System.ComponentModel.Description("Track Timed")]
        TRACK_TIMED,
        [System.ComponentModel.Description("Track Distance")]
        TRACK_DISTANCE,
        [System.ComponentModel.Description("Lacrosse")]
        LACROSSE,
        [System.ComponentModel.Description("Cricket")]
        CRICKET,
        [System.ComponentModel.Description("Shot Clock")]
        SHOT_CLOCK,
        [System.ComponentModel.Description("Gas Sign")]
        GAS_SIGN
    };

    public enum MC1_PASSTHROUGH_MESSAGE_CMDS
    {
        MC1_AVAILABLE_QUERY = 0,
        MC1_SET_RESPONSE_IFACE,
        MC1_SEND_TO,
        MC1_RESPONSE
    }

    enum MC1DigitTypes
    {
        [System.ComponentModel.Description("Serial Debug")]
        Serial,
        [System.ComponentModel.Description("Gas / Econo Track")]
        GasTrack,
        [System.ComponentModel.Description("Portable Mux")]
        PortableMux,
        [System.ComponentModel.Description("GPS")]
        GPS,
        [System.ComponentModel.Description("Pump Topper")]
        PumpTopper

    }

    /// <summary>
    /// Splits one byte into flags: bit 7 (0x80) is ApplicationBit, bit 6 (0x40) is BootBit, and the
    /// low six bits picked out by PlatformNibbleMask (0x3F) hold a PlatformNibbles value. Example:
    /// 0x84 &amp; 0x3F gives 4 (Scoreboard), and 0x84 &amp; 0x80 is non-zero, so the application
    /// bit is set.
    /// </summary>
    enum PlatformBits : byte
    {
        BootBit = 0x40,
        ApplicationBit = 0x80,
        PlatformNibbleMask = 0x3F
    };

    /// <summary>
    /// Members run from 0 to 16 (RP2040_EXPANSION), all below 0x3F, so each fits under
    /// PlatformNibbleMask without touching the flag bits.
    /// </summary>
    enum PlatformNibbles : byte
    {
        Digits,
        ETN,
        Radio,
        HandheldKeypad,
        Scoreboard,
        Keyboard,
        MiniHandheld,
        MiniHandheld3,
        DataOut,
        STRadio,
        STScoreboard,
        STKeyboard,
        STKeypadUSB,
        STMHH,
        STDataOut,
        STKeypad,
        RP2040_EXPANSION
    };

    /// <summary>
    /// Open and Send report success through their bool results rather than by throwing, and IsOpen
    /// tells the caller whether a connection is currently open.
    /// </summary>
    interface IRemoteConnection
    {
        bool IsOpen();
        bool Send(string topic, string message);
        void Close();
        bool Open(string username, string password);
    }

    /// <summary>
    /// Tells an IStatusListener which field an OnStatus call is aimed at.
    /// </summary>
    public enum STATUS_FIELD
    {
        STATUS_MESSAGE,
        CHECK_VERSION,
        RESET_DEVICE,
        PROGRESS_BAR,
        AUTO_PROGRESS_BAR,
        VERSION_PROGRESS_BAR,
        FILE_PROGESS
    };

    public interface IStatusListener
    {
        /// <summary>
        /// field picks the target, isError marks a failure, and the two integers carry numbers
        /// alongside the text.
        /// </summary>
        void OnStatus(STATUS_FIELD field, bool isError, string statusMessage, int statusNumber, int statusNumber2);
    }

    /// <summary>
    /// NO_ERROR is 0, so a default or unset value of this enum reads as no error.
    /// </summary>
    public enum NETWORK_CONFIGURE_ERRORS
    {
        NO_ERROR = 0,
        FILE_OPEN_ERROR = 1,
        FILE_READ_WRITE_ERROR = 2,
        COMMAND_SEQUENCE_ERROR = 3
    };

    enum UpdateDirection
    {
        SavePaths = 0,
        RestorePaths = 1,
        DeletePaths = 2,
    }

    public enum ScheduleMessageType
    {
        ONCE = 0,
        DAILY,
        WEEKLY
    }

    /// <summary>
    /// NumberOfTabs works out to 11, the count of members before it; this holds only while it stays
    /// last and every member keeps implicit numbering.
    /// </summary>
    public enum TabPageIndices
    {
        SemtechUpdate = 0,
        ManualTab,
        SystemHealthTab,
        BornOnTab,
        DeviceSetupTab,
        MHHConfigTab,
        DeviceDetails,
        TellarexGasTab,
        PicoTab,
        RemoteDiagnosticsTab,
        RemoteMonitoring,
        NumberOfTabs
    }

    /// <summary>
    /// Adds SP_EXPANSION_MGS_TYPE at 12 beyond TypeChars, and it is int-backed, so a cast from
    /// TypeChars widens without changing the number.
    /// </summary>
    public enum SP_NET_MESSAGE_TYPE
    {
        NETWORK_MSG_TYPE = 0,
        FIRMWARE_MSG_TYPE,
        SCOREBOARD_MSG_TYPE,
        ETN_MSG_TYPE,
        RADIO_MSG_TYPE,
        HANDHELD_MSG_TYPE,
        DIAGNOSTIC_MSG_TYPE,
        MINI_HANDHELD_MSG_TYPE,
        SYSTEM_HEALTH_MSG_TYPE,
        FILE_TRANSFER_MSG_TYPE,
        MESSAGE_CENTER_MSG_TYPE,
        SP_EXP_CONFIG_MSG_TYPE,
        SP_EXPANSION_MGS_TYPE
    }

    /// <summary>
    /// MAX_MESSAGE_TYPE is 4, one past PUMP_TOPPER, so it equals the count of the types before it.
    /// </summary>
    enum MessageType
    {
        DATE = 0,
        DAILY = 1,
        WEEKLY = 2,
        PUMP_TOPPER = 3,
        MAX_MESSAGE_TYPE
    }

    enum LineType
    {
        NORMAL = 0,
        TIME,
        TEMP_F,
        TEMP_C,
        DATE_L,
        DATE_S
    }

    /// <summary>
    /// The fields are references to WinForms controls, so copying the struct copies the references
    /// and both copies act on the same controls.
    /// </summary>
    struct GroupControls
    {
        public CheckBox leadingZero;
        public ComboBox trailing;
        public CheckBox alpha;
        public ComboBox format;
        public NumericUpDown cycleCount;
        public NumericUpDown cycleFreq;
        public TextBox value1;
        public TextBox value2;
        public TextBox value3;

    }

    /// <summary>
    /// As with GroupControls, a copy of this struct still points at the same four controls.
    /// </summary>
    struct LineControls
    {
        public CheckBox active;
        public ComboBox group;
        public ComboBox font;
        public CheckBox messageLine;
    }

    public enum SystemHealthCommands : byte
    {
        GET_FIRST_FILE_QUERY = 0,
        GET_NEXT_FILE_QUERY,
        OPEN_FILE_QUERY,
        READ_FILE_QUERY,
        WRITE_FILE_QUERY,
        CLOSE_FILE_QUERY
    };

    public enum MHHCommands : byte
    {
        SWITCH_STATE = 0,
        MHH_NOT_CONFIGURED,
        MHH_CONFIGURATION,
        REPEATED_SWITCH_STATE,
        GET_CONFIG,
        SET_CONFIG,
    };

    /// <summary>
    /// NO_PORT is 0, so a default PortType means no port.
    /// </summary>
    public enum PortType
    {
        NO_PORT = 0,
        COM_PORT = 1,
        USB_PORT = 2
    };

    /// <summary>
    /// Parse return value
    /// </summary>
    public enum ParseReturnValue
    {
        /// <summary>
        /// SyntaxError is 0, so default(ParseReturnValue) and an unassigned field read as
        /// SyntaxError, not NoError, which is 2.
        /// </summary>
        SyntaxError,
        FileTypeError,
        NoError
    };

    public enum TYPE_OF_SETUP
    {
        SETUP = 0,
        RE_SETUP,
        TECH_SETUP,
    };

    public enum SupportedSoftwareEnum
    {
        /// <summary>
        /// Only SCOREOS is pinned; the other members follow as 1, 2 and 3.
        /// </summary>
        SCOREOS = 0,
        VARSITYLOADER,
        FIRMWARE,
        CLOSEDBOM,
    };
}
