/*
 * Implements the remote monitoring tab of the download form: it connects to an MQTT broker, finds
 * boards that publish under the entered client id, shows the chosen board's telemetry,
 * configuration, OTA and network data, and sends requests back through MC1Api over
 * RemoteConnection. InitRemoteMonitoring must run first because it creates the MQTT client, the
 * popups and the lookup tables that every handler below uses. MQTT callbacks are handed to the UI
 * thread with Invoke, and incoming topics are routed by serial number to a board object that
 * parses them. Picking a board in the serial number combo box rebinds every control and popup to
 * that board's model objects. Requests that expect a reply lock the form through WaitOnResponse
 * until the matching model object raises PropertyChanged.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Deployment.Application;
using Flurl;
using Flurl.Http;
using System.IO.Ports;
using System.Linq;
using System.Web.UI;
using System.Web.Services.Description;
using System.Web.Management;
using System.Net.Http;
using System.ComponentModel;
using System.Web.DynamicData;
using System.Runtime.InteropServices;
using System.Web.Security;
using MQTTnet;
using System.IO.Compression;


namespace IxreNo
{
    public partial class DownloadForm : Form, IStatusListener
    {
        /// <summary>
        /// Wires the MQTT client events, restores saved credentials, builds the popups, fills the
        /// discovery filter list and maps each firmware platform name to its checkbox and version
        /// textbox.
        /// </summary>
        public void InitRemoteMonitoring()
        {
            // The client id is "ixreno-" plus a number from 0 to 999, so one run might use
            // "ixreno-42".
            var rnd = new Random();
            // The three handlers hooked below are the only path from the MQTT client into this
            // form, and each one marshals its work onto the UI thread.
            MQTTClient = new MQTTClient("ixreno-" + rnd.Next(1000), "mqtt.vendor.example", 1883);
            MQTTClient.OnConnectionDisconnect += OnMQTTConnectionDisconnect;
            MQTTClient.OnConnectionState += OnMQTTConnectionState;
            MQTTClient.OnMessageReceived += OnMQTTMessageReceived;
            subscribed_topics = new List<string>();
            txtMQTTClientId.Text = Properties.Settings.Default.MQTTClientId;
            txtMQTTUsername.Text = Properties.Settings.Default.MQTTUsername;

            mc1TelemetryPopup = new MC1TelemetryPopup();
            scoreboardTelemetryPopup = new ScoreboardTelemetryPopup();
            scoreboardOutputPopup = new ScoreboardOutputPopup();

            remoteUpdateControls = new Dictionary<string, RemoteUpdateDevice>();

            versionsPopup = new ScoreboardVersionsPopup();
            rssiPopup = new ScoreboardRSSIPopup();
            remoteMonitoringDiscoveryMask = new List<string>();

            // These strings are sent unchanged as keys of the discovery selection, so the text
            // shown in the list is also the value sent to MC1Api.DeviceDiscovery.
            remoteMonitoringDiscoveryMask.Add("All");
            remoteMonitoringDiscoveryMask.Add("Scoreboard");
            remoteMonitoringDiscoveryMask.Add("Keyboard");
            remoteMonitoringDiscoveryMask.Add("MHH");
            remoteMonitoringDiscoveryMask.Add("Handheld");
            remoteMonitoringDiscoveryMask.Add("Handheld-USB");
            remoteMonitoringDiscoveryMask.Add("Radio");
            remoteMonitoringDiscoveryMask.Add("Digit");
            remoteMonitoringDiscoveryMask.Add("ETN");
            lbxDeviceSelectionMask.DataSource = remoteMonitoringDiscoveryMask;
            // MultiSimple lets the user toggle several device types with single clicks, and each
            // selected type becomes one entry in the discovery request.
            lbxDeviceSelectionMask.SelectionMode = SelectionMode.MultiSimple;

            // Each key must equal the ComponentName returned by the version lookup in
            // RefreshOtaFiles, because that is the only way a version reaches its textbox.
            remoteUpdateControls["Digit-App"] = new RemoteUpdateDevice { PlatformName = "Digit-App", checkbox = cbxRemoteDigitApp, textbox = txtRemoteDigitApp };
            remoteUpdateControls["Digit-Boot"] = new RemoteUpdateDevice { PlatformName = "Digit-Boot", checkbox = cbxRemoteDigitBoot, textbox = txtRemoteDigitBoot };
            remoteUpdateControls["ETN-App"] = new RemoteUpdateDevice { PlatformName = "ETN-App", checkbox = cbxRemoteEtnApp, textbox = txtRemoteETNApp };
            remoteUpdateControls["ETN-Boot"] = new RemoteUpdateDevice { PlatformName = "ETN-Boot", checkbox = cbxRemoteEtnBoot, textbox = txtRemoteEtnBoot };
            // Entries with a null checkbox and textbox stay in the table but can never be checked
            // for update or show a version, because getUpdateMessage and RefreshOtaFiles both skip
            // null controls. Of the 34 entries, 18 have controls.
            remoteUpdateControls["Radio-App"] = new RemoteUpdateDevice { PlatformName = "Radio-App", checkbox = null, textbox = null };
            remoteUpdateControls["Radio-Boot"] = new RemoteUpdateDevice { PlatformName = "Radio-Boot", checkbox = null, textbox = null };
            remoteUpdateControls["Keypad-App"] = new RemoteUpdateDevice { PlatformName = "Keypad-App", checkbox = null, textbox = null };
            remoteUpdateControls["Keypad-Boot"] = new RemoteUpdateDevice { PlatformName = "Keypad-Boot", checkbox = null, textbox = null };
            remoteUpdateControls["Scoreboard-App"] = new RemoteUpdateDevice { PlatformName = "Scoreboard-App", checkbox = null, textbox = null };
            remoteUpdateControls["Scoreboard-Boot"] = new RemoteUpdateDevice { PlatformName = "Scoreboard-Boot", checkbox = null, textbox = null };
            remoteUpdateControls["Keyboard-App"] = new RemoteUpdateDevice { PlatformName = "Keyboard-App", checkbox = null, textbox = null };
            remoteUpdateControls["Keyboard-Boot"] = new RemoteUpdateDevice { PlatformName = "Keyboard-Boot", checkbox = null, textbox = null };
            remoteUpdateControls["Keypad-USB-App"] = new RemoteUpdateDevice { PlatformName = "Keypad-USB-App", checkbox = null, textbox = null };
            remoteUpdateControls["Keypad-USB-Boot"] = new RemoteUpdateDevice { PlatformName = "Keypad-USB-Boot", checkbox = null, textbox = null };
            remoteUpdateControls["MHH-App"] = new RemoteUpdateDevice { PlatformName = "MHH-App", checkbox = null, textbox = null };
            remoteUpdateControls["MHH-Boot"] = new RemoteUpdateDevice { PlatformName = "MHH-Boot", checkbox = null, textbox = null };
            remoteUpdateControls["Portable-App"] = new RemoteUpdateDevice { PlatformName = "Portable-App", checkbox = null, textbox = null };
            remoteUpdateControls["Portable-Boot"] = new RemoteUpdateDevice { PlatformName = "Portable-Boot", checkbox = null, textbox = null };

            remoteUpdateControls["ST-Radio-App"] = new RemoteUpdateDevice { PlatformName = "ST-Radio-App", checkbox = cbxRemoteStRadioApp, textbox = txtRemoteStRadioApp };
            remoteUpdateControls["ST-Radio-Boot"] = new RemoteUpdateDevice { PlatformName = "ST-Radio-Boot", checkbox = cbxRemoteStRadioBoot, textbox = txtRemoteStRadioBoot };
            remoteUpdateControls["ST-Scoreboard-App"] = new RemoteUpdateDevice { PlatformName = "ST-Scoreboard-App", checkbox = cbxRemoteStScoreboardApp, textbox = txtRemoteStScoreboardApp };
            remoteUpdateControls["ST-Scoreboard-Boot"] = new RemoteUpdateDevice { PlatformName = "ST-Scoreboard-Boot", checkbox = cbxRemoteStScoreboardBoot, textbox = txtRemoteStScoreboardBoot };
            remoteUpdateControls["ST-Keyboard-App"] = new RemoteUpdateDevice { PlatformName = "ST-Keyboard-App", checkbox = cbxRemoteStKeyboardApp, textbox = txtRemoteStKeyboardApp };
            remoteUpdateControls["ST-Keyboard-Boot"] = new RemoteUpdateDevice { PlatformName = "ST-Keyboard-Boot", checkbox = cbxRemoteStKeyboardBoot, textbox = txtRemoteStKeyboardBoot };
            remoteUpdateControls["ST-Keypad-USB-App"] = new RemoteUpdateDevice { PlatformName = "ST-Keypad-USB-App", checkbox = cbxRemoteStKeypadUsbApp, textbox = txtRemoteStKeypadUsbApp };
            remoteUpdateControls["ST-Keypad-USB-Boot"] = new RemoteUpdateDevice { PlatformName = "ST-Keypad-USB-Boot", checkbox = cbxRemoteStKeypadUsbBoot, textbox = txtRemoteStKeypadUsbBoot };
            remoteUpdateControls["ST-MHH-App"] = new RemoteUpdateDevice { PlatformName = "ST-MHH-App", checkbox = cbxRemoteStMhhApp, textbox = txtRemoteStMhhApp };
            remoteUpdateControls["ST-MHH-Boot"] = new RemoteUpdateDevice { PlatformName = "ST-MHH-Boot", checkbox = cbxRemoteStMhhBoot, textbox = txtRemoteStMhhBoot };
            // The ST-Portable keys are shown in the DataOut controls, so the key name and the
            // control name differ here on purpose.
            remoteUpdateControls["ST-Portable-App"] = new RemoteUpdateDevice { PlatformName = "ST-Portable-App", checkbox = cbxRemoteStDataOutApp, textbox = txtRemoteStDataOutApp };
            remoteUpdateControls["ST-Portable-Boot"] = new RemoteUpdateDevice { PlatformName = "ST-Portable-Boot", checkbox = cbxRemoteStDataOutBoot, textbox = txtRemoteStDataOutBoot };
            remoteUpdateControls["ST-Keypad-App"] = new RemoteUpdateDevice { PlatformName = "ST-Keypad-App", checkbox = null, textbox = null };
            remoteUpdateControls["ST-Keypad-Boot"] = new RemoteUpdateDevice { PlatformName = "ST-Keypad-Boot", checkbox = null, textbox = null };

            // The Expansion platform entries drive the MC1 checkbox and textbox.
            remoteUpdateControls["Expansion-App"] = new RemoteUpdateDevice { PlatformName = "Expansion-App", checkbox = cbxRemoteMc1App, textbox = txtRemoteMc1App };
            remoteUpdateControls["Expansion-Boot"] = new RemoteUpdateDevice { PlatformName = "Expansion-Boot", checkbox = cbxRemoteMc1Boot, textbox = txtRemoteMc1Boot };

            // cboProductLine's SelectedIndex is later cast to ProductLineEnum and sent as a byte,
            // so the order of lineList has to match the enum values.
            cboProductLine.DataSource = FenvedorModel.lineList;

            networkWizard = new NetworkWizardPopup();
        }

        /// <summary>
        /// Turns the selected device types into a name-to-true map, so unselected types are left
        /// out rather than sent as false. Selecting Scoreboard and Radio sends {Scoreboard: true,
        /// Radio: true}.
        /// </summary>
        private void btnDeviceDiscovery_Click(object sender, EventArgs e)
        {
            var options = lbxDeviceSelectionMask.SelectedItems;
            Dictionary<string, bool> selectionList = new Dictionary<string, bool>();


            foreach (var item in options)
            {
                selectionList.Add((string)item, true);
            }



            // The form is locked until the board's device list reports a change, which also
            // refreshes listView1 through OnNetworkDeviceListChanged.
            MC1Api.DeviceDiscovery(selectionList, RemoteConnection);
            WaitOnResponse(SelectedBoard.Network.Devices);


        }

        /// <summary>
        /// These delegate types match the signatures of the ThreadSafe handlers so that
        /// Control.Invoke can call them on the UI thread.
        /// </summary>
        public delegate void MQTTConnectionState(bool status);
        public delegate void MQTTDisconnect();
        public delegate void MQTTMessageReceived(string topic, string message);



        /// <summary>
        /// Runs on the UI thread. A true status enables discovery, shows "Logged In" and locks the
        /// credential boxes with the button reading "Logout". A false status reverses all of that
        /// and closes the client so the next Login click opens a new session.
        /// </summary>
        private void OnMQTTConnectionStateThreadSafe(bool status)
        {
            gbxDeviceDiscovery.Enabled = status;
            SetStatusMessage(!status, status ? "Logged In" : "Logged Out");
            SetMQTTLoginEnableState(!status);
            if (!status)
            {
                MQTTClient.Close();
            }
        }

        /// <summary>
        /// Control.Invoke blocks the MQTT thread until the UI thread has run the handler, so
        /// controls are only touched on the thread that owns them.
        /// </summary>
        private void OnMQTTConnectionState(bool status)
        {
            var del = new MQTTConnectionState(OnMQTTConnectionStateThreadSafe);
            this.Invoke(del, status);

        }

        /// <summary>
        /// Starts a board search: a fresh client object replaces the previous board list, and one
        /// wildcard subscription collects every board's output.
        /// </summary>
        private void btnMQTTFindBoards_Click(object sender, EventArgs e)
        {
            if (!MQTTClient.IsOpen())
            {
                return;
            }
            // Only one search subscription is kept, so the previous topic is dropped before the
            // new one replaces it.
            if (SearchTopic != null)
            {
                MQTTClient.Unsubscribe(SearchTopic);
            }
            client = new FenvedorMqttClient(txtMQTTClientId.Text);
            var bs = new BindingSource();
            bs.DataSource = client.Boards;
            // A separate BindingContext gives this combo box its own currency manager, so moving
            // through boards here does not move any other control bound to the same list.
            cboMQTTSerialNumber.BindingContext = new BindingContext();
            cboMQTTSerialNumber.DataSource = bs;
            cboMQTTSerialNumber.DisplayMember = "SerialNumber";
            cboMQTTSerialNumber.ValueMember = "SerialNumber";
            // In MQTT "+" matches exactly one level and "#" matches the rest, so with client id
            // "abc" this receives "abc/1234/out/status" and any deeper topic under any serial's
            // out branch.
            SearchTopic = $"{txtMQTTClientId.Text}/+/out/#";
            MQTTClient.Subscribe(SearchTopic);
        }

        /// <summary>
        /// Create mode: the wizard starts from an empty NetworkDetails and the board's current
        /// devices and options, and only an OK result sends a create request.
        /// </summary>
        private void btnRemoteMonitoringNetworkWizard_Click(object sender, EventArgs e)
        {
            networkWizard.SetMode(false, new NetworkDetails(), SelectedBoard.Network.Devices.Devices, SelectedBoard.Network.NetworkOptions);
            DialogResult result = networkWizard.ShowDialog();
            if (result == DialogResult.OK)
            {
                MC1Api.CreateNetwork(networkWizard.UpdateResult, RemoteConnection);
                WaitOnResponse(SelectedBoard.Network.Networks);
            }
        }

        /// <summary>
        /// Clearing first lets this be called again for each newly selected board without piling up
        /// bindings on the Text property. The true argument turns on formatting so non-string
        /// values such as numbers display as text.
        /// </summary>
        private void SetTextBoxDataBindings(TextBox textBox, object source, string dataMember)
        {
            textBox.DataBindings.Clear();
            textBox.DataBindings.Add("Text", source, dataMember, true);
            textBox.DataBindings.CollectionChanged += DataBindings_CollectionChanged;
        }

        /// <summary>
        /// Rebinds the whole tab to the newly chosen board. Handlers are removed from the previous
        /// board first so its later updates can no longer change this tab.
        /// </summary>
        private void cboMQTTSerialNumber_SelectedValueChanged(object sender, EventArgs e)
        {
            if (SelectedBoard != null)
            {
                SelectedBoard.MC1.OtaStats.PropertyChanged -= OnOtaStatusPropertyChanged;
                SelectedBoard.Network.Devices.PropertyChanged -= OnNetworkDeviceListChanged;
                SelectedBoard.Network.Networks.PropertyChanged -= OnNetworkListChanged;
            }
            SelectedBoard = (FenvedorMqttBoard)cboMQTTSerialNumber.SelectedItem;
            // A null selection, such as after the list is emptied, leaves the old bindings in
            // place and returns.
            if (SelectedBoard == null) { return; }

            // MC1 Config
            SetTextBoxDataBindings(txtMC1UpTime, SelectedBoard.MC1, "Uptime");
            SetTextBoxDataBindings(txtMC1Version, SelectedBoard.MC1, "MC1AppVersion");
            SetTextBoxDataBindings(txtMC1SSID, SelectedBoard.MC1, "SSID");
            SetTextBoxDataBindings(txtMC1IPAddress, SelectedBoard.MC1, "IPAddress");
            // The combo box lists the MC1DigitTypes names, and its Text is bound to DigitType so
            // the selected name and the model value stay in step.
            cboMC1DigitType.DataSource = Enum.GetNames(typeof(MC1DigitTypes));
            cboMC1DigitType.DataBindings.Clear();
            cboMC1DigitType.DataBindings.Add("Text", SelectedBoard.MC1, "DigitType", true);

            // ST Config
            SetTextBoxDataBindings(txtScoreboardUptime, SelectedBoard.Scoreboard, "Uptime");
            SetTextBoxDataBindings(txtScoreboardName, SelectedBoard.Scoreboard.ScoreboardConfigs, "DeviceName");
            SetTextBoxDataBindings(txtProductLine, SelectedBoard.Scoreboard.ScoreboardConfigs, "ProductLineString");
            SetTextBoxDataBindings(txtModelNumber, SelectedBoard.Scoreboard.ScoreboardConfigs, "ModelNumber");

            // The same field lists are applied to both MC1 cores and to the scoreboard, so every
            // one of these sources must expose properties with exactly these names.
            string[] loopStatsBindingFields = new string[] { "LastSec", "LastPass", "LongestPass", "Cnt", "Max", "Min", "Index", "Sum", "FirstSec", "Hist" };
            string[] memoryStatsBindingFields = new string[] { "HeapSize", "FreeSpace", "MinFreeSpace", "GetBufCalls", "ReleaseBufCalls" };

            mc1TelemetryPopup.Core0LoopStats.SetDataBindings(SelectedBoard.MC1.Core0, loopStatsBindingFields);
            mc1TelemetryPopup.Core1LoopStats.SetDataBindings(SelectedBoard.MC1.Core1, loopStatsBindingFields);

            scoreboardTelemetryPopup.LoopStats.SetDataBindings(SelectedBoard.Scoreboard.LoopStats, loopStatsBindingFields);

            mc1TelemetryPopup.MemoryStats.SetDataBindings(SelectedBoard.MC1.MemoryStats, memoryStatsBindingFields);

            scoreboardTelemetryPopup.MemoryStats.SetDataBindings(SelectedBoard.Scoreboard.MemoryStats, memoryStatsBindingFields);

            // OTA Status
            SelectedBoard.MC1.OtaStats.PropertyChanged += OnOtaStatusPropertyChanged;
            SetTextBoxDataBindings(txtOTATarget, SelectedBoard.Scoreboard.OtaSettings, "Target");
            SetTextBoxDataBindings(txtOTAEnv, SelectedBoard.Scoreboard.OtaSettings, "Environment");

            scoreboardOutputControl1.output = SelectedBoard.Scoreboard.DigitOutput;


            // The dotted data member is a binding navigation path: the textbox shows Version on
            // the ScoreboardFirmwareVersion property of the Version object.
            SetTextBoxDataBindings(txtOtaScoreboardVersion, SelectedBoard.Scoreboard.Version, "ScoreboardFirmwareVersion.Version");


            // RSSI
            SetTextBoxDataBindings(txtBoxRemoteMonitoringRssi, SelectedBoard.Scoreboard.RSSI, "avg");
            // The popup is given the new board's RSSI object and then told to rebind, since its
            // existing bindings still point at the previous board.
            rssiPopup.rssi = SelectedBoard.Scoreboard.RSSI;
            rssiPopup.RefreshDataBindings();

            // The selected serial number and the client id text are stored on the MQTT client as
            // its destination fields.
            MQTTClient.dest_serialNumber = SelectedBoard.serialNumber;
            MQTTClient.dest_username = txtMQTTClientId.Text;

            // network config stuff
            SelectedBoard.Network.Devices.PropertyChanged += OnNetworkDeviceListChanged;
            SelectedBoard.Network.Networks.PropertyChanged += OnNetworkListChanged;


            SetTextBoxDataBindings(txtOTAEtnLength, SelectedBoard.Scoreboard.ScoreboardConfigs, "EtnLength");

         }

        /// <summary>
        /// Rebuilds listView1 when the device list is replaced and reselects rows by serial number
        /// (column 2), so a row selected before the refresh stays selected if that device is still
        /// present.
        /// </summary>
        private void OnNetworkDeviceListChanged(object sender, PropertyChangedEventArgs e)
        {

            if (e.PropertyName == "Devices")
            {

                var selectedItems = listView1.SelectedItems;
                var selectedSerials = new List<string>();
                foreach (ListViewItem item in selectedItems)
                {
                    // Serials are copied before Items.Clear() because clearing also empties
                    // SelectedItems.
                    selectedSerials.Add(item.SubItems[2].Text);
                }
                listView1.Items.Clear();
                for (var i = 0; i < SelectedBoard.Network.Devices.Devices.Count; i++)
                {
                    ListViewItem added = new ListViewItem(new string[] { SelectedBoard.Network.Devices.Devices[i].DeviceName, SelectedBoard.Network.Devices.Devices[i].Platform, SelectedBoard.Network.Devices.Devices[i].SerialNumber });
                    listView1.Items.Add(added);
                    if (selectedSerials.Contains(SelectedBoard.Network.Devices.Devices[i].SerialNumber))
                    {
                        added.Selected = true;
                    }
                }

            }
        }

        /// <summary>
        /// Same rebuild as the device list, but rows are matched by network tag in column 1. If tag
        /// "T1" was selected and is still present after a refresh, its new row is selected again.
        /// </summary>
        private void OnNetworkListChanged(object sender, PropertyChangedEventArgs e)
        {

            if (e.PropertyName == "Networks")
            {

                var selectedItems = lsvNetworkList.SelectedItems;
                var selectedSerials = new List<string>();
                foreach (ListViewItem item in selectedItems)
                {
                    selectedSerials.Add(item.SubItems[1].Text);
                }
                lsvNetworkList.Items.Clear();
                var networks = SelectedBoard.Network.Networks.Networks;
                for (var i = 0; i < networks.Count; i++)
                {
                    // The column order here (name, tag, game) is what the delete and options
                    // handlers rely on when they read SubItems[1] as the tag.
                    ListViewItem added = new ListViewItem(new string[] { networks[i].Name.Value, networks[i].Tag, networks[i].Game.Value });
                    lsvNetworkList.Items.Add(added);
                    if (selectedSerials.Contains(networks[i].Tag))
                    {
                        added.Selected = true;
                    }
                }

            }
        }


        /// <summary>
        /// versionsPopup is shared with btnScoreboardVersionDetails_Click, so each opener swaps in
        /// its own version list and refreshes before showing.
        /// </summary>
        private void MC1VersionPopup(object sender, EventArgs e)
        {
            versionsPopup.versions = SelectedBoard.MC1.versions;
            versionsPopup.RefreshList();
            versionsPopup.Show();
        }

        private void btnScoreboardVersionDetails_Click(object sender, EventArgs e)
        {
            versionsPopup.versions = SelectedBoard.Scoreboard.Version.Versions;
            versionsPopup.RefreshList();
            versionsPopup.Show();
        }

        private void btnRssiPopup_Click(object sender, EventArgs e)
        {
            rssiPopup.Show();
        }

        /// <summary>
        /// Reports OTA progress from the board's MC1 OtaStats, which is subscribed only while that
        /// board is selected.
        /// </summary>
        private void OnOtaStatusPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var status = (OTAUpdateStatus)sender;
            switch (e.PropertyName)
            {
                case "Status":
                    SetStatusMessage(false, "Status: " + status.Status);
                    // The bar moves only while the remote monitoring tab is showing and the status
                    // differs from StatusStrings[0], so that first status leaves the progress bar
                    // unchanged.
                    if (tabUpdates.SelectedIndex == (int)TabPageIndices.RemoteMonitoring && status.Status != status.StatusStrings[0])
                    {
                        SetProgressBar(status.Percent);
                    }
                    break;
                // Percent updates also refresh the status text, but only while the remote
                // monitoring tab is showing; the Status case updates the text on any tab.
                case "Percent":
                    if (tabUpdates.SelectedIndex == (int)TabPageIndices.RemoteMonitoring)
                    {
                        if (status.Status != status.StatusStrings[0])
                        {
                            SetProgressBar(status.Percent);
                        }
                        SetStatusMessage(false, "Status: " + status.Status);
                    }
                    break;
                // Changes to these properties are deliberately ignored here.
                case "Platform":
                case "Checksum":
                case "length":
                    break;
            }
        }

        private void btnScoreboardTelemetryDetails_Click(object sender, EventArgs e)
        {
            scoreboardTelemetryPopup.Show();
        }

        private void DataBindings_CollectionChanged(object sender, CollectionChangeEventArgs e)
        {

        }

        /// <summary>
        /// Saving on focus loss makes the id come back in the textbox the next time
        /// InitRemoteMonitoring runs.
        /// </summary>
        private void txtMQTTClientId_Leave(object sender, EventArgs e)
        {
            Properties.Settings.Default.MQTTClientId = txtMQTTClientId.Text;
            Properties.Settings.Default.Save();
        }

        private void txtMQTTUsername_Leave(object sender, EventArgs e)
        {
            Properties.Settings.Default.MQTTUsername = txtMQTTUsername.Text;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Routes an incoming topic of the form customer/serial/rest to a board.
        /// "abc/1234/out/status" with CustomerId "abc" creates board "1234" if needed and passes
        /// {"out","status"} to its ParseTopic.
        /// </summary>
        private void ThreadSafeOnMQTTMessageReceived(string topic, string message)
        {
            var levels = topic.Split('/');
            // Topics with fewer than three levels have no part left for the board to parse and are
            // dropped.
            if (levels.Length < 3)
                return;
            // Messages for a different customer id are ignored, so a wildcard subscription cannot
            // add boards from other accounts to the list.
            if (levels[0] != client.CustomerId)
                return;
            // A new serial is added to client's board list, which feeds the serial number combo
            // box through the BindingSource set up in btnMQTTFindBoards_Click.
            if (!client.HasBoard(levels[1]))
            {
                client.AddBoard(levels[1]);
            }
            var board = client.GetBoard(levels[1]);
            board.ParseTopic(levels.Skip(2).ToArray(), message);
        }

       

        private void OnMQTTMessageReceived(string topic, string message)
        {
            var del = new MQTTMessageReceived(ThreadSafeOnMQTTMessageReceived);
            this.Invoke(del, topic, message);
        }

        private void OnMQTTMessageReceivedFindCustomer(string topic, string message)
        {

        }



        private void btnMQTTFindCustomers_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs on the UI thread after the connection drops: discovery is disabled and the
        /// credential boxes are unlocked with the button back to "Login".
        /// </summary>
        private void ThreadSafeOnMQTTConnectionDisconnect()
        {

            gbxDeviceDiscovery.Enabled = false;
            SetMQTTLoginEnableState(true);


        }

        private void OnMQTTConnectionDisconnect()
        {
            var del = new MQTTDisconnect(ThreadSafeOnMQTTConnectionDisconnect);
            this.Invoke(del);
        }



        /// <summary>
        /// True gives the logged-out layout (editable credentials, "Login"), and false gives the
        /// logged-in layout (locked credentials, "Logout").
        /// </summary>
        private void SetMQTTLoginEnableState(bool status)
        {
            txtMQTTPassword.Enabled = status;
            txtMQTTUsername.Enabled = status;
            btnMQTTLogin.Text = status ? "Login" : "Logout";
        }

        /// <summary>
        /// Unsubscribes every topic in subscribed_topics and empties the list, but only while the
        /// client is connected.
        /// </summary>
        private void btnMQTTFindBoard_Click(object sender, EventArgs e)
        {
            if (MQTTClient.IsOpen())
            {
                foreach (string topic in subscribed_topics)
                {
                    MQTTClient.Unsubscribe(topic);
                }
                subscribed_topics.Clear();
            }
        }

        /// <summary>
        /// One button toggles the session: if the client is already open it is closed, otherwise a
        /// connection is opened.
        /// </summary>
        private void btnMQTTLogin_Click(object sender, EventArgs e)
        {
            if (MQTTClient.IsOpen())
            {
                MQTTClient.Close();
                return;
            }

            // The credential boxes are locked before Open so they cannot change while the
            // connection is made. The connection and disconnect handlers unlock them again.
            SetMQTTLoginEnableState(false);
            MQTTClient.Open(txtMQTTUsername.Text, txtMQTTPassword.Text);
        }

        private void btnMC1Telimetry_Click(object sender, EventArgs e)
        {
            mc1TelemetryPopup.Show();
        }

        private void btnShowBoard_Click(object sender, EventArgs e)
        {
            scoreboardOutputPopup.Show();
        }

        private void OnRemoteFirmwareSelectionChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Collects the platform names whose checkbox is ticked. Entries without a checkbox are
        /// never included, so an empty list means nothing was chosen.
        /// </summary>
        private List<string> getUpdateMessage()
        {
            var updates = new List<string>();

            foreach (KeyValuePair<string, RemoteUpdateDevice> entry in remoteUpdateControls)
            {
                RemoteUpdateDevice device = entry.Value;

                if (device.checkbox != null && device.checkbox.Checked)
                {

                    updates.Add(device.PlatformName);
                }
            }

            return updates;
        }

        /// <summary>
        /// Shows the wait cursor and disables the form until the given model object raises
        /// PropertyChanged. Any property change ends the wait, and the shown code sets no timeout.
        /// </summary>
        private void WaitOnResponse(NotifyPropertyChanged prop)
        {
            Application.UseWaitCursor = true;
            this.Enabled = false;
            prop.PropertyChanged += wait_cursor_response;
        }
        /// <summary>
        /// The handler unsubscribes itself on the first event, so each WaitOnResponse call releases
        /// the form exactly once.
        /// </summary>
        private void wait_cursor_response(object sender, PropertyChangedEventArgs e)
        {
            var prop = (NotifyPropertyChanged)sender;
            prop.PropertyChanged -= wait_cursor_response;
            Application.UseWaitCursor = false;
            this.Enabled = true;
        }

        private void btnReadNetworks_Click(object sender, EventArgs e)
        {

            MC1Api.ReadNetworkRequest(RemoteConnection);
            WaitOnResponse(SelectedBoard.Network.Networks);

        }

        private void btnDeleteNetwork_Click(object sender, EventArgs e)
        {


            // Deleting needs exactly one selected network; with none or several selected the click
            // does nothing.
            if (lsvNetworkList.SelectedItems.Count > 1 || lsvNetworkList.SelectedItems.Count == 0)
            {
                return;
            }

            // Column 1 of the network list holds the tag, which identifies the network to delete.
            MC1Api.DeleteNetwork(lsvNetworkList.SelectedItems[0].SubItems[1].Text, RemoteConnection);
            WaitOnResponse(SelectedBoard.Network.Networks);
        }

        /// <summary>
        /// Edit mode: requests the selected network's options, then opens the wizard on the
        /// matching NetworkDetails and sends the edits only on OK.
        /// </summary>
        private void btnReadNetworkOptions_Click(object sender, EventArgs e)
        {
            if (lsvNetworkList.SelectedItems.Count > 1 || lsvNetworkList.SelectedItems.Count == 0)
            {
                return;
            }

            var tag = lsvNetworkList.SelectedItems[0].SubItems[1].Text;
            MC1Api.ReadNetworkOptionsRequest(tag, RemoteConnection);
            WaitOnResponse(SelectedBoard.Network.NetworkOptions);

            NetworkDetails ndModel = null;
            // Finds the NetworkDetails with the selected tag; if none matches, ndModel stays null
            // and the wizard is opened with null.
            foreach (NetworkDetails nd in SelectedBoard.Network.Networks.Networks)
            {
                if (nd.Tag == tag)
                {
                    ndModel = nd;
                    break;
                }
            }
            networkWizard.SetMode(true, ndModel, SelectedBoard.Network.Devices.Devices, SelectedBoard.Network.NetworkOptions);
            DialogResult result = networkWizard.ShowDialog();
            if (result == DialogResult.OK)
            {
                MC1Api.EditNetworkOptions(tag, networkWizard.UpdateResult, RemoteConnection);
                WaitOnResponse(SelectedBoard.Network.NetworkOptions);
            }
            else
            {
                MessageBox.Show("Error Creating Update Message");
            }
        }

        /// <summary>
        /// Sends one update request covering every ticked platform; with nothing ticked no request
        /// is made.
        /// </summary>
        private void btnRemoteUpdate_Click(object sender, EventArgs e)
        {
            // build list
            var updates = getUpdateMessage();


            if (updates.Count < 1)
            {
                return;
            }

            // The status text appears only when the request call returns true; a false result
            // leaves the status message unchanged.
            if (MC1Api.RemoteUpdateRequest(updates, RemoteConnection))
            {
                SetStatusMessage(false, "Update Request Sent");
            }


        }

        /// <summary>
        /// Fills the version textboxes from the OTA target and environment. If MC1Api lists
        /// component "ETN-App" at version "1.2.3", txtRemoteETNApp shows "1.2.3".
        /// </summary>
        private void RefreshOtaFiles()
        {
            // The lookup runs only when the target textbox holds an absolute URI, so partly typed
            // or relative text is skipped without a message.
            if (!Uri.IsWellFormedUriString(txtOTATarget.Text, UriKind.Absolute))
            {
                return;
            }
            try
            {
                var versions = GetAllVersions.versions(txtOTATarget.Text, txtOTAEnv.Text, SupportedSoftwareEnum.FIRMWARE);

                foreach (ComponentVersion cv in versions)
                {
                    // Components with no entry in the table, or with an entry that has no textbox,
                    // are skipped.
                    if (remoteUpdateControls.ContainsKey(cv.ComponentName))
                    {
                        if (remoteUpdateControls[cv.ComponentName].textbox != null)
                        {
                            remoteUpdateControls[cv.ComponentName].textbox.Text = cv.Version;
                        }
                    }
                }
            }
            catch
            {
                SetStatusMessage(true, "Version Lookup Failed");
            }
        }

        private void btnRemoteVersionRefresh_Click(object sender, EventArgs e)
        {
            RefreshOtaFiles();
        }

        /// <summary>
        /// Also runs when the OTA settings change, so the version textboxes follow the bound target
        /// and environment.
        /// </summary>
        private void OnOTASettingsChanged(object sender, EventArgs e)
        {
            RefreshOtaFiles();
        }

        /// <summary>
        /// Sends a hex command text through the given MC1Api function, but only with an open
        /// connection, a known customer and a selected board.
        /// </summary>
        private void sendCommandOverMqtt(Func<string, IRemoteConnection, bool> func, string text)
        {


            if (!MQTTClient.IsOpen())
            {
                return;
            }
            if (string.IsNullOrEmpty(client?.CustomerId) || string.IsNullOrEmpty(SelectedBoard?.serialNumber))
            {
                return;
            }
            // Each space-separated token must be exactly two hex digits. "0A ff 1b" passes, while
            // "0A  ff" fails because the double space yields an empty token, and an empty text
            // fails the same way.
            var parts = text.Split(' ');
            foreach (var s in parts)
            {
                if (s.Length != 2)
                {
                    return;
                }
                foreach (char c in s)
                {
                    bool valid = (c >= '0' && c <= '9') || (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F');
                    if (!valid)
                    {
                        return;
                    }
                }
            }
            if (func(text, RemoteConnection))
            {
                SetStatusMessage(false, "Command Sent");
            }
        }

        private void btnSendPicoCommand_Click(object sender, EventArgs e)
        {
            sendCommandOverMqtt(MC1Api.RemoteConnectionMC1Command, txtPicoSendCommand.Text);

        }

        private void btnSendScoreboardCommand_Click(object sender, EventArgs e)
        {
            sendCommandOverMqtt(MC1Api.RemoteConnectionSPNetCommand, txtPicoSendCommand.Text);
        }

        /// <summary>
        /// The index of the selected product line is cast to ProductLineEnum to load that line's
        /// model numbers.
        /// </summary>
        private void cboProductLine_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboModelNumber.DataSource = FenvedorModel.getProductLineModelList((ProductLineEnum)cboProductLine.SelectedIndex);
        }

        /// <summary>
        /// Local path: sends the product line index as a byte and the model text over connection as
        /// one packet.
        /// </summary>
        private void setModel()
        {
            connection.SendBytes(NetworkPackets.SetModelPacket((byte)cboProductLine.SelectedIndex, cboModelNumber.Text));
        }

        /// <summary>
        /// With no remote connection the change is applied through a local config operation.
        /// Otherwise it is sent to the selected board through MC1Api.
        /// </summary>
        private void btnOtaSetModel_Click(object sender, EventArgs e)
        {

            if (RemoteConnection == null)
            {
                // The three lambdas are the send step plus the generic start and cleanup steps.
                startFenvedorConfigOperation(() => { setModel(); }, 
                    () => { genericOperationStart(); }, 
                    () => { genericOperationCleanup(); });

                return;
            }

            if (MC1Api.UpdateScoreboardModel(cboProductLine.Text, cboModelNumber.Text, RemoteConnection))
            {
                SetStatusMessage(false, "Model Sent");
            }
        }

        /// <summary>
        /// Local path: sends the name textbox contents as a device name packet over connection.
        /// </summary>
        private void setName()
        {
            connection.SendBytes(NetworkPackets.SetDeviceNamePacket(txtOtaSetName.Text));
        }

        /// <summary>
        /// Same choice as btnOtaSetModel_Click: a local operation when RemoteConnection is null,
        /// otherwise a remote request.
        /// </summary>
        private void btnOtaSetName_Click(object sender, EventArgs e)
        {
            if (RemoteConnection == null)
            {

                startFenvedorConfigOperation(() => { setName(); },
                    () => { genericOperationStart(); },
                    () => { genericOperationCleanup(); });
                
                return;
            }
            if (MC1Api.UpdateScoreboardName(txtOtaSetName.Text, RemoteConnection))
            {
                SetStatusMessage(false, "Board Name Sent");
            }
        }

        /// <summary>
        /// The text is parsed again here because this runs later as the body of the local
        /// operation, not within the click handler.
        /// </summary>
        private void setETNLength()
        {
            int size;
            

            if (!int.TryParse(txtETNUpdateLength.Text, out size))
            {
                return;
            }
            connection.SendBytes(NetworkPackets.SetEtnLength((uint)size));
            SetStatusMessage(false, "ETN length Set");
           
        }

        /// <summary>
        /// The length is checked up front so the local and remote paths both get a valid integer,
        /// and bad input only produces a status message.
        /// </summary>
        private void btnEtnLengthUpdate_Click(object sender, EventArgs e)
        {
            int size;
            if (!int.TryParse(txtETNUpdateLength.Text, out size))
            {
                SetStatusMessage(false, "ETN length Must Be A Number");
                return;
            }



            if (RemoteConnection == null)
            {
                startFenvedorConfigOperation(() => { setETNLength(); },
                    () => { genericOperationStart(); },
                    () => { genericOperationCleanup(); });

                return;
            }

            // The remote path sends the already parsed integer rather than the text.
            if (MC1Api.UpdateScoreboardEtnLength(size, RemoteConnection))
            {
                SetStatusMessage(false, "ETN length Sent");
            }


        }

        private void btnRemoteMonitoringNetworkCollect_Click(object sender, EventArgs e)
        {

        }

        
    }
}
