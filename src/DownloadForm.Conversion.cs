/*
 * Converts a connected device from one platform to another in three firmware downloads, driven by
 * a timer state machine. conversionStart sets conversionOperation to convertDevice and starts
 * conversionTimer at FIND_USB_CONNECTION. conversionTimerTick then finds the device over USB or by
 * trying serial ports, and in DEVICE_FOUND runs whatever conversionOperation holds. convertDevice
 * sends the conversion file, oldDownload sends the destination app file under the source ID, and
 * newDownload sends it again under the destination ID. fromPlatform, toPlatform, connection and
 * downloadThread carry state between stages, and conversionFinish ends the run.
 */
namespace IxreNo
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.IO.Ports;
    using System.Linq;
    using System.Windows.Forms;

    public partial class DownloadForm : Form
    {
        /// <summary>
        /// Maps each destination platform to the text box holding its app file path. The Text is
        /// read when a stage runs, so path edits made after init take effect. A platform missing
        /// from this map makes the lookups in the download stages throw KeyNotFoundException.
        /// </summary>
        private Dictionary<DeviceIDs, TextBox> deviceToAppCode;

        /// <summary>
        /// Must run after the designer has assigned the text box fields, because the map keeps the
        /// references it finds at call time.
        /// </summary>
        private void conversionTabInit()
        {

            this.deviceToAppCode = new Dictionary<DeviceIDs, TextBox>
            {
                {DeviceIDs.Radio, this.txtRadioFile},
                {DeviceIDs.Scoreboard, this.txtScoreboardFile},
                {DeviceIDs.Keyboard, this.txtKeyboardFile},
                {DeviceIDs.MiniHandheld3, this.txtMiniHandheld3File},
                {DeviceIDs.MiniHandheld, this.txtMiniHandheldFile},
                {DeviceIDs.STScoreboard, this.txtSTScoreboardFile},
                {DeviceIDs.STKeyboard, this.txtSTKeyboardFile},
                {DeviceIDs.STMHH, this.txtSTMHHFile},
                {DeviceIDs.STKeypadUSB, this.txtSTKeypadUSBFile}
            };
        }

        /// <summary>
        /// Entry point of a conversion: the first tick runs FIND_USB_CONNECTION, and once a device
        /// is reached, DEVICE_FOUND calls convertDevice.
        /// </summary>
        private void conversionStart()
        {
            this.conversionTimer.Enabled = true;
            this.conversionOperation = this.convertDevice;
            this.conversionConnectionState = CONNECTION_STATE.FIND_USB_CONNECTION;

            // The buttons stay disabled across all three stages; only conversionFinish turns them
            // back on.
            this.disableDownloadButtons();
        }

        private void btnConvert_Click(object sender, EventArgs e)
        {
            this.conversionStart();
        }

        /// <summary>
        /// Second stage, armed by convertDevice after the device resets. The state machine
        /// reconnects from the start before running oldDownload, and the buttons stay disabled.
        /// </summary>
        private void startOldDownload()
        {
            this.conversionOperation = this.oldDownload;
            this.conversionConnectionState = CONNECTION_STATE.FIND_USB_CONNECTION;
            this.conversionTimer.Enabled = true;
        }

        /// <summary>
        /// Third stage, armed by oldDownload; it follows the same reconnect path and then runs
        /// newDownload.
        /// </summary>
        private void startNewDownload()
        {
            this.conversionOperation = this.newDownload;
            this.conversionConnectionState = CONNECTION_STATE.FIND_USB_CONNECTION;
            this.conversionTimer.Enabled = true;
        }

        /// <summary>
        /// Reached on success (newDownload), on failure (an operation returning false) and when no
        /// device is found; with the timer off, no further ticks run.
        /// </summary>
        private void conversionFinish()
        {
            this.conversionTimer.Enabled = false;

            this.enableDownloadButtons();
        }

        /// <summary>
        /// Busy-waits one second at a time for ten seconds while pumping messages, so
        /// the form keeps repainting during the reset.
        /// </summary>
        private void deviceRestartTimeout()
        {
            this.SetStatusMessage(false, "Waiting for device to reset... ");
            Application.DoEvents();

            // Each pass of the outer loop waits until lastSecond is at least one whole second old,
            // so ten passes give roughly ten seconds.
            DateTime lastSecond = DateTime.Now;
            int timerCount = 10;

            while (timerCount > 0)
            {
                while (DateTime.Now.Subtract(lastSecond).Seconds < 1)
                {
                    Application.DoEvents();
                    // Sleeping 1 ms between DoEvents calls keeps the form responsive without
                    // spinning the CPU flat out.
                    System.Threading.Thread.Sleep(1);
                }

                lastSecond = DateTime.Now;
                timerCount--;
            }
        }

        private bool newDownload()
        {
            // make sure we are still connected
            this.connection.SendBytes(NetworkPackets.DeviceQueryPacket());
            byte[] buffer = this.connection.ReceiveDeviceQueryResponsePacket();
            byte connectedPlatformID = this.connection.ConnectedCodeBlock.PlatformID;

            if (this.firmwareStatus == FirmwareStatus.SingleBlock)
            {
                // we found a device that uses the December 2016 bootloader so we know the platform ID can be read from
                // the code block fields
                connectedPlatformID = this.connection.AvailableCodeBlocks.GetCodeBlockInfo(0).PlatformID;
            }

            // toPlatform was set by convertDevice in the first stage and is kept through the
            // reconnects, so this is the destination platform's app file.
            string appCodeFileName = this.deviceToAppCode[this.toPlatform].Text;

            uint firmwareSize = 0;
            byte[] firmware = FirmwareFiles.ReadFirmwareFileIntoCodeImage(appCodeFileName, ref firmwareSize, false);

            // Unlike oldDownload, which sends this same file under fromPlatform, this pass
            // addresses the device by the destination platform ID.
            this.connection.DeviceID = (byte)this.toPlatform;
            this.downloadOptions = new DownloadOptions(appCodeFileName, this.connection.BlockSize, this.downloadSettings, false);

            this.downloadThread = DownloadThread.create(this, this.downloadOptions, this.connection);

            // Relies on the enum ordering: any state greater than Idle counts as still busy, and
            // Idle or any lower value counts as finished.
            while (this.downloadThread.CurrentState > DownloadThread.DOWNLOAD_THREAD_CURRENT_STATE.Idle)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(1);
            }

            // Only Abort is treated as failure; any other finished state counts as success.
            if (this.downloadThread.CurrentState == DownloadThread.DOWNLOAD_THREAD_CURRENT_STATE.Abort)
            {
                this.SetStatusMessage(true, "Error downloading app file to new platform.");
                // Returning false makes the DEVICE_FOUND case call conversionFinish.
                return false;
            }
            else
            {
                this.SetStatusMessage(false, "Platform app file downloaded. Restarting device");
                this.deviceRestartTimeout();
            }

            this.SetStatusMessage(false, "Device Converted");
            // Needed here because DEVICE_FOUND only finishes on a false return; this stops the
            // timer and re-enables the buttons.
            this.conversionFinish();

            return true;
        }

        private bool oldDownload()
        {
            // make sure we are still connected
            this.connection.SendBytes(NetworkPackets.DeviceQueryPacket());
            byte[] buffer = this.connection.ReceiveDeviceQueryResponsePacket();
            byte connectedPlatformID = this.connection.ConnectedCodeBlock.PlatformID;

            if (this.firmwareStatus == FirmwareStatus.SingleBlock)
            {
                // we found a device that uses the December 2016 bootloader so we know the platform ID can be read from
                // the code block fields
                connectedPlatformID = this.connection.AvailableCodeBlocks.GetCodeBlockInfo(0).PlatformID;
            }

            string appCodeFileName = this.deviceToAppCode[this.toPlatform].Text;

            uint firmwareSize = 0;
            byte[] firmware = FirmwareFiles.ReadFirmwareFileIntoCodeImage(appCodeFileName, ref firmwareSize, false);

            // Uses the ID read in convertDevice, so the destination app file goes out while the
            // device is still addressed as its original platform.
            this.connection.DeviceID = (byte)this.fromPlatform;
            this.downloadOptions = new DownloadOptions(appCodeFileName, this.connection.BlockSize, this.downloadSettings, false);

            this.downloadThread = DownloadThread.create(this, this.downloadOptions, this.connection);

            while (this.downloadThread.CurrentState > DownloadThread.DOWNLOAD_THREAD_CURRENT_STATE.Idle)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(1);
            }

            if (this.downloadThread.CurrentState == DownloadThread.DOWNLOAD_THREAD_CURRENT_STATE.Abort)
            {
                this.SetStatusMessage(true, "Error downloading app file to old platform.");
                return false;
            }
            else
            {
                this.SetStatusMessage(false, "Platform app file downloaded. Restarting device");
                this.deviceRestartTimeout();
            }

            // Start New Download
            this.startNewDownload();
            // startNewDownload has already re-enabled the timer, and returning true keeps
            // DEVICE_FOUND from finishing, so the armed machine carries on.
            return true;
        }

        private bool convertDevice()
        {
            // make sure we are still connected
            this.connection.SendBytes(NetworkPackets.DeviceQueryPacket());
            byte[] buffer = this.connection.ReceiveDeviceQueryResponsePacket();
            byte connectedPlatformID = this.connection.ConnectedCodeBlock.PlatformID;

            if (this.firmwareStatus == FirmwareStatus.SingleBlock)
            {
                // we found a device that uses the December 2016 bootloader so we know the platform ID can be read from
                // the code block fields
                connectedPlatformID = this.connection.AvailableCodeBlocks.GetCodeBlockInfo(0).PlatformID;
            }

            // which device did we connect to and what is the destination device?
            this.fromPlatform = (DeviceIDs)connectedPlatformID;

            // conversionLookup gives the destination platform for the source platform, and
            // TryGetValue writes it straight into toPlatform. An unsupported source ends the run
            // through the false return.
            if (!conversionLookup.TryGetValue((DeviceIDs)connectedPlatformID, out this.toPlatform))
            {
                this.SetStatusMessage(true, "Device not supported for conversion.");
                return false;
            }

            // could we find the application file for the new platform?
            if (!File.Exists(this.deviceToAppCode[this.toPlatform].Text))
            {
                // devicePlatformLookup supplies the display name of the destination platform for
                // the message.
                this.SetStatusMessage(true, string.Format("Device app code(s) cannot found for {0}", devicePlatformLookup[this.toPlatform]));
                return false;
            }
            else
            {
                // could we find the conversion file for the connected device?
                string conversionFile = conversionFiles[(DeviceIDs)connectedPlatformID];
                // The path is relative to the process's current directory, so a mapped name N
                // resolves to conversion_files/N.
                string conversionFilePath = string.Format("conversion_files/{0}", conversionFile);

                if (!File.Exists(conversionFilePath))
                {
                    this.SetStatusMessage(true, "Conversion file could not be found. " + conversionFilePath);
                    return false;
                }

                // download the conversion file to the connected device
                uint conversionSize = 0;
                byte[] conversionImage = FirmwareFiles.ReadFirmwareFileIntoCodeImage(conversionFilePath, ref conversionSize, false);
                // The conversion file is sent under the ID the device reported for itself.
                this.connection.DeviceID = connectedPlatformID;
                this.downloadOptions = new DownloadOptions(conversionFilePath, this.connection.BlockSize, this.downloadSettings, false);
                this.downloadThread = DownloadThread.create(this, this.downloadOptions, this.connection);

                while (this.downloadThread.CurrentState > DownloadThread.DOWNLOAD_THREAD_CURRENT_STATE.Idle)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(1);
                }

                if (this.downloadThread.CurrentState == DownloadThread.DOWNLOAD_THREAD_CURRENT_STATE.Abort)
                {
                    this.SetStatusMessage(true, "Error downloading conversion file.");
                    return false;
                }
                else
                {
                    this.SetStatusMessage(false, "Conversion file downloaded. Restarting device");
                    // The device must restart before it can be reached again, so this wait comes
                    // before re-arming.
                    this.deviceRestartTimeout();
                }

                // Re-arms the timer at FIND_USB_CONNECTION with oldDownload as the operation;
                // returning true below keeps DEVICE_FOUND from finishing the run.
                this.startOldDownload();
            }

            return true;
        }

        private void conversionTimerTick(object sender, EventArgs e)
        {
            // Each tick runs one step. Steps that block or pump messages turn the timer off first
            // and turn it back on once the next state is set.
            switch (this.conversionConnectionState)
            {
                case CONNECTION_STATE.FIND_USB_CONNECTION:
                    // Kept off during the connect attempt and turned on again after the next state
                    // is chosen.
                    this.conversionTimer.Enabled = false;

                    // kill old connection
                    if (this.connection != null && this.connection.Settings.PortType == PortType.COM_PORT)
                    {
                        // Only a serial-port connection is dropped; a USB connection from an
                        // earlier stage is kept.
                        this.connection.Close();
                        this.connection = null;
                    }

                    // When the flag is already set from an earlier pass, no new connection is made
                    // and the existing one is used for DEVICE_FOUND.
                    if (!this.fenvedorDeviceDetected)
                    {
                        // create new serial port settings for the new device (not really needed)
                        this.serialPortSettings = new SerialPortSettings(new Guid(FENVEDOR_DEVICE_GUID_STRING));

                        // create a new serial port connection
                        this.connection = new SerialPortConnection(this, this.serialPortSettings);

                        // The result becomes the detection flag that later passes and stages test.
                        this.fenvedorDeviceDetected = this.connection.Connect(1000, true, false);

                        if (this.fenvedorDeviceDetected && this.connection != null && this.connection.IsConnected)
                        {
                            // fenvedor device found so save device path and register for device change notification events
                            this.fenvedorDevicePathName = this.connection.DevicePathName;
                            // Registering with this form's Handle lets device-change notifications
                            // for that path reach the form's window.
                            this.connection.TheDeviceManagement.RegisterForDeviceNotifications(this.fenvedorDevicePathName, this.Handle, this.serialPortSettings.DeviceGUID, ref this.deviceNotificationHandle);
                        }
                    }

                    if (this.fenvedorDeviceDetected)
                    {
                        this.SetStatusMessage(false, "Fenvedor device found on USB port");
                        this.conversionConnectionState = CONNECTION_STATE.DEVICE_FOUND;
                    }
                    else
                    {
                        // No USB device was found, so the search falls back to scanning serial
                        // ports.
                        this.conversionConnectionState = CONNECTION_STATE.DISCOVER_PORTS;
                    }
                    this.conversionTimer.Enabled = true;

                    break;

                case CONNECTION_STATE.DISCOVER_PORTS:
                    // kill old connection
                    if (this.connection != null)
                    {
                        this.connection.Close();
                        this.connection = null;
                    }

                    this.serialPortSettings = new SerialPortSettings();

                    this.SetStatusMessage(false, "Finding available comm ports...");

                    this.availableCommPorts = SerialPort.GetPortNames();
                    this.commPortIndex = 0;

                    // The timer is still on in this case, so the next tick reaches
                    // DEVICE_NOT_FOUND and calls conversionFinish.
                    if (this.availableCommPorts.Length == 0)
                    {
                        // no ports found
                        this.conversionConnectionState = CONNECTION_STATE.DEVICE_NOT_FOUND;
                        this.SetStatusMessage(true, "No Fenvedor device found");
                        return;
                    }

                    // Starts the scan at the port saved from the last successful connection. For
                    // example, ports COM1, COM3 and COM4 with COM3 saved give index 1; a saved
                    // name that is not in the list leaves the index past the end, and it is reset
                    // to 0.
                    while (this.commPortIndex <= this.availableCommPorts.GetUpperBound(0) && this.availableCommPorts[this.commPortIndex] != IxreNo.Properties.Settings.Default.CommPort)
                        this.commPortIndex++;

                    // if no port found, start at beginning
                    if (this.commPortIndex > this.availableCommPorts.GetUpperBound(0))
                        this.commPortIndex = 0;

                    this.conversionConnectionState = CONNECTION_STATE.FIND_NEXT_PORT;
                    break;

                case CONNECTION_STATE.FIND_NEXT_PORT:
                    // Failed ports are overwritten with an empty string, so reaching one means the
                    // scan has wrapped round to a port already tried.
                    if (this.availableCommPorts[this.commPortIndex] == "")
                    {
                        // assume we have tried all possible ports
                        this.conversionConnectionState = CONNECTION_STATE.DEVICE_NOT_FOUND;
                        this.conversionTimer.Interval = 100;
                    }
                    else
                    {
                        // report that we are checking the next port
                        this.SetStatusMessage(false, "Checking " + this.availableCommPorts[this.commPortIndex]);

                        // continue with attempting to connect
                        this.conversionConnectionState = CONNECTION_STATE.CHECK_PORT;
                    }

                    break;

                case CONNECTION_STATE.CHECK_PORT:
                    // disable the timer as it is needed only for the port timeout duration
                    this.conversionTimer.Enabled = false;

                    this.serialPortSettings.portName = this.availableCommPorts[this.commPortIndex];

                    // attempt to connect to the port.  This attempt is not confirmed with a response
                    if (this.EstablishConnection(true, false) && (this.connection.IsConnected))
                    {
                        // Saving the working port makes the next DISCOVER_PORTS scan start with
                        // it.
                        IxreNo.Properties.Settings.Default.CommPort = this.serialPortSettings.portName;
                        IxreNo.Properties.Settings.Default.Save();

                        // established connection
                        this.conversionConnectionState = CONNECTION_STATE.DEVICE_FOUND;

                        // signal immediately
                        this.conversionTimer.Interval = 100;
                        this.conversionTimer.Enabled = true;
                    }
                    else
                    {
                        this.availableCommPorts[this.commPortIndex] = "";
                        // Continuing the example: COM3 fails and becomes empty, giving index 2.
                        // COM4 fails, giving index (2+1)%3 = 0. COM1 fails, giving index 1, which
                        // is empty, so FIND_NEXT_PORT reports that no device was found.
                        this.commPortIndex = (this.commPortIndex + 1) % (this.availableCommPorts.GetUpperBound(0) + 1);
                        this.conversionConnectionState = CONNECTION_STATE.FIND_NEXT_PORT;

                        // The next port is checked after SIMULATION_TIMER_INTERVAL.
                        this.conversionTimer.Interval = SIMULATION_TIMER_INTERVAL;
                        this.conversionTimer.Enabled = true;
                    }

                    break;

                case CONNECTION_STATE.DEVICE_FOUND:
                    // Turned off because the operations pump messages with DoEvents; an enabled
                    // timer would re-enter this switch mid-download.
                    this.conversionTimer.Enabled = false;

                    // if an operation failed, then finish up
                    if (this.conversionOperation() == false)
                    {
                        // On true, the operation has already either re-armed the timer for the
                        // next stage or finished the run itself.
                        this.conversionFinish();
                    }

                    break;

                case CONNECTION_STATE.DEVICE_NOT_FOUND:
                    this.conversionFinish();
                    break;
            }
        }
    }
}
