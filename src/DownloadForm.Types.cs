/*
 * Declares the nested enums, delegate types and one struct that the download form uses for update
 * and connection steps, game and device identifiers, command codes and control access. Some enums
 * come in pairs, such as games in slot order and the ids those games carry. Their numbers differ,
 * so a value from one enum cannot simply be cast to the other. None of these types holds state;
 * they only fix names, numbers and signatures shared across the form.
 */
using System.Drawing;
using System.Windows.Forms;

namespace IxreNo
{
    public partial class DownloadForm : Form, IStatusListener
    {
        /// <summary>
        /// Steps of the firmware-update flow, from finding the USB connection to success or
        /// device-not-found. They are numbered implicitly 0 to 7 in declaration order, so
        /// reordering them renumbers them.
        /// </summary>
        private enum FIRMWARE_UPDATE_STATE
        {
            FIND_USB_CONNECTION,
            DEVICE_FOUND,
            INITIALIZE_UPDATE_CHECK,
            ASKING_FOR_LATEST_VERSIONS,
            WAITING_FOR_LATEST_VERSIONS,
            CHECKING_FOR_UPDATES,
            DEVICE_NOT_FOUND,
            UPDATE_SUCCESSFUL
        }

        private enum FileUploadState
        {
            UPLOADING_NOTHING,
            UPLOADING_INDEX_FILE,
            UPLOADING_HEALTH_FILES
        }

        public enum FirmwareStatus
        {
            QueryNotAnswered,
            SingleBlock,
            MultipleBlocks,
            QueryAnswered
        }

        /// <summary>
        /// These getter signatures take a control, or nothing, and return a value. Their shape lets
        /// a matching method be passed as a Delegate together with its arguments.
        /// </summary>
        private delegate string GetIndexedListBoxValueCallback(ListBox listBox, int index);
        private delegate int GetListBoxItemCountCallback(ListBox listBox);
        private delegate string GetRichTextBoxTextCallback(RichTextBox richBox);
        private delegate string GetSelectedListBoxValueCallback(ListBox listBox);
        private delegate string GetSettingDelegate();
        private delegate int GetTabSettingCallback();

        /// <summary>
        /// Slot order of the master games, numbered 0 through 7, with NUM_MASTER_GAMES equal to 8
        /// as the count. These positions are not the ids in MHH_MASTER_GAME_IDS.
        /// </summary>
        private enum MHH_MASTER_GAMES
        {
            MASTER_BASEBALL,
            MASTER_BASKETBALL,
            MASTER_FOOTBALL,
            MASTER_SOCCER,
            MASTER_HOCKEY,
            MASTER_SHOT_CLOCK,
            MASTER_BASEBALL_PC,
            MASTER_GAS_SIGN,
            NUM_MASTER_GAMES
        }

        /// <summary>
        /// These ids differ from the slot numbers above. MASTER_FOOTBALL is slot 2 but FOOTBALL is
        /// 5, and MASTER_BASEBALL_PC is slot 6 but BASEBALL_PC is 15. A cast between the two enums
        /// therefore matches only for baseball and basketball.
        /// </summary>
        private enum MHH_MASTER_GAME_IDS
        {
            BASEBALL = 0,
            BASKETBALL = 1,
            FOOTBALL = 5,
            SOCCER = 7,
            HOCKEY = 8,
            SHOT_CLOCK = 13,
            GAS_SIGN = 14,
            BASEBALL_PC = 15
        }

        /// <summary>
        /// Slot order with a count entry NUM_SLAVE_FUNCTIONS equal to 3. The ids below carry the
        /// same numbers, 0 to 2.
        /// </summary>
        private enum MHH_SLAVE_FUNCTIONS
        {
            SLAVE_SHOT_CLOCK,
            SLAVE_PLAY_CLOCK,
            SLAVE_GAME_CLOCK,
            NUM_SLAVE_FUNCTIONS
        }

        private enum MHH_SLAVE_FUNCTION_IDS
        {
            SHOT_CLOCK,
            PLAY_CLOCK,
            GAME_CLOCK
        }

        private delegate void PopulateVersionPanelCallback(Panel panel, SerialPortConnection connection);

        /// <summary>
        /// Ties a platform name to its checkbox and textbox. Because this is a struct, a copy read
        /// out of a collection or variable is independent, and field changes made on the copy do
        /// not reach the stored value.
        /// </summary>
        private struct RemoteUpdateDevice
        {
            public string PlatformName;
            public CheckBox checkbox;
            public TextBox textbox;
        }

        private delegate void RemovePanelControlsCallback(Panel panelControl);
        private delegate void RichTextBoxAppendHiLiteTextCallback(RichTextBox richBox, Color color, bool isItalic, bool isBold, bool isUnderlined, string text);
        private delegate void RichTextBoxAppendTextCallback(RichTextBox richBox, string text);

        /// <summary>
        /// Expansion configuration command codes, numbered 0 to 30 in declaration order.
        /// </summary>
        public enum SP_EXP_CONFIG_CMDS
        {
            SP_EXP_CONFIG_REQ,
            SP_EXP_CONFIG_SET,
            SP_EXP_CONFIG_QUERY,
            SP_EXP_CONFIG_GROUP,
            SP_EXP_GROUP_QUERY,
            SP_EXP_SET_CONFIGS,
            SP_EXP_GET_CONFIGS,
            SP_EXP_START_READ_QUERY,
            SP_EXP_GET_GROUP_QUERY,
            SP_EXP_GET_LINE_QUERY,
            SP_EXP_WRITE_PAGE_QUERY,
            SP_EXP_READ_PAGE_QUERY,
            SP_EXP_PAGE_UPDATE,
            SP_EXP_PAGE_REQ,
            SP_EXP_SCHEDULE_READ,
            SP_EXP_SCHEDULE_WRITE,
            SP_EXP_SCHEDULE_REQ,
            SP_EXP_SCHEDULE_UPDATE,
            SP_EXP_MESSAGE_FILE_READ,
            SP_EXP_MESSAGE_FILE_WRITE,
            SP_EXP_MESSAGE_REQ,
            SP_EXP_MESSAGE_UPDATE,
            SP_EXP_SET_BRIGHTNESS,
            SP_EXP_SET_AUTO_BRIGHT,
            SP_EXP_SET_CLOCK_FMT,
            SP_EXP_SET_PUMP_TOPPER_SCHEDULE,
            SP_EXP_SET_SYS_FLAGS,
            SP_EXP_MESSAGE_CENTER_SETTINGS,
            SP_EXP_MQTT_SETTINGS,
            SP_EXP_WIFI_SETTINGS_READ,
            SP_EXP_WIFI_SETTINGS_WRITE
        }

        private enum SP_EXP_CONNECTION_STATE
        {
            SP_EXP_FIND_USB_CONNECTION,
            SP_EXP_USB_FIND_EXPANSION,
            SP_EXP_DISCOVER_PORT,
            SP_EXP_FIND_NEXT_PORT,
            SP_EXP_CHECK_PORT,
            SP_EXP_DEVICE_FOUND,
            SP_EXP_DEVICE_NOT_FOUND
        }

        /// <summary>
        /// Backed by byte, so each value from 0 through 14 casts straight to a single byte.
        /// </summary>
        public enum SP_EXP_DIAG_CMDS : byte
        {
            DIAG_WRITE,
            DIAG_READ,
            DIAG_IRQ_READ,
            DIAG_SENSOR_READ,
            DIAG_VERSION_QUERY,
            DIAG_TEST,
            DIAG_DIGIT_TEST,
            DIAG_TELEMITRY,
            DIAG_SCOREBOARD_SETTINGS,
            DIAG_GET_WIFI_STATUS,
            DIAG_GET_IP,
            DIAG_WIFI_TEST,
            DIAG_ESP_UPDATE,
            DIAG_ESP_UPDATE_RESPONSE,
            DIAG_ESP_VERSION
        }

        /// <summary>
        /// Setter signatures that take the control, index or flag plus the value to apply. They are
        /// the counterparts of the getter delegates above.
        /// </summary>
        private delegate void ScrollToBottomOfListBoxCallback(ListBox listBox);
        private delegate void SetAutoProgressBarCallback(int value);
        private delegate void SetAutoVersionProgressBarCallback(int value);
        private delegate void SetFileProgressCallback(int fileIndex, int value);
        private delegate void SetFirmwareDestinationCallback(bool sendToRadio);
        private delegate void SetFirmwareProtocolCallback(bool oldProtocol);
        private delegate void SetLoggedInCallback(bool loggedIn);
        private delegate void SetProgressBarCallback(int value);
        private delegate void SetProgressBarValueCallback(ProgressBar progress, int value);
        private delegate void SetStatusMessageCallback(bool isError, string message);
        private delegate void SetTextBoxTextCallback(TextBox textBox, string text);
        private delegate void SetVersionProgressBarCallback(ProgressBar bar, int value);

        /// <summary>
        /// Calveria update-page slots, in DeviceType order: each value indexes PathNames and DeviceIdArray.
        /// </summary>
        private enum FILE_TASK { ETN, DISPLAY, SCORE, KEYBOARD, HANDHELD, RADIO, MINI_HANDHELD, MINI_HANDHELD3, PORTABLE }

        /// <summary>
        /// Line flags of the gas-sign configuration: 0 for a normal line, 4 for the message-line box.
        /// </summary>
        private enum DOWNLOAD_FLAGS : byte { MESSAGE_LINE = 4 }

        private enum SystemHealthSelections
        {
            GetFileDirectory,
            readIndexFileSelection
        }

        /// <summary>
        /// Choices numbered from 0 in declaration order, so OPEN and NULL_MODE are both 0.
        /// </summary>
        public enum WifiEnc
        {
            OPEN,
            WEP,
            WPA,
            WPA2,
            WPA_WPA2
        }

        public enum WifiModes
        {
            NULL_MODE,
            STATION,
            AP,
            AP_STATION
        }

        public delegate void void_parameter();
    }
}
