using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using System.IO;
using Flurl.Http;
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
        /// timerVersionConnection.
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

        private static byte connectedPlatform;
        private SystemHealthSelections systemHealthSelection = SystemHealthSelections.readIndexFileSelection;

        private bool buildingDirectory = false;
        private FileUploadState fileUploadState = FileUploadState.UPLOADING_NOTHING;

        private int healthFileIndex;
        IndexFile currentIndexFile;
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

        /// <summary>
        /// Eleven is the index of the twelfth caption row.
        /// </summary>
        private const int ARTAFLEX_DEVICES = 11;

        List<string> GroupDataSource;
        List<string> FontDataSource;
        List<GasTrailingTypes> TrailingDataSource;
        List<GasFormatTypes> GasFormatDataSource;
        List<GasFormatTypes> CharacterPanelSize;
        List<GasFormatTypes> FormatDataSource;
        LineControls[] lineControls = new LineControls[MAX_GAS_LINES];
        GroupControls[] groupControls = new GroupControls[ARTAFLEX_DEVICES + 1];
        byte[] previous_format_index = new byte[ARTAFLEX_DEVICES + 1];
        byte[] previous_length_index = new byte[ARTAFLEX_DEVICES + 1];
        byte current_length_format;

        MessageFile messageFile = new MessageFile();
        System.ComponentModel.BindingList<MessageFile> file_id_list = new System.ComponentModel.BindingList<MessageFile>();
        ScheduleFile[] scheduleFiles = new ScheduleFile[3];
        ScheduleItemCreator[] itemCreator = new ScheduleItemCreator[3];
        /// <summary>
        /// The schedule file names on the device, in ScheduleMessageType order.
        /// </summary>
        string[] scheduleFileNames = { "once.mcs", "daily.mcs", "weekly.mcs" };

        Dictionary<byte, string> wifiModeDictionary;
        Dictionary<byte, string> wifiEncDictionary;

        /// <summary>
        /// In rdoGameSelection order. BBPC goes out as baseball with function 1, which
        /// displayConfiguration reads back as BBPC.
        /// </summary>
        MHH_MASTER_GAME_IDS[] masterGameIDsArray = {
            MHH_MASTER_GAME_IDS.BASEBALL, MHH_MASTER_GAME_IDS.BASKETBALL, MHH_MASTER_GAME_IDS.FOOTBALL, MHH_MASTER_GAME_IDS.SOCCER,
            MHH_MASTER_GAME_IDS.HOCKEY, MHH_MASTER_GAME_IDS.SHOT_CLOCK, MHH_MASTER_GAME_IDS.BASEBALL, MHH_MASTER_GAME_IDS.GAS_SIGN };
        MHH_SLAVE_FUNCTION_IDS[] slaveFunctionIDsArray = {
            MHH_SLAVE_FUNCTION_IDS.SHOT_CLOCK, MHH_SLAVE_FUNCTION_IDS.PLAY_CLOCK, MHH_SLAVE_FUNCTION_IDS.GAME_CLOCK };

        /// <summary>
        /// Conversion: the platform a connected device is converted to, the conversion image for
        /// the connected platform in conversion_files/, and the names shown in messages.
        /// </summary>
        Dictionary<DeviceIDs, DeviceIDs> conversionLookup = new Dictionary<DeviceIDs, DeviceIDs>
        {
            {DeviceIDs.Scoreboard, DeviceIDs.STScoreboard}, {DeviceIDs.STScoreboard, DeviceIDs.Scoreboard},
            {DeviceIDs.Keyboard, DeviceIDs.STKeyboard}, {DeviceIDs.STKeyboard, DeviceIDs.Keyboard},
            {DeviceIDs.MiniHandheld3, DeviceIDs.STMHH}, {DeviceIDs.STMHH, DeviceIDs.MiniHandheld3},
            {DeviceIDs.MiniHandheld, DeviceIDs.STKeypadUSB}, {DeviceIDs.STKeypadUSB, DeviceIDs.MiniHandheld},
            {DeviceIDs.STRadio, DeviceIDs.Radio}
        };
        Dictionary<DeviceIDs, string> conversionFiles = new Dictionary<DeviceIDs, string>
        {
            {DeviceIDs.Scoreboard, "Scoreboard Conversion.hex"}, {DeviceIDs.STScoreboard, "ST Scoreboard Conversion.hex"},
            {DeviceIDs.Keyboard, "Keyboard Conversion.hex"}, {DeviceIDs.STKeyboard, "ST Keyboard Conversion.hex"},
            {DeviceIDs.MiniHandheld3, "Mini-Handheld-3 Conversion.hex"}, {DeviceIDs.STMHH, "ST MHH Conversion.hex"},
            {DeviceIDs.MiniHandheld, "Mini-Handheld Conversion.hex"}, {DeviceIDs.STKeypadUSB, "Keypad-USB Conversion.hex"},
            {DeviceIDs.STRadio, "ST Radio Conversion.hex"}
        };
        Dictionary<DeviceIDs, string> devicePlatformLookup = new Dictionary<DeviceIDs, string>
        {
            {DeviceIDs.Radio, "Radio"}, {DeviceIDs.Scoreboard, "Scoreboard"}, {DeviceIDs.Keyboard, "Keyboard"},
            {DeviceIDs.MiniHandheld3, "Mini Handheld 3"}, {DeviceIDs.MiniHandheld, "Mini Handheld"},
            {DeviceIDs.STScoreboard, "ST Scoreboard"}, {DeviceIDs.STKeyboard, "ST Keyboard"},
            {DeviceIDs.STMHH, "ST MHH"}, {DeviceIDs.STKeypadUSB, "ST Keypad USB"}
        };

        DownloadSettings downloadSettings;
        SerialPortSettings serialPortSettings;
        string fenvedorDevicePathName;
        SiteSurvey siteSurvey;
        byte[] networkImage;
        int selectedDeviceIndex = -1;
        int notSetupIndex;
        int alreadySetupIndex;
        bool blnLoggedIn;
        string userEmail;
        string userPassword;

        public DownloadForm(LoaderAccess access)
        {
            downloadSettings = new DownloadSettings
            {
                sendToRadio = Properties.Settings.Default.SendToRadio,
                oldDownloadProtocol = Properties.Settings.Default.OldDownloadProtocol,
                locationRemote = (ConnectionType)Properties.Settings.Default.LocationRemote,
                host = Properties.Settings.Default.HTTPHost,
                port = Properties.Settings.Default.HTTPPort
            };

            // A line's group is one of the MAX_GAS_POSITIONS positions, named as in the position table.
            GroupDataSource = new List<string>();
            for (int i = 1; i <= MAX_GAS_POSITIONS; i++)
            {
                GroupDataSource.Add("Group " + i.ToString());
            }
            FontDataSource = new List<string> { "none" };
            // The end type is the ASCII character shown after a price; 0 shows none.
            TrailingDataSource = new List<GasTrailingTypes> { new GasTrailingTypes(0, "None") };
            for (char c = '0'; c <= '9'; c++)
            {
                TrailingDataSource.Add(new GasTrailingTypes((byte)c, c.ToString()));
            }
            // The one numeric length format the code names: what a numeric position is sent with
            // when none is chosen. As with caption lengths, the label is the number.
            GasFormatDataSource = new List<GasFormatTypes> { new GasFormatTypes(18, "18") };

            // Mode 0 is read back as Ap, so it is not offered.
            wifiModeDictionary = new Dictionary<byte, string>();
            for (byte mode = 1; mode < WifiModeText.Length; mode++)
            {
                wifiModeDictionary.Add(mode, WifiModeText[mode]);
            }
            wifiEncDictionary = new Dictionary<byte, string>();
            for (byte enc = 0; enc < WifiEncText.Length; enc++)
            {
                wifiEncDictionary.Add(enc, WifiEncText[enc]);
            }

            InitializeComponent();

            // Calveria slots follow DeviceType, Semtech slots DeviceTypeSemtech and Pico slots
            // DeviceTypePico; the last Calveria and Semtech slot is the boot block.
            rdoDeviceSelection = new RadioButton[] { rdoETN, rdoDigits, rdoScoreboard, rdoKeyboard, rdoHandheld, rdoRadio,
                rdoMiniHandheld, rdoMiniHandheld3, rdoDataOut, rdoPicoExpansion, rdoArbitraryBlock };
            rdoDeviceSelectionSemtech = new RadioButton[] { rdoETNSemtech, rdoDigitsSemtech, rdoSTRadio, rdoSTScoreboard, rdoSTKeyboard,
                rdoSTKeypadUSB, rdoSTMHH, rdoSTDataOut, rdoPicoSemtech, rdoArbitraryBlockSemtech };

            txtPathName = new TextBox[] { txtETNFile, txtDigitsFile, txtScoreboardFile, txtKeyboardFile, txtHandheldFile, txtRadioFile,
                txtMiniHandheldFile, txtMiniHandheld3File, txtDataOutFile, txtPicoExpansion, txtArbitraryBlockFile };
            txtPathNameSemtech = new TextBox[] { txtETNFileSemtech, txtDigitsFileSemtech, txtSTRadioFile, txtSTScoreboardFile, txtSTKeyboardFile,
                txtSTKeypadUSBFile, txtSTMHHFile, txtSTDataOutFile, txtPicoSemtech, txtArbitraryBlockFileSemtech };
            txtPathNamePico = new TextBox[] { txtPicoAppBox, txtPicoBootBox };

            btnBrowsers = new Button[,] { { btnETNFile, btnDigitsFile, btnScoreboardFile, btnKeyboardFile, btnHandheldFile, btnRadioFile,
                btnMiniHandheldFile, btnMiniHandheld3File, btnDataOutFile, btnPicoExpansion, btnArbitraryBlockFile } };
            btnBrowsersSemtech = new Button[,] { { btnETNFileSemtech, btnDigitsFileSemtech, btnSTRadioFile, btnSTScoreboardFile, btnSTKeyboardFile,
                btnSTKeypadUSBFile, btnSTMHHFile, btnSTDataOutFile, btnPicoSemtech, btnArbitraryBlockFileSemtech } };
            btnBrowsersPico = new Button[,] { { btnPicoApp, btnPicoBoot } };

            lblFileVersions = new Label[,] { { lblETNFileVersion, lblDigitsFileVersion, lblScoreboardFileVersion, lblKeyboardFileVersion,
                lblHandheldFileVersion, lblRadioFileVersion, lblMiniHandheldFileVersion, lblMiniHandheld3FileVersion, lblDataOutFileVersion,
                lblPicoFileVersion, lblArbitraryBlockFileVersion } };
            lblFileVersionsSemtech = new Label[,] { { lblETNFileVersionSemtech, lblDigitsFileVersionSemtech, lblSTRadioFileVersion,
                lblSTScoreboardFileVersion, lblSTKeyboardFileVersion, lblSTKeypadUSBFileVersion, lblSTMHHFileVersion, lblSTDataOutFileVersion,
                lblPicoFileSemtech, lblArbitraryBlockFileVersionSemtech } };
            lblFileVersionsPico = new Label[,] { { lblPicoFile, lblPicoBootFile } };

            lblDeviceVersions = new Label[,] { { lblETNDeviceVersion, lblDigitsDeviceVersion, lblScoreboardDeviceVersion, lblKeyboardDeviceVersion,
                lblHandheldDeviceVersion, lblRadioDeviceVersion, lblMiniHandheldDeviceVersion, lblMiniHandheld3DeviceVersion, lblDataOutDeviceVersion,
                lblPicoDevice, lblArbitraryBlockDeviceVersion } };
            lblDeviceVersionsSemtech = new Label[,] { { lblETNDeviceVersionSemtech, lblDigitsDeviceVersionSemtech, lblSTRadioDeviceVersion,
                lblSTScoreboardDeviceVersion, lblSTKeyboardDeviceVersion, lblSTKeypadUSBDeviceVersion, lblSTMHHDeviceVersion, lblSTDataOutDeviceVersion,
                lblPicoDeviceSemtech, lblArbitraryBlockDeviceVersionSemtech } };
            lblDeviceVersionsPico = new Label[,] { { lblPicoVersion, lblPicoBootVersion } };

            tipFilePaths = new ToolTip[NUMBER_OF_TABS, CALVERIA_DEVICES];
            for (int idx = 0; idx < CALVERIA_DEVICES; ++idx)
            {
                tipFilePaths[0, idx] = new ToolTip();
            }
            tipFilePathsSemtech = new ToolTip[NUMBER_OF_TABS, SEMTECH_DEVICES];
            for (int idx = 0; idx < SEMTECH_DEVICES; ++idx)
            {
                tipFilePathsSemtech[0, idx] = new ToolTip();
            }
            tipFilePathsPico = new ToolTip[NUMBER_OF_TABS, PICO_DEVICES];
            for (int idx = 0; idx < PICO_DEVICES; ++idx)
            {
                tipFilePathsPico[0, idx] = new ToolTip();
            }

            // The automatic page's rows, in DeviceType order.
            progressTextPathName = new ProgressTextBox[] { progressTextAutoETNFile, progressTextAutoDigitsFile, progressTextAutoScoreboardFile,
                progressTextAutoKeyboardFile, progressTextAutoHandheldFile, progressTextAutoRadioFile, progressTextAutoMiniHandheldFile,
                progressTextAutoMiniHandheld3File, progressTextAutoDataOutFile, progressTextAutoRGBFile };
            lblDownloadArrows = new Label[] { lblETNArrow, lblDigitsArrow, lblScoreboardArrow, lblKeyboardArrow, lblHandheldArrow, lblRadioArrow,
                lblMiniHandheldArrow, lblMiniHandheld3Arrow, lblDataOutArrow };
            lblDownloadVersionArrows = new Label[] { lblETNVersionArrow, lblDigitsVersionArrow, lblScoreboardVersionArrow, lblKeyboardVersionArrow,
                lblHandheldVersionArrow, lblRadioVersionArrow, lblMiniHandheldVersionArrow, lblMiniHandheld3VersionArrow, lblDataOutVersionArrow };

            listProgressBars = new List<ProgressBar> { pgrVersionsSemtech, pgrDownloadSemtech };

            // In BOOT_FILE_INDICES_SEMTECH order: the boot paths UpdatePaths writes.
            bootFileSettingTranslatorSemtech = new Func<string>[] {
                () => Properties.Settings.Default.DigitBootHexPathSemtech,
                () => Properties.Settings.Default.ETNBootHexPathSemtech,
                () => Properties.Settings.Default.STRadioBootHexPath,
                () => Properties.Settings.Default.STScoreboardBootHexPath,
                () => Properties.Settings.Default.STKeyboardBootHexPath,
                () => Properties.Settings.Default.STKeypadUSBBootHexPath,
                () => Properties.Settings.Default.STMHHBootHexPath,
                () => Properties.Settings.Default.STDataOutBootHexPath,
                () => Properties.Settings.Default.ExpansionBootPathSemtech };

            // No setting holds a Calveria boot path. The page's one boot file is its boot slot's,
            // for the boot block picked in cboArbitraryBlock.
            bootFileSettingTranslatorCalveria = new Func<string>[(int)BOOT_FILE_INDICES.NUM_BOOT_FILES];
            for (int idx = 0; idx < bootFileSettingTranslatorCalveria.Length; ++idx)
            {
                int bootIndex = idx;
                bootFileSettingTranslatorCalveria[idx] = () => cboArbitraryBlock.SelectedIndex == bootIndex ? txtArbitraryBlockFile.Text : "";
            }

            // Platform bytes per slot; the boot slot's entry is the first boot block, which the
            // boot list's selection replaces wherever the boot slot is used.
            byte[] calveriaBoot = { (byte)DeviceIDs.DigitsBoot, (byte)DeviceIDs.ETNControllerBoot, (byte)DeviceIDs.RadioBoot,
                (byte)DeviceIDs.HandheldBoot, (byte)DeviceIDs.ScoreboardBoot, (byte)DeviceIDs.KeyboardBoot, (byte)DeviceIDs.MiniHandheldBoot,
                (byte)DeviceIDs.MiniHandheld3Boot, (byte)DeviceIDs.DataOutBoot, (byte)DeviceIDs.PicoExpansionBoot };
            byte[] calveriaIds = { (byte)DeviceIDs.ETNController, (byte)DeviceIDs.Digits, (byte)DeviceIDs.Scoreboard, (byte)DeviceIDs.Keyboard,
                (byte)DeviceIDs.Handheld, (byte)DeviceIDs.Radio, (byte)DeviceIDs.MiniHandheld, (byte)DeviceIDs.MiniHandheld3,
                (byte)DeviceIDs.DataOut, (byte)DeviceIDs.PicoExpansionApp, calveriaBoot[0] };
            byte[] semtechBoot = { (byte)DeviceIDs.DigitsBoot, (byte)DeviceIDs.ETNControllerBoot, (byte)DeviceIDs.STRadioBoot,
                (byte)DeviceIDs.STScoreboardBoot, (byte)DeviceIDs.STKeyboardBoot, (byte)DeviceIDs.STKeypadUSBBoot, (byte)DeviceIDs.STMHHBoot,
                (byte)DeviceIDs.STDataOutBoot, (byte)DeviceIDs.PicoExpansionBoot };
            byte[] semtechIds = { (byte)DeviceIDs.ETNController, (byte)DeviceIDs.Digits, (byte)DeviceIDs.STRadio, (byte)DeviceIDs.STScoreboard,
                (byte)DeviceIDs.STKeyboard, (byte)DeviceIDs.STKeypadUSB, (byte)DeviceIDs.STMHH, (byte)DeviceIDs.STDataOut,
                (byte)DeviceIDs.PicoExpansionApp, semtechBoot[0] };
            byte[] picoIds = { (byte)DeviceIDs.PicoExpansionApp, (byte)DeviceIDs.PicoExpansionBoot };

            updateTabDetailsSemtech = new UpdateTabDetails
            {
                TabIndex = (int)TabPageIndices.SemtechUpdate,
                DeviceCount = SEMTECH_DEVICES,
                DeviceSelection = rdoDeviceSelectionSemtech,
                PathNames = txtPathNameSemtech,
                BrowserButtons = btnBrowsersSemtech,
                FileVersions = lblFileVersionsSemtech,
                DeviceVersions = lblDeviceVersionsSemtech,
                ArbitraryBlock = cboArbitraryBlockSemtech,
                BootLabel = lblArbitraryBlockLabelSemtech,
                VersionProgressBar = pgrVersionsSemtech,
                DownloadProgressBar = pgrDownloadSemtech,
                StatusMessage = lblStatusMessageSemtech,
                PlatformTranslator = semtechIds,
                DeviceIdArray = semtechIds,
                BootTranslator = semtechBoot,
                BootIdArray = semtechBoot,
                FileInformation = new FileInformation[SEMTECH_DEVICES],
                DeviceInformation = new DeviceInformation[SEMTECH_DEVICES],
                BootFileTranslator = bootFileSettingTranslatorSemtech,
                BootFileNames = new string[(int)BOOT_FILE_INDICES_SEMTECH.NUM_BOOT_FILES],
                BootFileIndices = Enum.GetValues(typeof(BOOT_FILE_INDICES_SEMTECH))
            };
            updateTabDetailsCalveria = new UpdateTabDetails
            {
                TabIndex = (int)TabPageIndices.ManualTab,
                DeviceCount = CALVERIA_DEVICES,
                DeviceSelection = rdoDeviceSelection,
                PathNames = txtPathName,
                BrowserButtons = btnBrowsers,
                FileVersions = lblFileVersions,
                DeviceVersions = lblDeviceVersions,
                ArbitraryBlock = cboArbitraryBlock,
                BootLabel = lblArbitraryBlockLabel,
                VersionProgressBar = pgrVersions,
                DownloadProgressBar = pgrDownload,
                StatusMessage = lblStatusMessage,
                PlatformTranslator = calveriaIds,
                DeviceIdArray = calveriaIds,
                BootTranslator = calveriaBoot,
                BootIdArray = calveriaBoot,
                FileInformation = new FileInformation[CALVERIA_DEVICES],
                DeviceInformation = new DeviceInformation[CALVERIA_DEVICES],
                BootFileTranslator = bootFileSettingTranslatorCalveria,
                BootFileNames = new string[(int)BOOT_FILE_INDICES.NUM_BOOT_FILES],
                BootFileIndices = Enum.GetValues(typeof(BOOT_FILE_INDICES))
            };
            // The Pico page has no slot radios and no boot list.
            updateTabPico = new UpdateTabDetails
            {
                TabIndex = (int)TabPageIndices.PicoTab,
                DeviceCount = PICO_DEVICES,
                PathNames = txtPathNamePico,
                BrowserButtons = btnBrowsersPico,
                FileVersions = lblFileVersionsPico,
                DeviceVersions = lblDeviceVersionsPico,
                VersionProgressBar = picoProgressBar,
                DownloadProgressBar = picoProgressBar,
                StatusMessage = lblPicoStatus,
                PlatformTranslator = picoIds,
                DeviceIdArray = picoIds,
                FileInformation = new FileInformation[PICO_DEVICES],
                DeviceInformation = new DeviceInformation[PICO_DEVICES]
            };
            currentTab = updateTabDetailsSemtech;

            conversionTabInit();
            InitGasWizardComponents();
            // A position's length list: caption lengths in alpha mode, price formats otherwise.
            CharacterPanelSize = CaptionLengthDataSource;
            FormatDataSource = GasFormatDataSource;
            init_message_editor();
            initScheduleEditor();
            initSpExpConfigs();
            InitRemoteMonitoring();
            InitializeMHHMasterSlave();

            // Each page's saved slot and boot block are checked again. The Semtech page comes
            // last, because checking a slot sets deviceIndex and the Semtech page is current.
            rdoDeviceSelection[Properties.Settings.Default.DeviceSelectionIndex].Checked = true;
            cboArbitraryBlock.SelectedIndex = Properties.Settings.Default.BootCodeBlockSelected;
            deviceIndex = Properties.Settings.Default.DeviceSelectionIndexSemtech;
            rdoDeviceSelectionSemtech[deviceIndex].Checked = true;

            UpdatePaths(UpdateDirection.RestorePaths);
            HiliteControls(updateTabDetailsCalveria);
            HiliteControls(updateTabDetailsSemtech);
            UpdatePathTips();

            SetFirmwareDestination(downloadSettings.sendToRadio);
            SetFirmwareProtocol(downloadSettings.oldDownloadProtocol);
            SetLoggedIn(blnLoggedIn);
        }

        /// <summary>
        /// A device operation locks the download buttons and the tabs until its cleanup, like a
        /// download: a tab change would send its status and progress to another page.
        /// </summary>
        private void genericOperationStart()
        {
            disableDownloadButtons();
        }

        private void genericOperationCleanup()
        {
            enableDownloadButtons();
        }

        private void clear_flash_start()
        {
            genericOperationStart();
        }

        private void clear_flash_cleanup()
        {
            genericOperationCleanup();
        }
    }
}
