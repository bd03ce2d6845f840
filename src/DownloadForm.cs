using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using System.IO;
using Flurl.Http;
using MQTTnet.Protocol;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using IxreNo.Properties;


namespace IxreNo
{
    public partial class DownloadForm : Form,IStatusListener
    {
        /// <summary>
        /// Conversion keeps its own state and operation fields, apart from the other connection
        /// states.
        /// </summary>
        DownloadForm.CONNECTION_STATE conversionConnectionState;
        DeviceIDs toPlatform;
        DeviceIDs fromPlatform;
        ConversionOperation conversionOperation;

        /// <summary>
        /// Sixteen matches the designer's per-line controls, numbered 1 to 16: cboFont, cboGroup,
        /// cbActive and messageLineBox. Changing this number needs matching controls.
        /// </summary>
        const int MAX_GAS_LINES = 16;
        const int MAX_GAS_POSITIONS = 24;

        List<GasFormatTypes> CaptionLengthDataSource;
        ComboBox[] typeBoxes;

        Dictionary<string, uint> typeFlag;
        private MC1HttpClient httpClient;
        private MQTTClient MQTTClient;
        private List<string> subscribed_topics;
        private string SearchTopic;
        private FenvedorMqttClient client;
        /// <summary>
        /// The GUID is kept in braced form, which the Guid(string) constructor accepts.
        /// </summary>
        private const string FENVEDOR_DEVICE_GUID_STRING = "{42CA71EC-CE1C-44c2-82DE-87D8D8FF6C1E}";
        private IntPtr deviceNotificationHandle = new IntPtr(0);
        private bool myDeviceDetected = false;
        private bool fenvedorDeviceDetected = false;
        private string myDevicePathName = "";
        internal DownloadForm frmMy;

        private System.Net.WebClient fenvedorClient;
        private Uri uri;

        /// <summary>
        /// The file and device portions add up to 100. Changing one without the other changes that
        /// total.
        /// </summary>
        private const int FILE_PROGRESS_PORTION = 40;
        private const int DEVICE_PROGRESS_PORTION = 60;

        /// <summary>
        /// Each connection-state field has a timer with a matching name in the designer file, for
        /// example connectionState and timerConnection, or versionConnectionState and
        /// timerVersionConnection. Keep such pairs together when renaming.
        /// </summary>
        private DownloadForm.CONNECTION_STATE connectionState;
        private DownloadForm.CONNECTION_STATE versionConnectionState;
        private DownloadForm.CONNECTION_STATE systemHealthConnectionState;

        private DownloadThread downloadThread;

        private DownloadOptions downloadOptions;

        private SerialPortConnection connection;

        private string[] availableCommPorts;
        private int commPortIndex;

        private DeviceVersionArray deviceVersionArray;

        /// <summary>
        /// These are separate counts and are not derived from one another. Each must be updated by
        /// hand.
        /// </summary>
        private const int NUMBER_OF_DEVICES = 18;
        private const int SEMTECH_DEVICES = 10;
        private const int CALVERIA_DEVICES = 11;
        private const int PICO_DEVICES = 2;
        private const int NUMBER_OF_TABS = 1;
        private int deviceIndex;
        private int attachedIndex;
        private Label label46;
        private Label label47;
        private Label label48;
        private Label label49;
        private Label label50;
        private Label label51;
        private Label label52;
        private Label label53;
        private Label label54;
        private Label label55;
        private Label label56;
        private Label label57;
        private Label label58;
        private Label label59;
        private Label label60;
        private Label label61;
        private Label label62;
        private Label label63;
        private Label label64;
        private Label label65;
        private Label label66;
        private Label label67;
        private Label label68;
        private Label label69;
        private Label label70;
        private Label label71;
        private Label label72;
        private Label label73;
        private Label label74;
        private Label label75;
        private Label label76;
        private Label label77;
        private Label label78;
        private Label label79;
        private Label label80;
        private Label label81;
        private Label label82;
        private Label label83;
        private Label label84;
        private Label label85;
        private Label label86;
        private Label label87;
        private Label label88;
        private Label label89;
        private Label label90;
        private Button btnDownloadAllFirmwareSemtech;

        MC1TelemetryPopup mc1TelemetryPopup = null;
        ScoreboardTelemetryPopup scoreboardTelemetryPopup = null;
        ScoreboardOutputPopup scoreboardOutputPopup = null;
        FenvedorMqttBoard SelectedBoard;
        ScoreboardVersionsPopup versionsPopup = null;
        ScoreboardRSSIPopup rssiPopup = null;
        NetworkWizardPopup networkWizard = null;
        private Dictionary<string, RemoteUpdateDevice> remoteUpdateControls;
        private List<string> remoteMonitoringDiscoveryMask;
        private GroupBox[] scheduleTimes;

        private ToolTip[,] tipFilePaths;
        private ToolTip[,] tipFilePathsSemtech;
        private ToolTip[,] tipFilePathsPico;

        private RadioButton[] rdoDeviceSelection;
        private RadioButton[] rdoDeviceSelectionSemtech;
        private TextBox[] txtPathName;
        private TextBox[] txtPathNameSemtech;
        private TextBox[] txtPathNamePico;
        private ProgressTextBox[] progressTextPathName;
        private Button[,] btnBrowsers;
        private Button[,] btnBrowsersSemtech;
        private Button[,] btnBrowsersPico;
        private Label[,] lblFileVersions;
        private Label[,] lblFileVersionsSemtech;
        private Label[,] lblFileVersionsPico;
        private Label[,] lblDeviceVersions;
        private Label[,] lblDeviceVersionsSemtech;
        private Label[,] lblDeviceVersionsPico;
        private Label[] lblDownloadArrows;
        private Label[] lblDownloadVersionArrows;
        private List<ProgressBar> listProgressBars;

        UpdateTabDetails updateTabPico;
        UpdateTabDetails updateTabDetailsCalveria;
        UpdateTabDetails updateTabDetailsSemtech;
        UpdateTabDetails currentTab;

        Func<string>[] bootFileSettingTranslatorCalveria;
        Func<string>[] bootFileSettingTranslatorSemtech;
        private SP_EXP_CONNECTION_STATE spExpConnectionState;
        private CONNECTION_STATE operationState;
        void_parameter spExpOptStart, spExpOptCleanup, spExpOpt, operationOpt, operationStart, operationCleanup, mhhOperation;
        private bool restart_pico_flag = false;

        FirmwareStatus firmwareStatus;

        /// <summary>
        /// This field is static, so every DownloadForm instance shares one value rather than
        /// keeping its own.
        /// </summary>
        private static byte connectedPlatform;
        private SystemHealthSelections systemHealthSelection = SystemHealthSelections.readIndexFileSelection;

        private bool buildingDirectory = false;
        private FileUploadState fileUploadState = FileUploadState.UPLOADING_NOTHING;

        private int healthFileIndex;
        IndexFile currentIndexFile;
        /// <summary>
        /// As a field, this reader outlives any single method call. Whatever opens it is
        /// responsible for closing it.
        /// </summary>
        System.IO.StreamReader swIndex;

        private DownloadForm.FIRMWARE_UPDATE_STATE firmwareUpdateState = DownloadForm.FIRMWARE_UPDATE_STATE.UPDATE_SUCCESSFUL;
        CONNECTION_STATE configureConnectionState;
        private int stillWaiting;
        uint lastBlockReceived;
        /// <summary>
        /// Download-all keeps two states, one for the first connection and one for reconnection.
        /// Each pairs with its own timer: timerDownloadAllConnection and
        /// timerDownloadAllReconnection.
        /// </summary>
        CONNECTION_STATE downloadAllConnectionState, downloadAllReconnectionState;

        RadioButton[] rdoGameSelection;
        RadioButton[] rdoFunctionSelection;

        private int codeBlockIndex;

        private const int SIMULATION_TIMER_INTERVAL = 1500;
        private const int NO_SERVER_REPLY_COUNT = 150;

        private bool mouseDown;
        CONNECTION_STATE configureMHHConnectionState;
        BORN_ON_CONNECTION_PURPOSE bornOnConnectionPurpose;

        private BORN_ON_CONNECTION_STATE bornOnConnectionState;
        private BornOnData bornOnData;
        bool done;
        private TYPE_OF_SETUP typeOfSetup;
        private bool configurationSuccess;
    }
}
