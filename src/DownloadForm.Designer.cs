using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace IxreNo
{
    partial class DownloadForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new Container();
            mnuStrip = new MenuStrip();
            fileToolStripMenuItem = new ToolStripMenuItem();
            exitToolStripMenuItem = new ToolStripMenuItem();
            toolsToolStripMenuItem = new ToolStripMenuItem();
            clearFilesToolStripMenuItem = new ToolStripMenuItem();
            allToolStripMenuItem = new ToolStripMenuItem();
            eTNToolStripMenuItem = new ToolStripMenuItem();
            eTNToolStripMenuItem1 = new ToolStripMenuItem();
            digitToolStripMenuItem = new ToolStripMenuItem();
            scoreboardToolStripMenuItem = new ToolStripMenuItem();
            picoToolStripMenuItem1 = new ToolStripMenuItem();
            semtechToolStripMenuItem = new ToolStripMenuItem();
            eTNToolStripMenuItem2 = new ToolStripMenuItem();
            picoToolStripMenuItem = new ToolStripMenuItem();
            toolStripESPUpdateSettings = new ToolStripMenuItem();
            loginToolStripMenuItem = new ToolStripMenuItem();
            picoFactoryResetToolStripMenuItem = new ToolStripMenuItem();
            optionsToolStripMenuItem = new ToolStripMenuItem();
            helpToolStripMenuItem = new ToolStripMenuItem();
            aboutToolStripMenuItem = new ToolStripMenuItem();
            statusStrip = new StatusStrip();
            toolStripStatusSendToRadio = new ToolStripStatusLabel();
            toolStripStatusOldProtocol = new ToolStripStatusLabel();
            toolStripStatusLoggedIn = new ToolStripStatusLabel();
            tabUpdates = new TabControl();
            tabSemtechUpdate = new TabPage();
            groupBox2 = new GroupBox();
            label59 = new Label();
            label60 = new Label();
            label56 = new Label();
            lblETNFileVersionSemtech = new Label();
            label46 = new Label();
            lblETNDeviceVersionSemtech = new Label();
            label57 = new Label();
            lblDigitsFileVersionSemtech = new Label();
            label47 = new Label();
            lblDigitsDeviceVersionSemtech = new Label();
            label28 = new Label();
            lblSTRadioFileVersion = new Label();
            label48 = new Label();
            lblSTRadioDeviceVersion = new Label();
            label34 = new Label();
            lblSTScoreboardFileVersion = new Label();
            label49 = new Label();
            lblSTScoreboardDeviceVersion = new Label();
            label33 = new Label();
            lblSTKeyboardFileVersion = new Label();
            label50 = new Label();
            lblSTKeyboardDeviceVersion = new Label();
            label24 = new Label();
            lblSTKeypadUSBFileVersion = new Label();
            label51 = new Label();
            lblSTKeypadUSBDeviceVersion = new Label();
            label8 = new Label();
            lblSTMHHFileVersion = new Label();
            label52 = new Label();
            lblSTMHHDeviceVersion = new Label();
            label15 = new Label();
            lblSTDataOutFileVersion = new Label();
            label53 = new Label();
            lblSTDataOutDeviceVersion = new Label();
            label58 = new Label();
            lblPicoFileSemtech = new Label();
            label54 = new Label();
            lblPicoDeviceSemtech = new Label();
            lblArbitraryBlockLabelSemtech = new Label();
            lblArbitraryBlockFileVersionSemtech = new Label();
            label55 = new Label();
            lblArbitraryBlockDeviceVersionSemtech = new Label();
            btnDownloadAllFirmwareSemtech = new Button();
            btnVersionsSemtech = new Button();
            pgrVersionsSemtech = new ProgressBar();
            pgrDownloadSemtech = new ProgressBar();
            lblStatusMessageSemtech = new Label();
            groupBox3 = new GroupBox();
            rdoETNSemtech = new RadioButton();
            txtETNFileSemtech = new TextBox();
            btnETNFileSemtech = new Button();
            rdoDigitsSemtech = new RadioButton();
            txtDigitsFileSemtech = new TextBox();
            btnDigitsFileSemtech = new Button();
            rdoSTRadio = new RadioButton();
            txtSTRadioFile = new TextBox();
            btnSTRadioFile = new Button();
            rdoSTScoreboard = new RadioButton();
            txtSTScoreboardFile = new TextBox();
            btnSTScoreboardFile = new Button();
            rdoSTKeyboard = new RadioButton();
            txtSTKeyboardFile = new TextBox();
            btnSTKeyboardFile = new Button();
            rdoSTKeypadUSB = new RadioButton();
            txtSTKeypadUSBFile = new TextBox();
            btnSTKeypadUSBFile = new Button();
            rdoSTMHH = new RadioButton();
            txtSTMHHFile = new TextBox();
            btnSTMHHFile = new Button();
            rdoSTDataOut = new RadioButton();
            txtSTDataOutFile = new TextBox();
            btnSTDataOutFile = new Button();
            rdoPicoSemtech = new RadioButton();
            txtPicoSemtech = new TextBox();
            btnPicoSemtech = new Button();
            rdoArbitraryBlockSemtech = new RadioButton();
            txtArbitraryBlockFileSemtech = new TextBox();
            btnArbitraryBlockFileSemtech = new Button();
            cboArbitraryBlockSemtech = new ComboBox();
            btnStartFirmwareDownloadSemtech = new Button();
            tabManualPage = new TabPage();
            grpDownloadFiles = new GroupBox();
            rdoETN = new RadioButton();
            txtETNFile = new TextBox();
            btnETNFile = new Button();
            rdoDigits = new RadioButton();
            txtDigitsFile = new TextBox();
            btnDigitsFile = new Button();
            rdoScoreboard = new RadioButton();
            txtScoreboardFile = new TextBox();
            btnScoreboardFile = new Button();
            rdoKeyboard = new RadioButton();
            txtKeyboardFile = new TextBox();
            btnKeyboardFile = new Button();
            rdoHandheld = new RadioButton();
            txtHandheldFile = new TextBox();
            btnHandheldFile = new Button();
            rdoRadio = new RadioButton();
            txtRadioFile = new TextBox();
            btnRadioFile = new Button();
            rdoMiniHandheld = new RadioButton();
            txtMiniHandheldFile = new TextBox();
            btnMiniHandheldFile = new Button();
            rdoMiniHandheld3 = new RadioButton();
            txtMiniHandheld3File = new TextBox();
            btnMiniHandheld3File = new Button();
            rdoDataOut = new RadioButton();
            txtDataOutFile = new TextBox();
            btnDataOutFile = new Button();
            rdoPicoExpansion = new RadioButton();
            txtPicoExpansion = new TextBox();
            btnPicoExpansion = new Button();
            rdoArbitraryBlock = new RadioButton();
            txtArbitraryBlockFile = new TextBox();
            btnArbitraryBlockFile = new Button();
            cboArbitraryBlock = new ComboBox();
            grpVersionInformation = new GroupBox();
            lblFileVersion = new Label();
            lblDeviceVersion = new Label();
            lblETNLabel = new Label();
            lblETNFileVersion = new Label();
            label61 = new Label();
            lblETNDeviceVersion = new Label();
            lblDigitsLabel = new Label();
            lblDigitsFileVersion = new Label();
            label62 = new Label();
            lblDigitsDeviceVersion = new Label();
            lblScoreboardLabel = new Label();
            lblScoreboardFileVersion = new Label();
            label63 = new Label();
            lblScoreboardDeviceVersion = new Label();
            lblKeyboardLabel = new Label();
            lblKeyboardFileVersion = new Label();
            label64 = new Label();
            lblKeyboardDeviceVersion = new Label();
            lblHandheldLabel = new Label();
            lblHandheldFileVersion = new Label();
            label65 = new Label();
            lblHandheldDeviceVersion = new Label();
            lblRadioLabel = new Label();
            lblRadioFileVersion = new Label();
            label66 = new Label();
            lblRadioDeviceVersion = new Label();
            lblMiniHandheldLabel = new Label();
            lblMiniHandheldFileVersion = new Label();
            label67 = new Label();
            lblMiniHandheldDeviceVersion = new Label();
            lblMiniHandheld3Label = new Label();
            lblMiniHandheld3FileVersion = new Label();
            label68 = new Label();
            lblMiniHandheld3DeviceVersion = new Label();
            lblDataOutLabel = new Label();
            lblDataOutFileVersion = new Label();
            label69 = new Label();
            lblDataOutDeviceVersion = new Label();
            label72 = new Label();
            lblPicoFileVersion = new Label();
            label70 = new Label();
            lblPicoDevice = new Label();
            lblArbitraryBlockLabel = new Label();
            lblArbitraryBlockFileVersion = new Label();
            label71 = new Label();
            lblArbitraryBlockDeviceVersion = new Label();
            btnStartFirmwareDownload = new Button();
            btnDownloadAllFirmware = new Button();
            btnVersions = new Button();
            pgrVersions = new ProgressBar();
            pgrDownload = new ProgressBar();
            lblStatusMessage = new Label();
            tabSystemHealthPage = new TabPage();
            grpAvailableFiles = new GroupBox();
            lstDirectory = new ListBox();
            btnGetFileDirectory = new Button();
            grpFileContents = new GroupBox();
            rtbFileContents = new RichTextBox();
            btnSendFileToServer = new Button();
            btnLastIndexFile = new Button();
            btnGetFileContent = new Button();
            txtIndexFilePath = new TextBox();
            lblSystemHealthStatusMessage = new Label();
            tabBornOnPage = new TabPage();
            groupBox1 = new GroupBox();
            lblSoldToLabel = new Label();
            lblEndCustomerLabel = new Label();
            lblQuoteNumberLabel = new Label();
            lblSalesOrderNumberLabel = new Label();
            lblSerialNumbersLabel = new Label();
            txtSoldTo = new TextBox();
            txtEndCustomer = new TextBox();
            txtQuoteNumber = new TextBox();
            txtSalesOrderNumber = new TextBox();
            lstSerialNumbers = new ListBox();
            btnAddSerialNumber = new Button();
            btnReadBornOnData = new Button();
            btnWriteBornOnData = new Button();
            lblBornOnStatusMessage = new Label();
            tabSetupPage = new TabPage();
            grpSearchOrderNumber = new GroupBox();
            label6 = new Label();
            label4 = new Label();
            txtOrderNumber = new TextBox();
            btnGetOrder = new Button();
            dtShipDate = new DateTimePicker();
            txtSalesOrder = new TextBox();
            grpNotSetup = new GroupBox();
            cboNotSetup = new ComboBox();
            btnSetup = new Button();
            grpSetup = new GroupBox();
            cboAlreadySetup = new ComboBox();
            btnSetupOld = new Button();
            btnTechSetupOld = new Button();
            lstDevices = new ListView();
            rtbNetworkData = new RichTextBox();
            btnReSetup = new Button();
            btnTechSetup = new Button();
            lblDeviceSetupStatus = new Label();
            tabMHHconfig = new TabPage();
            pnlMaster = new Panel();
            rdoMaster = new RadioButton();
            grpMasterGames = new GroupBox();
            rdoBaseball = new RadioButton();
            rdoBasketball = new RadioButton();
            rdoFootball = new RadioButton();
            rdoSoccer = new RadioButton();
            rdoHockey = new RadioButton();
            rdoShotMaster = new RadioButton();
            rdoBBPC = new RadioButton();
            rdoGasSign = new RadioButton();
            pnlSlave = new Panel();
            rdoSlave = new RadioButton();
            grpSlaveFunctions = new GroupBox();
            rdoShotClock = new RadioButton();
            rdoPlayClock = new RadioButton();
            rdoGameClock = new RadioButton();
            txtMHHName = new TextBox();
            btnReadConfiguration = new Button();
            btnConfigure = new Button();
            lblMHHConfigStatusMessage = new Label();
            tabDeviceDetails = new TabPage();
            btnDeviceDetails = new Button();
            btnConvert = new Button();
            richTextBox1 = new RichTextBox();
            conversionProgress = new ProgressBar();
            lblDeviceDetailsStatusMessage = new Label();
            GasSignConfig = new TabPage();
            tabGasControllerSetup = new TabControl();
            LineConfig = new TabPage();
            groupBox5 = new GroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            label40 = new Label();
            label38 = new Label();
            label43 = new Label();
            label44 = new Label();
            label45 = new Label();
            label12 = new Label();
            cbActive1 = new CheckBox();
            cboGroup1 = new ComboBox();
            cboFont1 = new ComboBox();
            nudBrightness1 = new NumericUpDown();
            messageLineBox1 = new CheckBox();
            label13 = new Label();
            cbActive2 = new CheckBox();
            cboGroup2 = new ComboBox();
            cboFont2 = new ComboBox();
            nudBrightness2 = new NumericUpDown();
            messageLineBox2 = new CheckBox();
            label14 = new Label();
            cbActive3 = new CheckBox();
            cboGroup3 = new ComboBox();
            cboFont3 = new ComboBox();
            nudBrightness3 = new NumericUpDown();
            messageLineBox3 = new CheckBox();
            label21 = new Label();
            cbActive4 = new CheckBox();
            cboGroup4 = new ComboBox();
            cboFont4 = new ComboBox();
            nudBrightness4 = new NumericUpDown();
            messageLineBox4 = new CheckBox();
            label22 = new Label();
            cbActive5 = new CheckBox();
            cboGroup5 = new ComboBox();
            cboFont5 = new ComboBox();
            nudBrightness5 = new NumericUpDown();
            messageLineBox5 = new CheckBox();
            label23 = new Label();
            cbActive6 = new CheckBox();
            cboGroup6 = new ComboBox();
            cboFont6 = new ComboBox();
            nudBrightness6 = new NumericUpDown();
            messageLineBox6 = new CheckBox();
            label25 = new Label();
            cbActive7 = new CheckBox();
            cboGroup7 = new ComboBox();
            cboFont7 = new ComboBox();
            nudBrightness7 = new NumericUpDown();
            messageLineBox7 = new CheckBox();
            label26 = new Label();
            cbActive8 = new CheckBox();
            cboGroup8 = new ComboBox();
            cboFont8 = new ComboBox();
            nudBrightness8 = new NumericUpDown();
            messageLineBox8 = new CheckBox();
            label27 = new Label();
            cbActive9 = new CheckBox();
            cboGroup9 = new ComboBox();
            cboFont9 = new ComboBox();
            nudBrightness9 = new NumericUpDown();
            messageLineBox9 = new CheckBox();
            label29 = new Label();
            cbActive10 = new CheckBox();
            cboGroup10 = new ComboBox();
            cboFont10 = new ComboBox();
            nudBrightness10 = new NumericUpDown();
            messageLineBox10 = new CheckBox();
            label30 = new Label();
            cbActive11 = new CheckBox();
            cboGroup11 = new ComboBox();
            cboFont11 = new ComboBox();
            nudBrightness11 = new NumericUpDown();
            messageLineBox11 = new CheckBox();
            label31 = new Label();
            cbActive12 = new CheckBox();
            cboGroup12 = new ComboBox();
            cboFont12 = new ComboBox();
            nudBrightness12 = new NumericUpDown();
            messageLineBox12 = new CheckBox();
            label35 = new Label();
            cbActive13 = new CheckBox();
            cboGroup13 = new ComboBox();
            cboFont13 = new ComboBox();
            messageLineBox13 = new CheckBox();
            label32 = new Label();
            cbActive14 = new CheckBox();
            cboGroup14 = new ComboBox();
            cboFont14 = new ComboBox();
            messageLineBox14 = new CheckBox();
            label11 = new Label();
            cbActive15 = new CheckBox();
            cboGroup15 = new ComboBox();
            cboFont15 = new ComboBox();
            messageLineBox15 = new CheckBox();
            label10 = new Label();
            cbActive16 = new CheckBox();
            cboGroup16 = new ComboBox();
            cboFont16 = new ComboBox();
            messageLineBox16 = new CheckBox();
            btnLineTableRead = new Button();
            btnLineTableWrite = new Button();
            btnReadLineData = new Button();
            btmWriteLineData = new Button();
            PositionConfigPanel = new TabPage();
            dgvPositionConfigs = new DataGridView();
            clmGroup = new DataGridViewTextBoxColumn();
            clmCaption = new DataGridViewCheckBoxColumn();
            clmLeadingZero = new DataGridViewCheckBoxColumn();
            clmEndType = new DataGridViewComboBoxColumn();
            clmLengthFormat = new DataGridViewComboBoxColumn();
            clmCycleCount = new DataGridViewTextBoxColumn();
            clmCycleFreq = new DataGridViewTextBoxColumn();
            clmValueA = new DataGridViewTextBoxColumn();
            clmValueB = new DataGridViewTextBoxColumn();
            clmValueC = new DataGridViewTextBoxColumn();
            MessageFileEditor = new TabPage();
            tableLayoutPanel3 = new TableLayoutPanel();
            label113 = new Label();
            txtMessageFileName = new TextBox();
            label114 = new Label();
            nudLineLength = new NumericUpDown();
            label115 = new Label();
            nudPageCount = new NumericUpDown();
            tableLayoutPanel4 = new TableLayoutPanel();
            label116 = new Label();
            nudCurrentPage = new NumericUpDown();
            label117 = new Label();
            nudBlinkRate = new NumericUpDown();
            Duration = new Label();
            nudDuration = new NumericUpDown();
            tableLayoutPanel2 = new TableLayoutPanel();
            label118 = new Label();
            label119 = new Label();
            label109 = new Label();
            txtPageLine1 = new TextBox();
            cboPageLineType1 = new ComboBox();
            label110 = new Label();
            txtPageLine2 = new TextBox();
            cboPageLineType2 = new ComboBox();
            label111 = new Label();
            txtPageLine3 = new TextBox();
            cboPageLineType3 = new ComboBox();
            label101 = new Label();
            txtPageLine4 = new TextBox();
            cboPageLineType4 = new ComboBox();
            label102 = new Label();
            txtPageLine5 = new TextBox();
            cboPageLineType5 = new ComboBox();
            label94 = new Label();
            txtPageLine6 = new TextBox();
            cboPageLineType6 = new ComboBox();
            Message = new Label();
            label91 = new Label();
            label92 = new Label();
            label93 = new Label();
            lstRemoteFiles = new ListBox();
            btnLoadRemoteList = new Button();
            btnLoadRemote = new Button();
            btnSaveMessageRemote = new Button();
            btnDeleteSelectedMsgFile = new Button();
            btnClearRemoteFiles = new Button();
            btnLoadLocalMessage = new Button();
            btnSaveLocalMessage = new Button();
            button7 = new Button();
            ScheduleEditor = new TabPage();
            groupBox7 = new GroupBox();
            label120 = new Label();
            cboScheduleType = new ComboBox();
            gbOnce = new GroupBox();
            dtpOnceDate = new DateTimePicker();
            dtpOnceTime = new DateTimePicker();
            gbDaily = new GroupBox();
            dtpDailyTime = new DateTimePicker();
            gbWeekly = new GroupBox();
            cboWeeklyDay = new ComboBox();
            dtpWeeklyTime = new DateTimePicker();
            groupBox8 = new GroupBox();
            label121 = new Label();
            cboMessageFile = new ComboBox();
            btnAddScheduleItem = new Button();
            btnUpdateItem = new Button();
            groupBox9 = new GroupBox();
            lstScheduleItems = new ListBox();
            btnRemoveSelected = new Button();
            btnClearSchedule = new Button();
            groupBox10 = new GroupBox();
            btnLoadScheduleLocal = new Button();
            btnSaveScheduleLocal = new Button();
            groupBox11 = new GroupBox();
            btnScheduleLoadRemote = new Button();
            btnSaveScheduleRemote = new Button();
            tabControllerSetup = new TabPage();
            txtGasSerialNumber = new TextBox();
            btnReadGasSerial = new Button();
            btnWriteGasSerial = new Button();
            btnEnableMessageCenterFlag = new Button();
            btnDisableMessageCenterFlag = new Button();
            button1 = new Button();
            button2 = new Button();
            button3 = new Button();
            button4 = new Button();
            button5 = new Button();
            button6 = new Button();
            button8 = new Button();
            groupBox12 = new GroupBox();
            label122 = new Label();
            txtWifiSSID = new TextBox();
            label112 = new Label();
            txtWifiPassword = new TextBox();
            label123 = new Label();
            cboxWifiDeviceType = new ComboBox();
            label124 = new Label();
            cboxWifiSecurity = new ComboBox();
            btnWifiRead = new Button();
            btnWifiWrite = new Button();
            pgrAlsazaGasUpdate = new ProgressBar();
            lblGasSignStatus = new Label();
            PicoConfig = new TabPage();
            groupBox6 = new GroupBox();
            label77 = new Label();
            label78 = new Label();
            label73 = new Label();
            txtPicoAppBox = new TextBox();
            btnPicoApp = new Button();
            lblPicoFile = new Label();
            label75 = new Label();
            lblPicoVersion = new Label();
            label74 = new Label();
            txtPicoBootBox = new TextBox();
            btnPicoBoot = new Button();
            lblPicoBootFile = new Label();
            label76 = new Label();
            lblPicoBootVersion = new Label();
            btnPicoVersion = new Button();
            lblPicoDownload = new Button();
            button10 = new Button();
            picoProgressBar = new ProgressBar();
            groupBox4 = new GroupBox();
            cboSPDigitType = new ComboBox();
            btnSPExpRead = new Button();
            btnSPExpWrite = new Button();
            btnUpdateEsp32 = new Button();
            btnEsp32Version = new Button();
            btnPicoReadCodeFile = new Button();
            txtPicoReadFileChecksum = new TextBox();
            button9 = new Button();
            btnReadLora = new Button();
            btnSwapLora = new Button();
            lblPicoStatus = new Label();
            tabRemoteSetup = new TabPage();
            groupBox14 = new GroupBox();
            label7 = new Label();
            dgvMqttAuth = new DataGridView();
            clmSaved = new DataGridViewCheckBoxColumn();
            clmCustomerId = new DataGridViewTextBoxColumn();
            clmSerialNumber = new DataGridViewTextBoxColumn();
            clmPassword = new DataGridViewTextBoxColumn();
            clmUpdate = new DataGridViewButtonColumn();
            clmupdateScoreboard = new DataGridViewButtonColumn();
            label36 = new Label();
            txtCustomerId = new TextBox();
            label126 = new Label();
            txtMqttUserPassword = new TextBox();
            btnMqttSearch = new Button();
            btnCreateNewMqttUser = new Button();
            btnMqttReadScoreboard = new Button();
            btnClearMqtt = new Button();
            groupBox13 = new GroupBox();
            label128 = new Label();
            cbxRemoteEnv = new ComboBox();
            btnRemoteEnvRead = new Button();
            btnRemoteEnvSend = new Button();
            label129 = new Label();
            txtOTAServer = new TextBox();
            btnOTAServerRead = new Button();
            btnOTAServerWrite = new Button();
            groupBox15 = new GroupBox();
            btnGetWifiState = new Button();
            btnGetIpAddress = new Button();
            btnTestINetConnection = new Button();
            pgrRemoteDiagnostics = new ProgressBar();
            lblRemoteDiagnosticsStatus = new Label();
            tabRemoteMonitor = new TabPage();
            groupBox19 = new GroupBox();
            label42 = new Label();
            txtMQTTUsername = new TextBox();
            lblMqttPassword = new Label();
            txtMQTTPassword = new TextBox();
            btnMQTTLogin = new Button();
            gbxDeviceDiscovery = new GroupBox();
            label39 = new Label();
            txtMQTTClientId = new TextBox();
            btnMQTTFindBoards = new Button();
            label37 = new Label();
            cboMQTTSerialNumber = new ComboBox();
            btnRemoteMonitoringDumpToFile = new Button();
            btnRemoteMonitoringSystemHealthWizard = new Button();
            tclRemoteMonitoringTabs = new TabControl();
            scoreboardOutput = new TabPage();
            scoreboardOutputControl1 = new ScoreboardOutputControl();
            tabLocalNetwork = new TabPage();
            lblDeviceDiscovery = new Label();
            lbxDeviceSelectionMask = new ListBox();
            btnDeviceDiscovery = new Button();
            listView1 = new ListView();
            DeviceName = new ColumnHeader();
            Platform = new ColumnHeader();
            SerialNumber = new ColumnHeader();
            lsvNetworkList = new ListView();
            clmNetName = new ColumnHeader();
            clmNetTag = new ColumnHeader();
            clmNetGame = new ColumnHeader();
            btnReadNetworks = new Button();
            btnReadNetworkOptions = new Button();
            btnRemoteMonitoringNetworkWizard = new Button();
            btnDeleteNetwork = new Button();
            logFiles = new TabPage();
            btnRemoteMonitoringGetServerList = new Button();
            lbxServerLogFiles = new ListBox();
            btnRemoteMonitoringLogFileRead = new Button();
            txtRemoteMonitoringLogFileData = new TextBox();
            listBox2 = new ListBox();
            button22 = new Button();
            firmwareUpdate = new TabPage();
            label79 = new Label();
            cbxRemoteEtnApp = new CheckBox();
            txtRemoteETNApp = new TextBox();
            cbxRemoteEtnBoot = new CheckBox();
            txtRemoteEtnBoot = new TextBox();
            label80 = new Label();
            cbxRemoteDigitApp = new CheckBox();
            txtRemoteDigitApp = new TextBox();
            cbxRemoteDigitBoot = new CheckBox();
            txtRemoteDigitBoot = new TextBox();
            label81 = new Label();
            cbxRemoteStRadioApp = new CheckBox();
            txtRemoteStRadioApp = new TextBox();
            cbxRemoteStRadioBoot = new CheckBox();
            txtRemoteStRadioBoot = new TextBox();
            label82 = new Label();
            cbxRemoteStScoreboardApp = new CheckBox();
            txtRemoteStScoreboardApp = new TextBox();
            cbxRemoteStScoreboardBoot = new CheckBox();
            txtRemoteStScoreboardBoot = new TextBox();
            label83 = new Label();
            cbxRemoteStKeyboardApp = new CheckBox();
            txtRemoteStKeyboardApp = new TextBox();
            cbxRemoteStKeyboardBoot = new CheckBox();
            txtRemoteStKeyboardBoot = new TextBox();
            label84 = new Label();
            cbxRemoteStKeypadUsbApp = new CheckBox();
            txtRemoteStKeypadUsbApp = new TextBox();
            cbxRemoteStKeypadUsbBoot = new CheckBox();
            txtRemoteStKeypadUsbBoot = new TextBox();
            label85 = new Label();
            cbxRemoteStMhhApp = new CheckBox();
            txtRemoteStMhhApp = new TextBox();
            cbxRemoteStMhhBoot = new CheckBox();
            txtRemoteStMhhBoot = new TextBox();
            label86 = new Label();
            cbxRemoteStDataOutApp = new CheckBox();
            txtRemoteStDataOutApp = new TextBox();
            cbxRemoteStDataOutBoot = new CheckBox();
            txtRemoteStDataOutBoot = new TextBox();
            label87 = new Label();
            cbxRemoteMc1App = new CheckBox();
            txtRemoteMc1App = new TextBox();
            cbxRemoteMc1Boot = new CheckBox();
            txtRemoteMc1Boot = new TextBox();
            label88 = new Label();
            txtOTATarget = new TextBox();
            label89 = new Label();
            txtOTAEnv = new TextBox();
            btnRemoteVersionRefresh = new Button();
            btnRemoteUpdate = new Button();
            mc1Settings = new TabPage();
            groupBox18 = new GroupBox();
            label41 = new Label();
            txtMC1UpTime = new TextBox();
            txtMC1Version = new TextBox();
            txtMC1SSID = new TextBox();
            txtMC1IPAddress = new TextBox();
            btnMC1Telimetry = new Button();
            button11 = new Button();
            cboMC1DigitType = new ComboBox();
            btnRefresh = new Button();
            txtPicoSendCommand = new TextBox();
            btnSendPicoCommand = new Button();
            scoreboardSettings = new TabPage();
            groupBox17 = new GroupBox();
            tableLayoutPanel5 = new TableLayoutPanel();
            label97 = new Label();
            txtScoreboardUptime = new TextBox();
            label98 = new Label();
            txtScoreboardName = new TextBox();
            label99 = new Label();
            txtProductLine = new TextBox();
            label95 = new Label();
            txtModelNumber = new TextBox();
            label96 = new Label();
            txtOtaScoreboardVersion = new TextBox();
            btnScoreboardVersionDetails = new Button();
            label103 = new Label();
            txtBoxRemoteMonitoringRssi = new TextBox();
            btnRssiPopup = new Button();
            label105 = new Label();
            txtOTAEtnLength = new TextBox();
            label125 = new Label();
            txtOTANetStatus = new TextBox();
            btnNetStatusDetails = new Button();
            btnScoreboardTelemetryDetails = new Button();
            label104 = new Label();
            txtOtaSetName = new TextBox();
            btnOtaSetName = new Button();
            label100 = new Label();
            cboProductLine = new ComboBox();
            cboModelNumber = new ComboBox();
            label107 = new Label();
            txtETNUpdateLength = new TextBox();
            btnEtnLengthUpdate = new Button();
            label106 = new Label();
            txtSendScoreboardCommand = new TextBox();
            btnSendScoreboardCommand = new Button();
            label108 = new Label();
            textBox9 = new TextBox();
            textBox10 = new TextBox();
            button17 = new Button();
            button19 = new Button();
            button20 = new Button();
            button23 = new Button();
            button24 = new Button();
            progressRemoteMonitoring = new ProgressBar();
            lblRemoteMonitoringStatus = new Label();
            tabAutomaticPage = new TabPage();
            grpAutoDownloadFiles = new GroupBox();
            label5 = new Label();
            lblAutoETN = new Label();
            lblETNArrow = new Label();
            progressTextAutoETNFile = new ProgressTextBox();
            btnAutoETNFile = new Button();
            lblAutoDigits = new Label();
            lblDigitsArrow = new Label();
            progressTextAutoDigitsFile = new ProgressTextBox();
            btnAutoDigitsFile = new Button();
            lblAutoScoreboard = new Label();
            lblScoreboardArrow = new Label();
            progressTextAutoScoreboardFile = new ProgressTextBox();
            btnAutoScoreboardFile = new Button();
            lblAutoKeyboard = new Label();
            lblKeyboardArrow = new Label();
            progressTextAutoKeyboardFile = new ProgressTextBox();
            btnAutoKeyboardFile = new Button();
            lblAutoHandheld = new Label();
            lblHandheldArrow = new Label();
            progressTextAutoHandheldFile = new ProgressTextBox();
            btnAutoHandheldFile = new Button();
            lblAutoRadio = new Label();
            lblRadioArrow = new Label();
            progressTextAutoRadioFile = new ProgressTextBox();
            btnAutoRadioFile = new Button();
            lblAutoMiniHandheld = new Label();
            lblMiniHandheldArrow = new Label();
            progressTextAutoMiniHandheldFile = new ProgressTextBox();
            btnAutoMiniHandheldFile = new Button();
            lblAutoMiniHandheld3Arrow = new Label();
            lblMiniHandheld3Arrow = new Label();
            progressTextAutoMiniHandheld3File = new ProgressTextBox();
            btnAutoMiniHandheld3File = new Button();
            lblAutoDataOutArrow = new Label();
            lblDataOutArrow = new Label();
            progressTextAutoDataOutFile = new ProgressTextBox();
            btnAutoDataOutFile = new Button();
            label90 = new Label();
            progressTextAutoRGBFile = new ProgressTextBox();
            grpAutoVersionInformation = new GroupBox();
            lblAutoFileVersion = new Label();
            lblAutoDeviceVersion = new Label();
            label20 = new Label();
            lblAutoETNFileVersion = new Label();
            lblETNVersionArrow = new Label();
            lblAutoETNDeviceVersion = new Label();
            label19 = new Label();
            lblAutoDigitsFileVersion = new Label();
            lblDigitsVersionArrow = new Label();
            lblAutoDigitsDeviceVersion = new Label();
            label18 = new Label();
            lblAutoScoreboardFileVersion = new Label();
            lblScoreboardVersionArrow = new Label();
            lblAutoScoreboardDeviceVersion = new Label();
            label17 = new Label();
            lblAutoKeyboardFileVersion = new Label();
            lblKeyboardVersionArrow = new Label();
            lblAutoKeyboardDeviceVersion = new Label();
            label16 = new Label();
            lblAutoHandheldFileVersion = new Label();
            lblHandheldVersionArrow = new Label();
            lblAutoHandheldDeviceVersion = new Label();
            label3 = new Label();
            lblAutoRadioFileVersion = new Label();
            lblRadioVersionArrow = new Label();
            lblAutoRadioDeviceVersion = new Label();
            label1 = new Label();
            lblAutoMiniHandheldFileVersion = new Label();
            lblMiniHandheldVersionArrow = new Label();
            lblAutoMiniHandheldDeviceVersion = new Label();
            label2 = new Label();
            lblAutoMiniHandheld3FileVersion = new Label();
            lblMiniHandheld3VersionArrow = new Label();
            lblAutoMiniHandheld3DeviceVersion = new Label();
            label9 = new Label();
            lblAutoDataOutFileVersion = new Label();
            lblDataOutVersionArrow = new Label();
            lblAutoDataOutDeviceVersion = new Label();
            grpUpdateVersions = new GroupBox();
            lblPlatform = new Label();
            lblDeviceVersionLabel = new Label();
            lblServerVersionLabel = new Label();
            lblVersionsLabel = new Label();
            pnlVersions = new Panel();
            grpUpdateProgress = new GroupBox();
            lblCheckForUpdatesLabel = new Label();
            btnCheckForUpdates = new Button();
            rtbUpdateProgress = new RichTextBox();
            pgrUpdateProgress = new ProgressBar();
            btnAutoVersions = new Button();
            btnAutoUpdate = new Button();
            pgrAutoVersions = new ProgressBar();
            pgrAutoDownload = new ProgressBar();
            lblAutoStatusMessage = new Label();
            apiTester = new TabPage();
            label127 = new Label();
            label130 = new Label();
            label131 = new Label();
            label132 = new Label();
            txtGameId = new TextBox();
            txtScore = new TextBox();
            txtValue = new TextBox();
            txtTime = new TextBox();
            cbxRunning = new CheckBox();
            btnStartGame = new Button();
            btnStopGame = new Button();
            button12 = new Button();
            btnSetTime = new Button();
            btnGetScores = new Button();
            btnAPINetwork = new Button();
            txtResponse = new TextBox();
            contextHealthFileContents = new ContextMenuStrip(components);
            toolStripCopy = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            toolStripSelectAll = new ToolStripMenuItem();
            contextSerialNumbersListBox = new ContextMenuStrip(components);
            removeSelectedSerialNumberToolStripMenuItem = new ToolStripMenuItem();
            timerConnection = new Timer(components);
            timerVersionConnection = new Timer(components);
            timerWrite = new Timer(components);
            timerSystemHealthConnection = new Timer(components);
            timerFirmwareUpdates = new Timer(components);
            timerBornOn = new Timer(components);
            timerConfigureConnection = new Timer(components);
            timerDownloadAllConnection = new Timer(components);
            timerDownloadAllReconnection = new Timer(components);
            timerConfigureMHHConnection = new Timer(components);
            timerDeviceDetails = new Timer(components);
            timer1 = new Timer(components);
            conversionTimer = new Timer(components);
            operationTimer = new Timer(components);
            timerSPExp = new Timer(components);
            openFirmwareFileDialog = new OpenFileDialog();
            fileSystemWatcher1 = new System.IO.FileSystemWatcher();
            wifiModesBindingSource = new BindingSource(components);
            wifiModesBindingSource1 = new BindingSource(components);
            bindingSource1 = new BindingSource(components);
            mqttUserClientBindingSource = new BindingSource(components);
            mqttUserClientBindingSource1 = new BindingSource(components);
            mnuStrip.SuspendLayout();
            statusStrip.SuspendLayout();
            tabUpdates.SuspendLayout();
            tabSemtechUpdate.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            tabManualPage.SuspendLayout();
            grpDownloadFiles.SuspendLayout();
            grpVersionInformation.SuspendLayout();
            tabSystemHealthPage.SuspendLayout();
            grpAvailableFiles.SuspendLayout();
            grpFileContents.SuspendLayout();
            tabBornOnPage.SuspendLayout();
            groupBox1.SuspendLayout();
            tabSetupPage.SuspendLayout();
            grpSearchOrderNumber.SuspendLayout();
            grpNotSetup.SuspendLayout();
            grpSetup.SuspendLayout();
            tabMHHconfig.SuspendLayout();
            pnlMaster.SuspendLayout();
            grpMasterGames.SuspendLayout();
            pnlSlave.SuspendLayout();
            grpSlaveFunctions.SuspendLayout();
            tabDeviceDetails.SuspendLayout();
            GasSignConfig.SuspendLayout();
            tabGasControllerSetup.SuspendLayout();
            LineConfig.SuspendLayout();
            groupBox5.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            PositionConfigPanel.SuspendLayout();
            MessageFileEditor.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ScheduleEditor.SuspendLayout();
            groupBox7.SuspendLayout();
            gbOnce.SuspendLayout();
            gbDaily.SuspendLayout();
            gbWeekly.SuspendLayout();
            groupBox8.SuspendLayout();
            groupBox9.SuspendLayout();
            groupBox10.SuspendLayout();
            groupBox11.SuspendLayout();
            tabControllerSetup.SuspendLayout();
            groupBox12.SuspendLayout();
            PicoConfig.SuspendLayout();
            groupBox6.SuspendLayout();
            groupBox4.SuspendLayout();
            tabRemoteSetup.SuspendLayout();
            groupBox14.SuspendLayout();
            groupBox13.SuspendLayout();
            groupBox15.SuspendLayout();
            tabRemoteMonitor.SuspendLayout();
            groupBox19.SuspendLayout();
            gbxDeviceDiscovery.SuspendLayout();
            tclRemoteMonitoringTabs.SuspendLayout();
            scoreboardOutput.SuspendLayout();
            tabLocalNetwork.SuspendLayout();
            logFiles.SuspendLayout();
            firmwareUpdate.SuspendLayout();
            mc1Settings.SuspendLayout();
            groupBox18.SuspendLayout();
            scoreboardSettings.SuspendLayout();
            groupBox17.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            tabAutomaticPage.SuspendLayout();
            grpAutoDownloadFiles.SuspendLayout();
            grpAutoVersionInformation.SuspendLayout();
            grpUpdateVersions.SuspendLayout();
            grpUpdateProgress.SuspendLayout();
            apiTester.SuspendLayout();
            contextHealthFileContents.SuspendLayout();
            contextSerialNumbersListBox.SuspendLayout();
            ((ISupportInitialize)nudBrightness1).BeginInit();
            ((ISupportInitialize)nudBrightness2).BeginInit();
            ((ISupportInitialize)nudBrightness3).BeginInit();
            ((ISupportInitialize)nudBrightness4).BeginInit();
            ((ISupportInitialize)nudBrightness5).BeginInit();
            ((ISupportInitialize)nudBrightness6).BeginInit();
            ((ISupportInitialize)nudBrightness7).BeginInit();
            ((ISupportInitialize)nudBrightness8).BeginInit();
            ((ISupportInitialize)nudBrightness9).BeginInit();
            ((ISupportInitialize)nudBrightness10).BeginInit();
            ((ISupportInitialize)nudBrightness11).BeginInit();
            ((ISupportInitialize)nudBrightness12).BeginInit();
            ((ISupportInitialize)dgvPositionConfigs).BeginInit();
            ((ISupportInitialize)nudLineLength).BeginInit();
            ((ISupportInitialize)nudPageCount).BeginInit();
            ((ISupportInitialize)nudCurrentPage).BeginInit();
            ((ISupportInitialize)nudBlinkRate).BeginInit();
            ((ISupportInitialize)nudDuration).BeginInit();
            ((ISupportInitialize)dgvMqttAuth).BeginInit();
            ((ISupportInitialize)fileSystemWatcher1).BeginInit();
            ((ISupportInitialize)wifiModesBindingSource).BeginInit();
            ((ISupportInitialize)wifiModesBindingSource1).BeginInit();
            ((ISupportInitialize)bindingSource1).BeginInit();
            ((ISupportInitialize)mqttUserClientBindingSource).BeginInit();
            ((ISupportInitialize)mqttUserClientBindingSource1).BeginInit();
            SuspendLayout();
            //
            // mnuStrip
            //
            mnuStrip.Items.AddRange(new ToolStripItem[] { fileToolStripMenuItem, toolsToolStripMenuItem, optionsToolStripMenuItem, helpToolStripMenuItem });
            mnuStrip.Name = "mnuStrip";
            mnuStrip.TabIndex = 2;
            //
            // fileToolStripMenuItem
            //
            fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { exitToolStripMenuItem });
            fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            fileToolStripMenuItem.Text = "&File";
            //
            // exitToolStripMenuItem
            //
            exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            exitToolStripMenuItem.Text = "E&xit";
            exitToolStripMenuItem.Click += exitToolStripMenuItem_Click;
            //
            // toolsToolStripMenuItem
            //
            toolsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { clearFilesToolStripMenuItem, toolStripESPUpdateSettings, picoFactoryResetToolStripMenuItem, loginToolStripMenuItem });
            toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            toolsToolStripMenuItem.Text = "&Tools";
            //
            // clearFilesToolStripMenuItem
            //
            clearFilesToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { allToolStripMenuItem, eTNToolStripMenuItem, semtechToolStripMenuItem });
            clearFilesToolStripMenuItem.Name = "clearFilesToolStripMenuItem";
            clearFilesToolStripMenuItem.Text = "Clear Files";
            //
            // allToolStripMenuItem
            //
            allToolStripMenuItem.Name = "allToolStripMenuItem";
            allToolStripMenuItem.Text = "All";
            //
            // eTNToolStripMenuItem
            //
            eTNToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { eTNToolStripMenuItem1, digitToolStripMenuItem, scoreboardToolStripMenuItem, picoToolStripMenuItem1 });
            eTNToolStripMenuItem.Name = "eTNToolStripMenuItem";
            eTNToolStripMenuItem.Text = "ETN";
            //
            // eTNToolStripMenuItem1
            //
            eTNToolStripMenuItem1.Name = "eTNToolStripMenuItem1";
            eTNToolStripMenuItem1.Text = "ETN";
            //
            // digitToolStripMenuItem
            //
            digitToolStripMenuItem.Name = "digitToolStripMenuItem";
            digitToolStripMenuItem.Text = "Digit";
            //
            // scoreboardToolStripMenuItem
            //
            scoreboardToolStripMenuItem.Name = "scoreboardToolStripMenuItem";
            scoreboardToolStripMenuItem.Text = "Scoreboard";
            //
            // picoToolStripMenuItem1
            //
            picoToolStripMenuItem1.Name = "picoToolStripMenuItem1";
            picoToolStripMenuItem1.Text = "Pico";
            //
            // semtechToolStripMenuItem
            //
            semtechToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { eTNToolStripMenuItem2, picoToolStripMenuItem });
            semtechToolStripMenuItem.Name = "semtechToolStripMenuItem";
            semtechToolStripMenuItem.Text = "Semtech";
            //
            // eTNToolStripMenuItem2
            //
            eTNToolStripMenuItem2.Name = "eTNToolStripMenuItem2";
            eTNToolStripMenuItem2.Text = "ETN";
            //
            // picoToolStripMenuItem
            //
            picoToolStripMenuItem.Name = "picoToolStripMenuItem";
            picoToolStripMenuItem.Text = "Pico";
            //
            // toolStripESPUpdateSettings
            //
            toolStripESPUpdateSettings.Name = "toolStripESPUpdateSettings";
            toolStripESPUpdateSettings.Text = "ESP Update Settings";
            toolStripESPUpdateSettings.Click += toolStripESPUpdateSettings_Click;
            //
            // picoFactoryResetToolStripMenuItem
            //
            picoFactoryResetToolStripMenuItem.Name = "picoFactoryResetToolStripMenuItem";
            picoFactoryResetToolStripMenuItem.Text = "Pico Factory Reset";
            picoFactoryResetToolStripMenuItem.Click += picoFactoryResetToolStripMenuItem_Click;
            //
            // loginToolStripMenuItem
            //
            loginToolStripMenuItem.Name = "loginToolStripMenuItem";
            loginToolStripMenuItem.Text = "Login";
            loginToolStripMenuItem.Click += loginToolStripMenuItem_Click;
            //
            // optionsToolStripMenuItem
            //
            optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            optionsToolStripMenuItem.Text = "&Options";
            optionsToolStripMenuItem.Click += optionsToolStripMenuItem_Click;
            //
            // helpToolStripMenuItem
            //
            helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { aboutToolStripMenuItem });
            helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            helpToolStripMenuItem.Text = "&Help";
            //
            // aboutToolStripMenuItem
            //
            aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            aboutToolStripMenuItem.Text = "&About";
            aboutToolStripMenuItem.Click += aboutToolStripMenuItem_Click;
            //
            // statusStrip
            //
            statusStrip.Items.AddRange(new ToolStripItem[] { toolStripStatusSendToRadio, toolStripStatusOldProtocol, toolStripStatusLoggedIn });
            statusStrip.Name = "statusStrip";
            statusStrip.TabIndex = 1;
            //
            // toolStripStatusSendToRadio
            //
            toolStripStatusSendToRadio.Name = "toolStripStatusSendToRadio";
            toolStripStatusSendToRadio.Text = "Send to Device";
            //
            // toolStripStatusOldProtocol
            //
            toolStripStatusOldProtocol.Name = "toolStripStatusOldProtocol";
            toolStripStatusOldProtocol.Text = "New Protocol";
            //
            // toolStripStatusLoggedIn
            //
            toolStripStatusLoggedIn.Name = "toolStripStatusLoggedIn";
            toolStripStatusLoggedIn.Text = "Not Logged In";
            //
            // tabUpdates
            //
            tabUpdates.Controls.Add(tabSemtechUpdate);
            tabUpdates.Controls.Add(tabManualPage);
            tabUpdates.Controls.Add(tabSystemHealthPage);
            tabUpdates.Controls.Add(tabBornOnPage);
            tabUpdates.Controls.Add(tabSetupPage);
            tabUpdates.Controls.Add(tabMHHconfig);
            tabUpdates.Controls.Add(tabDeviceDetails);
            tabUpdates.Controls.Add(GasSignConfig);
            tabUpdates.Controls.Add(PicoConfig);
            tabUpdates.Controls.Add(tabRemoteSetup);
            tabUpdates.Controls.Add(tabRemoteMonitor);
            tabUpdates.Controls.Add(tabAutomaticPage);
            tabUpdates.Controls.Add(apiTester);
            tabUpdates.Dock = DockStyle.Fill;
            tabUpdates.Name = "tabUpdates";
            tabUpdates.SelectedIndex = 0;
            tabUpdates.TabIndex = 0;
            tabUpdates.SelectedIndexChanged += tabUpdates_SelectedIndexChanged;
            //
            // tabSemtechUpdate
            //
            tabSemtechUpdate.Controls.Add(groupBox2);
            tabSemtechUpdate.Controls.Add(btnDownloadAllFirmwareSemtech);
            tabSemtechUpdate.Controls.Add(btnVersionsSemtech);
            tabSemtechUpdate.Controls.Add(pgrVersionsSemtech);
            tabSemtechUpdate.Controls.Add(pgrDownloadSemtech);
            tabSemtechUpdate.Controls.Add(lblStatusMessageSemtech);
            tabSemtechUpdate.Controls.Add(groupBox3);
            tabSemtechUpdate.Controls.Add(btnStartFirmwareDownloadSemtech);
            tabSemtechUpdate.Name = "tabSemtechUpdate";
            tabSemtechUpdate.TabIndex = 0;
            tabSemtechUpdate.Text = "Semtech Update";
            //
            // groupBox2
            //
            groupBox2.Controls.Add(label59);
            groupBox2.Controls.Add(label60);
            groupBox2.Controls.Add(label56);
            groupBox2.Controls.Add(lblETNFileVersionSemtech);
            groupBox2.Controls.Add(label46);
            groupBox2.Controls.Add(lblETNDeviceVersionSemtech);
            groupBox2.Controls.Add(label57);
            groupBox2.Controls.Add(lblDigitsFileVersionSemtech);
            groupBox2.Controls.Add(label47);
            groupBox2.Controls.Add(lblDigitsDeviceVersionSemtech);
            groupBox2.Controls.Add(label28);
            groupBox2.Controls.Add(lblSTRadioFileVersion);
            groupBox2.Controls.Add(label48);
            groupBox2.Controls.Add(lblSTRadioDeviceVersion);
            groupBox2.Controls.Add(label34);
            groupBox2.Controls.Add(lblSTScoreboardFileVersion);
            groupBox2.Controls.Add(label49);
            groupBox2.Controls.Add(lblSTScoreboardDeviceVersion);
            groupBox2.Controls.Add(label33);
            groupBox2.Controls.Add(lblSTKeyboardFileVersion);
            groupBox2.Controls.Add(label50);
            groupBox2.Controls.Add(lblSTKeyboardDeviceVersion);
            groupBox2.Controls.Add(label24);
            groupBox2.Controls.Add(lblSTKeypadUSBFileVersion);
            groupBox2.Controls.Add(label51);
            groupBox2.Controls.Add(lblSTKeypadUSBDeviceVersion);
            groupBox2.Controls.Add(label8);
            groupBox2.Controls.Add(lblSTMHHFileVersion);
            groupBox2.Controls.Add(label52);
            groupBox2.Controls.Add(lblSTMHHDeviceVersion);
            groupBox2.Controls.Add(label15);
            groupBox2.Controls.Add(lblSTDataOutFileVersion);
            groupBox2.Controls.Add(label53);
            groupBox2.Controls.Add(lblSTDataOutDeviceVersion);
            groupBox2.Controls.Add(label58);
            groupBox2.Controls.Add(lblPicoFileSemtech);
            groupBox2.Controls.Add(label54);
            groupBox2.Controls.Add(lblPicoDeviceSemtech);
            groupBox2.Controls.Add(lblArbitraryBlockLabelSemtech);
            groupBox2.Controls.Add(lblArbitraryBlockFileVersionSemtech);
            groupBox2.Controls.Add(label55);
            groupBox2.Controls.Add(lblArbitraryBlockDeviceVersionSemtech);
            groupBox2.Location = new Point(146, 6);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(384, 322);
            groupBox2.TabIndex = 0;
            groupBox2.Text = "Versions";
            //
            // label59
            //
            label59.AutoSize = true;
            label59.Location = new Point(120, 19);
            label59.Name = "label59";
            label59.Text = "File Version";
            //
            // label60
            //
            label60.AutoSize = true;
            label60.Location = new Point(262, 19);
            label60.Name = "label60";
            label60.Text = "Device Version";
            //
            // label56
            //
            label56.AutoSize = true;
            label56.Location = new Point(10, 40);
            label56.Name = "label56";
            label56.Text = "ETN";
            //
            // lblETNFileVersionSemtech
            //
            lblETNFileVersionSemtech.BorderStyle = BorderStyle.Fixed3D;
            lblETNFileVersionSemtech.Location = new Point(120, 36);
            lblETNFileVersionSemtech.Name = "lblETNFileVersionSemtech";
            lblETNFileVersionSemtech.Size = new Size(110, 20);
            lblETNFileVersionSemtech.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label46
            //
            label46.AutoSize = true;
            label46.Location = new Point(236, 40);
            label46.Name = "label46";
            label46.Text = "\u2192";
            //
            // lblETNDeviceVersionSemtech
            //
            lblETNDeviceVersionSemtech.BorderStyle = BorderStyle.Fixed3D;
            lblETNDeviceVersionSemtech.Location = new Point(262, 36);
            lblETNDeviceVersionSemtech.Name = "lblETNDeviceVersionSemtech";
            lblETNDeviceVersionSemtech.Size = new Size(110, 20);
            lblETNDeviceVersionSemtech.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label57
            //
            label57.AutoSize = true;
            label57.Location = new Point(10, 68);
            label57.Name = "label57";
            label57.Text = "Digits";
            //
            // lblDigitsFileVersionSemtech
            //
            lblDigitsFileVersionSemtech.BorderStyle = BorderStyle.Fixed3D;
            lblDigitsFileVersionSemtech.Location = new Point(120, 64);
            lblDigitsFileVersionSemtech.Name = "lblDigitsFileVersionSemtech";
            lblDigitsFileVersionSemtech.Size = new Size(110, 20);
            lblDigitsFileVersionSemtech.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label47
            //
            label47.AutoSize = true;
            label47.Location = new Point(236, 68);
            label47.Name = "label47";
            label47.Text = "\u2192";
            //
            // lblDigitsDeviceVersionSemtech
            //
            lblDigitsDeviceVersionSemtech.BorderStyle = BorderStyle.Fixed3D;
            lblDigitsDeviceVersionSemtech.Location = new Point(262, 64);
            lblDigitsDeviceVersionSemtech.Name = "lblDigitsDeviceVersionSemtech";
            lblDigitsDeviceVersionSemtech.Size = new Size(110, 20);
            lblDigitsDeviceVersionSemtech.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label28
            //
            label28.AutoSize = true;
            label28.Location = new Point(10, 96);
            label28.Name = "label28";
            label28.Text = "ST Radio";
            //
            // lblSTRadioFileVersion
            //
            lblSTRadioFileVersion.BorderStyle = BorderStyle.Fixed3D;
            lblSTRadioFileVersion.Location = new Point(120, 92);
            lblSTRadioFileVersion.Name = "lblSTRadioFileVersion";
            lblSTRadioFileVersion.Size = new Size(110, 20);
            lblSTRadioFileVersion.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label48
            //
            label48.AutoSize = true;
            label48.Location = new Point(236, 96);
            label48.Name = "label48";
            label48.Text = "\u2192";
            //
            // lblSTRadioDeviceVersion
            //
            lblSTRadioDeviceVersion.BorderStyle = BorderStyle.Fixed3D;
            lblSTRadioDeviceVersion.Location = new Point(262, 92);
            lblSTRadioDeviceVersion.Name = "lblSTRadioDeviceVersion";
            lblSTRadioDeviceVersion.Size = new Size(110, 20);
            lblSTRadioDeviceVersion.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label34
            //
            label34.AutoSize = true;
            label34.Location = new Point(10, 124);
            label34.Name = "label34";
            label34.Text = "ST Scoreboard";
            //
            // lblSTScoreboardFileVersion
            //
            lblSTScoreboardFileVersion.BorderStyle = BorderStyle.Fixed3D;
            lblSTScoreboardFileVersion.Location = new Point(120, 120);
            lblSTScoreboardFileVersion.Name = "lblSTScoreboardFileVersion";
            lblSTScoreboardFileVersion.Size = new Size(110, 20);
            lblSTScoreboardFileVersion.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label49
            //
            label49.AutoSize = true;
            label49.Location = new Point(236, 124);
            label49.Name = "label49";
            label49.Text = "\u2192";
            //
            // lblSTScoreboardDeviceVersion
            //
            lblSTScoreboardDeviceVersion.BorderStyle = BorderStyle.Fixed3D;
            lblSTScoreboardDeviceVersion.Location = new Point(262, 120);
            lblSTScoreboardDeviceVersion.Name = "lblSTScoreboardDeviceVersion";
            lblSTScoreboardDeviceVersion.Size = new Size(110, 20);
            lblSTScoreboardDeviceVersion.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label33
            //
            label33.AutoSize = true;
            label33.Location = new Point(10, 152);
            label33.Name = "label33";
            label33.Text = "ST Keyboard";
            //
            // lblSTKeyboardFileVersion
            //
            lblSTKeyboardFileVersion.BorderStyle = BorderStyle.Fixed3D;
            lblSTKeyboardFileVersion.Location = new Point(120, 148);
            lblSTKeyboardFileVersion.Name = "lblSTKeyboardFileVersion";
            lblSTKeyboardFileVersion.Size = new Size(110, 20);
            lblSTKeyboardFileVersion.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label50
            //
            label50.AutoSize = true;
            label50.Location = new Point(236, 152);
            label50.Name = "label50";
            label50.Text = "\u2192";
            //
            // lblSTKeyboardDeviceVersion
            //
            lblSTKeyboardDeviceVersion.BorderStyle = BorderStyle.Fixed3D;
            lblSTKeyboardDeviceVersion.Location = new Point(262, 148);
            lblSTKeyboardDeviceVersion.Name = "lblSTKeyboardDeviceVersion";
            lblSTKeyboardDeviceVersion.Size = new Size(110, 20);
            lblSTKeyboardDeviceVersion.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label24
            //
            label24.AutoSize = true;
            label24.Location = new Point(10, 180);
            label24.Name = "label24";
            label24.Text = "ST Keypad USB";
            //
            // lblSTKeypadUSBFileVersion
            //
            lblSTKeypadUSBFileVersion.BorderStyle = BorderStyle.Fixed3D;
            lblSTKeypadUSBFileVersion.Location = new Point(120, 176);
            lblSTKeypadUSBFileVersion.Name = "lblSTKeypadUSBFileVersion";
            lblSTKeypadUSBFileVersion.Size = new Size(110, 20);
            lblSTKeypadUSBFileVersion.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label51
            //
            label51.AutoSize = true;
            label51.Location = new Point(236, 180);
            label51.Name = "label51";
            label51.Text = "\u2192";
            //
            // lblSTKeypadUSBDeviceVersion
            //
            lblSTKeypadUSBDeviceVersion.BorderStyle = BorderStyle.Fixed3D;
            lblSTKeypadUSBDeviceVersion.Location = new Point(262, 176);
            lblSTKeypadUSBDeviceVersion.Name = "lblSTKeypadUSBDeviceVersion";
            lblSTKeypadUSBDeviceVersion.Size = new Size(110, 20);
            lblSTKeypadUSBDeviceVersion.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label8
            //
            label8.AutoSize = true;
            label8.Location = new Point(10, 208);
            label8.Name = "label8";
            label8.Text = "ST MHH";
            //
            // lblSTMHHFileVersion
            //
            lblSTMHHFileVersion.BorderStyle = BorderStyle.Fixed3D;
            lblSTMHHFileVersion.Location = new Point(120, 204);
            lblSTMHHFileVersion.Name = "lblSTMHHFileVersion";
            lblSTMHHFileVersion.Size = new Size(110, 20);
            lblSTMHHFileVersion.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label52
            //
            label52.AutoSize = true;
            label52.Location = new Point(236, 208);
            label52.Name = "label52";
            label52.Text = "\u2192";
            //
            // lblSTMHHDeviceVersion
            //
            lblSTMHHDeviceVersion.BorderStyle = BorderStyle.Fixed3D;
            lblSTMHHDeviceVersion.Location = new Point(262, 204);
            lblSTMHHDeviceVersion.Name = "lblSTMHHDeviceVersion";
            lblSTMHHDeviceVersion.Size = new Size(110, 20);
            lblSTMHHDeviceVersion.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label15
            //
            label15.AutoSize = true;
            label15.Location = new Point(10, 236);
            label15.Name = "label15";
            label15.Text = "ST Data Out";
            //
            // lblSTDataOutFileVersion
            //
            lblSTDataOutFileVersion.BorderStyle = BorderStyle.Fixed3D;
            lblSTDataOutFileVersion.Location = new Point(120, 232);
            lblSTDataOutFileVersion.Name = "lblSTDataOutFileVersion";
            lblSTDataOutFileVersion.Size = new Size(110, 20);
            lblSTDataOutFileVersion.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label53
            //
            label53.AutoSize = true;
            label53.Location = new Point(236, 236);
            label53.Name = "label53";
            label53.Text = "\u2192";
            //
            // lblSTDataOutDeviceVersion
            //
            lblSTDataOutDeviceVersion.BorderStyle = BorderStyle.Fixed3D;
            lblSTDataOutDeviceVersion.Location = new Point(262, 232);
            lblSTDataOutDeviceVersion.Name = "lblSTDataOutDeviceVersion";
            lblSTDataOutDeviceVersion.Size = new Size(110, 20);
            lblSTDataOutDeviceVersion.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label58
            //
            label58.AutoSize = true;
            label58.Location = new Point(10, 264);
            label58.Name = "label58";
            label58.Text = "Pico";
            //
            // lblPicoFileSemtech
            //
            lblPicoFileSemtech.BorderStyle = BorderStyle.Fixed3D;
            lblPicoFileSemtech.Location = new Point(120, 260);
            lblPicoFileSemtech.Name = "lblPicoFileSemtech";
            lblPicoFileSemtech.Size = new Size(110, 20);
            lblPicoFileSemtech.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label54
            //
            label54.AutoSize = true;
            label54.Location = new Point(236, 264);
            label54.Name = "label54";
            label54.Text = "\u2192";
            //
            // lblPicoDeviceSemtech
            //
            lblPicoDeviceSemtech.BorderStyle = BorderStyle.Fixed3D;
            lblPicoDeviceSemtech.Location = new Point(262, 260);
            lblPicoDeviceSemtech.Name = "lblPicoDeviceSemtech";
            lblPicoDeviceSemtech.Size = new Size(110, 20);
            lblPicoDeviceSemtech.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lblArbitraryBlockLabelSemtech
            //
            lblArbitraryBlockLabelSemtech.AutoSize = true;
            lblArbitraryBlockLabelSemtech.Location = new Point(10, 292);
            lblArbitraryBlockLabelSemtech.Name = "lblArbitraryBlockLabelSemtech";
            lblArbitraryBlockLabelSemtech.Text = "Boot";
            //
            // lblArbitraryBlockFileVersionSemtech
            //
            lblArbitraryBlockFileVersionSemtech.BorderStyle = BorderStyle.Fixed3D;
            lblArbitraryBlockFileVersionSemtech.Location = new Point(120, 288);
            lblArbitraryBlockFileVersionSemtech.Name = "lblArbitraryBlockFileVersionSemtech";
            lblArbitraryBlockFileVersionSemtech.Size = new Size(110, 20);
            lblArbitraryBlockFileVersionSemtech.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label55
            //
            label55.AutoSize = true;
            label55.Location = new Point(236, 292);
            label55.Name = "label55";
            label55.Text = "\u2192";
            //
            // lblArbitraryBlockDeviceVersionSemtech
            //
            lblArbitraryBlockDeviceVersionSemtech.BorderStyle = BorderStyle.Fixed3D;
            lblArbitraryBlockDeviceVersionSemtech.Location = new Point(262, 288);
            lblArbitraryBlockDeviceVersionSemtech.Name = "lblArbitraryBlockDeviceVersionSemtech";
            lblArbitraryBlockDeviceVersionSemtech.Size = new Size(110, 20);
            lblArbitraryBlockDeviceVersionSemtech.TextAlign = ContentAlignment.MiddleCenter;
            //
            // btnDownloadAllFirmwareSemtech
            //
            btnDownloadAllFirmwareSemtech.Location = new Point(146, 340);
            btnDownloadAllFirmwareSemtech.Name = "btnDownloadAllFirmwareSemtech";
            btnDownloadAllFirmwareSemtech.Size = new Size(192, 40);
            btnDownloadAllFirmwareSemtech.TabIndex = 1;
            btnDownloadAllFirmwareSemtech.Text = "Download All Firmware";
            btnDownloadAllFirmwareSemtech.Click += btnDownloadAllFirmwareSemtech_Click;
            //
            // btnVersionsSemtech
            //
            btnVersionsSemtech.Location = new Point(338, 340);
            btnVersionsSemtech.Name = "btnVersionsSemtech";
            btnVersionsSemtech.Size = new Size(192, 40);
            btnVersionsSemtech.TabIndex = 2;
            btnVersionsSemtech.Text = "Versions";
            btnVersionsSemtech.Click += btnVersionsSemtech_Click;
            //
            // pgrVersionsSemtech
            //
            pgrVersionsSemtech.Location = new Point(146, 392);
            pgrVersionsSemtech.Name = "pgrVersionsSemtech";
            pgrVersionsSemtech.Size = new Size(384, 23);
            pgrVersionsSemtech.TabIndex = 3;
            //
            // pgrDownloadSemtech
            //
            pgrDownloadSemtech.Location = new Point(146, 421);
            pgrDownloadSemtech.Name = "pgrDownloadSemtech";
            pgrDownloadSemtech.Size = new Size(384, 23);
            pgrDownloadSemtech.TabIndex = 4;
            //
            // lblStatusMessageSemtech
            //
            lblStatusMessageSemtech.Location = new Point(146, 456);
            lblStatusMessageSemtech.Name = "lblStatusMessageSemtech";
            lblStatusMessageSemtech.Size = new Size(384, 60);
            //
            // groupBox3
            //
            groupBox3.Controls.Add(rdoETNSemtech);
            groupBox3.Controls.Add(txtETNFileSemtech);
            groupBox3.Controls.Add(btnETNFileSemtech);
            groupBox3.Controls.Add(rdoDigitsSemtech);
            groupBox3.Controls.Add(txtDigitsFileSemtech);
            groupBox3.Controls.Add(btnDigitsFileSemtech);
            groupBox3.Controls.Add(rdoSTRadio);
            groupBox3.Controls.Add(txtSTRadioFile);
            groupBox3.Controls.Add(btnSTRadioFile);
            groupBox3.Controls.Add(rdoSTScoreboard);
            groupBox3.Controls.Add(txtSTScoreboardFile);
            groupBox3.Controls.Add(btnSTScoreboardFile);
            groupBox3.Controls.Add(rdoSTKeyboard);
            groupBox3.Controls.Add(txtSTKeyboardFile);
            groupBox3.Controls.Add(btnSTKeyboardFile);
            groupBox3.Controls.Add(rdoSTKeypadUSB);
            groupBox3.Controls.Add(txtSTKeypadUSBFile);
            groupBox3.Controls.Add(btnSTKeypadUSBFile);
            groupBox3.Controls.Add(rdoSTMHH);
            groupBox3.Controls.Add(txtSTMHHFile);
            groupBox3.Controls.Add(btnSTMHHFile);
            groupBox3.Controls.Add(rdoSTDataOut);
            groupBox3.Controls.Add(txtSTDataOutFile);
            groupBox3.Controls.Add(btnSTDataOutFile);
            groupBox3.Controls.Add(rdoPicoSemtech);
            groupBox3.Controls.Add(txtPicoSemtech);
            groupBox3.Controls.Add(btnPicoSemtech);
            groupBox3.Controls.Add(rdoArbitraryBlockSemtech);
            groupBox3.Controls.Add(txtArbitraryBlockFileSemtech);
            groupBox3.Controls.Add(btnArbitraryBlockFileSemtech);
            groupBox3.Controls.Add(cboArbitraryBlockSemtech);
            groupBox3.Location = new Point(536, 6);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(440, 344);
            groupBox3.TabIndex = 6;
            groupBox3.Text = "Firmware Files";
            //
            // rdoETNSemtech
            //
            rdoETNSemtech.AutoSize = true;
            rdoETNSemtech.Location = new Point(10, 38);
            rdoETNSemtech.Name = "rdoETNSemtech";
            rdoETNSemtech.TabIndex = 0;
            rdoETNSemtech.Text = "ETN";
            //
            // txtETNFileSemtech
            //
            txtETNFileSemtech.Location = new Point(130, 36);
            txtETNFileSemtech.Name = "txtETNFileSemtech";
            txtETNFileSemtech.Size = new Size(220, 20);
            txtETNFileSemtech.TabIndex = 1;
            //
            // btnETNFileSemtech
            //
            btnETNFileSemtech.Location = new Point(356, 35);
            btnETNFileSemtech.Name = "btnETNFileSemtech";
            btnETNFileSemtech.Size = new Size(75, 22);
            btnETNFileSemtech.TabIndex = 2;
            btnETNFileSemtech.Text = "Browse...";
            //
            // rdoDigitsSemtech
            //
            rdoDigitsSemtech.AutoSize = true;
            rdoDigitsSemtech.Location = new Point(10, 66);
            rdoDigitsSemtech.Name = "rdoDigitsSemtech";
            rdoDigitsSemtech.TabIndex = 3;
            rdoDigitsSemtech.Text = "Digits";
            //
            // txtDigitsFileSemtech
            //
            txtDigitsFileSemtech.Location = new Point(130, 64);
            txtDigitsFileSemtech.Name = "txtDigitsFileSemtech";
            txtDigitsFileSemtech.Size = new Size(220, 20);
            txtDigitsFileSemtech.TabIndex = 4;
            //
            // btnDigitsFileSemtech
            //
            btnDigitsFileSemtech.Location = new Point(356, 63);
            btnDigitsFileSemtech.Name = "btnDigitsFileSemtech";
            btnDigitsFileSemtech.Size = new Size(75, 22);
            btnDigitsFileSemtech.TabIndex = 5;
            btnDigitsFileSemtech.Text = "Browse...";
            //
            // rdoSTRadio
            //
            rdoSTRadio.AutoSize = true;
            rdoSTRadio.Location = new Point(10, 94);
            rdoSTRadio.Name = "rdoSTRadio";
            rdoSTRadio.TabIndex = 6;
            rdoSTRadio.Text = "ST Radio";
            //
            // txtSTRadioFile
            //
            txtSTRadioFile.Location = new Point(130, 92);
            txtSTRadioFile.Name = "txtSTRadioFile";
            txtSTRadioFile.Size = new Size(220, 20);
            txtSTRadioFile.TabIndex = 7;
            //
            // btnSTRadioFile
            //
            btnSTRadioFile.Location = new Point(356, 91);
            btnSTRadioFile.Name = "btnSTRadioFile";
            btnSTRadioFile.Size = new Size(75, 22);
            btnSTRadioFile.TabIndex = 8;
            btnSTRadioFile.Text = "Browse...";
            //
            // rdoSTScoreboard
            //
            rdoSTScoreboard.AutoSize = true;
            rdoSTScoreboard.Location = new Point(10, 122);
            rdoSTScoreboard.Name = "rdoSTScoreboard";
            rdoSTScoreboard.TabIndex = 9;
            rdoSTScoreboard.Text = "ST Scoreboard";
            //
            // txtSTScoreboardFile
            //
            txtSTScoreboardFile.Location = new Point(130, 120);
            txtSTScoreboardFile.Name = "txtSTScoreboardFile";
            txtSTScoreboardFile.Size = new Size(220, 20);
            txtSTScoreboardFile.TabIndex = 10;
            //
            // btnSTScoreboardFile
            //
            btnSTScoreboardFile.Location = new Point(356, 119);
            btnSTScoreboardFile.Name = "btnSTScoreboardFile";
            btnSTScoreboardFile.Size = new Size(75, 22);
            btnSTScoreboardFile.TabIndex = 11;
            btnSTScoreboardFile.Text = "Browse...";
            //
            // rdoSTKeyboard
            //
            rdoSTKeyboard.AutoSize = true;
            rdoSTKeyboard.Location = new Point(10, 150);
            rdoSTKeyboard.Name = "rdoSTKeyboard";
            rdoSTKeyboard.TabIndex = 12;
            rdoSTKeyboard.Text = "ST Keyboard";
            //
            // txtSTKeyboardFile
            //
            txtSTKeyboardFile.Location = new Point(130, 148);
            txtSTKeyboardFile.Name = "txtSTKeyboardFile";
            txtSTKeyboardFile.Size = new Size(220, 20);
            txtSTKeyboardFile.TabIndex = 13;
            //
            // btnSTKeyboardFile
            //
            btnSTKeyboardFile.Location = new Point(356, 147);
            btnSTKeyboardFile.Name = "btnSTKeyboardFile";
            btnSTKeyboardFile.Size = new Size(75, 22);
            btnSTKeyboardFile.TabIndex = 14;
            btnSTKeyboardFile.Text = "Browse...";
            //
            // rdoSTKeypadUSB
            //
            rdoSTKeypadUSB.AutoSize = true;
            rdoSTKeypadUSB.Location = new Point(10, 178);
            rdoSTKeypadUSB.Name = "rdoSTKeypadUSB";
            rdoSTKeypadUSB.TabIndex = 15;
            rdoSTKeypadUSB.Text = "ST Keypad USB";
            //
            // txtSTKeypadUSBFile
            //
            txtSTKeypadUSBFile.Location = new Point(130, 176);
            txtSTKeypadUSBFile.Name = "txtSTKeypadUSBFile";
            txtSTKeypadUSBFile.Size = new Size(220, 20);
            txtSTKeypadUSBFile.TabIndex = 16;
            //
            // btnSTKeypadUSBFile
            //
            btnSTKeypadUSBFile.Location = new Point(356, 175);
            btnSTKeypadUSBFile.Name = "btnSTKeypadUSBFile";
            btnSTKeypadUSBFile.Size = new Size(75, 22);
            btnSTKeypadUSBFile.TabIndex = 17;
            btnSTKeypadUSBFile.Text = "Browse...";
            //
            // rdoSTMHH
            //
            rdoSTMHH.AutoSize = true;
            rdoSTMHH.Location = new Point(10, 206);
            rdoSTMHH.Name = "rdoSTMHH";
            rdoSTMHH.TabIndex = 18;
            rdoSTMHH.Text = "ST MHH";
            //
            // txtSTMHHFile
            //
            txtSTMHHFile.Location = new Point(130, 204);
            txtSTMHHFile.Name = "txtSTMHHFile";
            txtSTMHHFile.Size = new Size(220, 20);
            txtSTMHHFile.TabIndex = 19;
            //
            // btnSTMHHFile
            //
            btnSTMHHFile.Location = new Point(356, 203);
            btnSTMHHFile.Name = "btnSTMHHFile";
            btnSTMHHFile.Size = new Size(75, 22);
            btnSTMHHFile.TabIndex = 20;
            btnSTMHHFile.Text = "Browse...";
            //
            // rdoSTDataOut
            //
            rdoSTDataOut.AutoSize = true;
            rdoSTDataOut.Location = new Point(10, 234);
            rdoSTDataOut.Name = "rdoSTDataOut";
            rdoSTDataOut.TabIndex = 21;
            rdoSTDataOut.Text = "ST Data Out";
            //
            // txtSTDataOutFile
            //
            txtSTDataOutFile.Location = new Point(130, 232);
            txtSTDataOutFile.Name = "txtSTDataOutFile";
            txtSTDataOutFile.Size = new Size(220, 20);
            txtSTDataOutFile.TabIndex = 22;
            //
            // btnSTDataOutFile
            //
            btnSTDataOutFile.Location = new Point(356, 231);
            btnSTDataOutFile.Name = "btnSTDataOutFile";
            btnSTDataOutFile.Size = new Size(75, 22);
            btnSTDataOutFile.TabIndex = 23;
            btnSTDataOutFile.Text = "Browse...";
            //
            // rdoPicoSemtech
            //
            rdoPicoSemtech.AutoSize = true;
            rdoPicoSemtech.Location = new Point(10, 262);
            rdoPicoSemtech.Name = "rdoPicoSemtech";
            rdoPicoSemtech.TabIndex = 24;
            rdoPicoSemtech.Text = "Pico";
            //
            // txtPicoSemtech
            //
            txtPicoSemtech.Location = new Point(130, 260);
            txtPicoSemtech.Name = "txtPicoSemtech";
            txtPicoSemtech.Size = new Size(220, 20);
            txtPicoSemtech.TabIndex = 25;
            //
            // btnPicoSemtech
            //
            btnPicoSemtech.Location = new Point(356, 259);
            btnPicoSemtech.Name = "btnPicoSemtech";
            btnPicoSemtech.Size = new Size(75, 22);
            btnPicoSemtech.TabIndex = 26;
            btnPicoSemtech.Text = "Browse...";
            //
            // rdoArbitraryBlockSemtech
            //
            rdoArbitraryBlockSemtech.AutoSize = true;
            rdoArbitraryBlockSemtech.Location = new Point(10, 290);
            rdoArbitraryBlockSemtech.Name = "rdoArbitraryBlockSemtech";
            rdoArbitraryBlockSemtech.TabIndex = 27;
            rdoArbitraryBlockSemtech.Text = "Boot";
            //
            // txtArbitraryBlockFileSemtech
            //
            txtArbitraryBlockFileSemtech.Location = new Point(130, 288);
            txtArbitraryBlockFileSemtech.Name = "txtArbitraryBlockFileSemtech";
            txtArbitraryBlockFileSemtech.Size = new Size(220, 20);
            txtArbitraryBlockFileSemtech.TabIndex = 28;
            //
            // btnArbitraryBlockFileSemtech
            //
            btnArbitraryBlockFileSemtech.Location = new Point(356, 287);
            btnArbitraryBlockFileSemtech.Name = "btnArbitraryBlockFileSemtech";
            btnArbitraryBlockFileSemtech.Size = new Size(75, 22);
            btnArbitraryBlockFileSemtech.TabIndex = 29;
            btnArbitraryBlockFileSemtech.Text = "Browse...";
            //
            // cboArbitraryBlockSemtech
            //
            cboArbitraryBlockSemtech.DropDownStyle = ComboBoxStyle.DropDownList;
            cboArbitraryBlockSemtech.Items.AddRange(new object[] { "Digits", "ETN", "ST Radio", "ST Scoreboard", "ST Keyboard", "ST Keypad USB", "ST MHH", "ST Data Out", "SP Expansion" });
            cboArbitraryBlockSemtech.Location = new Point(130, 316);
            cboArbitraryBlockSemtech.Name = "cboArbitraryBlockSemtech";
            cboArbitraryBlockSemtech.Size = new Size(220, 21);
            cboArbitraryBlockSemtech.TabIndex = 30;
            //
            // btnStartFirmwareDownloadSemtech
            //
            btnStartFirmwareDownloadSemtech.Location = new Point(536, 362);
            btnStartFirmwareDownloadSemtech.Name = "btnStartFirmwareDownloadSemtech";
            btnStartFirmwareDownloadSemtech.Size = new Size(440, 40);
            btnStartFirmwareDownloadSemtech.TabIndex = 7;
            btnStartFirmwareDownloadSemtech.Text = "Download Selected File";
            btnStartFirmwareDownloadSemtech.Click += btnStartFirmwareDownloadSemtech_Click;
            //
            // tabManualPage
            //
            tabManualPage.Controls.Add(grpDownloadFiles);
            tabManualPage.Controls.Add(grpVersionInformation);
            tabManualPage.Controls.Add(btnStartFirmwareDownload);
            tabManualPage.Controls.Add(btnDownloadAllFirmware);
            tabManualPage.Controls.Add(btnVersions);
            tabManualPage.Controls.Add(pgrVersions);
            tabManualPage.Controls.Add(pgrDownload);
            tabManualPage.Controls.Add(lblStatusMessage);
            tabManualPage.Name = "tabManualPage";
            tabManualPage.TabIndex = 1;
            tabManualPage.Text = "Manual Update";
            //
            // grpDownloadFiles
            //
            grpDownloadFiles.Controls.Add(rdoETN);
            grpDownloadFiles.Controls.Add(txtETNFile);
            grpDownloadFiles.Controls.Add(btnETNFile);
            grpDownloadFiles.Controls.Add(rdoDigits);
            grpDownloadFiles.Controls.Add(txtDigitsFile);
            grpDownloadFiles.Controls.Add(btnDigitsFile);
            grpDownloadFiles.Controls.Add(rdoScoreboard);
            grpDownloadFiles.Controls.Add(txtScoreboardFile);
            grpDownloadFiles.Controls.Add(btnScoreboardFile);
            grpDownloadFiles.Controls.Add(rdoKeyboard);
            grpDownloadFiles.Controls.Add(txtKeyboardFile);
            grpDownloadFiles.Controls.Add(btnKeyboardFile);
            grpDownloadFiles.Controls.Add(rdoHandheld);
            grpDownloadFiles.Controls.Add(txtHandheldFile);
            grpDownloadFiles.Controls.Add(btnHandheldFile);
            grpDownloadFiles.Controls.Add(rdoRadio);
            grpDownloadFiles.Controls.Add(txtRadioFile);
            grpDownloadFiles.Controls.Add(btnRadioFile);
            grpDownloadFiles.Controls.Add(rdoMiniHandheld);
            grpDownloadFiles.Controls.Add(txtMiniHandheldFile);
            grpDownloadFiles.Controls.Add(btnMiniHandheldFile);
            grpDownloadFiles.Controls.Add(rdoMiniHandheld3);
            grpDownloadFiles.Controls.Add(txtMiniHandheld3File);
            grpDownloadFiles.Controls.Add(btnMiniHandheld3File);
            grpDownloadFiles.Controls.Add(rdoDataOut);
            grpDownloadFiles.Controls.Add(txtDataOutFile);
            grpDownloadFiles.Controls.Add(btnDataOutFile);
            grpDownloadFiles.Controls.Add(rdoPicoExpansion);
            grpDownloadFiles.Controls.Add(txtPicoExpansion);
            grpDownloadFiles.Controls.Add(btnPicoExpansion);
            grpDownloadFiles.Controls.Add(rdoArbitraryBlock);
            grpDownloadFiles.Controls.Add(txtArbitraryBlockFile);
            grpDownloadFiles.Controls.Add(btnArbitraryBlockFile);
            grpDownloadFiles.Controls.Add(cboArbitraryBlock);
            grpDownloadFiles.Location = new Point(6, 6);
            grpDownloadFiles.Name = "grpDownloadFiles";
            grpDownloadFiles.Size = new Size(440, 372);
            grpDownloadFiles.TabIndex = 0;
            grpDownloadFiles.Text = "Firmware Files";
            //
            // rdoETN
            //
            rdoETN.AutoSize = true;
            rdoETN.Location = new Point(10, 38);
            rdoETN.Name = "rdoETN";
            rdoETN.TabIndex = 0;
            rdoETN.Text = "ETN";
            rdoETN.Click += rdoETN_Click;
            //
            // txtETNFile
            //
            txtETNFile.Location = new Point(130, 36);
            txtETNFile.Name = "txtETNFile";
            txtETNFile.Size = new Size(220, 20);
            txtETNFile.TabIndex = 1;
            txtETNFile.TextChanged += txtETNFile_TextChanged;
            //
            // btnETNFile
            //
            btnETNFile.Location = new Point(356, 35);
            btnETNFile.Name = "btnETNFile";
            btnETNFile.Size = new Size(75, 22);
            btnETNFile.TabIndex = 2;
            btnETNFile.Text = "Browse...";
            btnETNFile.Click += btnETNFile_Click;
            //
            // rdoDigits
            //
            rdoDigits.AutoSize = true;
            rdoDigits.Location = new Point(10, 66);
            rdoDigits.Name = "rdoDigits";
            rdoDigits.TabIndex = 3;
            rdoDigits.Text = "Digits";
            rdoDigits.Click += rdoDigits_Click;
            //
            // txtDigitsFile
            //
            txtDigitsFile.Location = new Point(130, 64);
            txtDigitsFile.Name = "txtDigitsFile";
            txtDigitsFile.Size = new Size(220, 20);
            txtDigitsFile.TabIndex = 4;
            txtDigitsFile.TextChanged += txtDigitsFile_TextChanged;
            //
            // btnDigitsFile
            //
            btnDigitsFile.Location = new Point(356, 63);
            btnDigitsFile.Name = "btnDigitsFile";
            btnDigitsFile.Size = new Size(75, 22);
            btnDigitsFile.TabIndex = 5;
            btnDigitsFile.Text = "Browse...";
            btnDigitsFile.Click += btnDigitsFile_Click;
            //
            // rdoScoreboard
            //
            rdoScoreboard.AutoSize = true;
            rdoScoreboard.Location = new Point(10, 94);
            rdoScoreboard.Name = "rdoScoreboard";
            rdoScoreboard.TabIndex = 6;
            rdoScoreboard.Text = "Scoreboard";
            rdoScoreboard.Click += rdoScoreboard_Click;
            //
            // txtScoreboardFile
            //
            txtScoreboardFile.Location = new Point(130, 92);
            txtScoreboardFile.Name = "txtScoreboardFile";
            txtScoreboardFile.Size = new Size(220, 20);
            txtScoreboardFile.TabIndex = 7;
            txtScoreboardFile.TextChanged += txtScoreboardFile_TextChanged;
            //
            // btnScoreboardFile
            //
            btnScoreboardFile.Location = new Point(356, 91);
            btnScoreboardFile.Name = "btnScoreboardFile";
            btnScoreboardFile.Size = new Size(75, 22);
            btnScoreboardFile.TabIndex = 8;
            btnScoreboardFile.Text = "Browse...";
            btnScoreboardFile.Click += btnScoreboardFile_Click;
            //
            // rdoKeyboard
            //
            rdoKeyboard.AutoSize = true;
            rdoKeyboard.Location = new Point(10, 122);
            rdoKeyboard.Name = "rdoKeyboard";
            rdoKeyboard.TabIndex = 9;
            rdoKeyboard.Text = "Keyboard";
            rdoKeyboard.Click += rdoKeyboard_Click;
            //
            // txtKeyboardFile
            //
            txtKeyboardFile.Location = new Point(130, 120);
            txtKeyboardFile.Name = "txtKeyboardFile";
            txtKeyboardFile.Size = new Size(220, 20);
            txtKeyboardFile.TabIndex = 10;
            txtKeyboardFile.TextChanged += txtKeyboardFile_TextChanged;
            //
            // btnKeyboardFile
            //
            btnKeyboardFile.Location = new Point(356, 119);
            btnKeyboardFile.Name = "btnKeyboardFile";
            btnKeyboardFile.Size = new Size(75, 22);
            btnKeyboardFile.TabIndex = 11;
            btnKeyboardFile.Text = "Browse...";
            btnKeyboardFile.Click += btnKeyboardFile_Click;
            //
            // rdoHandheld
            //
            rdoHandheld.AutoSize = true;
            rdoHandheld.Location = new Point(10, 150);
            rdoHandheld.Name = "rdoHandheld";
            rdoHandheld.TabIndex = 12;
            rdoHandheld.Text = "Handheld";
            rdoHandheld.Click += rdoHandheld_Click;
            //
            // txtHandheldFile
            //
            txtHandheldFile.Location = new Point(130, 148);
            txtHandheldFile.Name = "txtHandheldFile";
            txtHandheldFile.Size = new Size(220, 20);
            txtHandheldFile.TabIndex = 13;
            txtHandheldFile.TextChanged += txtHandheldFile_TextChanged;
            //
            // btnHandheldFile
            //
            btnHandheldFile.Location = new Point(356, 147);
            btnHandheldFile.Name = "btnHandheldFile";
            btnHandheldFile.Size = new Size(75, 22);
            btnHandheldFile.TabIndex = 14;
            btnHandheldFile.Text = "Browse...";
            btnHandheldFile.Click += btnHandheldFile_Click;
            //
            // rdoRadio
            //
            rdoRadio.AutoSize = true;
            rdoRadio.Location = new Point(10, 178);
            rdoRadio.Name = "rdoRadio";
            rdoRadio.TabIndex = 15;
            rdoRadio.Text = "Radio";
            rdoRadio.CheckedChanged += rdoRadio_CheckedChanged;
            //
            // txtRadioFile
            //
            txtRadioFile.Location = new Point(130, 176);
            txtRadioFile.Name = "txtRadioFile";
            txtRadioFile.Size = new Size(220, 20);
            txtRadioFile.TabIndex = 16;
            txtRadioFile.TextChanged += txtRadioFile_TextChanged;
            //
            // btnRadioFile
            //
            btnRadioFile.Location = new Point(356, 175);
            btnRadioFile.Name = "btnRadioFile";
            btnRadioFile.Size = new Size(75, 22);
            btnRadioFile.TabIndex = 17;
            btnRadioFile.Text = "Browse...";
            btnRadioFile.Click += btnRadioFile_Click;
            //
            // rdoMiniHandheld
            //
            rdoMiniHandheld.AutoSize = true;
            rdoMiniHandheld.Location = new Point(10, 206);
            rdoMiniHandheld.Name = "rdoMiniHandheld";
            rdoMiniHandheld.TabIndex = 18;
            rdoMiniHandheld.Text = "Mini Handheld";
            rdoMiniHandheld.CheckedChanged += rdoMiniHandheld_CheckedChanged;
            //
            // txtMiniHandheldFile
            //
            txtMiniHandheldFile.Location = new Point(130, 204);
            txtMiniHandheldFile.Name = "txtMiniHandheldFile";
            txtMiniHandheldFile.Size = new Size(220, 20);
            txtMiniHandheldFile.TabIndex = 19;
            txtMiniHandheldFile.TextChanged += txtMiniHandheldFile_TextChanged;
            //
            // btnMiniHandheldFile
            //
            btnMiniHandheldFile.Location = new Point(356, 203);
            btnMiniHandheldFile.Name = "btnMiniHandheldFile";
            btnMiniHandheldFile.Size = new Size(75, 22);
            btnMiniHandheldFile.TabIndex = 20;
            btnMiniHandheldFile.Text = "Browse...";
            btnMiniHandheldFile.Click += btnMiniHandheldFile_Click;
            //
            // rdoMiniHandheld3
            //
            rdoMiniHandheld3.AutoSize = true;
            rdoMiniHandheld3.Location = new Point(10, 234);
            rdoMiniHandheld3.Name = "rdoMiniHandheld3";
            rdoMiniHandheld3.TabIndex = 21;
            rdoMiniHandheld3.Text = "Mini Handheld 3";
            rdoMiniHandheld3.CheckedChanged += rdoMiniHandheld3_CheckedChanged;
            //
            // txtMiniHandheld3File
            //
            txtMiniHandheld3File.Location = new Point(130, 232);
            txtMiniHandheld3File.Name = "txtMiniHandheld3File";
            txtMiniHandheld3File.Size = new Size(220, 20);
            txtMiniHandheld3File.TabIndex = 22;
            txtMiniHandheld3File.TextChanged += txtMiniHandheld3File_TextChanged;
            //
            // btnMiniHandheld3File
            //
            btnMiniHandheld3File.Location = new Point(356, 231);
            btnMiniHandheld3File.Name = "btnMiniHandheld3File";
            btnMiniHandheld3File.Size = new Size(75, 22);
            btnMiniHandheld3File.TabIndex = 23;
            btnMiniHandheld3File.Text = "Browse...";
            btnMiniHandheld3File.Click += btnMiniHandheld3File_Click;
            //
            // rdoDataOut
            //
            rdoDataOut.AutoSize = true;
            rdoDataOut.Location = new Point(10, 262);
            rdoDataOut.Name = "rdoDataOut";
            rdoDataOut.TabIndex = 24;
            rdoDataOut.Text = "Data Out";
            rdoDataOut.CheckedChanged += rdoRadio_CheckedChanged;
            //
            // txtDataOutFile
            //
            txtDataOutFile.Location = new Point(130, 260);
            txtDataOutFile.Name = "txtDataOutFile";
            txtDataOutFile.Size = new Size(220, 20);
            txtDataOutFile.TabIndex = 25;
            //
            // btnDataOutFile
            //
            btnDataOutFile.Location = new Point(356, 259);
            btnDataOutFile.Name = "btnDataOutFile";
            btnDataOutFile.Size = new Size(75, 22);
            btnDataOutFile.TabIndex = 26;
            btnDataOutFile.Text = "Browse...";
            btnDataOutFile.Click += btnPortableFile_Click;
            //
            // rdoPicoExpansion
            //
            rdoPicoExpansion.AutoSize = true;
            rdoPicoExpansion.Location = new Point(10, 290);
            rdoPicoExpansion.Name = "rdoPicoExpansion";
            rdoPicoExpansion.TabIndex = 27;
            rdoPicoExpansion.Text = "Pico Expansion";
            rdoPicoExpansion.CheckedChanged += rdoRadio_CheckedChanged;
            //
            // txtPicoExpansion
            //
            txtPicoExpansion.Location = new Point(130, 288);
            txtPicoExpansion.Name = "txtPicoExpansion";
            txtPicoExpansion.Size = new Size(220, 20);
            txtPicoExpansion.TabIndex = 28;
            //
            // btnPicoExpansion
            //
            btnPicoExpansion.Location = new Point(356, 287);
            btnPicoExpansion.Name = "btnPicoExpansion";
            btnPicoExpansion.Size = new Size(75, 22);
            btnPicoExpansion.TabIndex = 29;
            btnPicoExpansion.Text = "Browse...";
            //
            // rdoArbitraryBlock
            //
            rdoArbitraryBlock.AutoSize = true;
            rdoArbitraryBlock.Location = new Point(10, 318);
            rdoArbitraryBlock.Name = "rdoArbitraryBlock";
            rdoArbitraryBlock.TabIndex = 30;
            rdoArbitraryBlock.Text = "Boot";
            rdoArbitraryBlock.CheckedChanged += rdoArbitraryBlock_CheckedChanged;
            //
            // txtArbitraryBlockFile
            //
            txtArbitraryBlockFile.Location = new Point(130, 316);
            txtArbitraryBlockFile.Name = "txtArbitraryBlockFile";
            txtArbitraryBlockFile.Size = new Size(220, 20);
            txtArbitraryBlockFile.TabIndex = 31;
            txtArbitraryBlockFile.TextChanged += txtArbitraryBlockFile_TextChanged;
            //
            // btnArbitraryBlockFile
            //
            btnArbitraryBlockFile.Location = new Point(356, 315);
            btnArbitraryBlockFile.Name = "btnArbitraryBlockFile";
            btnArbitraryBlockFile.Size = new Size(75, 22);
            btnArbitraryBlockFile.TabIndex = 32;
            btnArbitraryBlockFile.Text = "Browse...";
            btnArbitraryBlockFile.Click += btnArbitraryBlockFile_Click;
            //
            // cboArbitraryBlock
            //
            cboArbitraryBlock.DropDownStyle = ComboBoxStyle.DropDownList;
            cboArbitraryBlock.Items.AddRange(new object[] { "Digits", "ETN", "Radio", "Keypad", "Scoreboard", "Keyboard", "MHH", "MHH3", "Data Out", "SP Expansion" });
            cboArbitraryBlock.Location = new Point(130, 344);
            cboArbitraryBlock.Name = "cboArbitraryBlock";
            cboArbitraryBlock.Size = new Size(220, 21);
            cboArbitraryBlock.TabIndex = 33;
            cboArbitraryBlock.SelectedIndexChanged += cboArbitraryBlock_SelectedIndexChanged;
            //
            // grpVersionInformation
            //
            grpVersionInformation.Controls.Add(lblFileVersion);
            grpVersionInformation.Controls.Add(lblDeviceVersion);
            grpVersionInformation.Controls.Add(lblETNLabel);
            grpVersionInformation.Controls.Add(lblETNFileVersion);
            grpVersionInformation.Controls.Add(label61);
            grpVersionInformation.Controls.Add(lblETNDeviceVersion);
            grpVersionInformation.Controls.Add(lblDigitsLabel);
            grpVersionInformation.Controls.Add(lblDigitsFileVersion);
            grpVersionInformation.Controls.Add(label62);
            grpVersionInformation.Controls.Add(lblDigitsDeviceVersion);
            grpVersionInformation.Controls.Add(lblScoreboardLabel);
            grpVersionInformation.Controls.Add(lblScoreboardFileVersion);
            grpVersionInformation.Controls.Add(label63);
            grpVersionInformation.Controls.Add(lblScoreboardDeviceVersion);
            grpVersionInformation.Controls.Add(lblKeyboardLabel);
            grpVersionInformation.Controls.Add(lblKeyboardFileVersion);
            grpVersionInformation.Controls.Add(label64);
            grpVersionInformation.Controls.Add(lblKeyboardDeviceVersion);
            grpVersionInformation.Controls.Add(lblHandheldLabel);
            grpVersionInformation.Controls.Add(lblHandheldFileVersion);
            grpVersionInformation.Controls.Add(label65);
            grpVersionInformation.Controls.Add(lblHandheldDeviceVersion);
            grpVersionInformation.Controls.Add(lblRadioLabel);
            grpVersionInformation.Controls.Add(lblRadioFileVersion);
            grpVersionInformation.Controls.Add(label66);
            grpVersionInformation.Controls.Add(lblRadioDeviceVersion);
            grpVersionInformation.Controls.Add(lblMiniHandheldLabel);
            grpVersionInformation.Controls.Add(lblMiniHandheldFileVersion);
            grpVersionInformation.Controls.Add(label67);
            grpVersionInformation.Controls.Add(lblMiniHandheldDeviceVersion);
            grpVersionInformation.Controls.Add(lblMiniHandheld3Label);
            grpVersionInformation.Controls.Add(lblMiniHandheld3FileVersion);
            grpVersionInformation.Controls.Add(label68);
            grpVersionInformation.Controls.Add(lblMiniHandheld3DeviceVersion);
            grpVersionInformation.Controls.Add(lblDataOutLabel);
            grpVersionInformation.Controls.Add(lblDataOutFileVersion);
            grpVersionInformation.Controls.Add(label69);
            grpVersionInformation.Controls.Add(lblDataOutDeviceVersion);
            grpVersionInformation.Controls.Add(label72);
            grpVersionInformation.Controls.Add(lblPicoFileVersion);
            grpVersionInformation.Controls.Add(label70);
            grpVersionInformation.Controls.Add(lblPicoDevice);
            grpVersionInformation.Controls.Add(lblArbitraryBlockLabel);
            grpVersionInformation.Controls.Add(lblArbitraryBlockFileVersion);
            grpVersionInformation.Controls.Add(label71);
            grpVersionInformation.Controls.Add(lblArbitraryBlockDeviceVersion);
            grpVersionInformation.Location = new Point(452, 6);
            grpVersionInformation.Name = "grpVersionInformation";
            grpVersionInformation.Size = new Size(384, 350);
            grpVersionInformation.TabIndex = 1;
            grpVersionInformation.Text = "Versions";
            //
            // lblFileVersion
            //
            lblFileVersion.AutoSize = true;
            lblFileVersion.Location = new Point(120, 19);
            lblFileVersion.Name = "lblFileVersion";
            lblFileVersion.Text = "File Version";
            //
            // lblDeviceVersion
            //
            lblDeviceVersion.AutoSize = true;
            lblDeviceVersion.Location = new Point(262, 19);
            lblDeviceVersion.Name = "lblDeviceVersion";
            lblDeviceVersion.Text = "Device Version";
            //
            // lblETNLabel
            //
            lblETNLabel.AutoSize = true;
            lblETNLabel.Location = new Point(10, 40);
            lblETNLabel.Name = "lblETNLabel";
            lblETNLabel.Text = "ETN";
            //
            // lblETNFileVersion
            //
            lblETNFileVersion.BorderStyle = BorderStyle.Fixed3D;
            lblETNFileVersion.Location = new Point(120, 36);
            lblETNFileVersion.Name = "lblETNFileVersion";
            lblETNFileVersion.Size = new Size(110, 20);
            lblETNFileVersion.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label61
            //
            label61.AutoSize = true;
            label61.Location = new Point(236, 40);
            label61.Name = "label61";
            label61.Text = "\u2192";
            //
            // lblETNDeviceVersion
            //
            lblETNDeviceVersion.BorderStyle = BorderStyle.Fixed3D;
            lblETNDeviceVersion.Location = new Point(262, 36);
            lblETNDeviceVersion.Name = "lblETNDeviceVersion";
            lblETNDeviceVersion.Size = new Size(110, 20);
            lblETNDeviceVersion.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lblDigitsLabel
            //
            lblDigitsLabel.AutoSize = true;
            lblDigitsLabel.Location = new Point(10, 68);
            lblDigitsLabel.Name = "lblDigitsLabel";
            lblDigitsLabel.Text = "Digits";
            //
            // lblDigitsFileVersion
            //
            lblDigitsFileVersion.BorderStyle = BorderStyle.Fixed3D;
            lblDigitsFileVersion.Location = new Point(120, 64);
            lblDigitsFileVersion.Name = "lblDigitsFileVersion";
            lblDigitsFileVersion.Size = new Size(110, 20);
            lblDigitsFileVersion.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label62
            //
            label62.AutoSize = true;
            label62.Location = new Point(236, 68);
            label62.Name = "label62";
            label62.Text = "\u2192";
            //
            // lblDigitsDeviceVersion
            //
            lblDigitsDeviceVersion.BorderStyle = BorderStyle.Fixed3D;
            lblDigitsDeviceVersion.Location = new Point(262, 64);
            lblDigitsDeviceVersion.Name = "lblDigitsDeviceVersion";
            lblDigitsDeviceVersion.Size = new Size(110, 20);
            lblDigitsDeviceVersion.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lblScoreboardLabel
            //
            lblScoreboardLabel.AutoSize = true;
            lblScoreboardLabel.Location = new Point(10, 96);
            lblScoreboardLabel.Name = "lblScoreboardLabel";
            lblScoreboardLabel.Text = "Scoreboard";
            //
            // lblScoreboardFileVersion
            //
            lblScoreboardFileVersion.BorderStyle = BorderStyle.Fixed3D;
            lblScoreboardFileVersion.Location = new Point(120, 92);
            lblScoreboardFileVersion.Name = "lblScoreboardFileVersion";
            lblScoreboardFileVersion.Size = new Size(110, 20);
            lblScoreboardFileVersion.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label63
            //
            label63.AutoSize = true;
            label63.Location = new Point(236, 96);
            label63.Name = "label63";
            label63.Text = "\u2192";
            //
            // lblScoreboardDeviceVersion
            //
            lblScoreboardDeviceVersion.BorderStyle = BorderStyle.Fixed3D;
            lblScoreboardDeviceVersion.Location = new Point(262, 92);
            lblScoreboardDeviceVersion.Name = "lblScoreboardDeviceVersion";
            lblScoreboardDeviceVersion.Size = new Size(110, 20);
            lblScoreboardDeviceVersion.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lblKeyboardLabel
            //
            lblKeyboardLabel.AutoSize = true;
            lblKeyboardLabel.Location = new Point(10, 124);
            lblKeyboardLabel.Name = "lblKeyboardLabel";
            lblKeyboardLabel.Text = "Keyboard";
            //
            // lblKeyboardFileVersion
            //
            lblKeyboardFileVersion.BorderStyle = BorderStyle.Fixed3D;
            lblKeyboardFileVersion.Location = new Point(120, 120);
            lblKeyboardFileVersion.Name = "lblKeyboardFileVersion";
            lblKeyboardFileVersion.Size = new Size(110, 20);
            lblKeyboardFileVersion.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label64
            //
            label64.AutoSize = true;
            label64.Location = new Point(236, 124);
            label64.Name = "label64";
            label64.Text = "\u2192";
            //
            // lblKeyboardDeviceVersion
            //
            lblKeyboardDeviceVersion.BorderStyle = BorderStyle.Fixed3D;
            lblKeyboardDeviceVersion.Location = new Point(262, 120);
            lblKeyboardDeviceVersion.Name = "lblKeyboardDeviceVersion";
            lblKeyboardDeviceVersion.Size = new Size(110, 20);
            lblKeyboardDeviceVersion.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lblHandheldLabel
            //
            lblHandheldLabel.AutoSize = true;
            lblHandheldLabel.Location = new Point(10, 152);
            lblHandheldLabel.Name = "lblHandheldLabel";
            lblHandheldLabel.Text = "Handheld";
            //
            // lblHandheldFileVersion
            //
            lblHandheldFileVersion.BorderStyle = BorderStyle.Fixed3D;
            lblHandheldFileVersion.Location = new Point(120, 148);
            lblHandheldFileVersion.Name = "lblHandheldFileVersion";
            lblHandheldFileVersion.Size = new Size(110, 20);
            lblHandheldFileVersion.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label65
            //
            label65.AutoSize = true;
            label65.Location = new Point(236, 152);
            label65.Name = "label65";
            label65.Text = "\u2192";
            //
            // lblHandheldDeviceVersion
            //
            lblHandheldDeviceVersion.BorderStyle = BorderStyle.Fixed3D;
            lblHandheldDeviceVersion.Location = new Point(262, 148);
            lblHandheldDeviceVersion.Name = "lblHandheldDeviceVersion";
            lblHandheldDeviceVersion.Size = new Size(110, 20);
            lblHandheldDeviceVersion.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lblRadioLabel
            //
            lblRadioLabel.AutoSize = true;
            lblRadioLabel.Location = new Point(10, 180);
            lblRadioLabel.Name = "lblRadioLabel";
            lblRadioLabel.Text = "Radio";
            //
            // lblRadioFileVersion
            //
            lblRadioFileVersion.BorderStyle = BorderStyle.Fixed3D;
            lblRadioFileVersion.Location = new Point(120, 176);
            lblRadioFileVersion.Name = "lblRadioFileVersion";
            lblRadioFileVersion.Size = new Size(110, 20);
            lblRadioFileVersion.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label66
            //
            label66.AutoSize = true;
            label66.Location = new Point(236, 180);
            label66.Name = "label66";
            label66.Text = "\u2192";
            //
            // lblRadioDeviceVersion
            //
            lblRadioDeviceVersion.BorderStyle = BorderStyle.Fixed3D;
            lblRadioDeviceVersion.Location = new Point(262, 176);
            lblRadioDeviceVersion.Name = "lblRadioDeviceVersion";
            lblRadioDeviceVersion.Size = new Size(110, 20);
            lblRadioDeviceVersion.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lblMiniHandheldLabel
            //
            lblMiniHandheldLabel.AutoSize = true;
            lblMiniHandheldLabel.Location = new Point(10, 208);
            lblMiniHandheldLabel.Name = "lblMiniHandheldLabel";
            lblMiniHandheldLabel.Text = "Mini Handheld";
            //
            // lblMiniHandheldFileVersion
            //
            lblMiniHandheldFileVersion.BorderStyle = BorderStyle.Fixed3D;
            lblMiniHandheldFileVersion.Location = new Point(120, 204);
            lblMiniHandheldFileVersion.Name = "lblMiniHandheldFileVersion";
            lblMiniHandheldFileVersion.Size = new Size(110, 20);
            lblMiniHandheldFileVersion.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label67
            //
            label67.AutoSize = true;
            label67.Location = new Point(236, 208);
            label67.Name = "label67";
            label67.Text = "\u2192";
            //
            // lblMiniHandheldDeviceVersion
            //
            lblMiniHandheldDeviceVersion.BorderStyle = BorderStyle.Fixed3D;
            lblMiniHandheldDeviceVersion.Location = new Point(262, 204);
            lblMiniHandheldDeviceVersion.Name = "lblMiniHandheldDeviceVersion";
            lblMiniHandheldDeviceVersion.Size = new Size(110, 20);
            lblMiniHandheldDeviceVersion.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lblMiniHandheld3Label
            //
            lblMiniHandheld3Label.AutoSize = true;
            lblMiniHandheld3Label.Location = new Point(10, 236);
            lblMiniHandheld3Label.Name = "lblMiniHandheld3Label";
            lblMiniHandheld3Label.Text = "Mini Handheld 3";
            //
            // lblMiniHandheld3FileVersion
            //
            lblMiniHandheld3FileVersion.BorderStyle = BorderStyle.Fixed3D;
            lblMiniHandheld3FileVersion.Location = new Point(120, 232);
            lblMiniHandheld3FileVersion.Name = "lblMiniHandheld3FileVersion";
            lblMiniHandheld3FileVersion.Size = new Size(110, 20);
            lblMiniHandheld3FileVersion.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label68
            //
            label68.AutoSize = true;
            label68.Location = new Point(236, 236);
            label68.Name = "label68";
            label68.Text = "\u2192";
            //
            // lblMiniHandheld3DeviceVersion
            //
            lblMiniHandheld3DeviceVersion.BorderStyle = BorderStyle.Fixed3D;
            lblMiniHandheld3DeviceVersion.Location = new Point(262, 232);
            lblMiniHandheld3DeviceVersion.Name = "lblMiniHandheld3DeviceVersion";
            lblMiniHandheld3DeviceVersion.Size = new Size(110, 20);
            lblMiniHandheld3DeviceVersion.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lblDataOutLabel
            //
            lblDataOutLabel.AutoSize = true;
            lblDataOutLabel.Location = new Point(10, 264);
            lblDataOutLabel.Name = "lblDataOutLabel";
            lblDataOutLabel.Text = "Data Out";
            //
            // lblDataOutFileVersion
            //
            lblDataOutFileVersion.BorderStyle = BorderStyle.Fixed3D;
            lblDataOutFileVersion.Location = new Point(120, 260);
            lblDataOutFileVersion.Name = "lblDataOutFileVersion";
            lblDataOutFileVersion.Size = new Size(110, 20);
            lblDataOutFileVersion.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label69
            //
            label69.AutoSize = true;
            label69.Location = new Point(236, 264);
            label69.Name = "label69";
            label69.Text = "\u2192";
            //
            // lblDataOutDeviceVersion
            //
            lblDataOutDeviceVersion.BorderStyle = BorderStyle.Fixed3D;
            lblDataOutDeviceVersion.Location = new Point(262, 260);
            lblDataOutDeviceVersion.Name = "lblDataOutDeviceVersion";
            lblDataOutDeviceVersion.Size = new Size(110, 20);
            lblDataOutDeviceVersion.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label72
            //
            label72.AutoSize = true;
            label72.Location = new Point(10, 292);
            label72.Name = "label72";
            label72.Text = "Pico Expansion";
            //
            // lblPicoFileVersion
            //
            lblPicoFileVersion.BorderStyle = BorderStyle.Fixed3D;
            lblPicoFileVersion.Location = new Point(120, 288);
            lblPicoFileVersion.Name = "lblPicoFileVersion";
            lblPicoFileVersion.Size = new Size(110, 20);
            lblPicoFileVersion.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label70
            //
            label70.AutoSize = true;
            label70.Location = new Point(236, 292);
            label70.Name = "label70";
            label70.Text = "\u2192";
            //
            // lblPicoDevice
            //
            lblPicoDevice.BorderStyle = BorderStyle.Fixed3D;
            lblPicoDevice.Location = new Point(262, 288);
            lblPicoDevice.Name = "lblPicoDevice";
            lblPicoDevice.Size = new Size(110, 20);
            lblPicoDevice.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lblArbitraryBlockLabel
            //
            lblArbitraryBlockLabel.AutoSize = true;
            lblArbitraryBlockLabel.Location = new Point(10, 320);
            lblArbitraryBlockLabel.Name = "lblArbitraryBlockLabel";
            lblArbitraryBlockLabel.Text = "Boot";
            //
            // lblArbitraryBlockFileVersion
            //
            lblArbitraryBlockFileVersion.BorderStyle = BorderStyle.Fixed3D;
            lblArbitraryBlockFileVersion.Location = new Point(120, 316);
            lblArbitraryBlockFileVersion.Name = "lblArbitraryBlockFileVersion";
            lblArbitraryBlockFileVersion.Size = new Size(110, 20);
            lblArbitraryBlockFileVersion.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label71
            //
            label71.AutoSize = true;
            label71.Location = new Point(236, 320);
            label71.Name = "label71";
            label71.Text = "\u2192";
            //
            // lblArbitraryBlockDeviceVersion
            //
            lblArbitraryBlockDeviceVersion.BorderStyle = BorderStyle.Fixed3D;
            lblArbitraryBlockDeviceVersion.Location = new Point(262, 316);
            lblArbitraryBlockDeviceVersion.Name = "lblArbitraryBlockDeviceVersion";
            lblArbitraryBlockDeviceVersion.Size = new Size(110, 20);
            lblArbitraryBlockDeviceVersion.TextAlign = ContentAlignment.MiddleCenter;
            //
            // btnStartFirmwareDownload
            //
            btnStartFirmwareDownload.Location = new Point(6, 386);
            btnStartFirmwareDownload.Name = "btnStartFirmwareDownload";
            btnStartFirmwareDownload.Size = new Size(140, 30);
            btnStartFirmwareDownload.TabIndex = 2;
            btnStartFirmwareDownload.Text = "Download Selected File";
            btnStartFirmwareDownload.Click += btnStartFirmwareDownload_Click;
            //
            // btnDownloadAllFirmware
            //
            btnDownloadAllFirmware.Location = new Point(152, 386);
            btnDownloadAllFirmware.Name = "btnDownloadAllFirmware";
            btnDownloadAllFirmware.Size = new Size(140, 30);
            btnDownloadAllFirmware.TabIndex = 3;
            btnDownloadAllFirmware.Text = "Download All Firmware";
            btnDownloadAllFirmware.Click += btnDownloadAllFirmware_Click;
            //
            // btnVersions
            //
            btnVersions.Location = new Point(298, 386);
            btnVersions.Name = "btnVersions";
            btnVersions.Size = new Size(140, 30);
            btnVersions.TabIndex = 4;
            btnVersions.Text = "Versions";
            btnVersions.Click += btnVersions_Click;
            //
            // pgrVersions
            //
            pgrVersions.Location = new Point(452, 386);
            pgrVersions.Name = "pgrVersions";
            pgrVersions.Size = new Size(384, 23);
            pgrVersions.TabIndex = 5;
            //
            // pgrDownload
            //
            pgrDownload.Location = new Point(452, 415);
            pgrDownload.Name = "pgrDownload";
            pgrDownload.Size = new Size(384, 23);
            pgrDownload.TabIndex = 6;
            //
            // lblStatusMessage
            //
            lblStatusMessage.Location = new Point(6, 422);
            lblStatusMessage.Name = "lblStatusMessage";
            lblStatusMessage.Size = new Size(432, 40);
            //
            // tabSystemHealthPage
            //
            tabSystemHealthPage.Controls.Add(grpAvailableFiles);
            tabSystemHealthPage.Controls.Add(grpFileContents);
            tabSystemHealthPage.Controls.Add(btnSendFileToServer);
            tabSystemHealthPage.Controls.Add(btnLastIndexFile);
            tabSystemHealthPage.Controls.Add(btnGetFileContent);
            tabSystemHealthPage.Controls.Add(txtIndexFilePath);
            tabSystemHealthPage.Controls.Add(lblSystemHealthStatusMessage);
            tabSystemHealthPage.Name = "tabSystemHealthPage";
            tabSystemHealthPage.TabIndex = 2;
            tabSystemHealthPage.Text = "System Health";
            //
            // grpAvailableFiles
            //
            grpAvailableFiles.Controls.Add(lstDirectory);
            grpAvailableFiles.Controls.Add(btnGetFileDirectory);
            grpAvailableFiles.Location = new Point(6, 6);
            grpAvailableFiles.Name = "grpAvailableFiles";
            grpAvailableFiles.Size = new Size(232, 344);
            grpAvailableFiles.TabIndex = 0;
            grpAvailableFiles.Text = "Available Files";
            //
            // lstDirectory
            //
            lstDirectory.Location = new Point(6, 48);
            lstDirectory.Name = "lstDirectory";
            lstDirectory.Size = new Size(220, 290);
            lstDirectory.TabIndex = 0;
            lstDirectory.SelectedIndexChanged += lstDirectory_SelectedIndexChanged_1;
            //
            // btnGetFileDirectory
            //
            btnGetFileDirectory.Location = new Point(6, 19);
            btnGetFileDirectory.Name = "btnGetFileDirectory";
            btnGetFileDirectory.Size = new Size(220, 23);
            btnGetFileDirectory.TabIndex = 1;
            btnGetFileDirectory.Text = "Get File Directory";
            btnGetFileDirectory.Click += btnGetFileDirectory_Click;
            //
            // grpFileContents
            //
            grpFileContents.Controls.Add(rtbFileContents);
            grpFileContents.Location = new Point(244, 6);
            grpFileContents.Name = "grpFileContents";
            grpFileContents.Size = new Size(572, 345);
            grpFileContents.TabIndex = 1;
            grpFileContents.Text = "File Contents";
            //
            // rtbFileContents
            //
            rtbFileContents.ContextMenuStrip = contextHealthFileContents;
            rtbFileContents.Location = new Point(6, 19);
            rtbFileContents.Name = "rtbFileContents";
            rtbFileContents.ReadOnly = true;
            rtbFileContents.Size = new Size(560, 320);
            rtbFileContents.TabIndex = 0;
            //
            // btnSendFileToServer
            //
            btnSendFileToServer.Location = new Point(6, 357);
            btnSendFileToServer.Name = "btnSendFileToServer";
            btnSendFileToServer.Size = new Size(140, 23);
            btnSendFileToServer.TabIndex = 2;
            btnSendFileToServer.Text = "Send Files To Server";
            btnSendFileToServer.Click += btnSendFileToServer_Click;
            //
            // btnLastIndexFile
            //
            btnLastIndexFile.Location = new Point(152, 357);
            btnLastIndexFile.Name = "btnLastIndexFile";
            btnLastIndexFile.Size = new Size(100, 23);
            btnLastIndexFile.TabIndex = 3;
            btnLastIndexFile.Text = "Last Upload";
            btnLastIndexFile.Click += btnLastIndexFile_Click;
            //
            // btnGetFileContent
            //
            btnGetFileContent.Location = new Point(258, 357);
            btnGetFileContent.Name = "btnGetFileContent";
            btnGetFileContent.Size = new Size(100, 23);
            btnGetFileContent.TabIndex = 4;
            btnGetFileContent.Text = "Show File";
            btnGetFileContent.Click += btnGetFileContent_Click;
            //
            // txtIndexFilePath
            //
            txtIndexFilePath.Location = new Point(364, 357);
            txtIndexFilePath.Name = "txtIndexFilePath";
            txtIndexFilePath.Size = new Size(300, 20);
            txtIndexFilePath.TabIndex = 5;
            //
            // lblSystemHealthStatusMessage
            //
            lblSystemHealthStatusMessage.Location = new Point(6, 389);
            lblSystemHealthStatusMessage.Name = "lblSystemHealthStatusMessage";
            lblSystemHealthStatusMessage.Size = new Size(600, 20);
            //
            // tabBornOnPage
            //
            tabBornOnPage.Controls.Add(groupBox1);
            tabBornOnPage.Controls.Add(btnReadBornOnData);
            tabBornOnPage.Controls.Add(btnWriteBornOnData);
            tabBornOnPage.Controls.Add(lblBornOnStatusMessage);
            tabBornOnPage.Name = "tabBornOnPage";
            tabBornOnPage.TabIndex = 3;
            tabBornOnPage.Text = "Born-On";
            //
            // groupBox1
            //
            groupBox1.Controls.Add(lblSoldToLabel);
            groupBox1.Controls.Add(lblEndCustomerLabel);
            groupBox1.Controls.Add(lblQuoteNumberLabel);
            groupBox1.Controls.Add(lblSalesOrderNumberLabel);
            groupBox1.Controls.Add(lblSerialNumbersLabel);
            groupBox1.Controls.Add(txtSoldTo);
            groupBox1.Controls.Add(txtEndCustomer);
            groupBox1.Controls.Add(txtQuoteNumber);
            groupBox1.Controls.Add(txtSalesOrderNumber);
            groupBox1.Controls.Add(lstSerialNumbers);
            groupBox1.Controls.Add(btnAddSerialNumber);
            groupBox1.Location = new Point(6, 6);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(356, 318);
            groupBox1.TabIndex = 0;
            groupBox1.Text = "Born-On Data";
            //
            // lblSoldToLabel
            //
            lblSoldToLabel.AutoSize = true;
            lblSoldToLabel.Location = new Point(6, 22);
            lblSoldToLabel.Name = "lblSoldToLabel";
            lblSoldToLabel.Text = "Sold To";
            //
            // lblEndCustomerLabel
            //
            lblEndCustomerLabel.AutoSize = true;
            lblEndCustomerLabel.Location = new Point(6, 48);
            lblEndCustomerLabel.Name = "lblEndCustomerLabel";
            lblEndCustomerLabel.Text = "End Customer";
            //
            // lblQuoteNumberLabel
            //
            lblQuoteNumberLabel.AutoSize = true;
            lblQuoteNumberLabel.Location = new Point(6, 74);
            lblQuoteNumberLabel.Name = "lblQuoteNumberLabel";
            lblQuoteNumberLabel.Text = "Quote Number";
            //
            // lblSalesOrderNumberLabel
            //
            lblSalesOrderNumberLabel.AutoSize = true;
            lblSalesOrderNumberLabel.Location = new Point(6, 100);
            lblSalesOrderNumberLabel.Name = "lblSalesOrderNumberLabel";
            lblSalesOrderNumberLabel.Text = "Sales Order Number";
            //
            // lblSerialNumbersLabel
            //
            lblSerialNumbersLabel.AutoSize = true;
            lblSerialNumbersLabel.Location = new Point(6, 126);
            lblSerialNumbersLabel.Name = "lblSerialNumbersLabel";
            lblSerialNumbersLabel.Text = "Serial Numbers";
            //
            // txtSoldTo
            //
            txtSoldTo.Location = new Point(130, 19);
            txtSoldTo.MaxLength = 32;
            txtSoldTo.Name = "txtSoldTo";
            txtSoldTo.Size = new Size(220, 20);
            txtSoldTo.TabIndex = 5;
            //
            // txtEndCustomer
            //
            txtEndCustomer.Location = new Point(130, 45);
            txtEndCustomer.MaxLength = 32;
            txtEndCustomer.Name = "txtEndCustomer";
            txtEndCustomer.Size = new Size(220, 20);
            txtEndCustomer.TabIndex = 6;
            //
            // txtQuoteNumber
            //
            txtQuoteNumber.Location = new Point(130, 71);
            txtQuoteNumber.MaxLength = 16;
            txtQuoteNumber.Name = "txtQuoteNumber";
            txtQuoteNumber.Size = new Size(220, 20);
            txtQuoteNumber.TabIndex = 7;
            //
            // txtSalesOrderNumber
            //
            txtSalesOrderNumber.Location = new Point(130, 97);
            txtSalesOrderNumber.MaxLength = 16;
            txtSalesOrderNumber.Name = "txtSalesOrderNumber";
            txtSalesOrderNumber.Size = new Size(220, 20);
            txtSalesOrderNumber.TabIndex = 8;
            //
            // lstSerialNumbers
            //
            lstSerialNumbers.ContextMenuStrip = contextSerialNumbersListBox;
            lstSerialNumbers.Location = new Point(130, 123);
            lstSerialNumbers.Name = "lstSerialNumbers";
            lstSerialNumbers.Size = new Size(220, 160);
            lstSerialNumbers.TabIndex = 9;
            //
            // btnAddSerialNumber
            //
            btnAddSerialNumber.Location = new Point(130, 289);
            btnAddSerialNumber.Name = "btnAddSerialNumber";
            btnAddSerialNumber.Size = new Size(120, 23);
            btnAddSerialNumber.TabIndex = 10;
            btnAddSerialNumber.Text = "Add Serial Number";
            //
            // btnReadBornOnData
            //
            btnReadBornOnData.Location = new Point(6, 330);
            btnReadBornOnData.Name = "btnReadBornOnData";
            btnReadBornOnData.Size = new Size(130, 23);
            btnReadBornOnData.TabIndex = 1;
            btnReadBornOnData.Text = "Read Born-On Data";
            //
            // btnWriteBornOnData
            //
            btnWriteBornOnData.Location = new Point(142, 330);
            btnWriteBornOnData.Name = "btnWriteBornOnData";
            btnWriteBornOnData.Size = new Size(130, 23);
            btnWriteBornOnData.TabIndex = 2;
            btnWriteBornOnData.Text = "Write Born-On Data";
            //
            // lblBornOnStatusMessage
            //
            lblBornOnStatusMessage.Location = new Point(6, 362);
            lblBornOnStatusMessage.Name = "lblBornOnStatusMessage";
            lblBornOnStatusMessage.Size = new Size(500, 20);
            //
            // tabSetupPage
            //
            tabSetupPage.Controls.Add(grpSearchOrderNumber);
            tabSetupPage.Controls.Add(grpNotSetup);
            tabSetupPage.Controls.Add(grpSetup);
            tabSetupPage.Controls.Add(lstDevices);
            tabSetupPage.Controls.Add(rtbNetworkData);
            tabSetupPage.Controls.Add(btnReSetup);
            tabSetupPage.Controls.Add(btnTechSetup);
            tabSetupPage.Controls.Add(lblDeviceSetupStatus);
            tabSetupPage.Name = "tabSetupPage";
            tabSetupPage.TabIndex = 4;
            tabSetupPage.Text = "Device Setup";
            //
            // grpSearchOrderNumber
            //
            grpSearchOrderNumber.Controls.Add(label6);
            grpSearchOrderNumber.Controls.Add(label4);
            grpSearchOrderNumber.Controls.Add(txtOrderNumber);
            grpSearchOrderNumber.Controls.Add(btnGetOrder);
            grpSearchOrderNumber.Controls.Add(dtShipDate);
            grpSearchOrderNumber.Controls.Add(txtSalesOrder);
            grpSearchOrderNumber.Enabled = false;
            grpSearchOrderNumber.Location = new Point(6, 6);
            grpSearchOrderNumber.Name = "grpSearchOrderNumber";
            grpSearchOrderNumber.Size = new Size(213, 100);
            grpSearchOrderNumber.TabIndex = 0;
            grpSearchOrderNumber.Text = "Order";
            //
            // label6
            //
            label6.AutoSize = true;
            label6.Location = new Point(6, 51);
            label6.Name = "label6";
            label6.Text = "Ship Date";
            //
            // label4
            //
            label4.AutoSize = true;
            label4.Location = new Point(6, 77);
            label4.Name = "label4";
            label4.Text = "Sales Order";
            //
            // txtOrderNumber
            //
            txtOrderNumber.Location = new Point(6, 19);
            txtOrderNumber.Name = "txtOrderNumber";
            txtOrderNumber.Size = new Size(120, 20);
            txtOrderNumber.TabIndex = 2;
            txtOrderNumber.KeyDown += txtOrderNumber_KeyDown;
            //
            // btnGetOrder
            //
            btnGetOrder.Location = new Point(132, 19);
            btnGetOrder.Name = "btnGetOrder";
            btnGetOrder.TabIndex = 3;
            btnGetOrder.Text = "Get Order";
            btnGetOrder.Click += btnGetOrder_Click;
            //
            // dtShipDate
            //
            dtShipDate.Format = DateTimePickerFormat.Short;
            dtShipDate.Location = new Point(80, 48);
            dtShipDate.Name = "dtShipDate";
            dtShipDate.Size = new Size(120, 20);
            dtShipDate.TabIndex = 4;
            //
            // txtSalesOrder
            //
            txtSalesOrder.Location = new Point(80, 74);
            txtSalesOrder.Name = "txtSalesOrder";
            txtSalesOrder.Size = new Size(120, 20);
            txtSalesOrder.TabIndex = 5;
            //
            // grpNotSetup
            //
            grpNotSetup.Controls.Add(cboNotSetup);
            grpNotSetup.Controls.Add(btnSetup);
            grpNotSetup.Enabled = false;
            grpNotSetup.Location = new Point(225, 6);
            grpNotSetup.Name = "grpNotSetup";
            grpNotSetup.Size = new Size(253, 48);
            grpNotSetup.TabIndex = 1;
            grpNotSetup.Text = "Not Set Up";
            //
            // cboNotSetup
            //
            cboNotSetup.DropDownStyle = ComboBoxStyle.DropDownList;
            cboNotSetup.Location = new Point(6, 19);
            cboNotSetup.Name = "cboNotSetup";
            cboNotSetup.Size = new Size(160, 21);
            cboNotSetup.TabIndex = 0;
            cboNotSetup.SelectedIndexChanged += cboNotSetup_SelectedIndexChanged;
            //
            // btnSetup
            //
            btnSetup.Location = new Point(172, 19);
            btnSetup.Name = "btnSetup";
            btnSetup.TabIndex = 1;
            btnSetup.Text = "Setup";
            btnSetup.Click += btnSetup_Click;
            //
            // grpSetup
            //
            grpSetup.Controls.Add(cboAlreadySetup);
            grpSetup.Controls.Add(btnSetupOld);
            grpSetup.Controls.Add(btnTechSetupOld);
            grpSetup.Enabled = false;
            grpSetup.Location = new Point(484, 6);
            grpSetup.Name = "grpSetup";
            grpSetup.Size = new Size(334, 48);
            grpSetup.TabIndex = 2;
            grpSetup.Text = "Already Set Up";
            //
            // cboAlreadySetup
            //
            cboAlreadySetup.DropDownStyle = ComboBoxStyle.DropDownList;
            cboAlreadySetup.Location = new Point(6, 19);
            cboAlreadySetup.Name = "cboAlreadySetup";
            cboAlreadySetup.Size = new Size(160, 21);
            cboAlreadySetup.TabIndex = 0;
            cboAlreadySetup.SelectedIndexChanged += cboAlreadySetup_SelectedIndexChanged;
            //
            // btnSetupOld
            //
            btnSetupOld.Location = new Point(172, 19);
            btnSetupOld.Name = "btnSetupOld";
            btnSetupOld.TabIndex = 1;
            btnSetupOld.Text = "Setup";
            btnSetupOld.Click += btnSetupOld_Click;
            //
            // btnTechSetupOld
            //
            btnTechSetupOld.Location = new Point(253, 19);
            btnTechSetupOld.Name = "btnTechSetupOld";
            btnTechSetupOld.TabIndex = 2;
            btnTechSetupOld.Text = "Tech Setup";
            btnTechSetupOld.Click += btnTechSetupOld_Click;
            //
            // lstDevices
            //
            lstDevices.HideSelection = false;
            lstDevices.Location = new Point(6, 112);
            lstDevices.Name = "lstDevices";
            lstDevices.Size = new Size(320, 250);
            lstDevices.TabIndex = 3;
            lstDevices.View = View.Details;
            lstDevices.SelectedIndexChanged += lstDevices_SelectedIndexChanged;
            //
            // rtbNetworkData
            //
            rtbNetworkData.Location = new Point(332, 112);
            rtbNetworkData.Name = "rtbNetworkData";
            rtbNetworkData.ReadOnly = true;
            rtbNetworkData.Size = new Size(440, 250);
            rtbNetworkData.TabIndex = 4;
            //
            // btnReSetup
            //
            btnReSetup.Location = new Point(6, 368);
            btnReSetup.Name = "btnReSetup";
            btnReSetup.Size = new Size(100, 23);
            btnReSetup.TabIndex = 5;
            btnReSetup.Text = "Re-Setup";
            btnReSetup.Click += btnReSetup_Click;
            //
            // btnTechSetup
            //
            btnTechSetup.Location = new Point(112, 368);
            btnTechSetup.Name = "btnTechSetup";
            btnTechSetup.Size = new Size(100, 23);
            btnTechSetup.TabIndex = 6;
            btnTechSetup.Text = "Tech Setup";
            btnTechSetup.Click += btnTechSetup_Click;
            //
            // lblDeviceSetupStatus
            //
            lblDeviceSetupStatus.Location = new Point(6, 400);
            lblDeviceSetupStatus.Name = "lblDeviceSetupStatus";
            lblDeviceSetupStatus.Size = new Size(600, 20);
            //
            // tabMHHconfig
            //
            tabMHHconfig.Controls.Add(pnlMaster);
            tabMHHconfig.Controls.Add(pnlSlave);
            tabMHHconfig.Controls.Add(txtMHHName);
            tabMHHconfig.Controls.Add(btnReadConfiguration);
            tabMHHconfig.Controls.Add(btnConfigure);
            tabMHHconfig.Controls.Add(lblMHHConfigStatusMessage);
            tabMHHconfig.Name = "tabMHHconfig";
            tabMHHconfig.TabIndex = 5;
            tabMHHconfig.Text = "MHH Config";
            //
            // pnlMaster
            //
            pnlMaster.Controls.Add(rdoMaster);
            pnlMaster.Controls.Add(grpMasterGames);
            pnlMaster.Location = new Point(6, 6);
            pnlMaster.Name = "pnlMaster";
            pnlMaster.Size = new Size(172, 256);
            pnlMaster.TabIndex = 0;
            //
            // rdoMaster
            //
            rdoMaster.AutoSize = true;
            rdoMaster.Location = new Point(6, 8);
            rdoMaster.Name = "rdoMaster";
            rdoMaster.TabIndex = 0;
            rdoMaster.Text = "Master";
            rdoMaster.Click += rdoMaster_Click;
            rdoMaster.CheckedChanged += rdoMaster_CheckedChanged;
            //
            // grpMasterGames
            //
            grpMasterGames.Controls.Add(rdoBaseball);
            grpMasterGames.Controls.Add(rdoBasketball);
            grpMasterGames.Controls.Add(rdoFootball);
            grpMasterGames.Controls.Add(rdoSoccer);
            grpMasterGames.Controls.Add(rdoHockey);
            grpMasterGames.Controls.Add(rdoShotMaster);
            grpMasterGames.Controls.Add(rdoBBPC);
            grpMasterGames.Controls.Add(rdoGasSign);
            grpMasterGames.Location = new Point(6, 31);
            grpMasterGames.Name = "grpMasterGames";
            grpMasterGames.Size = new Size(160, 219);
            grpMasterGames.TabIndex = 1;
            grpMasterGames.Text = "Games";
            //
            // rdoBaseball
            //
            rdoBaseball.AutoSize = true;
            rdoBaseball.Location = new Point(6, 21);
            rdoBaseball.Name = "rdoBaseball";
            rdoBaseball.TabIndex = 0;
            rdoBaseball.Text = "Baseball";
            rdoBaseball.Click += rdoGame_Click;
            rdoBaseball.CheckedChanged += rdoGame_CheckedChanged;
            //
            // rdoBasketball
            //
            rdoBasketball.AutoSize = true;
            rdoBasketball.Location = new Point(6, 46);
            rdoBasketball.Name = "rdoBasketball";
            rdoBasketball.TabIndex = 1;
            rdoBasketball.Text = "Basketball";
            rdoBasketball.Click += rdoGame_Click;
            rdoBasketball.CheckedChanged += rdoGame_CheckedChanged;
            //
            // rdoFootball
            //
            rdoFootball.AutoSize = true;
            rdoFootball.Location = new Point(6, 71);
            rdoFootball.Name = "rdoFootball";
            rdoFootball.TabIndex = 2;
            rdoFootball.Text = "Football";
            rdoFootball.Click += rdoGame_Click;
            rdoFootball.CheckedChanged += rdoGame_CheckedChanged;
            //
            // rdoSoccer
            //
            rdoSoccer.AutoSize = true;
            rdoSoccer.Location = new Point(6, 96);
            rdoSoccer.Name = "rdoSoccer";
            rdoSoccer.TabIndex = 3;
            rdoSoccer.Text = "Soccer";
            rdoSoccer.Click += rdoGame_Click;
            rdoSoccer.CheckedChanged += rdoGame_CheckedChanged;
            //
            // rdoHockey
            //
            rdoHockey.AutoSize = true;
            rdoHockey.Location = new Point(6, 121);
            rdoHockey.Name = "rdoHockey";
            rdoHockey.TabIndex = 4;
            rdoHockey.Text = "Hockey";
            rdoHockey.Click += rdoGame_Click;
            rdoHockey.CheckedChanged += rdoGame_CheckedChanged;
            //
            // rdoShotMaster
            //
            rdoShotMaster.AutoSize = true;
            rdoShotMaster.Location = new Point(6, 146);
            rdoShotMaster.Name = "rdoShotMaster";
            rdoShotMaster.TabIndex = 5;
            rdoShotMaster.Text = "Shot Clock";
            rdoShotMaster.Click += rdoGame_Click;
            rdoShotMaster.CheckedChanged += rdoShotMaster_CheckedChanged;
            //
            // rdoBBPC
            //
            rdoBBPC.AutoSize = true;
            rdoBBPC.Location = new Point(6, 171);
            rdoBBPC.Name = "rdoBBPC";
            rdoBBPC.TabIndex = 6;
            rdoBBPC.Text = "Baseball PC";
            rdoBBPC.Click += rdoGame_Click;
            rdoBBPC.CheckedChanged += rdoGame_CheckedChanged;
            //
            // rdoGasSign
            //
            rdoGasSign.AutoSize = true;
            rdoGasSign.Location = new Point(6, 196);
            rdoGasSign.Name = "rdoGasSign";
            rdoGasSign.TabIndex = 7;
            rdoGasSign.Text = "Gas Sign";
            rdoGasSign.Click += rdoGame_Click;
            rdoGasSign.CheckedChanged += rdoGame_CheckedChanged;
            //
            // pnlSlave
            //
            pnlSlave.Controls.Add(rdoSlave);
            pnlSlave.Controls.Add(grpSlaveFunctions);
            pnlSlave.Location = new Point(184, 6);
            pnlSlave.Name = "pnlSlave";
            pnlSlave.Size = new Size(172, 131);
            pnlSlave.TabIndex = 1;
            //
            // rdoSlave
            //
            rdoSlave.AutoSize = true;
            rdoSlave.Location = new Point(6, 8);
            rdoSlave.Name = "rdoSlave";
            rdoSlave.TabIndex = 0;
            rdoSlave.Text = "Slave";
            rdoSlave.Click += rdoSlave_Click;
            rdoSlave.CheckedChanged += rdoSlave_CheckedChanged;
            //
            // grpSlaveFunctions
            //
            grpSlaveFunctions.Controls.Add(rdoShotClock);
            grpSlaveFunctions.Controls.Add(rdoPlayClock);
            grpSlaveFunctions.Controls.Add(rdoGameClock);
            grpSlaveFunctions.Location = new Point(6, 31);
            grpSlaveFunctions.Name = "grpSlaveFunctions";
            grpSlaveFunctions.Size = new Size(160, 94);
            grpSlaveFunctions.TabIndex = 1;
            grpSlaveFunctions.Text = "Functions";
            //
            // rdoShotClock
            //
            rdoShotClock.AutoSize = true;
            rdoShotClock.Location = new Point(6, 21);
            rdoShotClock.Name = "rdoShotClock";
            rdoShotClock.TabIndex = 0;
            rdoShotClock.Text = "Shot Clock";
            rdoShotClock.Click += rdoFunction_Click;
            rdoShotClock.CheckedChanged += rdoFunction_CheckedChanged;
            //
            // rdoPlayClock
            //
            rdoPlayClock.AutoSize = true;
            rdoPlayClock.Location = new Point(6, 46);
            rdoPlayClock.Name = "rdoPlayClock";
            rdoPlayClock.TabIndex = 1;
            rdoPlayClock.Text = "Play Clock";
            rdoPlayClock.Click += rdoFunction_Click;
            rdoPlayClock.CheckedChanged += rdoFunction_CheckedChanged;
            //
            // rdoGameClock
            //
            rdoGameClock.AutoSize = true;
            rdoGameClock.Location = new Point(6, 71);
            rdoGameClock.Name = "rdoGameClock";
            rdoGameClock.TabIndex = 2;
            rdoGameClock.Text = "Game Clock";
            rdoGameClock.Click += rdoFunction_Click;
            rdoGameClock.CheckedChanged += rdoFunction_CheckedChanged;
            //
            // txtMHHName
            //
            txtMHHName.Location = new Point(6, 268);
            txtMHHName.Name = "txtMHHName";
            txtMHHName.Size = new Size(200, 20);
            txtMHHName.TabIndex = 2;
            //
            // btnReadConfiguration
            //
            btnReadConfiguration.Location = new Point(6, 294);
            btnReadConfiguration.Name = "btnReadConfiguration";
            btnReadConfiguration.Size = new Size(130, 23);
            btnReadConfiguration.TabIndex = 3;
            btnReadConfiguration.Text = "Read Configuration";
            btnReadConfiguration.Click += btnReadConfiguration_Click;
            //
            // btnConfigure
            //
            btnConfigure.Location = new Point(142, 294);
            btnConfigure.Name = "btnConfigure";
            btnConfigure.Size = new Size(130, 23);
            btnConfigure.TabIndex = 4;
            btnConfigure.Text = "Configure";
            btnConfigure.Click += btnConfigure_Click;
            //
            // lblMHHConfigStatusMessage
            //
            lblMHHConfigStatusMessage.Location = new Point(6, 326);
            lblMHHConfigStatusMessage.Name = "lblMHHConfigStatusMessage";
            lblMHHConfigStatusMessage.Size = new Size(500, 20);
            //
            // tabDeviceDetails
            //
            tabDeviceDetails.Controls.Add(btnDeviceDetails);
            tabDeviceDetails.Controls.Add(btnConvert);
            tabDeviceDetails.Controls.Add(richTextBox1);
            tabDeviceDetails.Controls.Add(conversionProgress);
            tabDeviceDetails.Controls.Add(lblDeviceDetailsStatusMessage);
            tabDeviceDetails.Name = "tabDeviceDetails";
            tabDeviceDetails.TabIndex = 6;
            tabDeviceDetails.Text = "Device Details";
            //
            // btnDeviceDetails
            //
            btnDeviceDetails.Location = new Point(6, 6);
            btnDeviceDetails.Name = "btnDeviceDetails";
            btnDeviceDetails.Size = new Size(120, 23);
            btnDeviceDetails.TabIndex = 0;
            btnDeviceDetails.Text = "Device Details";
            //
            // btnConvert
            //
            btnConvert.Location = new Point(132, 6);
            btnConvert.Name = "btnConvert";
            btnConvert.Size = new Size(120, 23);
            btnConvert.TabIndex = 1;
            btnConvert.Text = "Convert";
            btnConvert.Click += btnConvert_Click;
            //
            // richTextBox1
            //
            richTextBox1.Location = new Point(6, 35);
            richTextBox1.Name = "richTextBox1";
            richTextBox1.Size = new Size(600, 300);
            richTextBox1.TabIndex = 2;
            //
            // conversionProgress
            //
            conversionProgress.Location = new Point(6, 341);
            conversionProgress.Name = "conversionProgress";
            conversionProgress.Size = new Size(600, 23);
            conversionProgress.TabIndex = 3;
            //
            // lblDeviceDetailsStatusMessage
            //
            lblDeviceDetailsStatusMessage.Location = new Point(6, 373);
            lblDeviceDetailsStatusMessage.Name = "lblDeviceDetailsStatusMessage";
            lblDeviceDetailsStatusMessage.Size = new Size(600, 20);
            //
            // GasSignConfig
            //
            GasSignConfig.Controls.Add(tabGasControllerSetup);
            GasSignConfig.Controls.Add(pgrAlsazaGasUpdate);
            GasSignConfig.Controls.Add(lblGasSignStatus);
            GasSignConfig.Name = "GasSignConfig";
            GasSignConfig.TabIndex = 7;
            GasSignConfig.Text = "Alsaza Gas Sign";
            //
            // tabGasControllerSetup
            //
            tabGasControllerSetup.Controls.Add(LineConfig);
            tabGasControllerSetup.Controls.Add(PositionConfigPanel);
            tabGasControllerSetup.Controls.Add(MessageFileEditor);
            tabGasControllerSetup.Controls.Add(ScheduleEditor);
            tabGasControllerSetup.Controls.Add(tabControllerSetup);
            tabGasControllerSetup.Location = new Point(6, 6);
            tabGasControllerSetup.Name = "tabGasControllerSetup";
            tabGasControllerSetup.SelectedIndex = 0;
            tabGasControllerSetup.Size = new Size(960, 500);
            tabGasControllerSetup.TabIndex = 0;
            //
            // LineConfig
            //
            LineConfig.Controls.Add(groupBox5);
            LineConfig.Controls.Add(btnReadLineData);
            LineConfig.Controls.Add(btmWriteLineData);
            LineConfig.Name = "LineConfig";
            LineConfig.TabIndex = 0;
            LineConfig.Text = "Line Config";
            //
            // groupBox5
            //
            groupBox5.Controls.Add(tableLayoutPanel1);
            groupBox5.Controls.Add(btnLineTableRead);
            groupBox5.Controls.Add(btnLineTableWrite);
            groupBox5.Location = new Point(6, 6);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new Size(619, 484);
            groupBox5.TabIndex = 0;
            groupBox5.Text = "Line Table";
            //
            // tableLayoutPanel1
            //
            tableLayoutPanel1.Controls.Add(label40, 0, 0);
            tableLayoutPanel1.Controls.Add(label38, 1, 0);
            tableLayoutPanel1.Controls.Add(label43, 2, 0);
            tableLayoutPanel1.Controls.Add(label44, 3, 0);
            tableLayoutPanel1.Controls.Add(label45, 4, 0);
            tableLayoutPanel1.Controls.Add(label12, 0, 1);
            tableLayoutPanel1.Controls.Add(cbActive1, 1, 1);
            tableLayoutPanel1.Controls.Add(cboGroup1, 2, 1);
            tableLayoutPanel1.Controls.Add(cboFont1, 3, 1);
            tableLayoutPanel1.Controls.Add(nudBrightness1, 4, 1);
            tableLayoutPanel1.Controls.Add(messageLineBox1, 5, 1);
            tableLayoutPanel1.Controls.Add(label13, 0, 2);
            tableLayoutPanel1.Controls.Add(cbActive2, 1, 2);
            tableLayoutPanel1.Controls.Add(cboGroup2, 2, 2);
            tableLayoutPanel1.Controls.Add(cboFont2, 3, 2);
            tableLayoutPanel1.Controls.Add(nudBrightness2, 4, 2);
            tableLayoutPanel1.Controls.Add(messageLineBox2, 5, 2);
            tableLayoutPanel1.Controls.Add(label14, 0, 3);
            tableLayoutPanel1.Controls.Add(cbActive3, 1, 3);
            tableLayoutPanel1.Controls.Add(cboGroup3, 2, 3);
            tableLayoutPanel1.Controls.Add(cboFont3, 3, 3);
            tableLayoutPanel1.Controls.Add(nudBrightness3, 4, 3);
            tableLayoutPanel1.Controls.Add(messageLineBox3, 5, 3);
            tableLayoutPanel1.Controls.Add(label21, 0, 4);
            tableLayoutPanel1.Controls.Add(cbActive4, 1, 4);
            tableLayoutPanel1.Controls.Add(cboGroup4, 2, 4);
            tableLayoutPanel1.Controls.Add(cboFont4, 3, 4);
            tableLayoutPanel1.Controls.Add(nudBrightness4, 4, 4);
            tableLayoutPanel1.Controls.Add(messageLineBox4, 5, 4);
            tableLayoutPanel1.Controls.Add(label22, 0, 5);
            tableLayoutPanel1.Controls.Add(cbActive5, 1, 5);
            tableLayoutPanel1.Controls.Add(cboGroup5, 2, 5);
            tableLayoutPanel1.Controls.Add(cboFont5, 3, 5);
            tableLayoutPanel1.Controls.Add(nudBrightness5, 4, 5);
            tableLayoutPanel1.Controls.Add(messageLineBox5, 5, 5);
            tableLayoutPanel1.Controls.Add(label23, 0, 6);
            tableLayoutPanel1.Controls.Add(cbActive6, 1, 6);
            tableLayoutPanel1.Controls.Add(cboGroup6, 2, 6);
            tableLayoutPanel1.Controls.Add(cboFont6, 3, 6);
            tableLayoutPanel1.Controls.Add(nudBrightness6, 4, 6);
            tableLayoutPanel1.Controls.Add(messageLineBox6, 5, 6);
            tableLayoutPanel1.Controls.Add(label25, 0, 7);
            tableLayoutPanel1.Controls.Add(cbActive7, 1, 7);
            tableLayoutPanel1.Controls.Add(cboGroup7, 2, 7);
            tableLayoutPanel1.Controls.Add(cboFont7, 3, 7);
            tableLayoutPanel1.Controls.Add(nudBrightness7, 4, 7);
            tableLayoutPanel1.Controls.Add(messageLineBox7, 5, 7);
            tableLayoutPanel1.Controls.Add(label26, 0, 8);
            tableLayoutPanel1.Controls.Add(cbActive8, 1, 8);
            tableLayoutPanel1.Controls.Add(cboGroup8, 2, 8);
            tableLayoutPanel1.Controls.Add(cboFont8, 3, 8);
            tableLayoutPanel1.Controls.Add(nudBrightness8, 4, 8);
            tableLayoutPanel1.Controls.Add(messageLineBox8, 5, 8);
            tableLayoutPanel1.Controls.Add(label27, 0, 9);
            tableLayoutPanel1.Controls.Add(cbActive9, 1, 9);
            tableLayoutPanel1.Controls.Add(cboGroup9, 2, 9);
            tableLayoutPanel1.Controls.Add(cboFont9, 3, 9);
            tableLayoutPanel1.Controls.Add(nudBrightness9, 4, 9);
            tableLayoutPanel1.Controls.Add(messageLineBox9, 5, 9);
            tableLayoutPanel1.Controls.Add(label29, 0, 10);
            tableLayoutPanel1.Controls.Add(cbActive10, 1, 10);
            tableLayoutPanel1.Controls.Add(cboGroup10, 2, 10);
            tableLayoutPanel1.Controls.Add(cboFont10, 3, 10);
            tableLayoutPanel1.Controls.Add(nudBrightness10, 4, 10);
            tableLayoutPanel1.Controls.Add(messageLineBox10, 5, 10);
            tableLayoutPanel1.Controls.Add(label30, 0, 11);
            tableLayoutPanel1.Controls.Add(cbActive11, 1, 11);
            tableLayoutPanel1.Controls.Add(cboGroup11, 2, 11);
            tableLayoutPanel1.Controls.Add(cboFont11, 3, 11);
            tableLayoutPanel1.Controls.Add(nudBrightness11, 4, 11);
            tableLayoutPanel1.Controls.Add(messageLineBox11, 5, 11);
            tableLayoutPanel1.Controls.Add(label31, 0, 12);
            tableLayoutPanel1.Controls.Add(cbActive12, 1, 12);
            tableLayoutPanel1.Controls.Add(cboGroup12, 2, 12);
            tableLayoutPanel1.Controls.Add(cboFont12, 3, 12);
            tableLayoutPanel1.Controls.Add(nudBrightness12, 4, 12);
            tableLayoutPanel1.Controls.Add(messageLineBox12, 5, 12);
            tableLayoutPanel1.Controls.Add(label35, 0, 13);
            tableLayoutPanel1.Controls.Add(cbActive13, 1, 13);
            tableLayoutPanel1.Controls.Add(cboGroup13, 2, 13);
            tableLayoutPanel1.Controls.Add(cboFont13, 3, 13);
            tableLayoutPanel1.Controls.Add(messageLineBox13, 5, 13);
            tableLayoutPanel1.Controls.Add(label32, 0, 14);
            tableLayoutPanel1.Controls.Add(cbActive14, 1, 14);
            tableLayoutPanel1.Controls.Add(cboGroup14, 2, 14);
            tableLayoutPanel1.Controls.Add(cboFont14, 3, 14);
            tableLayoutPanel1.Controls.Add(messageLineBox14, 5, 14);
            tableLayoutPanel1.Controls.Add(label11, 0, 15);
            tableLayoutPanel1.Controls.Add(cbActive15, 1, 15);
            tableLayoutPanel1.Controls.Add(cboGroup15, 2, 15);
            tableLayoutPanel1.Controls.Add(cboFont15, 3, 15);
            tableLayoutPanel1.Controls.Add(messageLineBox15, 5, 15);
            tableLayoutPanel1.Controls.Add(label10, 0, 16);
            tableLayoutPanel1.Controls.Add(cbActive16, 1, 16);
            tableLayoutPanel1.Controls.Add(cboGroup16, 2, 16);
            tableLayoutPanel1.Controls.Add(cboFont16, 3, 16);
            tableLayoutPanel1.Controls.Add(messageLineBox16, 5, 16);
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 6;
            tableLayoutPanel1.Location = new Point(6, 19);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 17;
            tableLayoutPanel1.TabIndex = 0;
            //
            // label40
            //
            label40.AutoSize = true;
            label40.Name = "label40";
            label40.Text = "Line";
            //
            // label38
            //
            label38.AutoSize = true;
            label38.Name = "label38";
            label38.Text = "Active";
            //
            // label43
            //
            label43.AutoSize = true;
            label43.Name = "label43";
            label43.Text = "Group";
            //
            // label44
            //
            label44.AutoSize = true;
            label44.Name = "label44";
            label44.Text = "Font";
            //
            // label45
            //
            label45.AutoSize = true;
            label45.Name = "label45";
            label45.Text = "Brightness";
            //
            // label12
            //
            label12.AutoSize = true;
            label12.Name = "label12";
            label12.Text = "1";
            //
            // cbActive1
            //
            cbActive1.AutoSize = true;
            cbActive1.Name = "cbActive1";
            cbActive1.TabIndex = 6;
            //
            // cboGroup1
            //
            cboGroup1.DropDownStyle = ComboBoxStyle.DropDownList;
            cboGroup1.Name = "cboGroup1";
            cboGroup1.Size = new Size(90, 21);
            cboGroup1.TabIndex = 7;
            //
            // cboFont1
            //
            cboFont1.DropDownStyle = ComboBoxStyle.DropDownList;
            cboFont1.Name = "cboFont1";
            cboFont1.Size = new Size(90, 21);
            cboFont1.TabIndex = 8;
            //
            // nudBrightness1
            //
            nudBrightness1.Name = "nudBrightness1";
            nudBrightness1.Size = new Size(60, 20);
            nudBrightness1.TabIndex = 9;
            //
            // messageLineBox1
            //
            messageLineBox1.AutoSize = true;
            messageLineBox1.Name = "messageLineBox1";
            messageLineBox1.TabIndex = 10;
            messageLineBox1.Text = "Message Line";
            //
            // label13
            //
            label13.AutoSize = true;
            label13.Name = "label13";
            label13.Text = "2";
            //
            // cbActive2
            //
            cbActive2.AutoSize = true;
            cbActive2.Name = "cbActive2";
            cbActive2.TabIndex = 12;
            //
            // cboGroup2
            //
            cboGroup2.DropDownStyle = ComboBoxStyle.DropDownList;
            cboGroup2.Name = "cboGroup2";
            cboGroup2.Size = new Size(90, 21);
            cboGroup2.TabIndex = 13;
            //
            // cboFont2
            //
            cboFont2.DropDownStyle = ComboBoxStyle.DropDownList;
            cboFont2.Name = "cboFont2";
            cboFont2.Size = new Size(90, 21);
            cboFont2.TabIndex = 14;
            //
            // nudBrightness2
            //
            nudBrightness2.Name = "nudBrightness2";
            nudBrightness2.Size = new Size(60, 20);
            nudBrightness2.TabIndex = 15;
            //
            // messageLineBox2
            //
            messageLineBox2.AutoSize = true;
            messageLineBox2.Name = "messageLineBox2";
            messageLineBox2.TabIndex = 16;
            messageLineBox2.Text = "Message Line";
            //
            // label14
            //
            label14.AutoSize = true;
            label14.Name = "label14";
            label14.Text = "3";
            //
            // cbActive3
            //
            cbActive3.AutoSize = true;
            cbActive3.Name = "cbActive3";
            cbActive3.TabIndex = 18;
            //
            // cboGroup3
            //
            cboGroup3.DropDownStyle = ComboBoxStyle.DropDownList;
            cboGroup3.Name = "cboGroup3";
            cboGroup3.Size = new Size(90, 21);
            cboGroup3.TabIndex = 19;
            //
            // cboFont3
            //
            cboFont3.DropDownStyle = ComboBoxStyle.DropDownList;
            cboFont3.Name = "cboFont3";
            cboFont3.Size = new Size(90, 21);
            cboFont3.TabIndex = 20;
            //
            // nudBrightness3
            //
            nudBrightness3.Name = "nudBrightness3";
            nudBrightness3.Size = new Size(60, 20);
            nudBrightness3.TabIndex = 21;
            //
            // messageLineBox3
            //
            messageLineBox3.AutoSize = true;
            messageLineBox3.Name = "messageLineBox3";
            messageLineBox3.TabIndex = 22;
            messageLineBox3.Text = "Message Line";
            //
            // label21
            //
            label21.AutoSize = true;
            label21.Name = "label21";
            label21.Text = "4";
            //
            // cbActive4
            //
            cbActive4.AutoSize = true;
            cbActive4.Name = "cbActive4";
            cbActive4.TabIndex = 24;
            //
            // cboGroup4
            //
            cboGroup4.DropDownStyle = ComboBoxStyle.DropDownList;
            cboGroup4.Name = "cboGroup4";
            cboGroup4.Size = new Size(90, 21);
            cboGroup4.TabIndex = 25;
            //
            // cboFont4
            //
            cboFont4.DropDownStyle = ComboBoxStyle.DropDownList;
            cboFont4.Name = "cboFont4";
            cboFont4.Size = new Size(90, 21);
            cboFont4.TabIndex = 26;
            //
            // nudBrightness4
            //
            nudBrightness4.Name = "nudBrightness4";
            nudBrightness4.Size = new Size(60, 20);
            nudBrightness4.TabIndex = 27;
            //
            // messageLineBox4
            //
            messageLineBox4.AutoSize = true;
            messageLineBox4.Name = "messageLineBox4";
            messageLineBox4.TabIndex = 28;
            messageLineBox4.Text = "Message Line";
            //
            // label22
            //
            label22.AutoSize = true;
            label22.Name = "label22";
            label22.Text = "5";
            //
            // cbActive5
            //
            cbActive5.AutoSize = true;
            cbActive5.Name = "cbActive5";
            cbActive5.TabIndex = 30;
            //
            // cboGroup5
            //
            cboGroup5.DropDownStyle = ComboBoxStyle.DropDownList;
            cboGroup5.Name = "cboGroup5";
            cboGroup5.Size = new Size(90, 21);
            cboGroup5.TabIndex = 31;
            //
            // cboFont5
            //
            cboFont5.DropDownStyle = ComboBoxStyle.DropDownList;
            cboFont5.Name = "cboFont5";
            cboFont5.Size = new Size(90, 21);
            cboFont5.TabIndex = 32;
            //
            // nudBrightness5
            //
            nudBrightness5.Name = "nudBrightness5";
            nudBrightness5.Size = new Size(60, 20);
            nudBrightness5.TabIndex = 33;
            //
            // messageLineBox5
            //
            messageLineBox5.AutoSize = true;
            messageLineBox5.Name = "messageLineBox5";
            messageLineBox5.TabIndex = 34;
            messageLineBox5.Text = "Message Line";
            //
            // label23
            //
            label23.AutoSize = true;
            label23.Name = "label23";
            label23.Text = "6";
            //
            // cbActive6
            //
            cbActive6.AutoSize = true;
            cbActive6.Name = "cbActive6";
            cbActive6.TabIndex = 36;
            //
            // cboGroup6
            //
            cboGroup6.DropDownStyle = ComboBoxStyle.DropDownList;
            cboGroup6.Name = "cboGroup6";
            cboGroup6.Size = new Size(90, 21);
            cboGroup6.TabIndex = 37;
            //
            // cboFont6
            //
            cboFont6.DropDownStyle = ComboBoxStyle.DropDownList;
            cboFont6.Name = "cboFont6";
            cboFont6.Size = new Size(90, 21);
            cboFont6.TabIndex = 38;
            //
            // nudBrightness6
            //
            nudBrightness6.Name = "nudBrightness6";
            nudBrightness6.Size = new Size(60, 20);
            nudBrightness6.TabIndex = 39;
            //
            // messageLineBox6
            //
            messageLineBox6.AutoSize = true;
            messageLineBox6.Name = "messageLineBox6";
            messageLineBox6.TabIndex = 40;
            messageLineBox6.Text = "Message Line";
            //
            // label25
            //
            label25.AutoSize = true;
            label25.Name = "label25";
            label25.Text = "7";
            //
            // cbActive7
            //
            cbActive7.AutoSize = true;
            cbActive7.Name = "cbActive7";
            cbActive7.TabIndex = 42;
            //
            // cboGroup7
            //
            cboGroup7.DropDownStyle = ComboBoxStyle.DropDownList;
            cboGroup7.Name = "cboGroup7";
            cboGroup7.Size = new Size(90, 21);
            cboGroup7.TabIndex = 43;
            //
            // cboFont7
            //
            cboFont7.DropDownStyle = ComboBoxStyle.DropDownList;
            cboFont7.Name = "cboFont7";
            cboFont7.Size = new Size(90, 21);
            cboFont7.TabIndex = 44;
            //
            // nudBrightness7
            //
            nudBrightness7.Name = "nudBrightness7";
            nudBrightness7.Size = new Size(60, 20);
            nudBrightness7.TabIndex = 45;
            //
            // messageLineBox7
            //
            messageLineBox7.AutoSize = true;
            messageLineBox7.Name = "messageLineBox7";
            messageLineBox7.TabIndex = 46;
            messageLineBox7.Text = "Message Line";
            //
            // label26
            //
            label26.AutoSize = true;
            label26.Name = "label26";
            label26.Text = "8";
            //
            // cbActive8
            //
            cbActive8.AutoSize = true;
            cbActive8.Name = "cbActive8";
            cbActive8.TabIndex = 48;
            //
            // cboGroup8
            //
            cboGroup8.DropDownStyle = ComboBoxStyle.DropDownList;
            cboGroup8.Name = "cboGroup8";
            cboGroup8.Size = new Size(90, 21);
            cboGroup8.TabIndex = 49;
            //
            // cboFont8
            //
            cboFont8.DropDownStyle = ComboBoxStyle.DropDownList;
            cboFont8.Name = "cboFont8";
            cboFont8.Size = new Size(90, 21);
            cboFont8.TabIndex = 50;
            //
            // nudBrightness8
            //
            nudBrightness8.Name = "nudBrightness8";
            nudBrightness8.Size = new Size(60, 20);
            nudBrightness8.TabIndex = 51;
            //
            // messageLineBox8
            //
            messageLineBox8.AutoSize = true;
            messageLineBox8.Name = "messageLineBox8";
            messageLineBox8.TabIndex = 52;
            messageLineBox8.Text = "Message Line";
            //
            // label27
            //
            label27.AutoSize = true;
            label27.Name = "label27";
            label27.Text = "9";
            //
            // cbActive9
            //
            cbActive9.AutoSize = true;
            cbActive9.Name = "cbActive9";
            cbActive9.TabIndex = 54;
            //
            // cboGroup9
            //
            cboGroup9.DropDownStyle = ComboBoxStyle.DropDownList;
            cboGroup9.Name = "cboGroup9";
            cboGroup9.Size = new Size(90, 21);
            cboGroup9.TabIndex = 55;
            //
            // cboFont9
            //
            cboFont9.DropDownStyle = ComboBoxStyle.DropDownList;
            cboFont9.Name = "cboFont9";
            cboFont9.Size = new Size(90, 21);
            cboFont9.TabIndex = 56;
            //
            // nudBrightness9
            //
            nudBrightness9.Name = "nudBrightness9";
            nudBrightness9.Size = new Size(60, 20);
            nudBrightness9.TabIndex = 57;
            //
            // messageLineBox9
            //
            messageLineBox9.AutoSize = true;
            messageLineBox9.Name = "messageLineBox9";
            messageLineBox9.TabIndex = 58;
            messageLineBox9.Text = "Message Line";
            //
            // label29
            //
            label29.AutoSize = true;
            label29.Name = "label29";
            label29.Text = "10";
            //
            // cbActive10
            //
            cbActive10.AutoSize = true;
            cbActive10.Name = "cbActive10";
            cbActive10.TabIndex = 60;
            //
            // cboGroup10
            //
            cboGroup10.DropDownStyle = ComboBoxStyle.DropDownList;
            cboGroup10.Name = "cboGroup10";
            cboGroup10.Size = new Size(90, 21);
            cboGroup10.TabIndex = 61;
            //
            // cboFont10
            //
            cboFont10.DropDownStyle = ComboBoxStyle.DropDownList;
            cboFont10.Name = "cboFont10";
            cboFont10.Size = new Size(90, 21);
            cboFont10.TabIndex = 62;
            //
            // nudBrightness10
            //
            nudBrightness10.Name = "nudBrightness10";
            nudBrightness10.Size = new Size(60, 20);
            nudBrightness10.TabIndex = 63;
            //
            // messageLineBox10
            //
            messageLineBox10.AutoSize = true;
            messageLineBox10.Name = "messageLineBox10";
            messageLineBox10.TabIndex = 64;
            messageLineBox10.Text = "Message Line";
            //
            // label30
            //
            label30.AutoSize = true;
            label30.Name = "label30";
            label30.Text = "11";
            //
            // cbActive11
            //
            cbActive11.AutoSize = true;
            cbActive11.Name = "cbActive11";
            cbActive11.TabIndex = 66;
            //
            // cboGroup11
            //
            cboGroup11.DropDownStyle = ComboBoxStyle.DropDownList;
            cboGroup11.Name = "cboGroup11";
            cboGroup11.Size = new Size(90, 21);
            cboGroup11.TabIndex = 67;
            //
            // cboFont11
            //
            cboFont11.DropDownStyle = ComboBoxStyle.DropDownList;
            cboFont11.Name = "cboFont11";
            cboFont11.Size = new Size(90, 21);
            cboFont11.TabIndex = 68;
            //
            // nudBrightness11
            //
            nudBrightness11.Name = "nudBrightness11";
            nudBrightness11.Size = new Size(60, 20);
            nudBrightness11.TabIndex = 69;
            //
            // messageLineBox11
            //
            messageLineBox11.AutoSize = true;
            messageLineBox11.Name = "messageLineBox11";
            messageLineBox11.TabIndex = 70;
            messageLineBox11.Text = "Message Line";
            //
            // label31
            //
            label31.AutoSize = true;
            label31.Name = "label31";
            label31.Text = "12";
            //
            // cbActive12
            //
            cbActive12.AutoSize = true;
            cbActive12.Name = "cbActive12";
            cbActive12.TabIndex = 72;
            //
            // cboGroup12
            //
            cboGroup12.DropDownStyle = ComboBoxStyle.DropDownList;
            cboGroup12.Name = "cboGroup12";
            cboGroup12.Size = new Size(90, 21);
            cboGroup12.TabIndex = 73;
            //
            // cboFont12
            //
            cboFont12.DropDownStyle = ComboBoxStyle.DropDownList;
            cboFont12.Name = "cboFont12";
            cboFont12.Size = new Size(90, 21);
            cboFont12.TabIndex = 74;
            //
            // nudBrightness12
            //
            nudBrightness12.Name = "nudBrightness12";
            nudBrightness12.Size = new Size(60, 20);
            nudBrightness12.TabIndex = 75;
            //
            // messageLineBox12
            //
            messageLineBox12.AutoSize = true;
            messageLineBox12.Name = "messageLineBox12";
            messageLineBox12.TabIndex = 76;
            messageLineBox12.Text = "Message Line";
            //
            // label35
            //
            label35.AutoSize = true;
            label35.Name = "label35";
            label35.Text = "13";
            //
            // cbActive13
            //
            cbActive13.AutoSize = true;
            cbActive13.Name = "cbActive13";
            cbActive13.TabIndex = 78;
            //
            // cboGroup13
            //
            cboGroup13.DropDownStyle = ComboBoxStyle.DropDownList;
            cboGroup13.Name = "cboGroup13";
            cboGroup13.Size = new Size(90, 21);
            cboGroup13.TabIndex = 79;
            //
            // cboFont13
            //
            cboFont13.DropDownStyle = ComboBoxStyle.DropDownList;
            cboFont13.Name = "cboFont13";
            cboFont13.Size = new Size(90, 21);
            cboFont13.TabIndex = 80;
            //
            // messageLineBox13
            //
            messageLineBox13.AutoSize = true;
            messageLineBox13.Name = "messageLineBox13";
            messageLineBox13.TabIndex = 81;
            messageLineBox13.Text = "Message Line";
            //
            // label32
            //
            label32.AutoSize = true;
            label32.Name = "label32";
            label32.Text = "14";
            //
            // cbActive14
            //
            cbActive14.AutoSize = true;
            cbActive14.Name = "cbActive14";
            cbActive14.TabIndex = 83;
            //
            // cboGroup14
            //
            cboGroup14.DropDownStyle = ComboBoxStyle.DropDownList;
            cboGroup14.Name = "cboGroup14";
            cboGroup14.Size = new Size(90, 21);
            cboGroup14.TabIndex = 84;
            //
            // cboFont14
            //
            cboFont14.DropDownStyle = ComboBoxStyle.DropDownList;
            cboFont14.Name = "cboFont14";
            cboFont14.Size = new Size(90, 21);
            cboFont14.TabIndex = 85;
            //
            // messageLineBox14
            //
            messageLineBox14.AutoSize = true;
            messageLineBox14.Name = "messageLineBox14";
            messageLineBox14.TabIndex = 86;
            messageLineBox14.Text = "Message Line";
            //
            // label11
            //
            label11.AutoSize = true;
            label11.Name = "label11";
            label11.Text = "15";
            //
            // cbActive15
            //
            cbActive15.AutoSize = true;
            cbActive15.Name = "cbActive15";
            cbActive15.TabIndex = 88;
            //
            // cboGroup15
            //
            cboGroup15.DropDownStyle = ComboBoxStyle.DropDownList;
            cboGroup15.Name = "cboGroup15";
            cboGroup15.Size = new Size(90, 21);
            cboGroup15.TabIndex = 89;
            //
            // cboFont15
            //
            cboFont15.DropDownStyle = ComboBoxStyle.DropDownList;
            cboFont15.Name = "cboFont15";
            cboFont15.Size = new Size(90, 21);
            cboFont15.TabIndex = 90;
            //
            // messageLineBox15
            //
            messageLineBox15.AutoSize = true;
            messageLineBox15.Name = "messageLineBox15";
            messageLineBox15.TabIndex = 91;
            messageLineBox15.Text = "Message Line";
            //
            // label10
            //
            label10.AutoSize = true;
            label10.Name = "label10";
            label10.Text = "16";
            //
            // cbActive16
            //
            cbActive16.AutoSize = true;
            cbActive16.Name = "cbActive16";
            cbActive16.TabIndex = 93;
            //
            // cboGroup16
            //
            cboGroup16.DropDownStyle = ComboBoxStyle.DropDownList;
            cboGroup16.Name = "cboGroup16";
            cboGroup16.Size = new Size(90, 21);
            cboGroup16.TabIndex = 94;
            //
            // cboFont16
            //
            cboFont16.DropDownStyle = ComboBoxStyle.DropDownList;
            cboFont16.Name = "cboFont16";
            cboFont16.Size = new Size(90, 21);
            cboFont16.TabIndex = 95;
            //
            // messageLineBox16
            //
            messageLineBox16.AutoSize = true;
            messageLineBox16.Name = "messageLineBox16";
            messageLineBox16.TabIndex = 96;
            messageLineBox16.Text = "Message Line";
            //
            // btnLineTableRead
            //
            btnLineTableRead.Location = new Point(457, 19);
            btnLineTableRead.Name = "btnLineTableRead";
            btnLineTableRead.TabIndex = 1;
            btnLineTableRead.Text = "Read Table";
            //
            // btnLineTableWrite
            //
            btnLineTableWrite.Location = new Point(538, 19);
            btnLineTableWrite.Name = "btnLineTableWrite";
            btnLineTableWrite.TabIndex = 2;
            btnLineTableWrite.Text = "Write Table";
            //
            // btnReadLineData
            //
            btnReadLineData.Location = new Point(631, 6);
            btnReadLineData.Name = "btnReadLineData";
            btnReadLineData.Size = new Size(110, 23);
            btnReadLineData.TabIndex = 1;
            btnReadLineData.Text = "Read Line Data";
            btnReadLineData.Click += btnReadLineData_Click;
            //
            // btmWriteLineData
            //
            btmWriteLineData.Location = new Point(747, 6);
            btmWriteLineData.Name = "btmWriteLineData";
            btmWriteLineData.Size = new Size(110, 23);
            btmWriteLineData.TabIndex = 2;
            btmWriteLineData.Text = "Write Line Data";
            btmWriteLineData.Click += btnWriteLineData_Click;
            //
            // PositionConfigPanel
            //
            PositionConfigPanel.Controls.Add(dgvPositionConfigs);
            PositionConfigPanel.Name = "PositionConfigPanel";
            PositionConfigPanel.TabIndex = 1;
            PositionConfigPanel.Text = "Position Config";
            //
            // dgvPositionConfigs
            //
            dgvPositionConfigs.Columns.AddRange(new DataGridViewColumn[] { clmGroup, clmCaption, clmLeadingZero, clmEndType, clmLengthFormat, clmCycleCount, clmCycleFreq, clmValueA, clmValueB, clmValueC });
            dgvPositionConfigs.AllowUserToAddRows = false;
            dgvPositionConfigs.AllowUserToDeleteRows = false;
            dgvPositionConfigs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvPositionConfigs.Location = new Point(6, 6);
            dgvPositionConfigs.Name = "dgvPositionConfigs";
            dgvPositionConfigs.Size = new Size(940, 420);
            dgvPositionConfigs.TabIndex = 0;
            dgvPositionConfigs.CellValueChanged += dgvPositionConfigs_CellValueChanged;
            dgvPositionConfigs.EditingControlShowing += dgvPositionConfigs_EditingControlShowing;
            //
            // clmGroup
            //
            clmGroup.HeaderText = "Group";
            clmGroup.Name = "clmGroup";
            clmGroup.ReadOnly = true;
            //
            // clmCaption
            //
            clmCaption.HeaderText = "Caption";
            clmCaption.Name = "clmCaption";
            //
            // clmLeadingZero
            //
            clmLeadingZero.HeaderText = "Leading Zero";
            clmLeadingZero.Name = "clmLeadingZero";
            //
            // clmEndType
            //
            clmEndType.HeaderText = "End Type";
            clmEndType.Name = "clmEndType";
            //
            // clmLengthFormat
            //
            clmLengthFormat.HeaderText = "Length Format";
            clmLengthFormat.Name = "clmLengthFormat";
            //
            // clmCycleCount
            //
            clmCycleCount.HeaderText = "Cycle Count";
            clmCycleCount.Name = "clmCycleCount";
            //
            // clmCycleFreq
            //
            clmCycleFreq.HeaderText = "Cycle Freq";
            clmCycleFreq.Name = "clmCycleFreq";
            //
            // clmValueA
            //
            clmValueA.HeaderText = "Value A";
            clmValueA.Name = "clmValueA";
            //
            // clmValueB
            //
            clmValueB.HeaderText = "Value B";
            clmValueB.Name = "clmValueB";
            //
            // clmValueC
            //
            clmValueC.HeaderText = "Value C";
            clmValueC.Name = "clmValueC";
            //
            // MessageFileEditor
            //
            MessageFileEditor.Controls.Add(tableLayoutPanel3);
            MessageFileEditor.Controls.Add(tableLayoutPanel4);
            MessageFileEditor.Controls.Add(tableLayoutPanel2);
            MessageFileEditor.Controls.Add(Message);
            MessageFileEditor.Controls.Add(label91);
            MessageFileEditor.Controls.Add(label92);
            MessageFileEditor.Controls.Add(label93);
            MessageFileEditor.Controls.Add(lstRemoteFiles);
            MessageFileEditor.Controls.Add(btnLoadRemoteList);
            MessageFileEditor.Controls.Add(btnLoadRemote);
            MessageFileEditor.Controls.Add(btnSaveMessageRemote);
            MessageFileEditor.Controls.Add(btnDeleteSelectedMsgFile);
            MessageFileEditor.Controls.Add(btnClearRemoteFiles);
            MessageFileEditor.Controls.Add(btnLoadLocalMessage);
            MessageFileEditor.Controls.Add(btnSaveLocalMessage);
            MessageFileEditor.Controls.Add(button7);
            MessageFileEditor.Name = "MessageFileEditor";
            MessageFileEditor.TabIndex = 2;
            MessageFileEditor.Text = "Message Files";
            //
            // tableLayoutPanel3
            //
            tableLayoutPanel3.Controls.Add(label113, 0, 0);
            tableLayoutPanel3.Controls.Add(txtMessageFileName, 1, 0);
            tableLayoutPanel3.Controls.Add(label114, 0, 1);
            tableLayoutPanel3.Controls.Add(nudLineLength, 1, 1);
            tableLayoutPanel3.Controls.Add(label115, 0, 2);
            tableLayoutPanel3.Controls.Add(nudPageCount, 1, 2);
            tableLayoutPanel3.AutoSize = true;
            tableLayoutPanel3.ColumnCount = 2;
            tableLayoutPanel3.Location = new Point(6, 28);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 3;
            tableLayoutPanel3.TabIndex = 0;
            //
            // label113
            //
            label113.AutoSize = true;
            label113.Name = "label113";
            label113.Text = "File Name";
            //
            // txtMessageFileName
            //
            txtMessageFileName.Name = "txtMessageFileName";
            txtMessageFileName.Size = new Size(120, 20);
            txtMessageFileName.TabIndex = 1;
            txtMessageFileName.TextChanged += txtMessageFileName_TextChanged;
            //
            // label114
            //
            label114.AutoSize = true;
            label114.Name = "label114";
            label114.Text = "Line Length";
            //
            // nudLineLength
            //
            nudLineLength.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            nudLineLength.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudLineLength.Name = "nudLineLength";
            nudLineLength.TabIndex = 3;
            nudLineLength.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nudLineLength.ValueChanged += nudLineLength_ValueChanged;
            //
            // label115
            //
            label115.AutoSize = true;
            label115.Name = "label115";
            label115.Text = "Pages";
            //
            // nudPageCount
            //
            nudPageCount.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            nudPageCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudPageCount.Name = "nudPageCount";
            nudPageCount.TabIndex = 5;
            nudPageCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nudPageCount.ValueChanged += nudPageCount_ValueChanged;
            //
            // tableLayoutPanel4
            //
            tableLayoutPanel4.Controls.Add(label116, 0, 0);
            tableLayoutPanel4.Controls.Add(nudCurrentPage, 1, 0);
            tableLayoutPanel4.Controls.Add(label117, 0, 1);
            tableLayoutPanel4.Controls.Add(nudBlinkRate, 1, 1);
            tableLayoutPanel4.Controls.Add(Duration, 0, 2);
            tableLayoutPanel4.Controls.Add(nudDuration, 1, 2);
            tableLayoutPanel4.AutoSize = true;
            tableLayoutPanel4.ColumnCount = 2;
            tableLayoutPanel4.Location = new Point(216, 28);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 3;
            tableLayoutPanel4.TabIndex = 1;
            //
            // label116
            //
            label116.AutoSize = true;
            label116.Name = "label116";
            label116.Text = "Page";
            //
            // nudCurrentPage
            //
            nudCurrentPage.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            nudCurrentPage.Name = "nudCurrentPage";
            nudCurrentPage.TabIndex = 1;
            nudCurrentPage.ValueChanged += nudCurrentPage_ValueChanged;
            //
            // label117
            //
            label117.AutoSize = true;
            label117.Name = "label117";
            label117.Text = "Blink Rate";
            //
            // nudBlinkRate
            //
            nudBlinkRate.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            nudBlinkRate.Name = "nudBlinkRate";
            nudBlinkRate.TabIndex = 3;
            nudBlinkRate.ValueChanged += nudBlinkRate_ValueChanged;
            //
            // Duration
            //
            Duration.AutoSize = true;
            Duration.Name = "Duration";
            Duration.Text = "Duration";
            //
            // nudDuration
            //
            nudDuration.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            nudDuration.Name = "nudDuration";
            nudDuration.TabIndex = 5;
            nudDuration.ValueChanged += nudDuration_ValueChanged;
            //
            // tableLayoutPanel2
            //
            tableLayoutPanel2.Controls.Add(label118, 1, 0);
            tableLayoutPanel2.Controls.Add(label119, 2, 0);
            tableLayoutPanel2.Controls.Add(label109, 0, 1);
            tableLayoutPanel2.Controls.Add(txtPageLine1, 1, 1);
            tableLayoutPanel2.Controls.Add(cboPageLineType1, 2, 1);
            tableLayoutPanel2.Controls.Add(label110, 0, 2);
            tableLayoutPanel2.Controls.Add(txtPageLine2, 1, 2);
            tableLayoutPanel2.Controls.Add(cboPageLineType2, 2, 2);
            tableLayoutPanel2.Controls.Add(label111, 0, 3);
            tableLayoutPanel2.Controls.Add(txtPageLine3, 1, 3);
            tableLayoutPanel2.Controls.Add(cboPageLineType3, 2, 3);
            tableLayoutPanel2.Controls.Add(label101, 0, 4);
            tableLayoutPanel2.Controls.Add(txtPageLine4, 1, 4);
            tableLayoutPanel2.Controls.Add(cboPageLineType4, 2, 4);
            tableLayoutPanel2.Controls.Add(label102, 0, 5);
            tableLayoutPanel2.Controls.Add(txtPageLine5, 1, 5);
            tableLayoutPanel2.Controls.Add(cboPageLineType5, 2, 5);
            tableLayoutPanel2.Controls.Add(label94, 0, 6);
            tableLayoutPanel2.Controls.Add(txtPageLine6, 1, 6);
            tableLayoutPanel2.Controls.Add(cboPageLineType6, 2, 6);
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.ColumnCount = 3;
            tableLayoutPanel2.Location = new Point(6, 112);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 7;
            tableLayoutPanel2.TabIndex = 2;
            //
            // label118
            //
            label118.AutoSize = true;
            label118.Name = "label118";
            label118.Text = "Text";
            //
            // label119
            //
            label119.AutoSize = true;
            label119.Name = "label119";
            label119.Text = "Type";
            //
            // label109
            //
            label109.AutoSize = true;
            label109.Name = "label109";
            label109.Text = "Line 1";
            //
            // txtPageLine1
            //
            txtPageLine1.Name = "txtPageLine1";
            txtPageLine1.Size = new Size(260, 20);
            txtPageLine1.TabIndex = 3;
            txtPageLine1.TextChanged += txtPageLine1_TextChanged;
            //
            // cboPageLineType1
            //
            cboPageLineType1.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPageLineType1.Name = "cboPageLineType1";
            cboPageLineType1.Size = new Size(100, 21);
            cboPageLineType1.TabIndex = 4;
            cboPageLineType1.SelectedIndexChanged += cboPageLineType1_SelectedIndexChanged;
            //
            // label110
            //
            label110.AutoSize = true;
            label110.Name = "label110";
            label110.Text = "Line 2";
            //
            // txtPageLine2
            //
            txtPageLine2.Name = "txtPageLine2";
            txtPageLine2.Size = new Size(260, 20);
            txtPageLine2.TabIndex = 6;
            txtPageLine2.TextChanged += txtPageLine2_TextChanged;
            //
            // cboPageLineType2
            //
            cboPageLineType2.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPageLineType2.Name = "cboPageLineType2";
            cboPageLineType2.Size = new Size(100, 21);
            cboPageLineType2.TabIndex = 7;
            cboPageLineType2.SelectedIndexChanged += cboPageLineType2_SelectedIndexChanged;
            //
            // label111
            //
            label111.AutoSize = true;
            label111.Name = "label111";
            label111.Text = "Line 3";
            //
            // txtPageLine3
            //
            txtPageLine3.Name = "txtPageLine3";
            txtPageLine3.Size = new Size(260, 20);
            txtPageLine3.TabIndex = 9;
            txtPageLine3.TextChanged += txtPageLine3_TextChanged;
            //
            // cboPageLineType3
            //
            cboPageLineType3.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPageLineType3.Name = "cboPageLineType3";
            cboPageLineType3.Size = new Size(100, 21);
            cboPageLineType3.TabIndex = 10;
            cboPageLineType3.SelectedIndexChanged += cboPageLineType3_SelectedIndexChanged;
            //
            // label101
            //
            label101.AutoSize = true;
            label101.Name = "label101";
            label101.Text = "Line 4";
            //
            // txtPageLine4
            //
            txtPageLine4.Name = "txtPageLine4";
            txtPageLine4.Size = new Size(260, 20);
            txtPageLine4.TabIndex = 12;
            txtPageLine4.TextChanged += txtPageLine4_TextChanged;
            //
            // cboPageLineType4
            //
            cboPageLineType4.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPageLineType4.Name = "cboPageLineType4";
            cboPageLineType4.Size = new Size(100, 21);
            cboPageLineType4.TabIndex = 13;
            cboPageLineType4.SelectedIndexChanged += cboPageLineType4_SelectedIndexChanged;
            //
            // label102
            //
            label102.AutoSize = true;
            label102.Name = "label102";
            label102.Text = "Line 5";
            //
            // txtPageLine5
            //
            txtPageLine5.Name = "txtPageLine5";
            txtPageLine5.Size = new Size(260, 20);
            txtPageLine5.TabIndex = 15;
            txtPageLine5.TextChanged += txtPageLine5_TextChanged;
            //
            // cboPageLineType5
            //
            cboPageLineType5.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPageLineType5.Name = "cboPageLineType5";
            cboPageLineType5.Size = new Size(100, 21);
            cboPageLineType5.TabIndex = 16;
            cboPageLineType5.SelectedIndexChanged += cboPageLineType5_SelectedIndexChanged;
            //
            // label94
            //
            label94.AutoSize = true;
            label94.Name = "label94";
            label94.Text = "Line 6";
            //
            // txtPageLine6
            //
            txtPageLine6.Name = "txtPageLine6";
            txtPageLine6.Size = new Size(260, 20);
            txtPageLine6.TabIndex = 18;
            txtPageLine6.TextChanged += txtPageLine6_TextChanged;
            //
            // cboPageLineType6
            //
            cboPageLineType6.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPageLineType6.Name = "cboPageLineType6";
            cboPageLineType6.Size = new Size(100, 21);
            cboPageLineType6.TabIndex = 19;
            cboPageLineType6.SelectedIndexChanged += cboPageLineType6_SelectedIndexChanged;
            //
            // Message
            //
            Message.AutoSize = true;
            Message.Location = new Point(6, 9);
            Message.Name = "Message";
            Message.Text = "Message";
            //
            // label91
            //
            label91.AutoSize = true;
            label91.Location = new Point(560, 9);
            label91.Name = "label91";
            label91.Text = "Sign Files";
            //
            // label92
            //
            label92.AutoSize = true;
            label92.Location = new Point(6, 302);
            label92.Name = "label92";
            label92.Text = "Local File";
            //
            // label93
            //
            label93.AutoSize = true;
            label93.Location = new Point(560, 237);
            label93.Name = "label93";
            label93.Text = "Sign";
            //
            // lstRemoteFiles
            //
            lstRemoteFiles.Location = new Point(560, 28);
            lstRemoteFiles.Name = "lstRemoteFiles";
            lstRemoteFiles.Size = new Size(200, 200);
            lstRemoteFiles.TabIndex = 7;
            //
            // btnLoadRemoteList
            //
            btnLoadRemoteList.Location = new Point(560, 256);
            btnLoadRemoteList.Name = "btnLoadRemoteList";
            btnLoadRemoteList.Size = new Size(110, 23);
            btnLoadRemoteList.TabIndex = 8;
            btnLoadRemoteList.Text = "Load File List";
            btnLoadRemoteList.Click += btnLoadRemoteList_Click;
            //
            // btnLoadRemote
            //
            btnLoadRemote.Location = new Point(676, 256);
            btnLoadRemote.Name = "btnLoadRemote";
            btnLoadRemote.Size = new Size(110, 23);
            btnLoadRemote.TabIndex = 9;
            btnLoadRemote.Text = "Load From Sign";
            btnLoadRemote.Click += btnLoadRemote_Click;
            //
            // btnSaveMessageRemote
            //
            btnSaveMessageRemote.Location = new Point(560, 285);
            btnSaveMessageRemote.Name = "btnSaveMessageRemote";
            btnSaveMessageRemote.Size = new Size(110, 23);
            btnSaveMessageRemote.TabIndex = 10;
            btnSaveMessageRemote.Text = "Save To Sign";
            btnSaveMessageRemote.Click += btnSaveMessageRemote_Click;
            //
            // btnDeleteSelectedMsgFile
            //
            btnDeleteSelectedMsgFile.Location = new Point(676, 285);
            btnDeleteSelectedMsgFile.Name = "btnDeleteSelectedMsgFile";
            btnDeleteSelectedMsgFile.Size = new Size(110, 23);
            btnDeleteSelectedMsgFile.TabIndex = 11;
            btnDeleteSelectedMsgFile.Text = "Delete Selected";
            btnDeleteSelectedMsgFile.Click += btnDeleteSelectedMsgFile_Click;
            //
            // btnClearRemoteFiles
            //
            btnClearRemoteFiles.Location = new Point(560, 314);
            btnClearRemoteFiles.Name = "btnClearRemoteFiles";
            btnClearRemoteFiles.Size = new Size(110, 23);
            btnClearRemoteFiles.TabIndex = 12;
            btnClearRemoteFiles.Text = "Clear Sign Files";
            btnClearRemoteFiles.Click += btnClearRemoteFiles_Click;
            //
            // btnLoadLocalMessage
            //
            btnLoadLocalMessage.Location = new Point(78, 299);
            btnLoadLocalMessage.Name = "btnLoadLocalMessage";
            btnLoadLocalMessage.Size = new Size(110, 23);
            btnLoadLocalMessage.TabIndex = 13;
            btnLoadLocalMessage.Text = "Load Local";
            btnLoadLocalMessage.Click += btnLoadLocalMessage_Click;
            //
            // btnSaveLocalMessage
            //
            btnSaveLocalMessage.Location = new Point(194, 299);
            btnSaveLocalMessage.Name = "btnSaveLocalMessage";
            btnSaveLocalMessage.Size = new Size(110, 23);
            btnSaveLocalMessage.TabIndex = 14;
            btnSaveLocalMessage.Text = "Save Local";
            btnSaveLocalMessage.Click += btnSaveLocalMessage_Click;
            //
            // button7
            //
            button7.Location = new Point(310, 299);
            button7.Name = "button7";
            button7.Size = new Size(110, 23);
            button7.TabIndex = 15;
            button7.Text = "button7";
            //
            // ScheduleEditor
            //
            ScheduleEditor.Controls.Add(groupBox7);
            ScheduleEditor.Controls.Add(gbOnce);
            ScheduleEditor.Controls.Add(gbDaily);
            ScheduleEditor.Controls.Add(gbWeekly);
            ScheduleEditor.Controls.Add(groupBox8);
            ScheduleEditor.Controls.Add(groupBox9);
            ScheduleEditor.Controls.Add(groupBox10);
            ScheduleEditor.Controls.Add(groupBox11);
            ScheduleEditor.Name = "ScheduleEditor";
            ScheduleEditor.TabIndex = 3;
            ScheduleEditor.Text = "Schedule";
            //
            // groupBox7
            //
            groupBox7.Controls.Add(label120);
            groupBox7.Controls.Add(cboScheduleType);
            groupBox7.Location = new Point(6, 6);
            groupBox7.Name = "groupBox7";
            groupBox7.Size = new Size(167, 46);
            groupBox7.TabIndex = 0;
            groupBox7.Text = "Schedule Type";
            //
            // label120
            //
            label120.AutoSize = true;
            label120.Location = new Point(6, 22);
            label120.Name = "label120";
            label120.Text = "Type";
            //
            // cboScheduleType
            //
            cboScheduleType.DropDownStyle = ComboBoxStyle.DropDownList;
            cboScheduleType.Items.AddRange(new object[] { "Once", "Daily", "Weekly" });
            cboScheduleType.Location = new Point(40, 19);
            cboScheduleType.Name = "cboScheduleType";
            cboScheduleType.TabIndex = 1;
            cboScheduleType.SelectedIndexChanged += cboScheduleType_SelectedIndexChanged;
            //
            // gbOnce
            //
            gbOnce.Controls.Add(dtpOnceDate);
            gbOnce.Controls.Add(dtpOnceTime);
            gbOnce.Location = new Point(179, 6);
            gbOnce.Name = "gbOnce";
            gbOnce.Size = new Size(238, 45);
            gbOnce.TabIndex = 1;
            gbOnce.Text = "Once";
            //
            // dtpOnceDate
            //
            dtpOnceDate.Format = DateTimePickerFormat.Short;
            dtpOnceDate.Location = new Point(6, 19);
            dtpOnceDate.Name = "dtpOnceDate";
            dtpOnceDate.Size = new Size(110, 20);
            dtpOnceDate.TabIndex = 0;
            //
            // dtpOnceTime
            //
            dtpOnceTime.Format = DateTimePickerFormat.Time;
            dtpOnceTime.Location = new Point(122, 19);
            dtpOnceTime.Name = "dtpOnceTime";
            dtpOnceTime.ShowUpDown = true;
            dtpOnceTime.Size = new Size(110, 20);
            dtpOnceTime.TabIndex = 1;
            //
            // gbDaily
            //
            gbDaily.Controls.Add(dtpDailyTime);
            gbDaily.Location = new Point(179, 6);
            gbDaily.Name = "gbDaily";
            gbDaily.Size = new Size(238, 45);
            gbDaily.TabIndex = 2;
            gbDaily.Text = "Daily";
            //
            // dtpDailyTime
            //
            dtpDailyTime.Format = DateTimePickerFormat.Time;
            dtpDailyTime.Location = new Point(6, 19);
            dtpDailyTime.Name = "dtpDailyTime";
            dtpDailyTime.ShowUpDown = true;
            dtpDailyTime.Size = new Size(110, 20);
            dtpDailyTime.TabIndex = 0;
            //
            // gbWeekly
            //
            gbWeekly.Controls.Add(cboWeeklyDay);
            gbWeekly.Controls.Add(dtpWeeklyTime);
            gbWeekly.Location = new Point(179, 6);
            gbWeekly.Name = "gbWeekly";
            gbWeekly.Size = new Size(238, 45);
            gbWeekly.TabIndex = 3;
            gbWeekly.Text = "Weekly";
            //
            // cboWeeklyDay
            //
            cboWeeklyDay.DropDownStyle = ComboBoxStyle.DropDownList;
            cboWeeklyDay.Items.AddRange(new object[] { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" });
            cboWeeklyDay.Location = new Point(6, 19);
            cboWeeklyDay.Name = "cboWeeklyDay";
            cboWeeklyDay.Size = new Size(110, 21);
            cboWeeklyDay.TabIndex = 0;
            //
            // dtpWeeklyTime
            //
            dtpWeeklyTime.Format = DateTimePickerFormat.Time;
            dtpWeeklyTime.Location = new Point(122, 19);
            dtpWeeklyTime.Name = "dtpWeeklyTime";
            dtpWeeklyTime.ShowUpDown = true;
            dtpWeeklyTime.Size = new Size(110, 20);
            dtpWeeklyTime.TabIndex = 1;
            //
            // groupBox8
            //
            groupBox8.Controls.Add(label121);
            groupBox8.Controls.Add(cboMessageFile);
            groupBox8.Controls.Add(btnAddScheduleItem);
            groupBox8.Controls.Add(btnUpdateItem);
            groupBox8.Location = new Point(6, 58);
            groupBox8.Name = "groupBox8";
            groupBox8.Size = new Size(296, 75);
            groupBox8.TabIndex = 4;
            groupBox8.Text = "Message";
            //
            // label121
            //
            label121.AutoSize = true;
            label121.Location = new Point(6, 22);
            label121.Name = "label121";
            label121.Text = "Message File";
            //
            // cboMessageFile
            //
            cboMessageFile.DropDownStyle = ComboBoxStyle.DropDownList;
            cboMessageFile.Location = new Point(90, 19);
            cboMessageFile.Name = "cboMessageFile";
            cboMessageFile.Size = new Size(200, 21);
            cboMessageFile.TabIndex = 1;
            //
            // btnAddScheduleItem
            //
            btnAddScheduleItem.Location = new Point(6, 46);
            btnAddScheduleItem.Name = "btnAddScheduleItem";
            btnAddScheduleItem.Size = new Size(100, 23);
            btnAddScheduleItem.TabIndex = 2;
            btnAddScheduleItem.Text = "Add Item";
            btnAddScheduleItem.Click += btnAddScheduleItem_Click;
            //
            // btnUpdateItem
            //
            btnUpdateItem.Location = new Point(112, 46);
            btnUpdateItem.Name = "btnUpdateItem";
            btnUpdateItem.Size = new Size(100, 23);
            btnUpdateItem.TabIndex = 3;
            btnUpdateItem.Text = "Update Item";
            btnUpdateItem.Click += btnUpdateItem_Click;
            //
            // groupBox9
            //
            groupBox9.Controls.Add(lstScheduleItems);
            groupBox9.Controls.Add(btnRemoveSelected);
            groupBox9.Controls.Add(btnClearSchedule);
            groupBox9.Location = new Point(6, 139);
            groupBox9.Name = "groupBox9";
            groupBox9.Size = new Size(412, 254);
            groupBox9.TabIndex = 5;
            groupBox9.Text = "Schedule Items";
            //
            // lstScheduleItems
            //
            lstScheduleItems.Location = new Point(6, 19);
            lstScheduleItems.Name = "lstScheduleItems";
            lstScheduleItems.Size = new Size(400, 200);
            lstScheduleItems.TabIndex = 0;
            //
            // btnRemoveSelected
            //
            btnRemoveSelected.Location = new Point(6, 225);
            btnRemoveSelected.Name = "btnRemoveSelected";
            btnRemoveSelected.Size = new Size(110, 23);
            btnRemoveSelected.TabIndex = 1;
            btnRemoveSelected.Text = "Remove Selected";
            btnRemoveSelected.Click += btnRemoveSelected_Click;
            //
            // btnClearSchedule
            //
            btnClearSchedule.Location = new Point(122, 225);
            btnClearSchedule.Name = "btnClearSchedule";
            btnClearSchedule.Size = new Size(110, 23);
            btnClearSchedule.TabIndex = 2;
            btnClearSchedule.Text = "Clear Schedule";
            btnClearSchedule.Click += btnClearSchedule_Click;
            //
            // groupBox10
            //
            groupBox10.Controls.Add(btnLoadScheduleLocal);
            groupBox10.Controls.Add(btnSaveScheduleLocal);
            groupBox10.Location = new Point(6, 399);
            groupBox10.Name = "groupBox10";
            groupBox10.Size = new Size(218, 48);
            groupBox10.TabIndex = 6;
            groupBox10.Text = "Local";
            //
            // btnLoadScheduleLocal
            //
            btnLoadScheduleLocal.Location = new Point(6, 19);
            btnLoadScheduleLocal.Name = "btnLoadScheduleLocal";
            btnLoadScheduleLocal.Size = new Size(100, 23);
            btnLoadScheduleLocal.TabIndex = 0;
            btnLoadScheduleLocal.Text = "Load";
            btnLoadScheduleLocal.Click += btnLoadScheduleLocal_Click;
            //
            // btnSaveScheduleLocal
            //
            btnSaveScheduleLocal.Location = new Point(112, 19);
            btnSaveScheduleLocal.Name = "btnSaveScheduleLocal";
            btnSaveScheduleLocal.Size = new Size(100, 23);
            btnSaveScheduleLocal.TabIndex = 1;
            btnSaveScheduleLocal.Text = "Save";
            btnSaveScheduleLocal.Click += btnSaveScheduleLocal_Click;
            //
            // groupBox11
            //
            groupBox11.Controls.Add(btnScheduleLoadRemote);
            groupBox11.Controls.Add(btnSaveScheduleRemote);
            groupBox11.Location = new Point(230, 399);
            groupBox11.Name = "groupBox11";
            groupBox11.Size = new Size(218, 48);
            groupBox11.TabIndex = 7;
            groupBox11.Text = "Sign";
            //
            // btnScheduleLoadRemote
            //
            btnScheduleLoadRemote.Location = new Point(6, 19);
            btnScheduleLoadRemote.Name = "btnScheduleLoadRemote";
            btnScheduleLoadRemote.Size = new Size(100, 23);
            btnScheduleLoadRemote.TabIndex = 0;
            btnScheduleLoadRemote.Text = "Load";
            btnScheduleLoadRemote.Click += btnScheduleLoadRemote_Click;
            //
            // btnSaveScheduleRemote
            //
            btnSaveScheduleRemote.Location = new Point(112, 19);
            btnSaveScheduleRemote.Name = "btnSaveScheduleRemote";
            btnSaveScheduleRemote.Size = new Size(100, 23);
            btnSaveScheduleRemote.TabIndex = 1;
            btnSaveScheduleRemote.Text = "Save";
            btnSaveScheduleRemote.Click += btnSaveScheduleRemote_Click;
            //
            // tabControllerSetup
            //
            tabControllerSetup.Controls.Add(txtGasSerialNumber);
            tabControllerSetup.Controls.Add(btnReadGasSerial);
            tabControllerSetup.Controls.Add(btnWriteGasSerial);
            tabControllerSetup.Controls.Add(btnEnableMessageCenterFlag);
            tabControllerSetup.Controls.Add(btnDisableMessageCenterFlag);
            tabControllerSetup.Controls.Add(button1);
            tabControllerSetup.Controls.Add(button2);
            tabControllerSetup.Controls.Add(button3);
            tabControllerSetup.Controls.Add(button4);
            tabControllerSetup.Controls.Add(button5);
            tabControllerSetup.Controls.Add(button6);
            tabControllerSetup.Controls.Add(button8);
            tabControllerSetup.Controls.Add(groupBox12);
            tabControllerSetup.Name = "tabControllerSetup";
            tabControllerSetup.TabIndex = 4;
            tabControllerSetup.Text = "Controller Setup";
            //
            // txtGasSerialNumber
            //
            txtGasSerialNumber.Location = new Point(6, 6);
            txtGasSerialNumber.Name = "txtGasSerialNumber";
            txtGasSerialNumber.Size = new Size(120, 20);
            txtGasSerialNumber.TabIndex = 0;
            //
            // btnReadGasSerial
            //
            btnReadGasSerial.Location = new Point(132, 6);
            btnReadGasSerial.Name = "btnReadGasSerial";
            btnReadGasSerial.Size = new Size(100, 23);
            btnReadGasSerial.TabIndex = 1;
            btnReadGasSerial.Text = "Read Serial";
            btnReadGasSerial.Click += btnReadGasSerial_Click;
            //
            // btnWriteGasSerial
            //
            btnWriteGasSerial.Location = new Point(238, 6);
            btnWriteGasSerial.Name = "btnWriteGasSerial";
            btnWriteGasSerial.Size = new Size(100, 23);
            btnWriteGasSerial.TabIndex = 2;
            btnWriteGasSerial.Text = "Write Serial";
            btnWriteGasSerial.Click += btnWriteGasSerial_Click;
            //
            // btnEnableMessageCenterFlag
            //
            btnEnableMessageCenterFlag.Location = new Point(6, 35);
            btnEnableMessageCenterFlag.Name = "btnEnableMessageCenterFlag";
            btnEnableMessageCenterFlag.Size = new Size(150, 23);
            btnEnableMessageCenterFlag.TabIndex = 3;
            btnEnableMessageCenterFlag.Text = "Enable Message Center";
            btnEnableMessageCenterFlag.Click += btnEnableMessageCenterFlag_Click;
            //
            // btnDisableMessageCenterFlag
            //
            btnDisableMessageCenterFlag.Location = new Point(162, 35);
            btnDisableMessageCenterFlag.Name = "btnDisableMessageCenterFlag";
            btnDisableMessageCenterFlag.Size = new Size(150, 23);
            btnDisableMessageCenterFlag.TabIndex = 4;
            btnDisableMessageCenterFlag.Text = "Disable Message Center";
            btnDisableMessageCenterFlag.Click += btnDisableMessageCenterFlag_Click;
            //
            // button1
            //
            button1.Location = new Point(6, 64);
            button1.Name = "button1";
            button1.Size = new Size(150, 23);
            button1.TabIndex = 5;
            button1.Text = "Set Gas Sign Mode";
            button1.Click += btnSetGasSignMode;
            //
            // button2
            //
            button2.Location = new Point(162, 64);
            button2.Name = "button2";
            button2.Size = new Size(150, 23);
            button2.TabIndex = 6;
            button2.Text = "Clear Gas Sign Mode";
            button2.Click += btnClearGasSignMode;
            //
            // button3
            //
            button3.Location = new Point(6, 93);
            button3.Name = "button3";
            button3.Size = new Size(150, 23);
            button3.TabIndex = 7;
            button3.Text = "Set Auto Brightness";
            button3.Click += btnSetAutoBrightness;
            //
            // button4
            //
            button4.Location = new Point(162, 93);
            button4.Name = "button4";
            button4.Size = new Size(150, 23);
            button4.TabIndex = 8;
            button4.Text = "Clear Auto Brightness";
            button4.Click += btnClearAutoBrightness;
            //
            // button5
            //
            button5.Location = new Point(6, 122);
            button5.Name = "button5";
            button5.TabIndex = 9;
            button5.Text = "button5";
            //
            // button6
            //
            button6.Location = new Point(87, 122);
            button6.Name = "button6";
            button6.TabIndex = 10;
            button6.Text = "button6";
            //
            // button8
            //
            button8.Location = new Point(168, 122);
            button8.Name = "button8";
            button8.TabIndex = 11;
            button8.Text = "button8";
            //
            // groupBox12
            //
            groupBox12.Controls.Add(label122);
            groupBox12.Controls.Add(txtWifiSSID);
            groupBox12.Controls.Add(label112);
            groupBox12.Controls.Add(txtWifiPassword);
            groupBox12.Controls.Add(label123);
            groupBox12.Controls.Add(cboxWifiDeviceType);
            groupBox12.Controls.Add(label124);
            groupBox12.Controls.Add(cboxWifiSecurity);
            groupBox12.Controls.Add(btnWifiRead);
            groupBox12.Controls.Add(btnWifiWrite);
            groupBox12.Location = new Point(6, 151);
            groupBox12.Name = "groupBox12";
            groupBox12.Size = new Size(236, 154);
            groupBox12.TabIndex = 12;
            groupBox12.Text = "WiFi";
            //
            // label122
            //
            label122.AutoSize = true;
            label122.Location = new Point(6, 22);
            label122.Name = "label122";
            label122.Text = "SSID";
            //
            // txtWifiSSID
            //
            txtWifiSSID.Location = new Point(70, 19);
            txtWifiSSID.Name = "txtWifiSSID";
            txtWifiSSID.Size = new Size(160, 20);
            txtWifiSSID.TabIndex = 1;
            //
            // label112
            //
            label112.AutoSize = true;
            label112.Location = new Point(6, 48);
            label112.Name = "label112";
            label112.Text = "Password";
            //
            // txtWifiPassword
            //
            txtWifiPassword.Location = new Point(70, 45);
            txtWifiPassword.Name = "txtWifiPassword";
            txtWifiPassword.Size = new Size(160, 20);
            txtWifiPassword.TabIndex = 3;
            //
            // label123
            //
            label123.AutoSize = true;
            label123.Location = new Point(6, 74);
            label123.Name = "label123";
            label123.Text = "Mode";
            //
            // cboxWifiDeviceType
            //
            cboxWifiDeviceType.DropDownStyle = ComboBoxStyle.DropDownList;
            cboxWifiDeviceType.Location = new Point(70, 71);
            cboxWifiDeviceType.Name = "cboxWifiDeviceType";
            cboxWifiDeviceType.Size = new Size(160, 21);
            cboxWifiDeviceType.TabIndex = 5;
            //
            // label124
            //
            label124.AutoSize = true;
            label124.Location = new Point(6, 101);
            label124.Name = "label124";
            label124.Text = "Security";
            //
            // cboxWifiSecurity
            //
            cboxWifiSecurity.DropDownStyle = ComboBoxStyle.DropDownList;
            cboxWifiSecurity.Location = new Point(70, 98);
            cboxWifiSecurity.Name = "cboxWifiSecurity";
            cboxWifiSecurity.Size = new Size(160, 21);
            cboxWifiSecurity.TabIndex = 7;
            //
            // btnWifiRead
            //
            btnWifiRead.Location = new Point(70, 125);
            btnWifiRead.Name = "btnWifiRead";
            btnWifiRead.TabIndex = 8;
            btnWifiRead.Text = "Read";
            btnWifiRead.Click += btnWifiRead_Click;
            //
            // btnWifiWrite
            //
            btnWifiWrite.Location = new Point(151, 125);
            btnWifiWrite.Name = "btnWifiWrite";
            btnWifiWrite.TabIndex = 9;
            btnWifiWrite.Text = "Write";
            btnWifiWrite.Click += picoWifiSend;
            //
            // pgrAlsazaGasUpdate
            //
            pgrAlsazaGasUpdate.Location = new Point(6, 512);
            pgrAlsazaGasUpdate.Name = "pgrAlsazaGasUpdate";
            pgrAlsazaGasUpdate.Size = new Size(400, 23);
            pgrAlsazaGasUpdate.TabIndex = 1;
            //
            // lblGasSignStatus
            //
            lblGasSignStatus.Location = new Point(412, 515);
            lblGasSignStatus.Name = "lblGasSignStatus";
            lblGasSignStatus.Size = new Size(540, 23);
            //
            // PicoConfig
            //
            PicoConfig.Controls.Add(groupBox6);
            PicoConfig.Controls.Add(groupBox4);
            PicoConfig.Controls.Add(btnUpdateEsp32);
            PicoConfig.Controls.Add(btnEsp32Version);
            PicoConfig.Controls.Add(btnPicoReadCodeFile);
            PicoConfig.Controls.Add(txtPicoReadFileChecksum);
            PicoConfig.Controls.Add(button9);
            PicoConfig.Controls.Add(btnReadLora);
            PicoConfig.Controls.Add(btnSwapLora);
            PicoConfig.Controls.Add(lblPicoStatus);
            PicoConfig.Name = "PicoConfig";
            PicoConfig.TabIndex = 8;
            PicoConfig.Text = "Pico";
            //
            // groupBox6
            //
            groupBox6.Controls.Add(label77);
            groupBox6.Controls.Add(label78);
            groupBox6.Controls.Add(label73);
            groupBox6.Controls.Add(txtPicoAppBox);
            groupBox6.Controls.Add(btnPicoApp);
            groupBox6.Controls.Add(lblPicoFile);
            groupBox6.Controls.Add(label75);
            groupBox6.Controls.Add(lblPicoVersion);
            groupBox6.Controls.Add(label74);
            groupBox6.Controls.Add(txtPicoBootBox);
            groupBox6.Controls.Add(btnPicoBoot);
            groupBox6.Controls.Add(lblPicoBootFile);
            groupBox6.Controls.Add(label76);
            groupBox6.Controls.Add(lblPicoBootVersion);
            groupBox6.Controls.Add(btnPicoVersion);
            groupBox6.Controls.Add(lblPicoDownload);
            groupBox6.Controls.Add(button10);
            groupBox6.Controls.Add(picoProgressBar);
            groupBox6.Location = new Point(6, 6);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new Size(612, 153);
            groupBox6.TabIndex = 0;
            groupBox6.Text = "Firmware";
            //
            // label77
            //
            label77.AutoSize = true;
            label77.Location = new Point(380, 19);
            label77.Name = "label77";
            label77.Text = "File Version";
            //
            // label78
            //
            label78.AutoSize = true;
            label78.Location = new Point(500, 19);
            label78.Name = "label78";
            label78.Text = "Device Version";
            //
            // label73
            //
            label73.AutoSize = true;
            label73.Location = new Point(10, 40);
            label73.Name = "label73";
            label73.Text = "App";
            //
            // txtPicoAppBox
            //
            txtPicoAppBox.Location = new Point(50, 36);
            txtPicoAppBox.Name = "txtPicoAppBox";
            txtPicoAppBox.Size = new Size(240, 20);
            txtPicoAppBox.TabIndex = 3;
            //
            // btnPicoApp
            //
            btnPicoApp.Location = new Point(296, 35);
            btnPicoApp.Name = "btnPicoApp";
            btnPicoApp.Size = new Size(75, 22);
            btnPicoApp.TabIndex = 4;
            btnPicoApp.Text = "Browse...";
            btnPicoApp.Click += btnPicoFile_Click_1;
            //
            // lblPicoFile
            //
            lblPicoFile.BorderStyle = BorderStyle.Fixed3D;
            lblPicoFile.Location = new Point(380, 36);
            lblPicoFile.Name = "lblPicoFile";
            lblPicoFile.Size = new Size(100, 20);
            lblPicoFile.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label75
            //
            label75.AutoSize = true;
            label75.Location = new Point(484, 40);
            label75.Name = "label75";
            label75.Text = "\u2192";
            //
            // lblPicoVersion
            //
            lblPicoVersion.BorderStyle = BorderStyle.Fixed3D;
            lblPicoVersion.Location = new Point(500, 36);
            lblPicoVersion.Name = "lblPicoVersion";
            lblPicoVersion.Size = new Size(100, 20);
            lblPicoVersion.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label74
            //
            label74.AutoSize = true;
            label74.Location = new Point(10, 68);
            label74.Name = "label74";
            label74.Text = "Boot";
            //
            // txtPicoBootBox
            //
            txtPicoBootBox.Location = new Point(50, 64);
            txtPicoBootBox.Name = "txtPicoBootBox";
            txtPicoBootBox.Size = new Size(240, 20);
            txtPicoBootBox.TabIndex = 9;
            //
            // btnPicoBoot
            //
            btnPicoBoot.Location = new Point(296, 63);
            btnPicoBoot.Name = "btnPicoBoot";
            btnPicoBoot.Size = new Size(75, 22);
            btnPicoBoot.TabIndex = 10;
            btnPicoBoot.Text = "Browse...";
            btnPicoBoot.Click += btnPicoBootFile_Click_1;
            //
            // lblPicoBootFile
            //
            lblPicoBootFile.BorderStyle = BorderStyle.Fixed3D;
            lblPicoBootFile.Location = new Point(380, 64);
            lblPicoBootFile.Name = "lblPicoBootFile";
            lblPicoBootFile.Size = new Size(100, 20);
            lblPicoBootFile.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label76
            //
            label76.AutoSize = true;
            label76.Location = new Point(484, 68);
            label76.Name = "label76";
            label76.Text = "\u2192";
            //
            // lblPicoBootVersion
            //
            lblPicoBootVersion.BorderStyle = BorderStyle.Fixed3D;
            lblPicoBootVersion.Location = new Point(500, 64);
            lblPicoBootVersion.Name = "lblPicoBootVersion";
            lblPicoBootVersion.Size = new Size(100, 20);
            lblPicoBootVersion.TextAlign = ContentAlignment.MiddleCenter;
            //
            // btnPicoVersion
            //
            btnPicoVersion.Location = new Point(50, 92);
            btnPicoVersion.Name = "btnPicoVersion";
            btnPicoVersion.Size = new Size(100, 23);
            btnPicoVersion.TabIndex = 14;
            btnPicoVersion.Text = "Versions";
            btnPicoVersion.Click += onBtnSpExpVersionRead;
            //
            // lblPicoDownload
            //
            lblPicoDownload.Location = new Point(156, 92);
            lblPicoDownload.Name = "lblPicoDownload";
            lblPicoDownload.Size = new Size(100, 23);
            lblPicoDownload.TabIndex = 15;
            lblPicoDownload.Text = "Download App";
            lblPicoDownload.Click += onBtnSpExpUpdate;
            //
            // button10
            //
            button10.Location = new Point(262, 92);
            button10.Name = "button10";
            button10.Size = new Size(100, 23);
            button10.TabIndex = 16;
            button10.Text = "Download Boot";
            button10.Click += button10_Click;
            //
            // picoProgressBar
            //
            picoProgressBar.Location = new Point(50, 122);
            picoProgressBar.Name = "picoProgressBar";
            picoProgressBar.Size = new Size(550, 23);
            picoProgressBar.TabIndex = 17;
            //
            // groupBox4
            //
            groupBox4.Controls.Add(cboSPDigitType);
            groupBox4.Controls.Add(btnSPExpRead);
            groupBox4.Controls.Add(btnSPExpWrite);
            groupBox4.Location = new Point(6, 165);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(334, 48);
            groupBox4.TabIndex = 1;
            groupBox4.Text = "Digit Type";
            //
            // cboSPDigitType
            //
            cboSPDigitType.DropDownStyle = ComboBoxStyle.DropDownList;
            cboSPDigitType.Items.AddRange(new object[] { "Serial Debug", "Gas Trac Digit", "Portable Mux", "GPS", "Pump Topper" });
            cboSPDigitType.Location = new Point(6, 19);
            cboSPDigitType.Name = "cboSPDigitType";
            cboSPDigitType.Size = new Size(160, 21);
            cboSPDigitType.TabIndex = 0;
            //
            // btnSPExpRead
            //
            btnSPExpRead.Location = new Point(172, 19);
            btnSPExpRead.Name = "btnSPExpRead";
            btnSPExpRead.TabIndex = 1;
            btnSPExpRead.Text = "Read";
            btnSPExpRead.Click += onBtnSpExpRead;
            //
            // btnSPExpWrite
            //
            btnSPExpWrite.Location = new Point(253, 19);
            btnSPExpWrite.Name = "btnSPExpWrite";
            btnSPExpWrite.TabIndex = 2;
            btnSPExpWrite.Text = "Write";
            btnSPExpWrite.Click += onBtnSpExpWrite;
            //
            // btnUpdateEsp32
            //
            btnUpdateEsp32.Location = new Point(6, 219);
            btnUpdateEsp32.Name = "btnUpdateEsp32";
            btnUpdateEsp32.Size = new Size(110, 23);
            btnUpdateEsp32.TabIndex = 2;
            btnUpdateEsp32.Text = "Update ESP32";
            btnUpdateEsp32.Click += btnUpdateEsp32_Click;
            //
            // btnEsp32Version
            //
            btnEsp32Version.Location = new Point(122, 219);
            btnEsp32Version.Name = "btnEsp32Version";
            btnEsp32Version.Size = new Size(110, 23);
            btnEsp32Version.TabIndex = 3;
            btnEsp32Version.Text = "ESP32 Version";
            btnEsp32Version.Click += btnEsp32Version_Click;
            //
            // btnPicoReadCodeFile
            //
            btnPicoReadCodeFile.Location = new Point(6, 248);
            btnPicoReadCodeFile.Name = "btnPicoReadCodeFile";
            btnPicoReadCodeFile.Size = new Size(110, 23);
            btnPicoReadCodeFile.TabIndex = 4;
            btnPicoReadCodeFile.Text = "Read Code File";
            btnPicoReadCodeFile.Click += btnPicoReadCodeFile_Click;
            //
            // txtPicoReadFileChecksum
            //
            txtPicoReadFileChecksum.Location = new Point(122, 248);
            txtPicoReadFileChecksum.Name = "txtPicoReadFileChecksum";
            txtPicoReadFileChecksum.Size = new Size(160, 20);
            txtPicoReadFileChecksum.TabIndex = 5;
            //
            // button9
            //
            button9.Location = new Point(6, 277);
            button9.Name = "button9";
            button9.TabIndex = 6;
            button9.Text = "button9";
            //
            // btnReadLora
            //
            btnReadLora.Location = new Point(87, 277);
            btnReadLora.Name = "btnReadLora";
            btnReadLora.TabIndex = 7;
            btnReadLora.Text = "Read LoRa";
            //
            // btnSwapLora
            //
            btnSwapLora.Location = new Point(168, 277);
            btnSwapLora.Name = "btnSwapLora";
            btnSwapLora.TabIndex = 8;
            btnSwapLora.Text = "Swap LoRa";
            //
            // lblPicoStatus
            //
            lblPicoStatus.Location = new Point(6, 309);
            lblPicoStatus.Name = "lblPicoStatus";
            lblPicoStatus.Size = new Size(600, 20);
            //
            // tabRemoteSetup
            //
            tabRemoteSetup.Controls.Add(groupBox14);
            tabRemoteSetup.Controls.Add(groupBox13);
            tabRemoteSetup.Controls.Add(groupBox15);
            tabRemoteSetup.Controls.Add(pgrRemoteDiagnostics);
            tabRemoteSetup.Controls.Add(lblRemoteDiagnosticsStatus);
            tabRemoteSetup.Name = "tabRemoteSetup";
            tabRemoteSetup.TabIndex = 9;
            tabRemoteSetup.Text = "Remote Diagnostics";
            //
            // groupBox14
            //
            groupBox14.Controls.Add(label7);
            groupBox14.Controls.Add(dgvMqttAuth);
            groupBox14.Controls.Add(label36);
            groupBox14.Controls.Add(txtCustomerId);
            groupBox14.Controls.Add(label126);
            groupBox14.Controls.Add(txtMqttUserPassword);
            groupBox14.Controls.Add(btnMqttSearch);
            groupBox14.Controls.Add(btnCreateNewMqttUser);
            groupBox14.Controls.Add(btnMqttReadScoreboard);
            groupBox14.Controls.Add(btnClearMqtt);
            groupBox14.Location = new Point(6, 6);
            groupBox14.Name = "groupBox14";
            groupBox14.Size = new Size(652, 305);
            groupBox14.TabIndex = 0;
            groupBox14.Text = "MQTT Users";
            //
            // label7
            //
            label7.AutoSize = true;
            label7.Location = new Point(6, 51);
            label7.Name = "label7";
            label7.Text = "Users";
            //
            // dgvMqttAuth
            //
            dgvMqttAuth.Columns.AddRange(new DataGridViewColumn[] { clmSaved, clmCustomerId, clmSerialNumber, clmPassword, clmUpdate, clmupdateScoreboard });
            dgvMqttAuth.AllowUserToAddRows = false;
            dgvMqttAuth.AutoGenerateColumns = false;
            dgvMqttAuth.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvMqttAuth.DataSource = mqttUserClientBindingSource;
            dgvMqttAuth.Location = new Point(6, 70);
            dgvMqttAuth.Name = "dgvMqttAuth";
            dgvMqttAuth.Size = new Size(640, 200);
            dgvMqttAuth.TabIndex = 1;
            dgvMqttAuth.CellContentClick += dgvMqttAuth_CellContentClick;
            //
            // clmSaved
            //
            clmSaved.DataPropertyName = "Saved";
            clmSaved.HeaderText = "Saved";
            clmSaved.Name = "clmSaved";
            clmSaved.ReadOnly = true;
            //
            // clmCustomerId
            //
            clmCustomerId.DataPropertyName = "CustomerId";
            clmCustomerId.HeaderText = "Customer Id";
            clmCustomerId.Name = "clmCustomerId";
            //
            // clmSerialNumber
            //
            clmSerialNumber.DataPropertyName = "SerialNumber";
            clmSerialNumber.HeaderText = "Serial Number";
            clmSerialNumber.Name = "clmSerialNumber";
            //
            // clmPassword
            //
            clmPassword.DataPropertyName = "Password";
            clmPassword.HeaderText = "Password";
            clmPassword.Name = "clmPassword";
            //
            // clmUpdate
            //
            clmUpdate.HeaderText = "Registry";
            clmUpdate.Name = "clmUpdate";
            clmUpdate.Text = "Set Password";
            clmUpdate.UseColumnTextForButtonValue = true;
            //
            // clmupdateScoreboard
            //
            clmupdateScoreboard.HeaderText = "Scoreboard";
            clmupdateScoreboard.Name = "clmupdateScoreboard";
            clmupdateScoreboard.Text = "Write";
            clmupdateScoreboard.UseColumnTextForButtonValue = true;
            //
            // label36
            //
            label36.AutoSize = true;
            label36.Location = new Point(6, 22);
            label36.Name = "label36";
            label36.Text = "Customer Id";
            //
            // txtCustomerId
            //
            txtCustomerId.Location = new Point(84, 19);
            txtCustomerId.Name = "txtCustomerId";
            txtCustomerId.Size = new Size(140, 20);
            txtCustomerId.TabIndex = 3;
            //
            // label126
            //
            label126.AutoSize = true;
            label126.Location = new Point(230, 22);
            label126.Name = "label126";
            label126.Text = "Admin Password";
            //
            // txtMqttUserPassword
            //
            txtMqttUserPassword.Location = new Point(326, 19);
            txtMqttUserPassword.Name = "txtMqttUserPassword";
            txtMqttUserPassword.PasswordChar = '*';
            txtMqttUserPassword.Size = new Size(140, 20);
            txtMqttUserPassword.TabIndex = 5;
            //
            // btnMqttSearch
            //
            btnMqttSearch.Location = new Point(472, 19);
            btnMqttSearch.Name = "btnMqttSearch";
            btnMqttSearch.TabIndex = 6;
            btnMqttSearch.Text = "Search";
            btnMqttSearch.Click += btnMqttSearch_Click;
            //
            // btnCreateNewMqttUser
            //
            btnCreateNewMqttUser.Location = new Point(6, 276);
            btnCreateNewMqttUser.Name = "btnCreateNewMqttUser";
            btnCreateNewMqttUser.TabIndex = 7;
            btnCreateNewMqttUser.Text = "New User";
            btnCreateNewMqttUser.Click += btnCreateNewMqttUser_Click;
            //
            // btnMqttReadScoreboard
            //
            btnMqttReadScoreboard.Location = new Point(87, 276);
            btnMqttReadScoreboard.Name = "btnMqttReadScoreboard";
            btnMqttReadScoreboard.Size = new Size(110, 23);
            btnMqttReadScoreboard.TabIndex = 8;
            btnMqttReadScoreboard.Text = "Read Scoreboard";
            btnMqttReadScoreboard.Click += btnMqttReadScoreboard_Click;
            //
            // btnClearMqtt
            //
            btnClearMqtt.Location = new Point(203, 276);
            btnClearMqtt.Name = "btnClearMqtt";
            btnClearMqtt.TabIndex = 9;
            btnClearMqtt.Text = "Clear";
            btnClearMqtt.Click += btnClearMqtt_Click;
            //
            // groupBox13
            //
            groupBox13.Controls.Add(label128);
            groupBox13.Controls.Add(cbxRemoteEnv);
            groupBox13.Controls.Add(btnRemoteEnvRead);
            groupBox13.Controls.Add(btnRemoteEnvSend);
            groupBox13.Controls.Add(label129);
            groupBox13.Controls.Add(txtOTAServer);
            groupBox13.Controls.Add(btnOTAServerRead);
            groupBox13.Controls.Add(btnOTAServerWrite);
            groupBox13.Location = new Point(6, 317);
            groupBox13.Name = "groupBox13";
            groupBox13.Size = new Size(388, 77);
            groupBox13.TabIndex = 1;
            groupBox13.Text = "OTA";
            //
            // label128
            //
            label128.AutoSize = true;
            label128.Location = new Point(6, 22);
            label128.Name = "label128";
            label128.Text = "Environment";
            //
            // cbxRemoteEnv
            //
            cbxRemoteEnv.Location = new Point(80, 19);
            cbxRemoteEnv.MaxLength = 16;
            cbxRemoteEnv.Name = "cbxRemoteEnv";
            cbxRemoteEnv.Size = new Size(140, 21);
            cbxRemoteEnv.TabIndex = 1;
            //
            // btnRemoteEnvRead
            //
            btnRemoteEnvRead.Location = new Point(226, 19);
            btnRemoteEnvRead.Name = "btnRemoteEnvRead";
            btnRemoteEnvRead.TabIndex = 2;
            btnRemoteEnvRead.Text = "Read";
            btnRemoteEnvRead.Click += btnRemoteEnvRead_Click;
            //
            // btnRemoteEnvSend
            //
            btnRemoteEnvSend.Location = new Point(307, 19);
            btnRemoteEnvSend.Name = "btnRemoteEnvSend";
            btnRemoteEnvSend.TabIndex = 3;
            btnRemoteEnvSend.Text = "Send";
            btnRemoteEnvSend.Click += btnRemoteEnvSend_Click;
            //
            // label129
            //
            label129.AutoSize = true;
            label129.Location = new Point(6, 51);
            label129.Name = "label129";
            label129.Text = "OTA Server";
            //
            // txtOTAServer
            //
            txtOTAServer.Location = new Point(80, 48);
            txtOTAServer.MaxLength = 64;
            txtOTAServer.Name = "txtOTAServer";
            txtOTAServer.Size = new Size(140, 20);
            txtOTAServer.TabIndex = 5;
            //
            // btnOTAServerRead
            //
            btnOTAServerRead.Location = new Point(226, 48);
            btnOTAServerRead.Name = "btnOTAServerRead";
            btnOTAServerRead.TabIndex = 6;
            btnOTAServerRead.Text = "Read";
            btnOTAServerRead.Click += btnOTAServerRead_Click;
            //
            // btnOTAServerWrite
            //
            btnOTAServerWrite.Location = new Point(307, 48);
            btnOTAServerWrite.Name = "btnOTAServerWrite";
            btnOTAServerWrite.TabIndex = 7;
            btnOTAServerWrite.Text = "Write";
            btnOTAServerWrite.Click += btnOTAServerWrite_Click;
            //
            // groupBox15
            //
            groupBox15.Controls.Add(btnGetWifiState);
            groupBox15.Controls.Add(btnGetIpAddress);
            groupBox15.Controls.Add(btnTestINetConnection);
            groupBox15.Location = new Point(400, 317);
            groupBox15.Name = "groupBox15";
            groupBox15.Size = new Size(324, 48);
            groupBox15.TabIndex = 2;
            groupBox15.Text = "Network";
            //
            // btnGetWifiState
            //
            btnGetWifiState.Location = new Point(6, 19);
            btnGetWifiState.Name = "btnGetWifiState";
            btnGetWifiState.Size = new Size(100, 23);
            btnGetWifiState.TabIndex = 0;
            btnGetWifiState.Text = "WiFi State";
            btnGetWifiState.Click += btnGetWifiState_Click;
            //
            // btnGetIpAddress
            //
            btnGetIpAddress.Location = new Point(112, 19);
            btnGetIpAddress.Name = "btnGetIpAddress";
            btnGetIpAddress.Size = new Size(100, 23);
            btnGetIpAddress.TabIndex = 1;
            btnGetIpAddress.Text = "IP Address";
            btnGetIpAddress.Click += btnGetIpAddress_Click;
            //
            // btnTestINetConnection
            //
            btnTestINetConnection.Location = new Point(218, 19);
            btnTestINetConnection.Name = "btnTestINetConnection";
            btnTestINetConnection.Size = new Size(100, 23);
            btnTestINetConnection.TabIndex = 2;
            btnTestINetConnection.Text = "Internet Test";
            btnTestINetConnection.Click += btnTestINetConnection_Click;
            //
            // pgrRemoteDiagnostics
            //
            pgrRemoteDiagnostics.Location = new Point(6, 400);
            pgrRemoteDiagnostics.Name = "pgrRemoteDiagnostics";
            pgrRemoteDiagnostics.Size = new Size(400, 23);
            pgrRemoteDiagnostics.TabIndex = 3;
            //
            // lblRemoteDiagnosticsStatus
            //
            lblRemoteDiagnosticsStatus.Location = new Point(412, 403);
            lblRemoteDiagnosticsStatus.Name = "lblRemoteDiagnosticsStatus";
            lblRemoteDiagnosticsStatus.Size = new Size(540, 23);
            //
            // tabRemoteMonitor
            //
            tabRemoteMonitor.Controls.Add(groupBox19);
            tabRemoteMonitor.Controls.Add(gbxDeviceDiscovery);
            tabRemoteMonitor.Controls.Add(btnRemoteMonitoringDumpToFile);
            tabRemoteMonitor.Controls.Add(btnRemoteMonitoringSystemHealthWizard);
            tabRemoteMonitor.Controls.Add(tclRemoteMonitoringTabs);
            tabRemoteMonitor.Controls.Add(progressRemoteMonitoring);
            tabRemoteMonitor.Controls.Add(lblRemoteMonitoringStatus);
            tabRemoteMonitor.Name = "tabRemoteMonitor";
            tabRemoteMonitor.TabIndex = 10;
            tabRemoteMonitor.Text = "Remote Monitoring";
            //
            // groupBox19
            //
            groupBox19.Controls.Add(label42);
            groupBox19.Controls.Add(txtMQTTUsername);
            groupBox19.Controls.Add(lblMqttPassword);
            groupBox19.Controls.Add(txtMQTTPassword);
            groupBox19.Controls.Add(btnMQTTLogin);
            groupBox19.Location = new Point(6, 6);
            groupBox19.Name = "groupBox19";
            groupBox19.Size = new Size(457, 48);
            groupBox19.TabIndex = 0;
            groupBox19.Text = "MQTT Login";
            //
            // label42
            //
            label42.AutoSize = true;
            label42.Location = new Point(6, 22);
            label42.Name = "label42";
            label42.Text = "Username";
            //
            // txtMQTTUsername
            //
            txtMQTTUsername.Location = new Point(65, 19);
            txtMQTTUsername.Name = "txtMQTTUsername";
            txtMQTTUsername.Size = new Size(120, 20);
            txtMQTTUsername.TabIndex = 1;
            txtMQTTUsername.Leave += txtMQTTUsername_Leave;
            //
            // lblMqttPassword
            //
            lblMqttPassword.AutoSize = true;
            lblMqttPassword.Location = new Point(191, 22);
            lblMqttPassword.Name = "lblMqttPassword";
            lblMqttPassword.Text = "Password";
            //
            // txtMQTTPassword
            //
            txtMQTTPassword.Location = new Point(250, 19);
            txtMQTTPassword.Name = "txtMQTTPassword";
            txtMQTTPassword.PasswordChar = '*';
            txtMQTTPassword.Size = new Size(120, 20);
            txtMQTTPassword.TabIndex = 3;
            //
            // btnMQTTLogin
            //
            btnMQTTLogin.Location = new Point(376, 19);
            btnMQTTLogin.Name = "btnMQTTLogin";
            btnMQTTLogin.TabIndex = 4;
            btnMQTTLogin.Text = "Login";
            btnMQTTLogin.Click += btnMQTTLogin_Click;
            //
            // gbxDeviceDiscovery
            //
            gbxDeviceDiscovery.Controls.Add(label39);
            gbxDeviceDiscovery.Controls.Add(txtMQTTClientId);
            gbxDeviceDiscovery.Controls.Add(btnMQTTFindBoards);
            gbxDeviceDiscovery.Controls.Add(label37);
            gbxDeviceDiscovery.Controls.Add(cboMQTTSerialNumber);
            gbxDeviceDiscovery.Enabled = false;
            gbxDeviceDiscovery.Location = new Point(6, 60);
            gbxDeviceDiscovery.Name = "gbxDeviceDiscovery";
            gbxDeviceDiscovery.Size = new Size(522, 48);
            gbxDeviceDiscovery.TabIndex = 1;
            gbxDeviceDiscovery.Text = "Boards";
            //
            // label39
            //
            label39.AutoSize = true;
            label39.Location = new Point(6, 22);
            label39.Name = "label39";
            label39.Text = "Customer Id";
            //
            // txtMQTTClientId
            //
            txtMQTTClientId.Location = new Point(84, 19);
            txtMQTTClientId.Name = "txtMQTTClientId";
            txtMQTTClientId.TabIndex = 1;
            txtMQTTClientId.Leave += txtMQTTClientId_Leave;
            //
            // btnMQTTFindBoards
            //
            btnMQTTFindBoards.Location = new Point(190, 19);
            btnMQTTFindBoards.Name = "btnMQTTFindBoards";
            btnMQTTFindBoards.Size = new Size(90, 23);
            btnMQTTFindBoards.TabIndex = 2;
            btnMQTTFindBoards.Text = "Find Boards";
            btnMQTTFindBoards.Click += btnMQTTFindBoards_Click;
            //
            // label37
            //
            label37.AutoSize = true;
            label37.Location = new Point(286, 22);
            label37.Name = "label37";
            label37.Text = "Serial Number";
            //
            // cboMQTTSerialNumber
            //
            cboMQTTSerialNumber.DropDownStyle = ComboBoxStyle.DropDownList;
            cboMQTTSerialNumber.Location = new Point(376, 19);
            cboMQTTSerialNumber.Name = "cboMQTTSerialNumber";
            cboMQTTSerialNumber.Size = new Size(140, 21);
            cboMQTTSerialNumber.TabIndex = 4;
            cboMQTTSerialNumber.SelectedValueChanged += cboMQTTSerialNumber_SelectedValueChanged;
            //
            // btnRemoteMonitoringDumpToFile
            //
            btnRemoteMonitoringDumpToFile.Location = new Point(469, 6);
            btnRemoteMonitoringDumpToFile.Name = "btnRemoteMonitoringDumpToFile";
            btnRemoteMonitoringDumpToFile.Size = new Size(110, 23);
            btnRemoteMonitoringDumpToFile.TabIndex = 2;
            btnRemoteMonitoringDumpToFile.Text = "Dump To File";
            btnRemoteMonitoringDumpToFile.Click += btnRemoteMonitoringDumpToFile_Click;
            //
            // btnRemoteMonitoringSystemHealthWizard
            //
            btnRemoteMonitoringSystemHealthWizard.Location = new Point(585, 6);
            btnRemoteMonitoringSystemHealthWizard.Name = "btnRemoteMonitoringSystemHealthWizard";
            btnRemoteMonitoringSystemHealthWizard.Size = new Size(110, 23);
            btnRemoteMonitoringSystemHealthWizard.TabIndex = 3;
            btnRemoteMonitoringSystemHealthWizard.Text = "System Health";
            btnRemoteMonitoringSystemHealthWizard.Click += btnRemoteMonitoringSystemHealthWizard_Click;
            //
            // tclRemoteMonitoringTabs
            //
            tclRemoteMonitoringTabs.Controls.Add(scoreboardOutput);
            tclRemoteMonitoringTabs.Controls.Add(tabLocalNetwork);
            tclRemoteMonitoringTabs.Controls.Add(logFiles);
            tclRemoteMonitoringTabs.Controls.Add(firmwareUpdate);
            tclRemoteMonitoringTabs.Controls.Add(mc1Settings);
            tclRemoteMonitoringTabs.Controls.Add(scoreboardSettings);
            tclRemoteMonitoringTabs.Location = new Point(6, 114);
            tclRemoteMonitoringTabs.Name = "tclRemoteMonitoringTabs";
            tclRemoteMonitoringTabs.SelectedIndex = 0;
            tclRemoteMonitoringTabs.Size = new Size(960, 420);
            tclRemoteMonitoringTabs.TabIndex = 4;
            //
            // scoreboardOutput
            //
            scoreboardOutput.Controls.Add(scoreboardOutputControl1);
            scoreboardOutput.Name = "scoreboardOutput";
            scoreboardOutput.TabIndex = 0;
            scoreboardOutput.Text = "Scoreboard Output";
            //
            // scoreboardOutputControl1
            //
            scoreboardOutputControl1.Location = new Point(6, 6);
            scoreboardOutputControl1.Name = "scoreboardOutputControl1";
            scoreboardOutputControl1.Size = new Size(940, 380);
            scoreboardOutputControl1.TabIndex = 0;
            //
            // tabLocalNetwork
            //
            tabLocalNetwork.Controls.Add(lblDeviceDiscovery);
            tabLocalNetwork.Controls.Add(lbxDeviceSelectionMask);
            tabLocalNetwork.Controls.Add(btnDeviceDiscovery);
            tabLocalNetwork.Controls.Add(listView1);
            tabLocalNetwork.Controls.Add(lsvNetworkList);
            tabLocalNetwork.Controls.Add(btnReadNetworks);
            tabLocalNetwork.Controls.Add(btnReadNetworkOptions);
            tabLocalNetwork.Controls.Add(btnRemoteMonitoringNetworkWizard);
            tabLocalNetwork.Controls.Add(btnDeleteNetwork);
            tabLocalNetwork.Name = "tabLocalNetwork";
            tabLocalNetwork.TabIndex = 1;
            tabLocalNetwork.Text = "Local Network";
            //
            // lblDeviceDiscovery
            //
            lblDeviceDiscovery.AutoSize = true;
            lblDeviceDiscovery.Location = new Point(6, 9);
            lblDeviceDiscovery.Name = "lblDeviceDiscovery";
            lblDeviceDiscovery.Text = "Device Types";
            //
            // lbxDeviceSelectionMask
            //
            lbxDeviceSelectionMask.Location = new Point(6, 28);
            lbxDeviceSelectionMask.Name = "lbxDeviceSelectionMask";
            lbxDeviceSelectionMask.Size = new Size(120, 160);
            lbxDeviceSelectionMask.TabIndex = 1;
            //
            // btnDeviceDiscovery
            //
            btnDeviceDiscovery.Location = new Point(6, 194);
            btnDeviceDiscovery.Name = "btnDeviceDiscovery";
            btnDeviceDiscovery.Size = new Size(120, 23);
            btnDeviceDiscovery.TabIndex = 2;
            btnDeviceDiscovery.Text = "Discover";
            btnDeviceDiscovery.Click += btnDeviceDiscovery_Click;
            //
            // listView1
            //
            listView1.Columns.AddRange(new ColumnHeader[] { DeviceName, Platform, SerialNumber });
            listView1.FullRowSelect = true;
            listView1.HideSelection = false;
            listView1.Location = new Point(140, 6);
            listView1.Name = "listView1";
            listView1.Size = new Size(360, 300);
            listView1.TabIndex = 3;
            listView1.View = View.Details;
            //
            // DeviceName
            //
            DeviceName.Text = "Device Name";
            DeviceName.Width = 100;
            //
            // Platform
            //
            Platform.Text = "Platform";
            Platform.Width = 100;
            //
            // SerialNumber
            //
            SerialNumber.Text = "Serial Number";
            SerialNumber.Width = 100;
            //
            // lsvNetworkList
            //
            lsvNetworkList.Columns.AddRange(new ColumnHeader[] { clmNetName, clmNetTag, clmNetGame });
            lsvNetworkList.FullRowSelect = true;
            lsvNetworkList.HideSelection = false;
            lsvNetworkList.Location = new Point(506, 6);
            lsvNetworkList.Name = "lsvNetworkList";
            lsvNetworkList.Size = new Size(300, 300);
            lsvNetworkList.TabIndex = 4;
            lsvNetworkList.View = View.Details;
            //
            // clmNetName
            //
            clmNetName.Text = "Name";
            clmNetName.Width = 100;
            //
            // clmNetTag
            //
            clmNetTag.Text = "Tag";
            clmNetTag.Width = 100;
            //
            // clmNetGame
            //
            clmNetGame.Text = "Game";
            clmNetGame.Width = 100;
            //
            // btnReadNetworks
            //
            btnReadNetworks.Location = new Point(812, 6);
            btnReadNetworks.Name = "btnReadNetworks";
            btnReadNetworks.Size = new Size(120, 23);
            btnReadNetworks.TabIndex = 5;
            btnReadNetworks.Text = "Read Networks";
            btnReadNetworks.Click += btnReadNetworks_Click;
            //
            // btnReadNetworkOptions
            //
            btnReadNetworkOptions.Location = new Point(812, 35);
            btnReadNetworkOptions.Name = "btnReadNetworkOptions";
            btnReadNetworkOptions.Size = new Size(120, 23);
            btnReadNetworkOptions.TabIndex = 6;
            btnReadNetworkOptions.Text = "Network Options";
            btnReadNetworkOptions.Click += btnReadNetworkOptions_Click;
            //
            // btnRemoteMonitoringNetworkWizard
            //
            btnRemoteMonitoringNetworkWizard.Location = new Point(812, 64);
            btnRemoteMonitoringNetworkWizard.Name = "btnRemoteMonitoringNetworkWizard";
            btnRemoteMonitoringNetworkWizard.Size = new Size(120, 23);
            btnRemoteMonitoringNetworkWizard.TabIndex = 7;
            btnRemoteMonitoringNetworkWizard.Text = "New Network";
            btnRemoteMonitoringNetworkWizard.Click += btnRemoteMonitoringNetworkWizard_Click;
            //
            // btnDeleteNetwork
            //
            btnDeleteNetwork.Location = new Point(812, 93);
            btnDeleteNetwork.Name = "btnDeleteNetwork";
            btnDeleteNetwork.Size = new Size(120, 23);
            btnDeleteNetwork.TabIndex = 8;
            btnDeleteNetwork.Text = "Delete Network";
            btnDeleteNetwork.Click += btnDeleteNetwork_Click;
            //
            // logFiles
            //
            logFiles.Controls.Add(btnRemoteMonitoringGetServerList);
            logFiles.Controls.Add(lbxServerLogFiles);
            logFiles.Controls.Add(btnRemoteMonitoringLogFileRead);
            logFiles.Controls.Add(txtRemoteMonitoringLogFileData);
            logFiles.Controls.Add(listBox2);
            logFiles.Controls.Add(button22);
            logFiles.Name = "logFiles";
            logFiles.TabIndex = 2;
            logFiles.Text = "Log Files";
            //
            // btnRemoteMonitoringGetServerList
            //
            btnRemoteMonitoringGetServerList.Location = new Point(6, 6);
            btnRemoteMonitoringGetServerList.Name = "btnRemoteMonitoringGetServerList";
            btnRemoteMonitoringGetServerList.Size = new Size(120, 23);
            btnRemoteMonitoringGetServerList.TabIndex = 0;
            btnRemoteMonitoringGetServerList.Text = "Get Server List";
            btnRemoteMonitoringGetServerList.Click += btnRemoteMonitoringGetServerList_Click;
            //
            // lbxServerLogFiles
            //
            lbxServerLogFiles.Location = new Point(6, 35);
            lbxServerLogFiles.Name = "lbxServerLogFiles";
            lbxServerLogFiles.Size = new Size(240, 300);
            lbxServerLogFiles.TabIndex = 1;
            //
            // btnRemoteMonitoringLogFileRead
            //
            btnRemoteMonitoringLogFileRead.Location = new Point(132, 6);
            btnRemoteMonitoringLogFileRead.Name = "btnRemoteMonitoringLogFileRead";
            btnRemoteMonitoringLogFileRead.Size = new Size(120, 23);
            btnRemoteMonitoringLogFileRead.TabIndex = 2;
            btnRemoteMonitoringLogFileRead.Text = "Read Log File";
            btnRemoteMonitoringLogFileRead.Click += btnRemoteMonitoringLogFileRead_Click;
            //
            // txtRemoteMonitoringLogFileData
            //
            txtRemoteMonitoringLogFileData.Location = new Point(252, 35);
            txtRemoteMonitoringLogFileData.Multiline = true;
            txtRemoteMonitoringLogFileData.Name = "txtRemoteMonitoringLogFileData";
            txtRemoteMonitoringLogFileData.ScrollBars = ScrollBars.Both;
            txtRemoteMonitoringLogFileData.Size = new Size(460, 330);
            txtRemoteMonitoringLogFileData.TabIndex = 3;
            //
            // listBox2
            //
            listBox2.Location = new Point(718, 35);
            listBox2.Name = "listBox2";
            listBox2.Size = new Size(100, 95);
            listBox2.TabIndex = 4;
            //
            // button22
            //
            button22.Location = new Point(824, 35);
            button22.Name = "button22";
            button22.TabIndex = 5;
            button22.Text = "button22";
            //
            // firmwareUpdate
            //
            firmwareUpdate.Controls.Add(label79);
            firmwareUpdate.Controls.Add(cbxRemoteEtnApp);
            firmwareUpdate.Controls.Add(txtRemoteETNApp);
            firmwareUpdate.Controls.Add(cbxRemoteEtnBoot);
            firmwareUpdate.Controls.Add(txtRemoteEtnBoot);
            firmwareUpdate.Controls.Add(label80);
            firmwareUpdate.Controls.Add(cbxRemoteDigitApp);
            firmwareUpdate.Controls.Add(txtRemoteDigitApp);
            firmwareUpdate.Controls.Add(cbxRemoteDigitBoot);
            firmwareUpdate.Controls.Add(txtRemoteDigitBoot);
            firmwareUpdate.Controls.Add(label81);
            firmwareUpdate.Controls.Add(cbxRemoteStRadioApp);
            firmwareUpdate.Controls.Add(txtRemoteStRadioApp);
            firmwareUpdate.Controls.Add(cbxRemoteStRadioBoot);
            firmwareUpdate.Controls.Add(txtRemoteStRadioBoot);
            firmwareUpdate.Controls.Add(label82);
            firmwareUpdate.Controls.Add(cbxRemoteStScoreboardApp);
            firmwareUpdate.Controls.Add(txtRemoteStScoreboardApp);
            firmwareUpdate.Controls.Add(cbxRemoteStScoreboardBoot);
            firmwareUpdate.Controls.Add(txtRemoteStScoreboardBoot);
            firmwareUpdate.Controls.Add(label83);
            firmwareUpdate.Controls.Add(cbxRemoteStKeyboardApp);
            firmwareUpdate.Controls.Add(txtRemoteStKeyboardApp);
            firmwareUpdate.Controls.Add(cbxRemoteStKeyboardBoot);
            firmwareUpdate.Controls.Add(txtRemoteStKeyboardBoot);
            firmwareUpdate.Controls.Add(label84);
            firmwareUpdate.Controls.Add(cbxRemoteStKeypadUsbApp);
            firmwareUpdate.Controls.Add(txtRemoteStKeypadUsbApp);
            firmwareUpdate.Controls.Add(cbxRemoteStKeypadUsbBoot);
            firmwareUpdate.Controls.Add(txtRemoteStKeypadUsbBoot);
            firmwareUpdate.Controls.Add(label85);
            firmwareUpdate.Controls.Add(cbxRemoteStMhhApp);
            firmwareUpdate.Controls.Add(txtRemoteStMhhApp);
            firmwareUpdate.Controls.Add(cbxRemoteStMhhBoot);
            firmwareUpdate.Controls.Add(txtRemoteStMhhBoot);
            firmwareUpdate.Controls.Add(label86);
            firmwareUpdate.Controls.Add(cbxRemoteStDataOutApp);
            firmwareUpdate.Controls.Add(txtRemoteStDataOutApp);
            firmwareUpdate.Controls.Add(cbxRemoteStDataOutBoot);
            firmwareUpdate.Controls.Add(txtRemoteStDataOutBoot);
            firmwareUpdate.Controls.Add(label87);
            firmwareUpdate.Controls.Add(cbxRemoteMc1App);
            firmwareUpdate.Controls.Add(txtRemoteMc1App);
            firmwareUpdate.Controls.Add(cbxRemoteMc1Boot);
            firmwareUpdate.Controls.Add(txtRemoteMc1Boot);
            firmwareUpdate.Controls.Add(label88);
            firmwareUpdate.Controls.Add(txtOTATarget);
            firmwareUpdate.Controls.Add(label89);
            firmwareUpdate.Controls.Add(txtOTAEnv);
            firmwareUpdate.Controls.Add(btnRemoteVersionRefresh);
            firmwareUpdate.Controls.Add(btnRemoteUpdate);
            firmwareUpdate.Name = "firmwareUpdate";
            firmwareUpdate.TabIndex = 3;
            firmwareUpdate.Text = "Firmware Update";
            //
            // label79
            //
            label79.Location = new Point(6, 9);
            label79.Name = "label79";
            label79.Size = new Size(100, 20);
            label79.Text = "ETN";
            //
            // cbxRemoteEtnApp
            //
            cbxRemoteEtnApp.AutoSize = true;
            cbxRemoteEtnApp.Location = new Point(112, 8);
            cbxRemoteEtnApp.Name = "cbxRemoteEtnApp";
            cbxRemoteEtnApp.TabIndex = 1;
            cbxRemoteEtnApp.Text = "App";
            cbxRemoteEtnApp.CheckedChanged += OnRemoteFirmwareSelectionChanged;
            //
            // txtRemoteETNApp
            //
            txtRemoteETNApp.Location = new Point(180, 6);
            txtRemoteETNApp.Name = "txtRemoteETNApp";
            txtRemoteETNApp.Size = new Size(120, 20);
            txtRemoteETNApp.TabIndex = 2;
            //
            // cbxRemoteEtnBoot
            //
            cbxRemoteEtnBoot.AutoSize = true;
            cbxRemoteEtnBoot.Location = new Point(310, 8);
            cbxRemoteEtnBoot.Name = "cbxRemoteEtnBoot";
            cbxRemoteEtnBoot.TabIndex = 3;
            cbxRemoteEtnBoot.Text = "Boot";
            cbxRemoteEtnBoot.CheckedChanged += OnRemoteFirmwareSelectionChanged;
            //
            // txtRemoteEtnBoot
            //
            txtRemoteEtnBoot.Location = new Point(370, 6);
            txtRemoteEtnBoot.Name = "txtRemoteEtnBoot";
            txtRemoteEtnBoot.Size = new Size(120, 20);
            txtRemoteEtnBoot.TabIndex = 4;
            //
            // label80
            //
            label80.Location = new Point(6, 38);
            label80.Name = "label80";
            label80.Size = new Size(100, 20);
            label80.Text = "Digit";
            //
            // cbxRemoteDigitApp
            //
            cbxRemoteDigitApp.AutoSize = true;
            cbxRemoteDigitApp.Location = new Point(112, 37);
            cbxRemoteDigitApp.Name = "cbxRemoteDigitApp";
            cbxRemoteDigitApp.TabIndex = 6;
            cbxRemoteDigitApp.Text = "App";
            cbxRemoteDigitApp.CheckedChanged += OnRemoteFirmwareSelectionChanged;
            //
            // txtRemoteDigitApp
            //
            txtRemoteDigitApp.Location = new Point(180, 35);
            txtRemoteDigitApp.Name = "txtRemoteDigitApp";
            txtRemoteDigitApp.Size = new Size(120, 20);
            txtRemoteDigitApp.TabIndex = 7;
            //
            // cbxRemoteDigitBoot
            //
            cbxRemoteDigitBoot.AutoSize = true;
            cbxRemoteDigitBoot.Location = new Point(310, 37);
            cbxRemoteDigitBoot.Name = "cbxRemoteDigitBoot";
            cbxRemoteDigitBoot.TabIndex = 8;
            cbxRemoteDigitBoot.Text = "Boot";
            cbxRemoteDigitBoot.CheckedChanged += OnRemoteFirmwareSelectionChanged;
            //
            // txtRemoteDigitBoot
            //
            txtRemoteDigitBoot.Location = new Point(370, 35);
            txtRemoteDigitBoot.Name = "txtRemoteDigitBoot";
            txtRemoteDigitBoot.Size = new Size(120, 20);
            txtRemoteDigitBoot.TabIndex = 9;
            //
            // label81
            //
            label81.Location = new Point(6, 67);
            label81.Name = "label81";
            label81.Size = new Size(100, 20);
            label81.Text = "ST Radio";
            //
            // cbxRemoteStRadioApp
            //
            cbxRemoteStRadioApp.AutoSize = true;
            cbxRemoteStRadioApp.Location = new Point(112, 66);
            cbxRemoteStRadioApp.Name = "cbxRemoteStRadioApp";
            cbxRemoteStRadioApp.TabIndex = 11;
            cbxRemoteStRadioApp.Text = "App";
            cbxRemoteStRadioApp.CheckedChanged += OnRemoteFirmwareSelectionChanged;
            //
            // txtRemoteStRadioApp
            //
            txtRemoteStRadioApp.Location = new Point(180, 64);
            txtRemoteStRadioApp.Name = "txtRemoteStRadioApp";
            txtRemoteStRadioApp.Size = new Size(120, 20);
            txtRemoteStRadioApp.TabIndex = 12;
            //
            // cbxRemoteStRadioBoot
            //
            cbxRemoteStRadioBoot.AutoSize = true;
            cbxRemoteStRadioBoot.Location = new Point(310, 66);
            cbxRemoteStRadioBoot.Name = "cbxRemoteStRadioBoot";
            cbxRemoteStRadioBoot.TabIndex = 13;
            cbxRemoteStRadioBoot.Text = "Boot";
            cbxRemoteStRadioBoot.CheckedChanged += OnRemoteFirmwareSelectionChanged;
            //
            // txtRemoteStRadioBoot
            //
            txtRemoteStRadioBoot.Location = new Point(370, 64);
            txtRemoteStRadioBoot.Name = "txtRemoteStRadioBoot";
            txtRemoteStRadioBoot.Size = new Size(120, 20);
            txtRemoteStRadioBoot.TabIndex = 14;
            //
            // label82
            //
            label82.Location = new Point(6, 96);
            label82.Name = "label82";
            label82.Size = new Size(100, 20);
            label82.Text = "ST Scoreboard";
            //
            // cbxRemoteStScoreboardApp
            //
            cbxRemoteStScoreboardApp.AutoSize = true;
            cbxRemoteStScoreboardApp.Location = new Point(112, 95);
            cbxRemoteStScoreboardApp.Name = "cbxRemoteStScoreboardApp";
            cbxRemoteStScoreboardApp.TabIndex = 16;
            cbxRemoteStScoreboardApp.Text = "App";
            cbxRemoteStScoreboardApp.CheckedChanged += OnRemoteFirmwareSelectionChanged;
            //
            // txtRemoteStScoreboardApp
            //
            txtRemoteStScoreboardApp.Location = new Point(180, 93);
            txtRemoteStScoreboardApp.Name = "txtRemoteStScoreboardApp";
            txtRemoteStScoreboardApp.Size = new Size(120, 20);
            txtRemoteStScoreboardApp.TabIndex = 17;
            //
            // cbxRemoteStScoreboardBoot
            //
            cbxRemoteStScoreboardBoot.AutoSize = true;
            cbxRemoteStScoreboardBoot.Location = new Point(310, 95);
            cbxRemoteStScoreboardBoot.Name = "cbxRemoteStScoreboardBoot";
            cbxRemoteStScoreboardBoot.TabIndex = 18;
            cbxRemoteStScoreboardBoot.Text = "Boot";
            cbxRemoteStScoreboardBoot.CheckedChanged += OnRemoteFirmwareSelectionChanged;
            //
            // txtRemoteStScoreboardBoot
            //
            txtRemoteStScoreboardBoot.Location = new Point(370, 93);
            txtRemoteStScoreboardBoot.Name = "txtRemoteStScoreboardBoot";
            txtRemoteStScoreboardBoot.Size = new Size(120, 20);
            txtRemoteStScoreboardBoot.TabIndex = 19;
            //
            // label83
            //
            label83.Location = new Point(6, 125);
            label83.Name = "label83";
            label83.Size = new Size(100, 20);
            label83.Text = "ST Keyboard";
            //
            // cbxRemoteStKeyboardApp
            //
            cbxRemoteStKeyboardApp.AutoSize = true;
            cbxRemoteStKeyboardApp.Location = new Point(112, 124);
            cbxRemoteStKeyboardApp.Name = "cbxRemoteStKeyboardApp";
            cbxRemoteStKeyboardApp.TabIndex = 21;
            cbxRemoteStKeyboardApp.Text = "App";
            cbxRemoteStKeyboardApp.CheckedChanged += OnRemoteFirmwareSelectionChanged;
            //
            // txtRemoteStKeyboardApp
            //
            txtRemoteStKeyboardApp.Location = new Point(180, 122);
            txtRemoteStKeyboardApp.Name = "txtRemoteStKeyboardApp";
            txtRemoteStKeyboardApp.Size = new Size(120, 20);
            txtRemoteStKeyboardApp.TabIndex = 22;
            //
            // cbxRemoteStKeyboardBoot
            //
            cbxRemoteStKeyboardBoot.AutoSize = true;
            cbxRemoteStKeyboardBoot.Location = new Point(310, 124);
            cbxRemoteStKeyboardBoot.Name = "cbxRemoteStKeyboardBoot";
            cbxRemoteStKeyboardBoot.TabIndex = 23;
            cbxRemoteStKeyboardBoot.Text = "Boot";
            cbxRemoteStKeyboardBoot.CheckedChanged += OnRemoteFirmwareSelectionChanged;
            //
            // txtRemoteStKeyboardBoot
            //
            txtRemoteStKeyboardBoot.Location = new Point(370, 122);
            txtRemoteStKeyboardBoot.Name = "txtRemoteStKeyboardBoot";
            txtRemoteStKeyboardBoot.Size = new Size(120, 20);
            txtRemoteStKeyboardBoot.TabIndex = 24;
            //
            // label84
            //
            label84.Location = new Point(6, 154);
            label84.Name = "label84";
            label84.Size = new Size(100, 20);
            label84.Text = "ST Keypad USB";
            //
            // cbxRemoteStKeypadUsbApp
            //
            cbxRemoteStKeypadUsbApp.AutoSize = true;
            cbxRemoteStKeypadUsbApp.Location = new Point(112, 153);
            cbxRemoteStKeypadUsbApp.Name = "cbxRemoteStKeypadUsbApp";
            cbxRemoteStKeypadUsbApp.TabIndex = 26;
            cbxRemoteStKeypadUsbApp.Text = "App";
            cbxRemoteStKeypadUsbApp.CheckedChanged += OnRemoteFirmwareSelectionChanged;
            //
            // txtRemoteStKeypadUsbApp
            //
            txtRemoteStKeypadUsbApp.Location = new Point(180, 151);
            txtRemoteStKeypadUsbApp.Name = "txtRemoteStKeypadUsbApp";
            txtRemoteStKeypadUsbApp.Size = new Size(120, 20);
            txtRemoteStKeypadUsbApp.TabIndex = 27;
            //
            // cbxRemoteStKeypadUsbBoot
            //
            cbxRemoteStKeypadUsbBoot.AutoSize = true;
            cbxRemoteStKeypadUsbBoot.Location = new Point(310, 153);
            cbxRemoteStKeypadUsbBoot.Name = "cbxRemoteStKeypadUsbBoot";
            cbxRemoteStKeypadUsbBoot.TabIndex = 28;
            cbxRemoteStKeypadUsbBoot.Text = "Boot";
            cbxRemoteStKeypadUsbBoot.CheckedChanged += OnRemoteFirmwareSelectionChanged;
            //
            // txtRemoteStKeypadUsbBoot
            //
            txtRemoteStKeypadUsbBoot.Location = new Point(370, 151);
            txtRemoteStKeypadUsbBoot.Name = "txtRemoteStKeypadUsbBoot";
            txtRemoteStKeypadUsbBoot.Size = new Size(120, 20);
            txtRemoteStKeypadUsbBoot.TabIndex = 29;
            //
            // label85
            //
            label85.Location = new Point(6, 183);
            label85.Name = "label85";
            label85.Size = new Size(100, 20);
            label85.Text = "ST MHH";
            //
            // cbxRemoteStMhhApp
            //
            cbxRemoteStMhhApp.AutoSize = true;
            cbxRemoteStMhhApp.Location = new Point(112, 182);
            cbxRemoteStMhhApp.Name = "cbxRemoteStMhhApp";
            cbxRemoteStMhhApp.TabIndex = 31;
            cbxRemoteStMhhApp.Text = "App";
            cbxRemoteStMhhApp.CheckedChanged += OnRemoteFirmwareSelectionChanged;
            //
            // txtRemoteStMhhApp
            //
            txtRemoteStMhhApp.Location = new Point(180, 180);
            txtRemoteStMhhApp.Name = "txtRemoteStMhhApp";
            txtRemoteStMhhApp.Size = new Size(120, 20);
            txtRemoteStMhhApp.TabIndex = 32;
            //
            // cbxRemoteStMhhBoot
            //
            cbxRemoteStMhhBoot.AutoSize = true;
            cbxRemoteStMhhBoot.Location = new Point(310, 182);
            cbxRemoteStMhhBoot.Name = "cbxRemoteStMhhBoot";
            cbxRemoteStMhhBoot.TabIndex = 33;
            cbxRemoteStMhhBoot.Text = "Boot";
            cbxRemoteStMhhBoot.CheckedChanged += OnRemoteFirmwareSelectionChanged;
            //
            // txtRemoteStMhhBoot
            //
            txtRemoteStMhhBoot.Location = new Point(370, 180);
            txtRemoteStMhhBoot.Name = "txtRemoteStMhhBoot";
            txtRemoteStMhhBoot.Size = new Size(120, 20);
            txtRemoteStMhhBoot.TabIndex = 34;
            //
            // label86
            //
            label86.Location = new Point(6, 212);
            label86.Name = "label86";
            label86.Size = new Size(100, 20);
            label86.Text = "ST Data Out";
            //
            // cbxRemoteStDataOutApp
            //
            cbxRemoteStDataOutApp.AutoSize = true;
            cbxRemoteStDataOutApp.Location = new Point(112, 211);
            cbxRemoteStDataOutApp.Name = "cbxRemoteStDataOutApp";
            cbxRemoteStDataOutApp.TabIndex = 36;
            cbxRemoteStDataOutApp.Text = "App";
            cbxRemoteStDataOutApp.CheckedChanged += OnRemoteFirmwareSelectionChanged;
            //
            // txtRemoteStDataOutApp
            //
            txtRemoteStDataOutApp.Location = new Point(180, 209);
            txtRemoteStDataOutApp.Name = "txtRemoteStDataOutApp";
            txtRemoteStDataOutApp.Size = new Size(120, 20);
            txtRemoteStDataOutApp.TabIndex = 37;
            //
            // cbxRemoteStDataOutBoot
            //
            cbxRemoteStDataOutBoot.AutoSize = true;
            cbxRemoteStDataOutBoot.Location = new Point(310, 211);
            cbxRemoteStDataOutBoot.Name = "cbxRemoteStDataOutBoot";
            cbxRemoteStDataOutBoot.TabIndex = 38;
            cbxRemoteStDataOutBoot.Text = "Boot";
            cbxRemoteStDataOutBoot.CheckedChanged += OnRemoteFirmwareSelectionChanged;
            //
            // txtRemoteStDataOutBoot
            //
            txtRemoteStDataOutBoot.Location = new Point(370, 209);
            txtRemoteStDataOutBoot.Name = "txtRemoteStDataOutBoot";
            txtRemoteStDataOutBoot.Size = new Size(120, 20);
            txtRemoteStDataOutBoot.TabIndex = 39;
            //
            // label87
            //
            label87.Location = new Point(6, 241);
            label87.Name = "label87";
            label87.Size = new Size(100, 20);
            label87.Text = "MC1";
            //
            // cbxRemoteMc1App
            //
            cbxRemoteMc1App.AutoSize = true;
            cbxRemoteMc1App.Location = new Point(112, 240);
            cbxRemoteMc1App.Name = "cbxRemoteMc1App";
            cbxRemoteMc1App.TabIndex = 41;
            cbxRemoteMc1App.Text = "App";
            cbxRemoteMc1App.CheckedChanged += OnRemoteFirmwareSelectionChanged;
            //
            // txtRemoteMc1App
            //
            txtRemoteMc1App.Location = new Point(180, 238);
            txtRemoteMc1App.Name = "txtRemoteMc1App";
            txtRemoteMc1App.Size = new Size(120, 20);
            txtRemoteMc1App.TabIndex = 42;
            //
            // cbxRemoteMc1Boot
            //
            cbxRemoteMc1Boot.AutoSize = true;
            cbxRemoteMc1Boot.Location = new Point(310, 240);
            cbxRemoteMc1Boot.Name = "cbxRemoteMc1Boot";
            cbxRemoteMc1Boot.TabIndex = 43;
            cbxRemoteMc1Boot.Text = "Boot";
            cbxRemoteMc1Boot.CheckedChanged += OnRemoteFirmwareSelectionChanged;
            //
            // txtRemoteMc1Boot
            //
            txtRemoteMc1Boot.Location = new Point(370, 238);
            txtRemoteMc1Boot.Name = "txtRemoteMc1Boot";
            txtRemoteMc1Boot.Size = new Size(120, 20);
            txtRemoteMc1Boot.TabIndex = 44;
            //
            // label88
            //
            label88.AutoSize = true;
            label88.Location = new Point(520, 9);
            label88.Name = "label88";
            label88.Text = "OTA Target";
            //
            // txtOTATarget
            //
            txtOTATarget.Location = new Point(520, 28);
            txtOTATarget.Name = "txtOTATarget";
            txtOTATarget.Size = new Size(200, 20);
            txtOTATarget.TabIndex = 46;
            txtOTATarget.TextChanged += OnOTASettingsChanged;
            //
            // label89
            //
            label89.AutoSize = true;
            label89.Location = new Point(520, 57);
            label89.Name = "label89";
            label89.Text = "OTA Environment";
            //
            // txtOTAEnv
            //
            txtOTAEnv.Location = new Point(520, 76);
            txtOTAEnv.Name = "txtOTAEnv";
            txtOTAEnv.Size = new Size(200, 20);
            txtOTAEnv.TabIndex = 48;
            txtOTAEnv.TextChanged += OnOTASettingsChanged;
            //
            // btnRemoteVersionRefresh
            //
            btnRemoteVersionRefresh.Location = new Point(520, 102);
            btnRemoteVersionRefresh.Name = "btnRemoteVersionRefresh";
            btnRemoteVersionRefresh.Size = new Size(120, 23);
            btnRemoteVersionRefresh.TabIndex = 49;
            btnRemoteVersionRefresh.Text = "Refresh Versions";
            btnRemoteVersionRefresh.Click += btnRemoteVersionRefresh_Click;
            //
            // btnRemoteUpdate
            //
            btnRemoteUpdate.Location = new Point(520, 131);
            btnRemoteUpdate.Name = "btnRemoteUpdate";
            btnRemoteUpdate.Size = new Size(120, 23);
            btnRemoteUpdate.TabIndex = 50;
            btnRemoteUpdate.Text = "Update";
            btnRemoteUpdate.Click += btnRemoteUpdate_Click;
            //
            // mc1Settings
            //
            mc1Settings.Controls.Add(groupBox18);
            mc1Settings.Controls.Add(cboMC1DigitType);
            mc1Settings.Controls.Add(btnRefresh);
            mc1Settings.Controls.Add(txtPicoSendCommand);
            mc1Settings.Controls.Add(btnSendPicoCommand);
            mc1Settings.Name = "mc1Settings";
            mc1Settings.TabIndex = 4;
            mc1Settings.Text = "MC1";
            //
            // groupBox18
            //
            groupBox18.Controls.Add(label41);
            groupBox18.Controls.Add(txtMC1UpTime);
            groupBox18.Controls.Add(txtMC1Version);
            groupBox18.Controls.Add(txtMC1SSID);
            groupBox18.Controls.Add(txtMC1IPAddress);
            groupBox18.Controls.Add(btnMC1Telimetry);
            groupBox18.Controls.Add(button11);
            groupBox18.Location = new Point(6, 6);
            groupBox18.Name = "groupBox18";
            groupBox18.Size = new Size(510, 96);
            groupBox18.TabIndex = 0;
            groupBox18.Text = "MC1";
            //
            // label41
            //
            label41.AutoSize = true;
            label41.Location = new Point(6, 22);
            label41.Name = "label41";
            label41.Text = "Uptime, Version, SSID, IP Address";
            //
            // txtMC1UpTime
            //
            txtMC1UpTime.Location = new Point(6, 41);
            txtMC1UpTime.Name = "txtMC1UpTime";
            txtMC1UpTime.ReadOnly = true;
            txtMC1UpTime.Size = new Size(120, 20);
            txtMC1UpTime.TabIndex = 1;
            //
            // txtMC1Version
            //
            txtMC1Version.Location = new Point(132, 41);
            txtMC1Version.Name = "txtMC1Version";
            txtMC1Version.ReadOnly = true;
            txtMC1Version.Size = new Size(120, 20);
            txtMC1Version.TabIndex = 2;
            //
            // txtMC1SSID
            //
            txtMC1SSID.Location = new Point(258, 41);
            txtMC1SSID.Name = "txtMC1SSID";
            txtMC1SSID.ReadOnly = true;
            txtMC1SSID.Size = new Size(120, 20);
            txtMC1SSID.TabIndex = 3;
            //
            // txtMC1IPAddress
            //
            txtMC1IPAddress.Location = new Point(384, 41);
            txtMC1IPAddress.Name = "txtMC1IPAddress";
            txtMC1IPAddress.ReadOnly = true;
            txtMC1IPAddress.Size = new Size(120, 20);
            txtMC1IPAddress.TabIndex = 4;
            //
            // btnMC1Telimetry
            //
            btnMC1Telimetry.Location = new Point(6, 67);
            btnMC1Telimetry.Name = "btnMC1Telimetry";
            btnMC1Telimetry.TabIndex = 5;
            btnMC1Telimetry.Text = "Telemetry";
            btnMC1Telimetry.Click += btnMC1Telimetry_Click;
            //
            // button11
            //
            button11.Location = new Point(87, 67);
            button11.Name = "button11";
            button11.TabIndex = 6;
            button11.Text = "Versions";
            button11.Click += MC1VersionPopup;
            //
            // cboMC1DigitType
            //
            cboMC1DigitType.Location = new Point(6, 108);
            cboMC1DigitType.Name = "cboMC1DigitType";
            cboMC1DigitType.Size = new Size(160, 21);
            cboMC1DigitType.TabIndex = 1;
            //
            // btnRefresh
            //
            btnRefresh.Location = new Point(172, 108);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.TabIndex = 2;
            btnRefresh.Text = "Refresh";
            //
            // txtPicoSendCommand
            //
            txtPicoSendCommand.Location = new Point(6, 137);
            txtPicoSendCommand.Name = "txtPicoSendCommand";
            txtPicoSendCommand.Size = new Size(300, 20);
            txtPicoSendCommand.TabIndex = 3;
            //
            // btnSendPicoCommand
            //
            btnSendPicoCommand.Location = new Point(312, 137);
            btnSendPicoCommand.Name = "btnSendPicoCommand";
            btnSendPicoCommand.Size = new Size(110, 23);
            btnSendPicoCommand.TabIndex = 4;
            btnSendPicoCommand.Text = "Send Command";
            btnSendPicoCommand.Click += btnSendPicoCommand_Click;
            //
            // scoreboardSettings
            //
            scoreboardSettings.Controls.Add(groupBox17);
            scoreboardSettings.Controls.Add(label104);
            scoreboardSettings.Controls.Add(txtOtaSetName);
            scoreboardSettings.Controls.Add(btnOtaSetName);
            scoreboardSettings.Controls.Add(label100);
            scoreboardSettings.Controls.Add(cboProductLine);
            scoreboardSettings.Controls.Add(cboModelNumber);
            scoreboardSettings.Controls.Add(label107);
            scoreboardSettings.Controls.Add(txtETNUpdateLength);
            scoreboardSettings.Controls.Add(btnEtnLengthUpdate);
            scoreboardSettings.Controls.Add(label106);
            scoreboardSettings.Controls.Add(txtSendScoreboardCommand);
            scoreboardSettings.Controls.Add(btnSendScoreboardCommand);
            scoreboardSettings.Controls.Add(label108);
            scoreboardSettings.Controls.Add(textBox9);
            scoreboardSettings.Controls.Add(textBox10);
            scoreboardSettings.Controls.Add(button17);
            scoreboardSettings.Controls.Add(button19);
            scoreboardSettings.Controls.Add(button20);
            scoreboardSettings.Controls.Add(button23);
            scoreboardSettings.Controls.Add(button24);
            scoreboardSettings.Name = "scoreboardSettings";
            scoreboardSettings.TabIndex = 5;
            scoreboardSettings.Text = "Scoreboard";
            //
            // groupBox17
            //
            groupBox17.Controls.Add(tableLayoutPanel5);
            groupBox17.Controls.Add(btnScoreboardTelemetryDetails);
            groupBox17.Location = new Point(6, 6);
            groupBox17.Name = "groupBox17";
            groupBox17.Size = new Size(343, 286);
            groupBox17.TabIndex = 0;
            groupBox17.Text = "Scoreboard";
            //
            // tableLayoutPanel5
            //
            tableLayoutPanel5.Controls.Add(label97, 0, 0);
            tableLayoutPanel5.Controls.Add(txtScoreboardUptime, 1, 0);
            tableLayoutPanel5.Controls.Add(label98, 0, 1);
            tableLayoutPanel5.Controls.Add(txtScoreboardName, 1, 1);
            tableLayoutPanel5.Controls.Add(label99, 0, 2);
            tableLayoutPanel5.Controls.Add(txtProductLine, 1, 2);
            tableLayoutPanel5.Controls.Add(label95, 0, 3);
            tableLayoutPanel5.Controls.Add(txtModelNumber, 1, 3);
            tableLayoutPanel5.Controls.Add(label96, 0, 4);
            tableLayoutPanel5.Controls.Add(txtOtaScoreboardVersion, 1, 4);
            tableLayoutPanel5.Controls.Add(btnScoreboardVersionDetails, 2, 4);
            tableLayoutPanel5.Controls.Add(label103, 0, 5);
            tableLayoutPanel5.Controls.Add(txtBoxRemoteMonitoringRssi, 1, 5);
            tableLayoutPanel5.Controls.Add(btnRssiPopup, 2, 5);
            tableLayoutPanel5.Controls.Add(label105, 0, 6);
            tableLayoutPanel5.Controls.Add(txtOTAEtnLength, 1, 6);
            tableLayoutPanel5.Controls.Add(label125, 0, 7);
            tableLayoutPanel5.Controls.Add(txtOTANetStatus, 1, 7);
            tableLayoutPanel5.Controls.Add(btnNetStatusDetails, 2, 7);
            tableLayoutPanel5.AutoSize = true;
            tableLayoutPanel5.ColumnCount = 3;
            tableLayoutPanel5.Location = new Point(6, 19);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 8;
            tableLayoutPanel5.TabIndex = 0;
            //
            // label97
            //
            label97.AutoSize = true;
            label97.Name = "label97";
            label97.Text = "Uptime";
            //
            // txtScoreboardUptime
            //
            txtScoreboardUptime.Name = "txtScoreboardUptime";
            txtScoreboardUptime.ReadOnly = true;
            txtScoreboardUptime.Size = new Size(160, 20);
            txtScoreboardUptime.TabIndex = 1;
            //
            // label98
            //
            label98.AutoSize = true;
            label98.Name = "label98";
            label98.Text = "Name";
            //
            // txtScoreboardName
            //
            txtScoreboardName.Name = "txtScoreboardName";
            txtScoreboardName.ReadOnly = true;
            txtScoreboardName.Size = new Size(160, 20);
            txtScoreboardName.TabIndex = 3;
            //
            // label99
            //
            label99.AutoSize = true;
            label99.Name = "label99";
            label99.Text = "Product Line";
            //
            // txtProductLine
            //
            txtProductLine.Name = "txtProductLine";
            txtProductLine.ReadOnly = true;
            txtProductLine.Size = new Size(160, 20);
            txtProductLine.TabIndex = 5;
            //
            // label95
            //
            label95.AutoSize = true;
            label95.Name = "label95";
            label95.Text = "Model";
            //
            // txtModelNumber
            //
            txtModelNumber.Name = "txtModelNumber";
            txtModelNumber.ReadOnly = true;
            txtModelNumber.Size = new Size(160, 20);
            txtModelNumber.TabIndex = 7;
            //
            // label96
            //
            label96.AutoSize = true;
            label96.Name = "label96";
            label96.Text = "Version";
            //
            // txtOtaScoreboardVersion
            //
            txtOtaScoreboardVersion.Name = "txtOtaScoreboardVersion";
            txtOtaScoreboardVersion.ReadOnly = true;
            txtOtaScoreboardVersion.Size = new Size(160, 20);
            txtOtaScoreboardVersion.TabIndex = 9;
            //
            // btnScoreboardVersionDetails
            //
            btnScoreboardVersionDetails.Name = "btnScoreboardVersionDetails";
            btnScoreboardVersionDetails.TabIndex = 10;
            btnScoreboardVersionDetails.Text = "Details";
            btnScoreboardVersionDetails.Click += btnScoreboardVersionDetails_Click;
            //
            // label103
            //
            label103.AutoSize = true;
            label103.Name = "label103";
            label103.Text = "RSSI";
            //
            // txtBoxRemoteMonitoringRssi
            //
            txtBoxRemoteMonitoringRssi.Name = "txtBoxRemoteMonitoringRssi";
            txtBoxRemoteMonitoringRssi.ReadOnly = true;
            txtBoxRemoteMonitoringRssi.Size = new Size(160, 20);
            txtBoxRemoteMonitoringRssi.TabIndex = 12;
            //
            // btnRssiPopup
            //
            btnRssiPopup.Name = "btnRssiPopup";
            btnRssiPopup.TabIndex = 13;
            btnRssiPopup.Text = "Details";
            btnRssiPopup.Click += btnRssiPopup_Click;
            //
            // label105
            //
            label105.AutoSize = true;
            label105.Name = "label105";
            label105.Text = "ETN Length";
            //
            // txtOTAEtnLength
            //
            txtOTAEtnLength.Name = "txtOTAEtnLength";
            txtOTAEtnLength.ReadOnly = true;
            txtOTAEtnLength.Size = new Size(160, 20);
            txtOTAEtnLength.TabIndex = 15;
            //
            // label125
            //
            label125.AutoSize = true;
            label125.Name = "label125";
            label125.Text = "Net Status";
            //
            // txtOTANetStatus
            //
            txtOTANetStatus.Name = "txtOTANetStatus";
            txtOTANetStatus.ReadOnly = true;
            txtOTANetStatus.Size = new Size(160, 20);
            txtOTANetStatus.TabIndex = 17;
            //
            // btnNetStatusDetails
            //
            btnNetStatusDetails.Name = "btnNetStatusDetails";
            btnNetStatusDetails.TabIndex = 18;
            btnNetStatusDetails.Text = "Details";
            //
            // btnScoreboardTelemetryDetails
            //
            btnScoreboardTelemetryDetails.Location = new Point(6, 257);
            btnScoreboardTelemetryDetails.Name = "btnScoreboardTelemetryDetails";
            btnScoreboardTelemetryDetails.TabIndex = 1;
            btnScoreboardTelemetryDetails.Text = "Telemetry";
            btnScoreboardTelemetryDetails.Click += btnScoreboardTelemetryDetails_Click;
            //
            // label104
            //
            label104.AutoSize = true;
            label104.Location = new Point(355, 9);
            label104.Name = "label104";
            label104.Text = "Name";
            //
            // txtOtaSetName
            //
            txtOtaSetName.Location = new Point(355, 28);
            txtOtaSetName.Name = "txtOtaSetName";
            txtOtaSetName.Size = new Size(160, 20);
            txtOtaSetName.TabIndex = 2;
            //
            // btnOtaSetName
            //
            btnOtaSetName.Location = new Point(521, 28);
            btnOtaSetName.Name = "btnOtaSetName";
            btnOtaSetName.TabIndex = 3;
            btnOtaSetName.Text = "Set Name";
            btnOtaSetName.Click += btnOtaSetName_Click;
            //
            // label100
            //
            label100.AutoSize = true;
            label100.Location = new Point(355, 60);
            label100.Name = "label100";
            label100.Text = "Model";
            //
            // cboProductLine
            //
            cboProductLine.DropDownStyle = ComboBoxStyle.DropDownList;
            cboProductLine.Location = new Point(355, 79);
            cboProductLine.Name = "cboProductLine";
            cboProductLine.Size = new Size(140, 21);
            cboProductLine.TabIndex = 5;
            cboProductLine.SelectedIndexChanged += cboProductLine_SelectedIndexChanged;
            //
            // cboModelNumber
            //
            cboModelNumber.DropDownStyle = ComboBoxStyle.DropDownList;
            cboModelNumber.Location = new Point(501, 79);
            cboModelNumber.Name = "cboModelNumber";
            cboModelNumber.Size = new Size(140, 21);
            cboModelNumber.TabIndex = 6;
            //
            // label107
            //
            label107.AutoSize = true;
            label107.Location = new Point(355, 109);
            label107.Name = "label107";
            label107.Text = "ETN Length";
            //
            // txtETNUpdateLength
            //
            txtETNUpdateLength.Location = new Point(355, 128);
            txtETNUpdateLength.Name = "txtETNUpdateLength";
            txtETNUpdateLength.Size = new Size(60, 20);
            txtETNUpdateLength.TabIndex = 8;
            //
            // btnEtnLengthUpdate
            //
            btnEtnLengthUpdate.Location = new Point(421, 128);
            btnEtnLengthUpdate.Name = "btnEtnLengthUpdate";
            btnEtnLengthUpdate.TabIndex = 9;
            btnEtnLengthUpdate.Text = "Set Length";
            btnEtnLengthUpdate.Click += btnEtnLengthUpdate_Click;
            //
            // label106
            //
            label106.AutoSize = true;
            label106.Location = new Point(355, 160);
            label106.Name = "label106";
            label106.Text = "Command";
            //
            // txtSendScoreboardCommand
            //
            txtSendScoreboardCommand.Location = new Point(355, 179);
            txtSendScoreboardCommand.Name = "txtSendScoreboardCommand";
            txtSendScoreboardCommand.Size = new Size(200, 20);
            txtSendScoreboardCommand.TabIndex = 11;
            //
            // btnSendScoreboardCommand
            //
            btnSendScoreboardCommand.Location = new Point(561, 179);
            btnSendScoreboardCommand.Name = "btnSendScoreboardCommand";
            btnSendScoreboardCommand.TabIndex = 12;
            btnSendScoreboardCommand.Text = "Send";
            btnSendScoreboardCommand.Click += btnSendScoreboardCommand_Click;
            //
            // label108
            //
            label108.AutoSize = true;
            label108.Location = new Point(355, 211);
            label108.Name = "label108";
            label108.Text = "label108";
            //
            // textBox9
            //
            textBox9.Location = new Point(355, 230);
            textBox9.Name = "textBox9";
            textBox9.TabIndex = 14;
            //
            // textBox10
            //
            textBox10.Location = new Point(355, 259);
            textBox10.Name = "textBox10";
            textBox10.TabIndex = 15;
            //
            // button17
            //
            button17.Location = new Point(461, 230);
            button17.Name = "button17";
            button17.TabIndex = 16;
            button17.Text = "button17";
            //
            // button19
            //
            button19.Location = new Point(542, 230);
            button19.Name = "button19";
            button19.TabIndex = 17;
            button19.Text = "button19";
            //
            // button20
            //
            button20.Location = new Point(461, 259);
            button20.Name = "button20";
            button20.TabIndex = 18;
            button20.Text = "button20";
            //
            // button23
            //
            button23.Location = new Point(542, 259);
            button23.Name = "button23";
            button23.TabIndex = 19;
            button23.Text = "button23";
            //
            // button24
            //
            button24.Location = new Point(623, 259);
            button24.Name = "button24";
            button24.TabIndex = 20;
            button24.Text = "button24";
            //
            // progressRemoteMonitoring
            //
            progressRemoteMonitoring.Location = new Point(6, 540);
            progressRemoteMonitoring.Name = "progressRemoteMonitoring";
            progressRemoteMonitoring.Size = new Size(400, 23);
            progressRemoteMonitoring.TabIndex = 5;
            //
            // lblRemoteMonitoringStatus
            //
            lblRemoteMonitoringStatus.Location = new Point(412, 543);
            lblRemoteMonitoringStatus.Name = "lblRemoteMonitoringStatus";
            lblRemoteMonitoringStatus.Size = new Size(540, 23);
            //
            // tabAutomaticPage
            //
            tabAutomaticPage.Controls.Add(grpAutoDownloadFiles);
            tabAutomaticPage.Controls.Add(grpAutoVersionInformation);
            tabAutomaticPage.Controls.Add(grpUpdateVersions);
            tabAutomaticPage.Controls.Add(grpUpdateProgress);
            tabAutomaticPage.Controls.Add(btnAutoVersions);
            tabAutomaticPage.Controls.Add(btnAutoUpdate);
            tabAutomaticPage.Controls.Add(pgrAutoVersions);
            tabAutomaticPage.Controls.Add(pgrAutoDownload);
            tabAutomaticPage.Controls.Add(lblAutoStatusMessage);
            tabAutomaticPage.Name = "tabAutomaticPage";
            tabAutomaticPage.TabIndex = 11;
            tabAutomaticPage.Text = "Automatic Update";
            //
            // grpAutoDownloadFiles
            //
            grpAutoDownloadFiles.Controls.Add(label5);
            grpAutoDownloadFiles.Controls.Add(lblAutoETN);
            grpAutoDownloadFiles.Controls.Add(lblETNArrow);
            grpAutoDownloadFiles.Controls.Add(progressTextAutoETNFile);
            grpAutoDownloadFiles.Controls.Add(btnAutoETNFile);
            grpAutoDownloadFiles.Controls.Add(lblAutoDigits);
            grpAutoDownloadFiles.Controls.Add(lblDigitsArrow);
            grpAutoDownloadFiles.Controls.Add(progressTextAutoDigitsFile);
            grpAutoDownloadFiles.Controls.Add(btnAutoDigitsFile);
            grpAutoDownloadFiles.Controls.Add(lblAutoScoreboard);
            grpAutoDownloadFiles.Controls.Add(lblScoreboardArrow);
            grpAutoDownloadFiles.Controls.Add(progressTextAutoScoreboardFile);
            grpAutoDownloadFiles.Controls.Add(btnAutoScoreboardFile);
            grpAutoDownloadFiles.Controls.Add(lblAutoKeyboard);
            grpAutoDownloadFiles.Controls.Add(lblKeyboardArrow);
            grpAutoDownloadFiles.Controls.Add(progressTextAutoKeyboardFile);
            grpAutoDownloadFiles.Controls.Add(btnAutoKeyboardFile);
            grpAutoDownloadFiles.Controls.Add(lblAutoHandheld);
            grpAutoDownloadFiles.Controls.Add(lblHandheldArrow);
            grpAutoDownloadFiles.Controls.Add(progressTextAutoHandheldFile);
            grpAutoDownloadFiles.Controls.Add(btnAutoHandheldFile);
            grpAutoDownloadFiles.Controls.Add(lblAutoRadio);
            grpAutoDownloadFiles.Controls.Add(lblRadioArrow);
            grpAutoDownloadFiles.Controls.Add(progressTextAutoRadioFile);
            grpAutoDownloadFiles.Controls.Add(btnAutoRadioFile);
            grpAutoDownloadFiles.Controls.Add(lblAutoMiniHandheld);
            grpAutoDownloadFiles.Controls.Add(lblMiniHandheldArrow);
            grpAutoDownloadFiles.Controls.Add(progressTextAutoMiniHandheldFile);
            grpAutoDownloadFiles.Controls.Add(btnAutoMiniHandheldFile);
            grpAutoDownloadFiles.Controls.Add(lblAutoMiniHandheld3Arrow);
            grpAutoDownloadFiles.Controls.Add(lblMiniHandheld3Arrow);
            grpAutoDownloadFiles.Controls.Add(progressTextAutoMiniHandheld3File);
            grpAutoDownloadFiles.Controls.Add(btnAutoMiniHandheld3File);
            grpAutoDownloadFiles.Controls.Add(lblAutoDataOutArrow);
            grpAutoDownloadFiles.Controls.Add(lblDataOutArrow);
            grpAutoDownloadFiles.Controls.Add(progressTextAutoDataOutFile);
            grpAutoDownloadFiles.Controls.Add(btnAutoDataOutFile);
            grpAutoDownloadFiles.Controls.Add(label90);
            grpAutoDownloadFiles.Controls.Add(progressTextAutoRGBFile);
            grpAutoDownloadFiles.Location = new Point(6, 6);
            grpAutoDownloadFiles.Name = "grpAutoDownloadFiles";
            grpAutoDownloadFiles.Size = new Size(417, 328);
            grpAutoDownloadFiles.TabIndex = 0;
            grpAutoDownloadFiles.Text = "Firmware Files";
            //
            // label5
            //
            label5.AutoSize = true;
            label5.Location = new Point(130, 22);
            label5.Name = "label5";
            label5.Text = "File";
            //
            // lblAutoETN
            //
            lblAutoETN.AutoSize = true;
            lblAutoETN.Location = new Point(6, 44);
            lblAutoETN.Name = "lblAutoETN";
            lblAutoETN.Text = "ETN";
            //
            // lblETNArrow
            //
            lblETNArrow.AutoSize = true;
            lblETNArrow.Location = new Point(110, 44);
            lblETNArrow.Name = "lblETNArrow";
            lblETNArrow.Text = "\u2192";
            //
            // progressTextAutoETNFile
            //
            progressTextAutoETNFile.Location = new Point(130, 41);
            progressTextAutoETNFile.Name = "progressTextAutoETNFile";
            progressTextAutoETNFile.Size = new Size(200, 20);
            progressTextAutoETNFile.TabIndex = 3;
            progressTextAutoETNFile.TextChanged += progressTextAutoETNFile_TextChanged;
            //
            // btnAutoETNFile
            //
            btnAutoETNFile.Location = new Point(336, 41);
            btnAutoETNFile.Name = "btnAutoETNFile";
            btnAutoETNFile.TabIndex = 4;
            btnAutoETNFile.Text = "Browse...";
            btnAutoETNFile.Click += btnAutoETNFile_Click;
            //
            // lblAutoDigits
            //
            lblAutoDigits.AutoSize = true;
            lblAutoDigits.Location = new Point(6, 73);
            lblAutoDigits.Name = "lblAutoDigits";
            lblAutoDigits.Text = "Digits";
            //
            // lblDigitsArrow
            //
            lblDigitsArrow.AutoSize = true;
            lblDigitsArrow.Location = new Point(110, 73);
            lblDigitsArrow.Name = "lblDigitsArrow";
            lblDigitsArrow.Text = "\u2192";
            //
            // progressTextAutoDigitsFile
            //
            progressTextAutoDigitsFile.Location = new Point(130, 70);
            progressTextAutoDigitsFile.Name = "progressTextAutoDigitsFile";
            progressTextAutoDigitsFile.Size = new Size(200, 20);
            progressTextAutoDigitsFile.TabIndex = 7;
            progressTextAutoDigitsFile.TextChanged += progressTextAutoDigitsFile_TextChanged;
            //
            // btnAutoDigitsFile
            //
            btnAutoDigitsFile.Location = new Point(336, 70);
            btnAutoDigitsFile.Name = "btnAutoDigitsFile";
            btnAutoDigitsFile.TabIndex = 8;
            btnAutoDigitsFile.Text = "Browse...";
            btnAutoDigitsFile.Click += btnAutoDigitsFile_Click;
            //
            // lblAutoScoreboard
            //
            lblAutoScoreboard.AutoSize = true;
            lblAutoScoreboard.Location = new Point(6, 102);
            lblAutoScoreboard.Name = "lblAutoScoreboard";
            lblAutoScoreboard.Text = "Scoreboard";
            //
            // lblScoreboardArrow
            //
            lblScoreboardArrow.AutoSize = true;
            lblScoreboardArrow.Location = new Point(110, 102);
            lblScoreboardArrow.Name = "lblScoreboardArrow";
            lblScoreboardArrow.Text = "\u2192";
            //
            // progressTextAutoScoreboardFile
            //
            progressTextAutoScoreboardFile.Location = new Point(130, 99);
            progressTextAutoScoreboardFile.Name = "progressTextAutoScoreboardFile";
            progressTextAutoScoreboardFile.Size = new Size(200, 20);
            progressTextAutoScoreboardFile.TabIndex = 11;
            progressTextAutoScoreboardFile.TextChanged += progressTextAutoScoreboardFile_TextChanged;
            //
            // btnAutoScoreboardFile
            //
            btnAutoScoreboardFile.Location = new Point(336, 99);
            btnAutoScoreboardFile.Name = "btnAutoScoreboardFile";
            btnAutoScoreboardFile.TabIndex = 12;
            btnAutoScoreboardFile.Text = "Browse...";
            btnAutoScoreboardFile.Click += btnAutoScoreboardFile_Click;
            //
            // lblAutoKeyboard
            //
            lblAutoKeyboard.AutoSize = true;
            lblAutoKeyboard.Location = new Point(6, 131);
            lblAutoKeyboard.Name = "lblAutoKeyboard";
            lblAutoKeyboard.Text = "Keyboard";
            //
            // lblKeyboardArrow
            //
            lblKeyboardArrow.AutoSize = true;
            lblKeyboardArrow.Location = new Point(110, 131);
            lblKeyboardArrow.Name = "lblKeyboardArrow";
            lblKeyboardArrow.Text = "\u2192";
            //
            // progressTextAutoKeyboardFile
            //
            progressTextAutoKeyboardFile.Location = new Point(130, 128);
            progressTextAutoKeyboardFile.Name = "progressTextAutoKeyboardFile";
            progressTextAutoKeyboardFile.Size = new Size(200, 20);
            progressTextAutoKeyboardFile.TabIndex = 15;
            progressTextAutoKeyboardFile.TextChanged += progressTextAutoKeyboardFile_TextChanged;
            //
            // btnAutoKeyboardFile
            //
            btnAutoKeyboardFile.Location = new Point(336, 128);
            btnAutoKeyboardFile.Name = "btnAutoKeyboardFile";
            btnAutoKeyboardFile.TabIndex = 16;
            btnAutoKeyboardFile.Text = "Browse...";
            btnAutoKeyboardFile.Click += btnAutoKeyboardFile_Click;
            //
            // lblAutoHandheld
            //
            lblAutoHandheld.AutoSize = true;
            lblAutoHandheld.Location = new Point(6, 160);
            lblAutoHandheld.Name = "lblAutoHandheld";
            lblAutoHandheld.Text = "Handheld";
            //
            // lblHandheldArrow
            //
            lblHandheldArrow.AutoSize = true;
            lblHandheldArrow.Location = new Point(110, 160);
            lblHandheldArrow.Name = "lblHandheldArrow";
            lblHandheldArrow.Text = "\u2192";
            //
            // progressTextAutoHandheldFile
            //
            progressTextAutoHandheldFile.Location = new Point(130, 157);
            progressTextAutoHandheldFile.Name = "progressTextAutoHandheldFile";
            progressTextAutoHandheldFile.Size = new Size(200, 20);
            progressTextAutoHandheldFile.TabIndex = 19;
            progressTextAutoHandheldFile.TextChanged += progressTextAutoHandheldFile_TextChanged;
            //
            // btnAutoHandheldFile
            //
            btnAutoHandheldFile.Location = new Point(336, 157);
            btnAutoHandheldFile.Name = "btnAutoHandheldFile";
            btnAutoHandheldFile.TabIndex = 20;
            btnAutoHandheldFile.Text = "Browse...";
            btnAutoHandheldFile.Click += btnAutoHandheldFile_Click;
            //
            // lblAutoRadio
            //
            lblAutoRadio.AutoSize = true;
            lblAutoRadio.Location = new Point(6, 189);
            lblAutoRadio.Name = "lblAutoRadio";
            lblAutoRadio.Text = "Radio";
            //
            // lblRadioArrow
            //
            lblRadioArrow.AutoSize = true;
            lblRadioArrow.Location = new Point(110, 189);
            lblRadioArrow.Name = "lblRadioArrow";
            lblRadioArrow.Text = "\u2192";
            //
            // progressTextAutoRadioFile
            //
            progressTextAutoRadioFile.Location = new Point(130, 186);
            progressTextAutoRadioFile.Name = "progressTextAutoRadioFile";
            progressTextAutoRadioFile.Size = new Size(200, 20);
            progressTextAutoRadioFile.TabIndex = 23;
            progressTextAutoRadioFile.TextChanged += progressTextAutoRadioFile_TextChanged;
            //
            // btnAutoRadioFile
            //
            btnAutoRadioFile.Location = new Point(336, 186);
            btnAutoRadioFile.Name = "btnAutoRadioFile";
            btnAutoRadioFile.TabIndex = 24;
            btnAutoRadioFile.Text = "Browse...";
            btnAutoRadioFile.Click += btnAutoRadioFile_Click;
            //
            // lblAutoMiniHandheld
            //
            lblAutoMiniHandheld.AutoSize = true;
            lblAutoMiniHandheld.Location = new Point(6, 218);
            lblAutoMiniHandheld.Name = "lblAutoMiniHandheld";
            lblAutoMiniHandheld.Text = "Mini Handheld";
            //
            // lblMiniHandheldArrow
            //
            lblMiniHandheldArrow.AutoSize = true;
            lblMiniHandheldArrow.Location = new Point(110, 218);
            lblMiniHandheldArrow.Name = "lblMiniHandheldArrow";
            lblMiniHandheldArrow.Text = "\u2192";
            //
            // progressTextAutoMiniHandheldFile
            //
            progressTextAutoMiniHandheldFile.Location = new Point(130, 215);
            progressTextAutoMiniHandheldFile.Name = "progressTextAutoMiniHandheldFile";
            progressTextAutoMiniHandheldFile.Size = new Size(200, 20);
            progressTextAutoMiniHandheldFile.TabIndex = 27;
            progressTextAutoMiniHandheldFile.TextChanged += progressTextAutoMiniHandheldFile_TextChanged;
            //
            // btnAutoMiniHandheldFile
            //
            btnAutoMiniHandheldFile.Location = new Point(336, 215);
            btnAutoMiniHandheldFile.Name = "btnAutoMiniHandheldFile";
            btnAutoMiniHandheldFile.TabIndex = 28;
            btnAutoMiniHandheldFile.Text = "Browse...";
            btnAutoMiniHandheldFile.Click += btnAutoMiniHandheldFile_Click;
            //
            // lblAutoMiniHandheld3Arrow
            //
            lblAutoMiniHandheld3Arrow.AutoSize = true;
            lblAutoMiniHandheld3Arrow.Location = new Point(6, 247);
            lblAutoMiniHandheld3Arrow.Name = "lblAutoMiniHandheld3Arrow";
            lblAutoMiniHandheld3Arrow.Text = "Mini Handheld 3";
            //
            // lblMiniHandheld3Arrow
            //
            lblMiniHandheld3Arrow.AutoSize = true;
            lblMiniHandheld3Arrow.Location = new Point(110, 247);
            lblMiniHandheld3Arrow.Name = "lblMiniHandheld3Arrow";
            lblMiniHandheld3Arrow.Text = "\u2192";
            //
            // progressTextAutoMiniHandheld3File
            //
            progressTextAutoMiniHandheld3File.Location = new Point(130, 244);
            progressTextAutoMiniHandheld3File.Name = "progressTextAutoMiniHandheld3File";
            progressTextAutoMiniHandheld3File.Size = new Size(200, 20);
            progressTextAutoMiniHandheld3File.TabIndex = 31;
            progressTextAutoMiniHandheld3File.TextChanged += progressTextAutoMiniHandheld3File_TextChanged;
            //
            // btnAutoMiniHandheld3File
            //
            btnAutoMiniHandheld3File.Location = new Point(336, 244);
            btnAutoMiniHandheld3File.Name = "btnAutoMiniHandheld3File";
            btnAutoMiniHandheld3File.TabIndex = 32;
            btnAutoMiniHandheld3File.Text = "Browse...";
            btnAutoMiniHandheld3File.Click += btnAutoMiniHandheld3File_Click;
            //
            // lblAutoDataOutArrow
            //
            lblAutoDataOutArrow.AutoSize = true;
            lblAutoDataOutArrow.Location = new Point(6, 276);
            lblAutoDataOutArrow.Name = "lblAutoDataOutArrow";
            lblAutoDataOutArrow.Text = "Data Out";
            //
            // lblDataOutArrow
            //
            lblDataOutArrow.AutoSize = true;
            lblDataOutArrow.Location = new Point(110, 276);
            lblDataOutArrow.Name = "lblDataOutArrow";
            lblDataOutArrow.Text = "\u2192";
            //
            // progressTextAutoDataOutFile
            //
            progressTextAutoDataOutFile.Location = new Point(130, 273);
            progressTextAutoDataOutFile.Name = "progressTextAutoDataOutFile";
            progressTextAutoDataOutFile.Size = new Size(200, 20);
            progressTextAutoDataOutFile.TabIndex = 35;
            //
            // btnAutoDataOutFile
            //
            btnAutoDataOutFile.Location = new Point(336, 273);
            btnAutoDataOutFile.Name = "btnAutoDataOutFile";
            btnAutoDataOutFile.TabIndex = 36;
            btnAutoDataOutFile.Text = "Browse...";
            //
            // label90
            //
            label90.AutoSize = true;
            label90.Location = new Point(6, 305);
            label90.Name = "label90";
            label90.Text = "RGB";
            //
            // progressTextAutoRGBFile
            //
            progressTextAutoRGBFile.Location = new Point(130, 302);
            progressTextAutoRGBFile.Name = "progressTextAutoRGBFile";
            progressTextAutoRGBFile.Size = new Size(200, 20);
            progressTextAutoRGBFile.TabIndex = 38;
            //
            // grpAutoVersionInformation
            //
            grpAutoVersionInformation.Controls.Add(lblAutoFileVersion);
            grpAutoVersionInformation.Controls.Add(lblAutoDeviceVersion);
            grpAutoVersionInformation.Controls.Add(label20);
            grpAutoVersionInformation.Controls.Add(lblAutoETNFileVersion);
            grpAutoVersionInformation.Controls.Add(lblETNVersionArrow);
            grpAutoVersionInformation.Controls.Add(lblAutoETNDeviceVersion);
            grpAutoVersionInformation.Controls.Add(label19);
            grpAutoVersionInformation.Controls.Add(lblAutoDigitsFileVersion);
            grpAutoVersionInformation.Controls.Add(lblDigitsVersionArrow);
            grpAutoVersionInformation.Controls.Add(lblAutoDigitsDeviceVersion);
            grpAutoVersionInformation.Controls.Add(label18);
            grpAutoVersionInformation.Controls.Add(lblAutoScoreboardFileVersion);
            grpAutoVersionInformation.Controls.Add(lblScoreboardVersionArrow);
            grpAutoVersionInformation.Controls.Add(lblAutoScoreboardDeviceVersion);
            grpAutoVersionInformation.Controls.Add(label17);
            grpAutoVersionInformation.Controls.Add(lblAutoKeyboardFileVersion);
            grpAutoVersionInformation.Controls.Add(lblKeyboardVersionArrow);
            grpAutoVersionInformation.Controls.Add(lblAutoKeyboardDeviceVersion);
            grpAutoVersionInformation.Controls.Add(label16);
            grpAutoVersionInformation.Controls.Add(lblAutoHandheldFileVersion);
            grpAutoVersionInformation.Controls.Add(lblHandheldVersionArrow);
            grpAutoVersionInformation.Controls.Add(lblAutoHandheldDeviceVersion);
            grpAutoVersionInformation.Controls.Add(label3);
            grpAutoVersionInformation.Controls.Add(lblAutoRadioFileVersion);
            grpAutoVersionInformation.Controls.Add(lblRadioVersionArrow);
            grpAutoVersionInformation.Controls.Add(lblAutoRadioDeviceVersion);
            grpAutoVersionInformation.Controls.Add(label1);
            grpAutoVersionInformation.Controls.Add(lblAutoMiniHandheldFileVersion);
            grpAutoVersionInformation.Controls.Add(lblMiniHandheldVersionArrow);
            grpAutoVersionInformation.Controls.Add(lblAutoMiniHandheldDeviceVersion);
            grpAutoVersionInformation.Controls.Add(label2);
            grpAutoVersionInformation.Controls.Add(lblAutoMiniHandheld3FileVersion);
            grpAutoVersionInformation.Controls.Add(lblMiniHandheld3VersionArrow);
            grpAutoVersionInformation.Controls.Add(lblAutoMiniHandheld3DeviceVersion);
            grpAutoVersionInformation.Controls.Add(label9);
            grpAutoVersionInformation.Controls.Add(lblAutoDataOutFileVersion);
            grpAutoVersionInformation.Controls.Add(lblDataOutVersionArrow);
            grpAutoVersionInformation.Controls.Add(lblAutoDataOutDeviceVersion);
            grpAutoVersionInformation.Location = new Point(429, 6);
            grpAutoVersionInformation.Name = "grpAutoVersionInformation";
            grpAutoVersionInformation.Size = new Size(342, 302);
            grpAutoVersionInformation.TabIndex = 1;
            grpAutoVersionInformation.Text = "Versions";
            //
            // lblAutoFileVersion
            //
            lblAutoFileVersion.AutoSize = true;
            lblAutoFileVersion.Location = new Point(110, 22);
            lblAutoFileVersion.Name = "lblAutoFileVersion";
            lblAutoFileVersion.Text = "File Version";
            //
            // lblAutoDeviceVersion
            //
            lblAutoDeviceVersion.AutoSize = true;
            lblAutoDeviceVersion.Location = new Point(236, 22);
            lblAutoDeviceVersion.Name = "lblAutoDeviceVersion";
            lblAutoDeviceVersion.Text = "Device Version";
            //
            // label20
            //
            label20.AutoSize = true;
            label20.Location = new Point(6, 44);
            label20.Name = "label20";
            label20.Text = "ETN";
            //
            // lblAutoETNFileVersion
            //
            lblAutoETNFileVersion.Location = new Point(110, 44);
            lblAutoETNFileVersion.Name = "lblAutoETNFileVersion";
            lblAutoETNFileVersion.Size = new Size(100, 20);
            //
            // lblETNVersionArrow
            //
            lblETNVersionArrow.AutoSize = true;
            lblETNVersionArrow.Location = new Point(216, 44);
            lblETNVersionArrow.Name = "lblETNVersionArrow";
            lblETNVersionArrow.Text = "\u2192";
            //
            // lblAutoETNDeviceVersion
            //
            lblAutoETNDeviceVersion.Location = new Point(236, 44);
            lblAutoETNDeviceVersion.Name = "lblAutoETNDeviceVersion";
            lblAutoETNDeviceVersion.Size = new Size(100, 20);
            //
            // label19
            //
            label19.AutoSize = true;
            label19.Location = new Point(6, 73);
            label19.Name = "label19";
            label19.Text = "Digits";
            //
            // lblAutoDigitsFileVersion
            //
            lblAutoDigitsFileVersion.Location = new Point(110, 73);
            lblAutoDigitsFileVersion.Name = "lblAutoDigitsFileVersion";
            lblAutoDigitsFileVersion.Size = new Size(100, 20);
            //
            // lblDigitsVersionArrow
            //
            lblDigitsVersionArrow.AutoSize = true;
            lblDigitsVersionArrow.Location = new Point(216, 73);
            lblDigitsVersionArrow.Name = "lblDigitsVersionArrow";
            lblDigitsVersionArrow.Text = "\u2192";
            //
            // lblAutoDigitsDeviceVersion
            //
            lblAutoDigitsDeviceVersion.Location = new Point(236, 73);
            lblAutoDigitsDeviceVersion.Name = "lblAutoDigitsDeviceVersion";
            lblAutoDigitsDeviceVersion.Size = new Size(100, 20);
            //
            // label18
            //
            label18.AutoSize = true;
            label18.Location = new Point(6, 102);
            label18.Name = "label18";
            label18.Text = "Scoreboard";
            //
            // lblAutoScoreboardFileVersion
            //
            lblAutoScoreboardFileVersion.Location = new Point(110, 102);
            lblAutoScoreboardFileVersion.Name = "lblAutoScoreboardFileVersion";
            lblAutoScoreboardFileVersion.Size = new Size(100, 20);
            //
            // lblScoreboardVersionArrow
            //
            lblScoreboardVersionArrow.AutoSize = true;
            lblScoreboardVersionArrow.Location = new Point(216, 102);
            lblScoreboardVersionArrow.Name = "lblScoreboardVersionArrow";
            lblScoreboardVersionArrow.Text = "\u2192";
            //
            // lblAutoScoreboardDeviceVersion
            //
            lblAutoScoreboardDeviceVersion.Location = new Point(236, 102);
            lblAutoScoreboardDeviceVersion.Name = "lblAutoScoreboardDeviceVersion";
            lblAutoScoreboardDeviceVersion.Size = new Size(100, 20);
            //
            // label17
            //
            label17.AutoSize = true;
            label17.Location = new Point(6, 131);
            label17.Name = "label17";
            label17.Text = "Keyboard";
            //
            // lblAutoKeyboardFileVersion
            //
            lblAutoKeyboardFileVersion.Location = new Point(110, 131);
            lblAutoKeyboardFileVersion.Name = "lblAutoKeyboardFileVersion";
            lblAutoKeyboardFileVersion.Size = new Size(100, 20);
            //
            // lblKeyboardVersionArrow
            //
            lblKeyboardVersionArrow.AutoSize = true;
            lblKeyboardVersionArrow.Location = new Point(216, 131);
            lblKeyboardVersionArrow.Name = "lblKeyboardVersionArrow";
            lblKeyboardVersionArrow.Text = "\u2192";
            //
            // lblAutoKeyboardDeviceVersion
            //
            lblAutoKeyboardDeviceVersion.Location = new Point(236, 131);
            lblAutoKeyboardDeviceVersion.Name = "lblAutoKeyboardDeviceVersion";
            lblAutoKeyboardDeviceVersion.Size = new Size(100, 20);
            //
            // label16
            //
            label16.AutoSize = true;
            label16.Location = new Point(6, 160);
            label16.Name = "label16";
            label16.Text = "Handheld";
            //
            // lblAutoHandheldFileVersion
            //
            lblAutoHandheldFileVersion.Location = new Point(110, 160);
            lblAutoHandheldFileVersion.Name = "lblAutoHandheldFileVersion";
            lblAutoHandheldFileVersion.Size = new Size(100, 20);
            //
            // lblHandheldVersionArrow
            //
            lblHandheldVersionArrow.AutoSize = true;
            lblHandheldVersionArrow.Location = new Point(216, 160);
            lblHandheldVersionArrow.Name = "lblHandheldVersionArrow";
            lblHandheldVersionArrow.Text = "\u2192";
            //
            // lblAutoHandheldDeviceVersion
            //
            lblAutoHandheldDeviceVersion.Location = new Point(236, 160);
            lblAutoHandheldDeviceVersion.Name = "lblAutoHandheldDeviceVersion";
            lblAutoHandheldDeviceVersion.Size = new Size(100, 20);
            //
            // label3
            //
            label3.AutoSize = true;
            label3.Location = new Point(6, 189);
            label3.Name = "label3";
            label3.Text = "Radio";
            //
            // lblAutoRadioFileVersion
            //
            lblAutoRadioFileVersion.Location = new Point(110, 189);
            lblAutoRadioFileVersion.Name = "lblAutoRadioFileVersion";
            lblAutoRadioFileVersion.Size = new Size(100, 20);
            //
            // lblRadioVersionArrow
            //
            lblRadioVersionArrow.AutoSize = true;
            lblRadioVersionArrow.Location = new Point(216, 189);
            lblRadioVersionArrow.Name = "lblRadioVersionArrow";
            lblRadioVersionArrow.Text = "\u2192";
            //
            // lblAutoRadioDeviceVersion
            //
            lblAutoRadioDeviceVersion.Location = new Point(236, 189);
            lblAutoRadioDeviceVersion.Name = "lblAutoRadioDeviceVersion";
            lblAutoRadioDeviceVersion.Size = new Size(100, 20);
            //
            // label1
            //
            label1.AutoSize = true;
            label1.Location = new Point(6, 218);
            label1.Name = "label1";
            label1.Text = "Mini Handheld";
            //
            // lblAutoMiniHandheldFileVersion
            //
            lblAutoMiniHandheldFileVersion.Location = new Point(110, 218);
            lblAutoMiniHandheldFileVersion.Name = "lblAutoMiniHandheldFileVersion";
            lblAutoMiniHandheldFileVersion.Size = new Size(100, 20);
            //
            // lblMiniHandheldVersionArrow
            //
            lblMiniHandheldVersionArrow.AutoSize = true;
            lblMiniHandheldVersionArrow.Location = new Point(216, 218);
            lblMiniHandheldVersionArrow.Name = "lblMiniHandheldVersionArrow";
            lblMiniHandheldVersionArrow.Text = "\u2192";
            //
            // lblAutoMiniHandheldDeviceVersion
            //
            lblAutoMiniHandheldDeviceVersion.Location = new Point(236, 218);
            lblAutoMiniHandheldDeviceVersion.Name = "lblAutoMiniHandheldDeviceVersion";
            lblAutoMiniHandheldDeviceVersion.Size = new Size(100, 20);
            //
            // label2
            //
            label2.AutoSize = true;
            label2.Location = new Point(6, 247);
            label2.Name = "label2";
            label2.Text = "Mini Handheld 3";
            //
            // lblAutoMiniHandheld3FileVersion
            //
            lblAutoMiniHandheld3FileVersion.Location = new Point(110, 247);
            lblAutoMiniHandheld3FileVersion.Name = "lblAutoMiniHandheld3FileVersion";
            lblAutoMiniHandheld3FileVersion.Size = new Size(100, 20);
            //
            // lblMiniHandheld3VersionArrow
            //
            lblMiniHandheld3VersionArrow.AutoSize = true;
            lblMiniHandheld3VersionArrow.Location = new Point(216, 247);
            lblMiniHandheld3VersionArrow.Name = "lblMiniHandheld3VersionArrow";
            lblMiniHandheld3VersionArrow.Text = "\u2192";
            //
            // lblAutoMiniHandheld3DeviceVersion
            //
            lblAutoMiniHandheld3DeviceVersion.Location = new Point(236, 247);
            lblAutoMiniHandheld3DeviceVersion.Name = "lblAutoMiniHandheld3DeviceVersion";
            lblAutoMiniHandheld3DeviceVersion.Size = new Size(100, 20);
            //
            // label9
            //
            label9.AutoSize = true;
            label9.Location = new Point(6, 276);
            label9.Name = "label9";
            label9.Text = "Data Out";
            //
            // lblAutoDataOutFileVersion
            //
            lblAutoDataOutFileVersion.Location = new Point(110, 276);
            lblAutoDataOutFileVersion.Name = "lblAutoDataOutFileVersion";
            lblAutoDataOutFileVersion.Size = new Size(100, 20);
            //
            // lblDataOutVersionArrow
            //
            lblDataOutVersionArrow.AutoSize = true;
            lblDataOutVersionArrow.Location = new Point(216, 276);
            lblDataOutVersionArrow.Name = "lblDataOutVersionArrow";
            lblDataOutVersionArrow.Text = "\u2192";
            //
            // lblAutoDataOutDeviceVersion
            //
            lblAutoDataOutDeviceVersion.Location = new Point(236, 276);
            lblAutoDataOutDeviceVersion.Name = "lblAutoDataOutDeviceVersion";
            lblAutoDataOutDeviceVersion.Size = new Size(100, 20);
            //
            // grpUpdateVersions
            //
            grpUpdateVersions.Controls.Add(lblPlatform);
            grpUpdateVersions.Controls.Add(lblDeviceVersionLabel);
            grpUpdateVersions.Controls.Add(lblServerVersionLabel);
            grpUpdateVersions.Controls.Add(lblVersionsLabel);
            grpUpdateVersions.Controls.Add(pnlVersions);
            grpUpdateVersions.Location = new Point(6, 398);
            grpUpdateVersions.Name = "grpUpdateVersions";
            grpUpdateVersions.Size = new Size(312, 159);
            grpUpdateVersions.TabIndex = 2;
            grpUpdateVersions.Text = "Platforms";
            //
            // lblPlatform
            //
            lblPlatform.AutoSize = true;
            lblPlatform.Location = new Point(6, 44);
            lblPlatform.Name = "lblPlatform";
            lblPlatform.Text = "Platform";
            //
            // lblDeviceVersionLabel
            //
            lblDeviceVersionLabel.AutoSize = true;
            lblDeviceVersionLabel.Location = new Point(110, 44);
            lblDeviceVersionLabel.Name = "lblDeviceVersionLabel";
            lblDeviceVersionLabel.Text = "Device Version";
            //
            // lblServerVersionLabel
            //
            lblServerVersionLabel.AutoSize = true;
            lblServerVersionLabel.Location = new Point(210, 44);
            lblServerVersionLabel.Name = "lblServerVersionLabel";
            lblServerVersionLabel.Text = "Server Version";
            //
            // lblVersionsLabel
            //
            lblVersionsLabel.AutoSize = true;
            lblVersionsLabel.Location = new Point(6, 22);
            lblVersionsLabel.Name = "lblVersionsLabel";
            lblVersionsLabel.Text = "Versions";
            //
            // pnlVersions
            //
            pnlVersions.Location = new Point(6, 63);
            pnlVersions.Name = "pnlVersions";
            pnlVersions.Size = new Size(300, 90);
            pnlVersions.TabIndex = 4;
            //
            // grpUpdateProgress
            //
            grpUpdateProgress.Controls.Add(lblCheckForUpdatesLabel);
            grpUpdateProgress.Controls.Add(btnCheckForUpdates);
            grpUpdateProgress.Controls.Add(rtbUpdateProgress);
            grpUpdateProgress.Controls.Add(pgrUpdateProgress);
            grpUpdateProgress.Location = new Point(324, 398);
            grpUpdateProgress.Name = "grpUpdateProgress";
            grpUpdateProgress.Size = new Size(432, 169);
            grpUpdateProgress.TabIndex = 3;
            grpUpdateProgress.Text = "Check For Updates";
            //
            // lblCheckForUpdatesLabel
            //
            lblCheckForUpdatesLabel.AutoSize = true;
            lblCheckForUpdatesLabel.Location = new Point(6, 22);
            lblCheckForUpdatesLabel.Name = "lblCheckForUpdatesLabel";
            lblCheckForUpdatesLabel.Text = "Checks the attached device for firmware updates";
            //
            // btnCheckForUpdates
            //
            btnCheckForUpdates.Location = new Point(6, 41);
            btnCheckForUpdates.Name = "btnCheckForUpdates";
            btnCheckForUpdates.Size = new Size(130, 23);
            btnCheckForUpdates.TabIndex = 1;
            btnCheckForUpdates.Text = "Check For Updates";
            btnCheckForUpdates.Click += btnCheckForUpdates_Click;
            //
            // rtbUpdateProgress
            //
            rtbUpdateProgress.Location = new Point(6, 70);
            rtbUpdateProgress.MaxLength = 10000;
            rtbUpdateProgress.Name = "rtbUpdateProgress";
            rtbUpdateProgress.ReadOnly = true;
            rtbUpdateProgress.Size = new Size(420, 64);
            rtbUpdateProgress.TabIndex = 2;
            rtbUpdateProgress.TextChanged += rtbUpdateProgress_TextChanged;
            rtbUpdateProgress.SelectionChanged += rtbUpdateProgress_SelectionChanged;
            rtbUpdateProgress.MouseDown += rtbUpdateProgress_MouseDown;
            rtbUpdateProgress.Click += rtbUpdateProgress_Click;
            rtbUpdateProgress.VScroll += rtbUpdateProgress_VScroll;
            //
            // pgrUpdateProgress
            //
            pgrUpdateProgress.Location = new Point(6, 140);
            pgrUpdateProgress.Name = "pgrUpdateProgress";
            pgrUpdateProgress.Size = new Size(420, 23);
            pgrUpdateProgress.TabIndex = 3;
            //
            // btnAutoVersions
            //
            btnAutoVersions.Location = new Point(6, 340);
            btnAutoVersions.Name = "btnAutoVersions";
            btnAutoVersions.Size = new Size(110, 23);
            btnAutoVersions.TabIndex = 4;
            btnAutoVersions.Text = "Versions";
            //
            // btnAutoUpdate
            //
            btnAutoUpdate.Location = new Point(122, 340);
            btnAutoUpdate.Name = "btnAutoUpdate";
            btnAutoUpdate.Size = new Size(110, 23);
            btnAutoUpdate.TabIndex = 5;
            btnAutoUpdate.Text = "Update";
            //
            // pgrAutoVersions
            //
            pgrAutoVersions.Location = new Point(238, 340);
            pgrAutoVersions.Name = "pgrAutoVersions";
            pgrAutoVersions.Size = new Size(300, 23);
            pgrAutoVersions.TabIndex = 6;
            //
            // pgrAutoDownload
            //
            pgrAutoDownload.Location = new Point(544, 340);
            pgrAutoDownload.Name = "pgrAutoDownload";
            pgrAutoDownload.Size = new Size(300, 23);
            pgrAutoDownload.TabIndex = 7;
            //
            // lblAutoStatusMessage
            //
            lblAutoStatusMessage.Location = new Point(6, 372);
            lblAutoStatusMessage.Name = "lblAutoStatusMessage";
            lblAutoStatusMessage.Size = new Size(400, 20);
            //
            // apiTester
            //
            apiTester.Controls.Add(label127);
            apiTester.Controls.Add(label130);
            apiTester.Controls.Add(label131);
            apiTester.Controls.Add(label132);
            apiTester.Controls.Add(txtGameId);
            apiTester.Controls.Add(txtScore);
            apiTester.Controls.Add(txtValue);
            apiTester.Controls.Add(txtTime);
            apiTester.Controls.Add(cbxRunning);
            apiTester.Controls.Add(btnStartGame);
            apiTester.Controls.Add(btnStopGame);
            apiTester.Controls.Add(button12);
            apiTester.Controls.Add(btnSetTime);
            apiTester.Controls.Add(btnGetScores);
            apiTester.Controls.Add(btnAPINetwork);
            apiTester.Controls.Add(txtResponse);
            apiTester.Name = "apiTester";
            apiTester.TabIndex = 12;
            apiTester.Text = "API Tester";
            //
            // label127
            //
            label127.AutoSize = true;
            label127.Location = new Point(6, 9);
            label127.Name = "label127";
            label127.Text = "Game Id";
            //
            // label130
            //
            label130.AutoSize = true;
            label130.Location = new Point(6, 38);
            label130.Name = "label130";
            label130.Text = "Score Key";
            //
            // label131
            //
            label131.AutoSize = true;
            label131.Location = new Point(6, 64);
            label131.Name = "label131";
            label131.Text = "Value";
            //
            // label132
            //
            label132.AutoSize = true;
            label132.Location = new Point(6, 93);
            label132.Name = "label132";
            label132.Text = "Time";
            //
            // txtGameId
            //
            txtGameId.Location = new Point(80, 6);
            txtGameId.Name = "txtGameId";
            txtGameId.Size = new Size(160, 20);
            txtGameId.TabIndex = 4;
            //
            // txtScore
            //
            txtScore.Location = new Point(80, 35);
            txtScore.Name = "txtScore";
            txtScore.Size = new Size(160, 20);
            txtScore.TabIndex = 5;
            //
            // txtValue
            //
            txtValue.Location = new Point(80, 61);
            txtValue.Name = "txtValue";
            txtValue.Size = new Size(160, 20);
            txtValue.TabIndex = 6;
            //
            // txtTime
            //
            txtTime.Location = new Point(80, 90);
            txtTime.Name = "txtTime";
            txtTime.Size = new Size(160, 20);
            txtTime.TabIndex = 7;
            //
            // cbxRunning
            //
            cbxRunning.AutoSize = true;
            cbxRunning.Location = new Point(246, 92);
            cbxRunning.Name = "cbxRunning";
            cbxRunning.TabIndex = 8;
            cbxRunning.Text = "Running";
            //
            // btnStartGame
            //
            btnStartGame.Location = new Point(246, 6);
            btnStartGame.Name = "btnStartGame";
            btnStartGame.Size = new Size(90, 23);
            btnStartGame.TabIndex = 9;
            btnStartGame.Text = "Start Game";
            btnStartGame.Click += btnStartStopGame_Click;
            //
            // btnStopGame
            //
            btnStopGame.Location = new Point(342, 6);
            btnStopGame.Name = "btnStopGame";
            btnStopGame.Size = new Size(90, 23);
            btnStopGame.TabIndex = 10;
            btnStopGame.Text = "Stop Game";
            btnStopGame.Click += btnStopGame_Click;
            //
            // button12
            //
            button12.Location = new Point(246, 61);
            button12.Name = "button12";
            button12.Size = new Size(90, 23);
            button12.TabIndex = 11;
            button12.Text = "Set Score";
            button12.Click += button12_Click;
            //
            // btnSetTime
            //
            btnSetTime.Location = new Point(315, 90);
            btnSetTime.Name = "btnSetTime";
            btnSetTime.Size = new Size(90, 23);
            btnSetTime.TabIndex = 12;
            btnSetTime.Text = "Set Time";
            btnSetTime.Click += btnSetTime_Click;
            //
            // btnGetScores
            //
            btnGetScores.Location = new Point(6, 119);
            btnGetScores.Name = "btnGetScores";
            btnGetScores.Size = new Size(90, 23);
            btnGetScores.TabIndex = 13;
            btnGetScores.Text = "Get Scores";
            btnGetScores.Click += btnGetScores_Click;
            //
            // btnAPINetwork
            //
            btnAPINetwork.Location = new Point(102, 119);
            btnAPINetwork.Name = "btnAPINetwork";
            btnAPINetwork.Size = new Size(90, 23);
            btnAPINetwork.TabIndex = 14;
            btnAPINetwork.Text = "Network";
            btnAPINetwork.Click += btnAPINetwork_Click;
            //
            // txtResponse
            //
            txtResponse.Location = new Point(6, 148);
            txtResponse.Multiline = true;
            txtResponse.Name = "txtResponse";
            txtResponse.ScrollBars = ScrollBars.Vertical;
            txtResponse.Size = new Size(600, 300);
            txtResponse.TabIndex = 15;
            //
            // contextHealthFileContents
            //
            contextHealthFileContents.Items.AddRange(new ToolStripItem[] { toolStripCopy, toolStripSeparator1, toolStripSelectAll });
            contextHealthFileContents.Name = "contextHealthFileContents";
            contextHealthFileContents.Opening += contextHealthFileContents_Opening;
            //
            // toolStripCopy
            //
            toolStripCopy.Name = "toolStripCopy";
            toolStripCopy.Text = "Copy";
            toolStripCopy.Click += toolStripCopy_Click;
            //
            // toolStripSeparator1
            //
            toolStripSeparator1.Name = "toolStripSeparator1";
            //
            // toolStripSelectAll
            //
            toolStripSelectAll.Name = "toolStripSelectAll";
            toolStripSelectAll.Text = "Select All";
            toolStripSelectAll.Click += toolStripSelectAll_Click;
            //
            // contextSerialNumbersListBox
            //
            contextSerialNumbersListBox.Items.AddRange(new ToolStripItem[] { removeSelectedSerialNumberToolStripMenuItem });
            contextSerialNumbersListBox.Name = "contextSerialNumbersListBox";
            //
            // removeSelectedSerialNumberToolStripMenuItem
            //
            removeSelectedSerialNumberToolStripMenuItem.Name = "removeSelectedSerialNumberToolStripMenuItem";
            removeSelectedSerialNumberToolStripMenuItem.Text = "Remove Selected Serial Number";
            //
            // timerConnection
            //
            timerConnection.Tick += timerConnection_Tick;
            //
            // timerVersionConnection
            //
            timerVersionConnection.Tick += timerVersionConnection_Tick;
            //
            // timerSystemHealthConnection
            //
            timerSystemHealthConnection.Tick += timerHealthConnection_Tick;
            //
            // timerFirmwareUpdates
            //
            timerFirmwareUpdates.Tick += timerFirmwareUpdates_Tick;
            //
            // timerConfigureConnection
            //
            timerConfigureConnection.Tick += timerConfigureConnection_Tick;
            //
            // timerDownloadAllConnection
            //
            timerDownloadAllConnection.Tick += timerDownloadAllConnection_Tick;
            //
            // timerDownloadAllReconnection
            //
            timerDownloadAllReconnection.Tick += timerDownloadAllReconnection_Tick;
            //
            // timerConfigureMHHConnection
            //
            timerConfigureMHHConnection.Tick += timerConfigureMHHConnection_Tick;
            //
            // conversionTimer
            //
            conversionTimer.Tick += conversionTimerTick;
            //
            // operationTimer
            //
            operationTimer.Tick += operationTimerTick;
            //
            // timerSPExp
            //
            timerSPExp.Tick += timerSPExp_tick;
            //
            // fileSystemWatcher1
            //
            fileSystemWatcher1.SynchronizingObject = this;
            //
            // mqttUserClientBindingSource
            //
            mqttUserClientBindingSource.DataSource = typeof(MqttUserClient);
            //
            // DownloadForm
            //
            ClientSize = new Size(984, 661);
            Controls.Add(tabUpdates);
            Controls.Add(statusStrip);
            Controls.Add(mnuStrip);
            MainMenuStrip = mnuStrip;
            Name = "DownloadForm";
            Text = "IxreNo";
            Load += DownloadForm_Load;
            FormClosed += DownloadForm_FormClosed;
            mnuStrip.ResumeLayout(false);
            mnuStrip.PerformLayout();
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            tabUpdates.ResumeLayout(false);
            tabSemtechUpdate.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            tabManualPage.ResumeLayout(false);
            grpDownloadFiles.ResumeLayout(false);
            grpDownloadFiles.PerformLayout();
            grpVersionInformation.ResumeLayout(false);
            grpVersionInformation.PerformLayout();
            tabSystemHealthPage.ResumeLayout(false);
            grpAvailableFiles.ResumeLayout(false);
            grpFileContents.ResumeLayout(false);
            tabBornOnPage.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            tabSetupPage.ResumeLayout(false);
            grpSearchOrderNumber.ResumeLayout(false);
            grpSearchOrderNumber.PerformLayout();
            grpNotSetup.ResumeLayout(false);
            grpSetup.ResumeLayout(false);
            tabMHHconfig.ResumeLayout(false);
            pnlMaster.ResumeLayout(false);
            pnlMaster.PerformLayout();
            grpMasterGames.ResumeLayout(false);
            grpMasterGames.PerformLayout();
            pnlSlave.ResumeLayout(false);
            pnlSlave.PerformLayout();
            grpSlaveFunctions.ResumeLayout(false);
            grpSlaveFunctions.PerformLayout();
            tabDeviceDetails.ResumeLayout(false);
            GasSignConfig.ResumeLayout(false);
            tabGasControllerSetup.ResumeLayout(false);
            LineConfig.ResumeLayout(false);
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            PositionConfigPanel.ResumeLayout(false);
            MessageFileEditor.ResumeLayout(false);
            MessageFileEditor.PerformLayout();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ScheduleEditor.ResumeLayout(false);
            groupBox7.ResumeLayout(false);
            groupBox7.PerformLayout();
            gbOnce.ResumeLayout(false);
            gbDaily.ResumeLayout(false);
            gbWeekly.ResumeLayout(false);
            groupBox8.ResumeLayout(false);
            groupBox8.PerformLayout();
            groupBox9.ResumeLayout(false);
            groupBox10.ResumeLayout(false);
            groupBox11.ResumeLayout(false);
            tabControllerSetup.ResumeLayout(false);
            groupBox12.ResumeLayout(false);
            groupBox12.PerformLayout();
            PicoConfig.ResumeLayout(false);
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            groupBox4.ResumeLayout(false);
            tabRemoteSetup.ResumeLayout(false);
            groupBox14.ResumeLayout(false);
            groupBox14.PerformLayout();
            groupBox13.ResumeLayout(false);
            groupBox13.PerformLayout();
            groupBox15.ResumeLayout(false);
            tabRemoteMonitor.ResumeLayout(false);
            groupBox19.ResumeLayout(false);
            groupBox19.PerformLayout();
            gbxDeviceDiscovery.ResumeLayout(false);
            gbxDeviceDiscovery.PerformLayout();
            tclRemoteMonitoringTabs.ResumeLayout(false);
            scoreboardOutput.ResumeLayout(false);
            tabLocalNetwork.ResumeLayout(false);
            tabLocalNetwork.PerformLayout();
            logFiles.ResumeLayout(false);
            firmwareUpdate.ResumeLayout(false);
            firmwareUpdate.PerformLayout();
            mc1Settings.ResumeLayout(false);
            groupBox18.ResumeLayout(false);
            groupBox18.PerformLayout();
            scoreboardSettings.ResumeLayout(false);
            scoreboardSettings.PerformLayout();
            groupBox17.ResumeLayout(false);
            groupBox17.PerformLayout();
            tableLayoutPanel5.ResumeLayout(false);
            tableLayoutPanel5.PerformLayout();
            tabAutomaticPage.ResumeLayout(false);
            grpAutoDownloadFiles.ResumeLayout(false);
            grpAutoDownloadFiles.PerformLayout();
            grpAutoVersionInformation.ResumeLayout(false);
            grpAutoVersionInformation.PerformLayout();
            grpUpdateVersions.ResumeLayout(false);
            grpUpdateVersions.PerformLayout();
            grpUpdateProgress.ResumeLayout(false);
            grpUpdateProgress.PerformLayout();
            apiTester.ResumeLayout(false);
            apiTester.PerformLayout();
            contextHealthFileContents.ResumeLayout(false);
            contextSerialNumbersListBox.ResumeLayout(false);
            ((ISupportInitialize)nudBrightness1).EndInit();
            ((ISupportInitialize)nudBrightness2).EndInit();
            ((ISupportInitialize)nudBrightness3).EndInit();
            ((ISupportInitialize)nudBrightness4).EndInit();
            ((ISupportInitialize)nudBrightness5).EndInit();
            ((ISupportInitialize)nudBrightness6).EndInit();
            ((ISupportInitialize)nudBrightness7).EndInit();
            ((ISupportInitialize)nudBrightness8).EndInit();
            ((ISupportInitialize)nudBrightness9).EndInit();
            ((ISupportInitialize)nudBrightness10).EndInit();
            ((ISupportInitialize)nudBrightness11).EndInit();
            ((ISupportInitialize)nudBrightness12).EndInit();
            ((ISupportInitialize)dgvPositionConfigs).EndInit();
            ((ISupportInitialize)nudLineLength).EndInit();
            ((ISupportInitialize)nudPageCount).EndInit();
            ((ISupportInitialize)nudCurrentPage).EndInit();
            ((ISupportInitialize)nudBlinkRate).EndInit();
            ((ISupportInitialize)nudDuration).EndInit();
            ((ISupportInitialize)dgvMqttAuth).EndInit();
            ((ISupportInitialize)fileSystemWatcher1).EndInit();
            ((ISupportInitialize)wifiModesBindingSource).EndInit();
            ((ISupportInitialize)wifiModesBindingSource1).EndInit();
            ((ISupportInitialize)bindingSource1).EndInit();
            ((ISupportInitialize)mqttUserClientBindingSource).EndInit();
            ((ISupportInitialize)mqttUserClientBindingSource1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private MenuStrip mnuStrip;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;

        private OpenFileDialog openFirmwareFileDialog;
        private System.Windows.Forms.Timer timerConnection;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.Timer timerVersionConnection;
        private StatusStrip statusStrip;
        private System.Windows.Forms.Timer timerWrite;
        private ToolStripStatusLabel toolStripStatusSendToRadio;
        private System.Windows.Forms.Timer timerSystemHealthConnection;
        private ToolStripStatusLabel toolStripStatusOldProtocol;
        private System.Windows.Forms.Timer timerFirmwareUpdates;
        private ContextMenuStrip contextHealthFileContents;
        private ToolStripMenuItem toolStripCopy;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripSelectAll;
        private System.Windows.Forms.Timer timerBornOn;
        private ContextMenuStrip contextSerialNumbersListBox;
        private ToolStripMenuItem removeSelectedSerialNumberToolStripMenuItem;
        private ToolStripStatusLabel toolStripStatusLoggedIn;
        private System.Windows.Forms.Timer timerConfigureConnection;
        private System.Windows.Forms.Timer timerDownloadAllConnection;
        private System.Windows.Forms.Timer timerDownloadAllReconnection;
        private System.Windows.Forms.Timer timerConfigureMHHConnection;
        private ProgressTextBox progressTextAutoRGBFile;
        private System.Windows.Forms.Timer timerDeviceDetails;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem clearFilesToolStripMenuItem;
        private TabPage tabSemtechUpdate;
        private Button btnVersionsSemtech;
        private ProgressBar pgrVersionsSemtech;
        private GroupBox groupBox2;
        private Label lblSTMHHDeviceVersion;
        private Label lblSTMHHFileVersion;
        private Label label8;
        private Label lblSTDataOutDeviceVersion;
        private Label lblSTDataOutFileVersion;
        private Label label15;
        private Label lblSTKeypadUSBDeviceVersion;
        private Label lblSTKeypadUSBFileVersion;
        private Label label24;
        private Label lblSTRadioDeviceVersion;
        private Label lblSTRadioFileVersion;
        private Label label28;
        private Label lblSTKeyboardDeviceVersion;
        private Label lblSTKeyboardFileVersion;
        private Label lblSTScoreboardDeviceVersion;
        private Label lblSTScoreboardFileVersion;
        private Label label33;
        private Label label34;
        private Label lblArbitraryBlockDeviceVersionSemtech;
        private Label lblArbitraryBlockFileVersionSemtech;
        private Label lblArbitraryBlockLabelSemtech;
        private Label lblDigitsDeviceVersionSemtech;
        private Label lblDigitsFileVersionSemtech;
        private Label lblETNDeviceVersionSemtech;
        private Label lblETNFileVersionSemtech;
        private Button btnStartFirmwareDownloadSemtech;
        private ProgressBar pgrDownloadSemtech;
        private Label lblStatusMessageSemtech;
        private TabPage tabDeviceDetails;
        private Label lblDeviceDetailsStatusMessage;
        private RichTextBox richTextBox1;
        private Button btnDeviceDetails;
        private TabPage tabAutomaticPage;
        private RichTextBox rtbUpdateProgress;
        private ProgressBar pgrUpdateProgress;
        private GroupBox grpUpdateVersions;
        private Label lblVersionsLabel;
        private Label lblServerVersionLabel;
        private Label lblDeviceVersionLabel;
        private Label lblPlatform;
        private Panel pnlVersions;
        private GroupBox grpUpdateProgress;
        private Button btnCheckForUpdates;
        private Label lblCheckForUpdatesLabel;
        private ProgressBar pgrAutoVersions;
        private ProgressBar pgrAutoDownload;
        private Button btnAutoVersions;
        private Button btnAutoUpdate;
        private Label lblAutoStatusMessage;
        private GroupBox grpAutoVersionInformation;
        private Label lblAutoDataOutDeviceVersion;
        private Label lblDataOutVersionArrow;
        private Label lblAutoDataOutFileVersion;
        private Label label9;
        private Label lblAutoMiniHandheld3DeviceVersion;
        private Label lblMiniHandheld3VersionArrow;
        private Label lblAutoMiniHandheld3FileVersion;
        private Label label2;
        private Label lblAutoMiniHandheldDeviceVersion;
        private Label lblMiniHandheldVersionArrow;
        private Label lblAutoMiniHandheldFileVersion;
        private Label label1;
        private Label lblRadioVersionArrow;
        private Label lblHandheldVersionArrow;
        private Label lblKeyboardVersionArrow;
        private Label lblScoreboardVersionArrow;
        private Label lblDigitsVersionArrow;
        private Label lblETNVersionArrow;
        private Label lblAutoRadioDeviceVersion;
        private Label lblAutoRadioFileVersion;
        private Label label3;
        private Label lblAutoHandheldDeviceVersion;
        private Label lblAutoHandheldFileVersion;
        private Label lblAutoKeyboardDeviceVersion;
        private Label lblAutoKeyboardFileVersion;
        private Label lblAutoScoreboardDeviceVersion;
        private Label lblAutoScoreboardFileVersion;
        private Label lblAutoDigitsDeviceVersion;
        private Label lblAutoDigitsFileVersion;
        private Label lblAutoETNDeviceVersion;
        private Label lblAutoETNFileVersion;
        private Label lblAutoDeviceVersion;
        private Label lblAutoFileVersion;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label20;
        private GroupBox grpAutoDownloadFiles;
        private Button btnAutoDataOutFile;
        private ProgressTextBox progressTextAutoDataOutFile;
        private Label lblAutoDataOutArrow;
        private Label label5;
        private Button btnAutoMiniHandheld3File;
        private ProgressTextBox progressTextAutoMiniHandheld3File;
        private Label lblAutoMiniHandheld3Arrow;
        private Label lblMiniHandheld3Arrow;
        private Label lblDataOutArrow;
        private Button btnAutoMiniHandheldFile;
        private ProgressTextBox progressTextAutoMiniHandheldFile;
        private Label lblAutoMiniHandheld;
        private Label lblMiniHandheldArrow;
        private ProgressTextBox progressTextAutoETNFile;
        private ProgressTextBox progressTextAutoDigitsFile;
        private ProgressTextBox progressTextAutoScoreboardFile;
        private ProgressTextBox progressTextAutoKeyboardFile;
        private ProgressTextBox progressTextAutoHandheldFile;
        private ProgressTextBox progressTextAutoRadioFile;
        private Label lblRadioArrow;
        private Label lblHandheldArrow;
        private Label lblKeyboardArrow;
        private Label lblScoreboardArrow;
        private Label lblDigitsArrow;
        private Label lblETNArrow;
        private Label lblAutoRadio;
        private Label lblAutoHandheld;
        private Label lblAutoKeyboard;
        private Label lblAutoScoreboard;
        private Label lblAutoDigits;
        private Label lblAutoETN;
        private Button btnAutoRadioFile;
        private Button btnAutoHandheldFile;
        private Button btnAutoKeyboardFile;
        private Button btnAutoScoreboardFile;
        private Button btnAutoDigitsFile;
        private Button btnAutoETNFile;
        private TabPage tabMHHconfig;
        private TextBox txtMHHName;
        private Button btnReadConfiguration;
        private Label lblMHHConfigStatusMessage;
        private Button btnConfigure;
        private Panel pnlMaster;
        private GroupBox grpMasterGames;
        private RadioButton rdoHockey;
        private RadioButton rdoSoccer;
        private RadioButton rdoFootball;
        private RadioButton rdoBasketball;
        private RadioButton rdoBaseball;
        private RadioButton rdoMaster;
        private Panel pnlSlave;
        private GroupBox grpSlaveFunctions;
        private RadioButton rdoGameClock;
        private RadioButton rdoPlayClock;
        private RadioButton rdoShotClock;
        private RadioButton rdoSlave;
        private TabPage tabSetupPage;
        private Button btnTechSetup;
        private Button btnReSetup;
        private ListView lstDevices;
        private RichTextBox rtbNetworkData;
        private GroupBox grpSetup;
        private Button btnTechSetupOld;
        private Button btnSetupOld;
        private ComboBox cboAlreadySetup;
        private GroupBox grpNotSetup;
        private ComboBox cboNotSetup;
        private Button btnSetup;
        private GroupBox grpSearchOrderNumber;
        private TextBox txtOrderNumber;
        private Button btnGetOrder;
        private Label lblDeviceSetupStatus;
        private TabPage tabBornOnPage;
        private Button btnWriteBornOnData;
        private Button btnReadBornOnData;
        private Label lblBornOnStatusMessage;
        private GroupBox groupBox1;
        private Button btnAddSerialNumber;
        private TextBox txtSalesOrderNumber;
        private TextBox txtQuoteNumber;
        private TextBox txtEndCustomer;
        private TextBox txtSoldTo;
        private Label lblSerialNumbersLabel;
        private Label lblSalesOrderNumberLabel;
        private Label lblQuoteNumberLabel;
        private Label lblEndCustomerLabel;
        private Label lblSoldToLabel;
        private ListBox lstSerialNumbers;
        private TabPage tabSystemHealthPage;
        private Button btnLastIndexFile;
        private TextBox txtIndexFilePath;
        private Button btnSendFileToServer;
        private GroupBox grpFileContents;
        private RichTextBox rtbFileContents;
        private GroupBox grpAvailableFiles;
        private ListBox lstDirectory;
        private Button btnGetFileContent;
        private Label lblSystemHealthStatusMessage;
        private Button btnGetFileDirectory;
        private TabPage tabManualPage;
        private Button btnDownloadAllFirmware;
        private Button btnVersions;
        private ProgressBar pgrVersions;
        private GroupBox grpVersionInformation;
        private Label lblDataOutDeviceVersion;
        private Label lblDataOutFileVersion;
        private Label lblDataOutLabel;
        private Label lblMiniHandheld3DeviceVersion;
        private Label lblMiniHandheld3FileVersion;
        private Label lblMiniHandheld3Label;
        private Label lblArbitraryBlockDeviceVersion;
        private Label lblArbitraryBlockFileVersion;
        private Label lblArbitraryBlockLabel;
        private Label lblMiniHandheldDeviceVersion;
        private Label lblMiniHandheldFileVersion;
        private Label lblMiniHandheldLabel;
        private Label lblRadioDeviceVersion;
        private Label lblRadioFileVersion;
        private Label lblRadioLabel;
        private Label lblHandheldDeviceVersion;
        private Label lblHandheldFileVersion;
        private Label lblKeyboardDeviceVersion;
        private Label lblKeyboardFileVersion;
        private Label lblScoreboardDeviceVersion;
        private Label lblScoreboardFileVersion;
        private Label lblDigitsDeviceVersion;
        private Label lblDigitsFileVersion;
        private Label lblETNDeviceVersion;
        private Label lblETNFileVersion;
        private Label lblDeviceVersion;
        private Label lblFileVersion;
        private Label lblHandheldLabel;
        private Label lblKeyboardLabel;
        private Label lblScoreboardLabel;
        private Label lblDigitsLabel;
        private Label lblETNLabel;
        private Button btnStartFirmwareDownload;
        private ProgressBar pgrDownload;
        private Label lblStatusMessage;
        private GroupBox grpDownloadFiles;
        private Button btnDataOutFile;
        private TextBox txtDataOutFile;
        private RadioButton rdoDataOut;
        private Button btnMiniHandheld3File;
        private TextBox txtMiniHandheld3File;
        private RadioButton rdoMiniHandheld3;
        private ComboBox cboArbitraryBlock;
        private Button btnArbitraryBlockFile;
        private TextBox txtArbitraryBlockFile;
        private RadioButton rdoArbitraryBlock;
        private Button btnMiniHandheldFile;
        private TextBox txtMiniHandheldFile;
        private RadioButton rdoMiniHandheld;
        private Button btnRadioFile;
        private TextBox txtRadioFile;
        private RadioButton rdoRadio;
        private TextBox txtHandheldFile;
        private TextBox txtKeyboardFile;
        private TextBox txtScoreboardFile;
        private TextBox txtDigitsFile;
        private TextBox txtETNFile;
        private Button btnHandheldFile;
        private Button btnKeyboardFile;
        private Button btnScoreboardFile;
        private Button btnDigitsFile;
        private Button btnETNFile;
        private RadioButton rdoHandheld;
        private RadioButton rdoKeyboard;
        private RadioButton rdoScoreboard;
        private RadioButton rdoDigits;
        private RadioButton rdoETN;
        private TabControl tabUpdates;
        private RadioButton rdoShotMaster;
        private TabPage PicoConfig;
        private TabPage GasSignConfig;
        private Label lblGasSignStatus;
        private Label lblPicoStatus;
        private GroupBox groupBox5;
        private Button btnLineTableRead;
        private Button btnLineTableWrite;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label40;
        NumericUpDown nudBrightness8;
        private Label label38;
        private Label label43;
        private Label label44;
        private Label label45;
        NumericUpDown nudBrightness1;
        NumericUpDown nudBrightness2;
        NumericUpDown nudBrightness3;
        NumericUpDown nudBrightness4;
        NumericUpDown nudBrightness5;
        NumericUpDown nudBrightness6;
        NumericUpDown nudBrightness7;
        NumericUpDown nudBrightness11;
        NumericUpDown nudBrightness10;
        NumericUpDown nudBrightness12;
        NumericUpDown nudBrightness9;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label25;
        private Label label26;
        private Label label27;
        private Label label29;
        private Label label30;
        private Label label31;
        ComboBox cboGroup1;
        ComboBox cboGroup2;
        ComboBox cboGroup3;
        ComboBox cboGroup4;
        ComboBox cboGroup5;
        ComboBox cboGroup6;
        ComboBox cboGroup7;
        ComboBox cboGroup8;
        ComboBox cboGroup9;
        ComboBox cboGroup10;
        ComboBox cboGroup11;
        ComboBox cboGroup12;
        private ComboBox cboFont1;
        private ComboBox cboFont2;
        private ComboBox cboFont4;
        private ComboBox cboFont3;
        private ComboBox cboFont5;
        private ComboBox cboFont6;
        private ComboBox cboFont7;
        private ComboBox cboFont9;
        private ComboBox cboFont8;
        private ComboBox cboFont10;
        private ComboBox cboFont11;
        private ComboBox cboFont12;
        private CheckBox cbActive1;
        private CheckBox cbActive2;
        private CheckBox cbActive4;
        private CheckBox cbActive3;
        private CheckBox cbActive6;
        private CheckBox cbActive5;
        private CheckBox cbActive7;
        private CheckBox cbActive8;
        private CheckBox cbActive9;
        private CheckBox cbActive10;
        private CheckBox cbActive11;
        private CheckBox cbActive12;
        private Button btnConvert;
        private ProgressBar conversionProgress;
        private Timer timer1;
        Timer conversionTimer;
        private Button btmWriteLineData;
        private Button btnReadLineData;
        Timer operationTimer;
        private Button button1;
        private Button button2;
        private Button button4;
        private Button button3;
        private Button button6;
        private Button button5;
        private Button btnSPExpWrite;
        private Button btnSPExpRead;
        private ComboBox cboSPDigitType;
        private System.Windows.Forms.Timer timerSPExp;
        private Label lblPicoDeviceSemtech;
        private Label lblPicoFileSemtech;
        private Label lblPicoDevice;
        private Label lblPicoFileVersion;
        private Button btnPicoExpansion;
        private TextBox txtPicoExpansion;
        private RadioButton rdoPicoExpansion;
        private GroupBox groupBox4;
        private GroupBox groupBox6;
        private TextBox txtPicoAppBox;
        private Label lblPicoVersion;
        private Button btnPicoApp;
        private Label lblPicoFile;
        private Button lblPicoDownload;
        private Button btnPicoVersion;
        private ProgressBar picoProgressBar;
        private RadioButton rdoBBPC;
        private RadioButton rdoGasSign;
        private Label label6;
        private Label label4;
        private DateTimePicker dtShipDate;
        private TextBox txtSalesOrder;
        private TabControl tabGasControllerSetup;
        private TabPage LineConfig;
        private ComboBox cboFont16;
        private ComboBox cboGroup16;
        private Label label10;
        private Label label11;
        private CheckBox cbActive16;
        private ComboBox cboGroup15;
        private ComboBox cboFont15;
        private Label label32;
        private Label label35;
        private ComboBox cboGroup14;
        private CheckBox cbActive15;
        private ComboBox cboFont14;
        private ComboBox cboGroup13;
        private ComboBox cboFont13;
        private CheckBox cbActive14;
        private CheckBox cbActive13;
        private TabPage PositionConfigPanel;
        private TabPage MessageFileEditor;
        private TabPage ScheduleEditor;
        private CheckBox messageLineBox10;
        private CheckBox messageLineBox9;
        private CheckBox messageLineBox16;
        private CheckBox messageLineBox15;
        private CheckBox messageLineBox14;
        private CheckBox messageLineBox13;
        private CheckBox messageLineBox12;
        private CheckBox messageLineBox11;
        private CheckBox messageLineBox7;
        private CheckBox messageLineBox8;
        private CheckBox messageLineBox4;
        private CheckBox messageLineBox5;
        private CheckBox messageLineBox6;
        private CheckBox messageLineBox3;
        private CheckBox messageLineBox2;
        private CheckBox messageLineBox1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel4;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label93;
        private Label label92;
        private Label label91;
        private NumericUpDown nudPageCount;
        private Button btnLoadRemoteList;
        private NumericUpDown nudDuration;
        private Button btnLoadLocalMessage;
        private Button btnSaveLocalMessage;
        private TextBox txtMessageFileName;
        private NumericUpDown nudBlinkRate;
        private NumericUpDown nudCurrentPage;
        private ComboBox cboPageLineType6;
        private ComboBox cboPageLineType5;
        private ComboBox cboPageLineType4;
        private ComboBox cboPageLineType3;
        private ComboBox cboPageLineType2;
        private ComboBox cboPageLineType1;
        private TextBox txtPageLine6;
        private TextBox txtPageLine5;
        private TextBox txtPageLine4;
        private TextBox txtPageLine2;
        private TextBox txtPageLine3;
        private ListBox lstRemoteFiles;
        private TextBox txtPageLine1;
        private Button btnSaveMessageRemote;
        private Label label113;
        private Label Message;
        private Label label111;
        private Label label110;
        private Label label109;
        private Label label102;
        private Label label101;
        private Label label94;
        private Label label119;
        private Label label118;
        private Label label115;
        private Label label117;
        private Label label116;
        private Label Duration;
        private Label label114;
        private NumericUpDown nudLineLength;
        private Button btnLoadRemote;
        private Button button7;
        private GroupBox gbOnce;
        private DateTimePicker dtpOnceDate;
        private GroupBox gbWeekly;
        private DateTimePicker dtpWeeklyTime;
        private GroupBox gbDaily;
        private DateTimePicker dtpOnceTime;
        private ListBox lstScheduleItems;
        private Label label121;
        private ComboBox cboScheduleType;
        private Label label120;
        private Button btnLoadScheduleLocal;
        private Button btnScheduleLoadRemote;
        private DateTimePicker dtpDailyTime;
        private ComboBox cboWeeklyDay;
        private Button btnClearSchedule;
        private Button btnSaveScheduleRemote;
        private Button btnSaveScheduleLocal;
        private Button btnClearRemoteFiles;
        private System.IO.FileSystemWatcher fileSystemWatcher1;
        private GroupBox groupBox11;
        private GroupBox groupBox10;
        private GroupBox groupBox9;
        private ComboBox cboMessageFile;
        private GroupBox groupBox8;
        private GroupBox groupBox7;
        private Button btnUpdateItem;
        private Button btnAddScheduleItem;
        private Button btnRemoveSelected;
        private TabPage tabControllerSetup;
        private Button btnReadGasSerial;
        private TextBox txtGasSerialNumber;
        private Button btnWriteGasSerial;
        private Button button8;
        private Button btnEnableMessageCenterFlag;
        private Button btnDeleteSelectedMsgFile;
        private Button btnDisableMessageCenterFlag;
        private GroupBox groupBox12;
        private Label label122;
        private Label label112;
        private TextBox txtWifiSSID;
        private Button btnWifiWrite;
        private Label label124;
        private ComboBox cboxWifiSecurity;
        private Label label123;
        private ComboBox cboxWifiDeviceType;
        private TextBox txtWifiPassword;
        private Button btnWifiRead;
        private BindingSource wifiModesBindingSource;
        private BindingSource wifiModesBindingSource1;
        private TabPage tabRemoteSetup;
        private GroupBox groupBox14;
        private BindingSource bindingSource1;
        private Button btnCreateNewMqttUser;
        private GroupBox groupBox13;
        private Button btnRemoteEnvRead;
        private Button btnRemoteEnvSend;
        private ComboBox cbxRemoteEnv;
        private TextBox txtOTAServer;
        private Label label129;
        private Button btnOTAServerRead;
        private Button btnOTAServerWrite;
        private Label label128;
        private ProgressBar pgrAlsazaGasUpdate;
        private ProgressBar pgrRemoteDiagnostics;
        private Label lblRemoteDiagnosticsStatus;
        private DataGridView dgvPositionConfigs;
        private DataGridViewTextBoxColumn clmGroup;
        private DataGridViewCheckBoxColumn clmCaption;
        private DataGridViewCheckBoxColumn clmLeadingZero;
        private DataGridViewComboBoxColumn clmEndType;
        private DataGridViewComboBoxColumn clmLengthFormat;
        private DataGridViewTextBoxColumn clmCycleCount;
        private DataGridViewTextBoxColumn clmCycleFreq;
        private DataGridViewTextBoxColumn clmValueA;
        private DataGridViewTextBoxColumn clmValueB;
        private DataGridViewTextBoxColumn clmValueC;
        private ToolStripMenuItem allToolStripMenuItem;
        private ToolStripMenuItem eTNToolStripMenuItem;
        private ToolStripMenuItem eTNToolStripMenuItem1;
        private ToolStripMenuItem digitToolStripMenuItem;
        private ToolStripMenuItem scoreboardToolStripMenuItem;
        private ToolStripMenuItem semtechToolStripMenuItem;
        private ToolStripMenuItem eTNToolStripMenuItem2;
        private ToolStripMenuItem picoToolStripMenuItem;
        private ToolStripMenuItem picoToolStripMenuItem1;
        private Label label7;
        private DataGridView dgvMqttAuth;
        private BindingSource mqttUserClientBindingSource;
        private BindingSource mqttUserClientBindingSource1;
        private Button btnMqttReadScoreboard;
        private DataGridViewCheckBoxColumn clmSaved;
        private DataGridViewTextBoxColumn clmCustomerId;
        private DataGridViewTextBoxColumn clmSerialNumber;
        private DataGridViewTextBoxColumn clmPassword;
        private DataGridViewButtonColumn clmUpdate;
        private DataGridViewButtonColumn clmupdateScoreboard;
        private Button btnMqttSearch;
        private Label label36;
        private TextBox txtCustomerId;
        private Button btnClearMqtt;
        private GroupBox groupBox15;
        private Button btnTestINetConnection;
        private Button btnGetIpAddress;
        private Button btnGetWifiState;
        private TabPage tabRemoteMonitor;
        private GroupBox groupBox18;
        private GroupBox gbxDeviceDiscovery;
        private Label label39;
        private Label label37;
        private GroupBox groupBox17;
        private GroupBox groupBox19;
        private TextBox txtMQTTPassword;
        private Label lblMqttPassword;
        private Button btnMQTTLogin;
        private TextBox txtMQTTUsername;
        private Label label42;
        private Button btnScoreboardVersionDetails;
        private Button btnScoreboardTelemetryDetails;
        private TextBox txtOtaScoreboardVersion;
        private Label label96;
        private Label label97;
        private TextBox txtScoreboardUptime;
        private Label label95;
        private Button btnMC1Telimetry;
        private TextBox txtMC1IPAddress;
        private TextBox txtMC1SSID;
        private TextBox txtMC1Version;
        private TextBox txtMC1UpTime;
        private Label label41;
        private ProgressBar progressRemoteMonitoring;
        private Label lblRemoteMonitoringStatus;
        private ComboBox cboMQTTSerialNumber;
        private Button btnMQTTFindBoards;
        private TextBox txtMQTTClientId;
        private Button btnRssiPopup;
        private TextBox txtBoxRemoteMonitoringRssi;
        private TextBox txtProductLine;
        private Label label99;
        private Button button11;
        private TextBox txtScoreboardName;
        private Label label98;
        private TextBox txtModelNumber;
        private TabControl tclRemoteMonitoringTabs;
        private TabPage scoreboardOutput;
        private ScoreboardOutputControl scoreboardOutputControl1;
        private TabPage logFiles;
        private TabPage firmwareUpdate;
        private TabPage mc1Settings;
        private TabPage scoreboardSettings;
        private ComboBox cboMC1DigitType;
        private Button btnRefresh;
        private Button btnUpdateEsp32;
        private ToolStripMenuItem toolStripESPUpdateSettings;
        private ToolStripMenuItem loginToolStripMenuItem;
        private Button btnEsp32Version;
        private TextBox txtPicoReadFileChecksum;
        private Button btnPicoReadCodeFile;
        private CheckBox cbxRemoteMc1App;
        private CheckBox cbxRemoteStKeyboardApp;
        private CheckBox cbxRemoteStKeypadUsbApp;
        private CheckBox cbxRemoteStMhhApp;
        private CheckBox cbxRemoteStDataOutApp;
        private CheckBox cbxRemoteStScoreboardApp;
        private CheckBox cbxRemoteStRadioApp;
        private CheckBox cbxRemoteDigitApp;
        private CheckBox cbxRemoteEtnApp;
        private TextBox txtRemoteMc1Boot;
        private TextBox txtRemoteStDataOutBoot;
        private TextBox txtRemoteStMhhBoot;
        private TextBox txtRemoteStKeypadUsbBoot;
        private TextBox txtRemoteStKeyboardBoot;
        private TextBox txtRemoteStScoreboardBoot;
        private TextBox txtRemoteStRadioBoot;
        private TextBox txtRemoteDigitBoot;
        private TextBox txtRemoteEtnBoot;
        private Button btnRemoteVersionRefresh;
        private TextBox txtRemoteMc1App;
        private TextBox txtRemoteStDataOutApp;
        private TextBox txtRemoteStMhhApp;
        private TextBox txtRemoteStKeypadUsbApp;
        private TextBox txtRemoteStKeyboardApp;
        private TextBox txtRemoteStScoreboardApp;
        private TextBox txtRemoteStRadioApp;
        private TextBox txtRemoteDigitApp;
        private TextBox txtRemoteETNApp;
        private Button btnRemoteUpdate;
        private CheckBox cbxRemoteMc1Boot;
        private CheckBox cbxRemoteStKeyboardBoot;
        private CheckBox cbxRemoteStKeypadUsbBoot;
        private CheckBox cbxRemoteStMhhBoot;
        private CheckBox cbxRemoteStDataOutBoot;
        private CheckBox cbxRemoteStScoreboardBoot;
        private CheckBox cbxRemoteStRadioBoot;
        private CheckBox cbxRemoteDigitBoot;
        private CheckBox cbxRemoteEtnBoot;
        private TextBox txtOTAEnv;
        private TextBox txtOTATarget;
        private TextBox txtRemoteMonitoringLogFileData;
        private Button btnRemoteMonitoringLogFileRead;
        private ListBox lbxServerLogFiles;
        private TextBox txtPicoSendCommand;
        private Button btnSendPicoCommand;
        private TextBox txtOtaSetName;
        private Label label104;
        private Label label103;
        private Button button17;
        private Label label107;
        private Button button20;
        private TextBox textBox9;
        private Button button19;
        private Button btnOtaSetName;
        private Label label108;
        private Button button23;
        private TextBox textBox10;
        private Button button24;
        private TextBox txtSendScoreboardCommand;
        private Button btnSendScoreboardCommand;
        private Label label106;
        private ListBox listBox2;
        private Button button22;
        private Button btnRemoteMonitoringDumpToFile;
        private TableLayoutPanel tableLayoutPanel5;
        private TextBox txtOTANetStatus;
        private Button btnNetStatusDetails;
        private Label label125;
        private ComboBox cboModelNumber;
        private ComboBox cboProductLine;
        private Button btnEtnLengthUpdate;
        private TextBox txtETNUpdateLength;
        private Label label100;
        private Label label105;
        private TextBox txtOTAEtnLength;
        private TextBox txtMqttUserPassword;
        private Label label126;
        private Button btnRemoteMonitoringGetServerList;
        private TabPage tabLocalNetwork;
        private Label lblDeviceDiscovery;
        private Button btnDeviceDiscovery;
        private ListBox lbxDeviceSelectionMask;
        private ListView listView1;
        private ColumnHeader DeviceName;
        private ColumnHeader Platform;
        private ColumnHeader SerialNumber;
        private Button btnReadNetworks;
        private Button btnRemoteMonitoringSystemHealthWizard;
        private Button btnRemoteMonitoringNetworkWizard;
        private Button btnReadNetworkOptions;
        private ListView lsvNetworkList;
        private ColumnHeader clmNetName;
        private ColumnHeader clmNetTag;
        private ColumnHeader clmNetGame;
        private Button btnDeleteNetwork;
        private TextBox txtPicoBootBox;
        private Button btnPicoBoot;
        private Button button10;
        private Label lblPicoBootVersion;
        private Label lblPicoBootFile;
        private Button button9;
        private Button btnReadLora;
        private Button btnSwapLora;
        private TabPage apiTester;
        private TextBox txtGameId;
        private TextBox txtResponse;
        private TextBox txtValue;
        private TextBox txtScore;
        private Button button12;
        private Button btnStartGame;
        private Button btnGetScores;
        private TextBox txtTime;
        private Button btnSetTime;
        private Button btnAPINetwork;
        private Label label130;
        private Label label127;
        private Label label131;
        private CheckBox cbxRunning;
        private Label label132;
        private Button btnStopGame;
        private GroupBox groupBox3;
        private Button btnPicoSemtech;
        private TextBox txtPicoSemtech;
        private RadioButton rdoPicoSemtech;
        private Button btnSTDataOutFile;
        private TextBox txtSTDataOutFile;
        private RadioButton rdoSTDataOut;
        private Button btnSTMHHFile;
        private TextBox txtSTMHHFile;
        private RadioButton rdoSTMHH;
        private Button btnSTKeypadUSBFile;
        private TextBox txtSTKeypadUSBFile;
        private RadioButton rdoSTKeypadUSB;
        private Button btnSTRadioFile;
        private TextBox txtSTRadioFile;
        private RadioButton rdoSTRadio;
        private TextBox txtSTKeyboardFile;
        private TextBox txtSTScoreboardFile;
        private Button btnSTKeyboardFile;
        private Button btnSTScoreboardFile;
        private RadioButton rdoSTKeyboard;
        private RadioButton rdoSTScoreboard;
        private ComboBox cboArbitraryBlockSemtech;
        private Button btnArbitraryBlockFileSemtech;
        private TextBox txtArbitraryBlockFileSemtech;
        private RadioButton rdoArbitraryBlockSemtech;
        private TextBox txtDigitsFileSemtech;
        private TextBox txtETNFileSemtech;
        private Button btnDigitsFileSemtech;
        private Button btnETNFileSemtech;
        private RadioButton rdoDigitsSemtech;
        private RadioButton rdoETNSemtech;
        private ToolStripMenuItem picoFactoryResetToolStripMenuItem;
    }
}
