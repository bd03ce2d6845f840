/*
 * Drives the form's serial-link work with a handheld device: three timer-driven state machines
 * find the device, first over USB by device GUID and then by scanning COM ports, before running a
 * full download, finishing one, or running a read or write of the handheld's settings. The shared
 * fields connection, serialPortSettings, availableCommPorts and commPortIndex hold the link and
 * the scan position between timer ticks, so only one of these sequences should be active at a
 * time. For the handheld, a button handler first stores the operation in mhhOperation and then
 * calls mhhStartExchange, and the configure timer runs that operation once a device is found. The
 * remaining methods build the config, name and serial-number packets and keep the radio-button
 * choices and the saved settings in step.
 */
using MQTTnet;
using MQTTnet.Client;
using System;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using static IxreNo.NetworkPackets;
namespace IxreNo
{
	public partial class DownloadForm : System.Windows.Forms.Form, IStatusListener
    {
		/// <summary>
		/// Reads replies until one answers lastCommand, then maps its status byte at index 7 to
		/// true or to a shown error message. On success it stores byte 8 in lastBlockReceived,
		/// which SendWriteNetworkBlockQuery adds one to for the next block number. Any other status
		/// value, an empty read or an exception gives false.
		/// </summary>
		private bool GetNetworkResponse(byte lastCommand)
		{
			bool retVal = false;
			try
			{

				// skip command packets send to Network Bridge (source and destination = 0)
				byte[] whatIReceived = connection.ReceivePacket(10);
				// Keep reading until a packet has the full 10-byte length, has 0 and 0xff
				// at bytes 4 and 5, echoes lastCommand at byte 6 and passes the checksum. An empty
				// array ends the loop, and other traffic on the link is dropped.
				while (whatIReceived.Length != 0 &&
					   (whatIReceived.Length != 10 ||
						whatIReceived[4] != 0 ||
						whatIReceived[5] != 0xff ||
						whatIReceived[6] != lastCommand ||
						NetworkPackets.CheckSumOK(whatIReceived) == false))
				{
					whatIReceived = connection.ReceivePacket(10);
				}					
			
				// Checks the same fields again because an empty array also ends the loop, and adds
				// a test that byte 0 is 0xf6, which the loop does not check. A well-formed reply
				// with another first byte is therefore dropped without a message.
				if (whatIReceived.Length != 0 &&
					NetworkPackets.CheckSumOK(whatIReceived) &&
					whatIReceived[0] == 0xf6 &&
					whatIReceived[4] == 0 &&
					whatIReceived[5] == 0xff &&
					whatIReceived[6] == lastCommand)
				{
					// A status of 0 means success. An error code without its own case falls
					// through to default and shows no message, so the caller sees only false.
					switch (whatIReceived[7])
					{
						case 0:
							lastBlockReceived = (uint) whatIReceived[8];
							retVal = true;
							break;
						case (byte)NETWORK_CONFIGURE_ERRORS.FILE_OPEN_ERROR:
							LoaderApplication.ShowMessage("File Open Error");
							break;
						case (byte)NETWORK_CONFIGURE_ERRORS.FILE_READ_WRITE_ERROR:
							LoaderApplication.ShowMessage("File Read/Write Error");
							break;
						case (byte)NETWORK_CONFIGURE_ERRORS.COMMAND_SEQUENCE_ERROR:
							LoaderApplication.ShowMessage("Command Sequence Error");
							break;
						default:
							break;
					}
				}
			}
			catch (Exception ex)
			{
				LoaderApplication.ShowExceptionMessage(ex);
			}
		
			return retVal;
		}

        /// <summary>
        /// Sends the opening packet of a network-image write, built from the total image length and
        /// the first block.
        /// </summary>
        private bool SendWriteNetworkStartQuery(Block firstBlock) 
		{
			byte[] packetToSend = WriteNetworkStartQueryPacket(
				(uint) this.networkImage.Length,
				firstBlock);

			try
			{
				connection.SendBytes(packetToSend);
			}
			catch (Exception ex)
			{
				LoaderApplication.ShowExceptionMessage(ex);
			}
		
			// True is returned whether or not SendBytes threw, so the caller cannot learn of a
			// failed send from this result; a failure is only shown through ShowExceptionMessage.
			return true;
		}

		/// <summary>
		/// Sends the next block, numbered one past the block the device last confirmed in
		/// GetNetworkResponse. The number comes from the device's reply, not from a local counter,
		/// so after a reply of block 5 the next packet carries block 6.
		/// </summary>
		private bool SendWriteNetworkBlockQuery(Block nextBlock)
        {
			byte[] packetToSend = WriteNetworkBlockQueryPacket(
				lastBlockReceived + 1,
				nextBlock);

			try
			{
				connection.SendBytes(packetToSend);
			}
			catch (Exception ex)
			{
				LoaderApplication.ShowExceptionMessage(ex);
			}

			return true;
		}

        /// <summary>
        /// Each tick runs one step of the download-all connection search, and each state sets the
        /// state for the next tick. The sequence is FIND_USB_CONNECTION, then DISCOVER_PORTS,
        /// FIND_NEXT_PORT and CHECK_PORT, and it ends in DEVICE_FOUND or DEVICE_NOT_FOUND.
        /// </summary>
        private void timerDownloadAllConnection_Tick(object sender, System.EventArgs e)
        {
			switch (downloadAllConnectionState)
			{
				case CONNECTION_STATE.FIND_USB_CONNECTION:
					// The timer is stopped while the blocking Connect call runs so that no tick
					// re-enters this state, and it is started again at the end of the case.
					timerDownloadAllConnection.Enabled = false;
					// A COM-port link left from an earlier search is dropped, so the USB lookup is
					// tried again from the start.
					if (connection != null && connection.Settings.PortType == PortType.COM_PORT)
					{
						connection.Close();
						connection = null;
						fenvedorDeviceDetected = false;
					}

					// If a USB device is still known to be present, the new connect is skipped and
					// the state goes straight to DEVICE_FOUND.
					if (fenvedorDeviceDetected == false)
					{
						serialPortSettings = new SerialPortSettings(new Guid(FENVEDOR_DEVICE_GUID_STRING));
						connection = new SerialPortConnection(this, serialPortSettings);
						fenvedorDeviceDetected = connection.Connect(1000, true, false);
						if (fenvedorDeviceDetected && connection != null && connection.IsConnected)
						{
							fenvedorDevicePathName = connection.DevicePathName;
							// Registers the form's window handle for device notifications on this
							// path, so later arrival or removal of the device can reach the form.
							connection.TheDeviceManagement.RegisterForDeviceNotifications(
								fenvedorDevicePathName, Handle, serialPortSettings.DeviceGUID, ref deviceNotificationHandle);				
						}
					}
					downloadAllConnectionState = fenvedorDeviceDetected ?
						CONNECTION_STATE.DEVICE_FOUND : CONNECTION_STATE.DISCOVER_PORTS;
					timerDownloadAllConnection.Enabled = true;
					break;
				// Starts a COM-port scan with fresh default settings. The scan begins at the port
				// saved in settings, or at index 0 if that port is not in the current list.
				case CONNECTION_STATE.DISCOVER_PORTS:
					if (connection != null)
					{
						connection.Close();
						connection = null;
					}
					serialPortSettings = new SerialPortSettings();
					OnStatus(STATUS_FIELD.PROGRESS_BAR,
							false,
							"",
							0,
							0);
					SetStatusMessage(false, "Finding available comm ports...");
					availableCommPorts = System.IO.Ports.SerialPort.GetPortNames();
					commPortIndex = 0;
					if (availableCommPorts.Length == 0)
					{
						downloadAllConnectionState = CONNECTION_STATE.DEVICE_NOT_FOUND;
						SetStatusMessage(true, "No Fenvedor device found");
					}
					else
					{
						// find index of next available port
						while (commPortIndex <= availableCommPorts.GetUpperBound(0) &&
							availableCommPorts[commPortIndex] != Properties.Settings.Default.CommPort)
						{
							commPortIndex++;
						}
						// The search ran past the last entry, so the saved port is absent and the
						// scan begins at the first port.
						if (commPortIndex > availableCommPorts.GetUpperBound(0))
						{
							commPortIndex = 0;
						}
						downloadAllConnectionState = CONNECTION_STATE.FIND_NEXT_PORT;
					}
					break;
				case CONNECTION_STATE.FIND_NEXT_PORT:
					// Failed ports are blanked in CHECK_PORT and the index moves on cyclically, so
					// reaching a blank entry means every port has been tried. With COM1, COM3 and
					// COM4 and COM3 saved, the index goes from 1 to 2 to 0, then to (0+1)%3 = 1,
					// which is blank, so the state becomes DEVICE_NOT_FOUND.
					if (availableCommPorts[commPortIndex] == "")
					{
						downloadAllConnectionState = CONNECTION_STATE.DEVICE_NOT_FOUND;
						timerDownloadAllConnection.Interval = 100;
					}
					else
					{
						SetStatusMessage(false, "Checking " + availableCommPorts[commPortIndex]);
						downloadAllConnectionState = CONNECTION_STATE.CHECK_PORT;
					}
					break;
				case CONNECTION_STATE.CHECK_PORT:
					// The timer stays off while EstablishConnection runs, so a slow open cannot be
					// overlapped by another tick.
					timerDownloadAllConnection.Enabled = false;
					serialPortSettings.portName = availableCommPorts[commPortIndex];
					if (EstablishConnection(true, false) && connection.IsConnected)
					{
						// The working port is saved, so the next scan starts with it.
						Properties.Settings.Default.CommPort = serialPortSettings.portName;
						Properties.Settings.Default.Save();
						downloadAllConnectionState = CONNECTION_STATE.DEVICE_FOUND;
						timerDownloadAllConnection.Interval = 100;
						timerDownloadAllConnection.Enabled = true;
					}
					else
					{
						// The failed entry is blanked before the index moves on; FIND_NEXT_PORT
						// later uses the blank to tell that the scan has wrapped around.
						availableCommPorts[commPortIndex] = "";
						// The index moves on and wraps at the end of the list. With three ports,
						// index 2 becomes (2+1)%3 = 0.
						commPortIndex = (commPortIndex + 1) % (1 + availableCommPorts.GetUpperBound(0));
						downloadAllConnectionState = CONNECTION_STATE.FIND_NEXT_PORT;
						timerDownloadAllConnection.Interval = SIMULATION_TIMER_INTERVAL;
						timerDownloadAllConnection.Enabled = true;
					}
					break;
				// Once a device is found, the timer is stopped and the download itself starts.
				case CONNECTION_STATE.DEVICE_FOUND:
					timerDownloadAllConnection.Enabled = false;
					this.DownloadAll();
					break;
				// Ends the search and gives the download buttons back to the user.
				case CONNECTION_STATE.DEVICE_NOT_FOUND:
					this.timerDownloadAllConnection.Enabled = false;
					this.btnStartFirmwareDownload.Enabled = true;
					this.btnDownloadAllFirmware.Enabled = true;
					break;
				default:
					break;
			}
		}

        /// <summary>
        /// Runs the same search states as the download-all timer, using its own state field and
        /// timer, and ends in FinishDownloadAll instead of DownloadAll.
        /// </summary>
        private void timerDownloadAllReconnection_Tick(object sender, System.EventArgs e)
        {
			switch (downloadAllReconnectionState)
			{
				case CONNECTION_STATE.FIND_USB_CONNECTION:
					timerDownloadAllReconnection.Enabled = false;
					if (connection != null && connection.Settings.PortType == PortType.COM_PORT)
					{
						connection.Close();
						connection = null;
						fenvedorDeviceDetected = false;
					}

					if (fenvedorDeviceDetected == false)
					{
						serialPortSettings = new SerialPortSettings(new Guid(FENVEDOR_DEVICE_GUID_STRING));
						connection = new SerialPortConnection(this, serialPortSettings);
						fenvedorDeviceDetected = connection.Connect(1000, true, false);
						if (fenvedorDeviceDetected && connection != null && connection.IsConnected)
						{
							fenvedorDevicePathName = connection.DevicePathName;
							connection.TheDeviceManagement.RegisterForDeviceNotifications(
								fenvedorDevicePathName, Handle, serialPortSettings.DeviceGUID, ref deviceNotificationHandle);				
						}
					}
					downloadAllReconnectionState = fenvedorDeviceDetected ?
						CONNECTION_STATE.DEVICE_FOUND : CONNECTION_STATE.DISCOVER_PORTS;
					timerDownloadAllReconnection.Enabled = true;
					break;
				case CONNECTION_STATE.DISCOVER_PORTS:
					if (connection != null)
					{
						connection.Close();
						connection = null;
					}
					serialPortSettings = new SerialPortSettings();
					OnStatus(STATUS_FIELD.PROGRESS_BAR,
							false,
							"",
							0,
							0);
					SetStatusMessage(false, "Finding available comm ports...");
					availableCommPorts = System.IO.Ports.SerialPort.GetPortNames();
					commPortIndex = 0;
					if (availableCommPorts.Length == 0)
					{
						downloadAllReconnectionState = CONNECTION_STATE.DEVICE_NOT_FOUND;
						SetStatusMessage(true, "No Fenvedor device found");
					}
					else
					{
						// find index of next available port
						while (commPortIndex <= availableCommPorts.GetUpperBound(0) &&
							availableCommPorts[commPortIndex] != Properties.Settings.Default.CommPort)
						{
							commPortIndex++;
						}
						if (commPortIndex > availableCommPorts.GetUpperBound(0))
						{
							commPortIndex = 0;
						}
						downloadAllReconnectionState = CONNECTION_STATE.FIND_NEXT_PORT;
					}
					break;
				case CONNECTION_STATE.FIND_NEXT_PORT:
					if (availableCommPorts[commPortIndex] == "")
					{
						downloadAllReconnectionState = CONNECTION_STATE.DEVICE_NOT_FOUND;
						timerDownloadAllReconnection.Interval = 100;
					}
					else
					{
						SetStatusMessage(false, "Checking " + availableCommPorts[commPortIndex]);
						downloadAllReconnectionState = CONNECTION_STATE.CHECK_PORT;
					}
					break;
				case CONNECTION_STATE.CHECK_PORT:
					timerDownloadAllReconnection.Enabled = false;
					serialPortSettings.portName = availableCommPorts[commPortIndex];
					if (EstablishConnection(true, false) && connection.IsConnected)
					{
						Properties.Settings.Default.CommPort = serialPortSettings.portName;
						Properties.Settings.Default.Save();
						downloadAllReconnectionState = CONNECTION_STATE.DEVICE_FOUND;
						timerDownloadAllReconnection.Interval = 100;
						timerDownloadAllReconnection.Enabled = true;
					}
					else
					{
						availableCommPorts[commPortIndex] = "";
						commPortIndex = (commPortIndex + 1) % (1 + availableCommPorts.GetUpperBound(0));
						downloadAllReconnectionState = CONNECTION_STATE.FIND_NEXT_PORT;
						// A failed port is followed by a fixed 500 ms wait here, where the other
						// two searches use SIMULATION_TIMER_INTERVAL.
						timerDownloadAllReconnection.Interval = 500;
						timerDownloadAllReconnection.Enabled = true;
					}
					break;
				case CONNECTION_STATE.DEVICE_FOUND:
					timerDownloadAllReconnection.Enabled = false;
					this.FinishDownloadAll();
					break;
				case CONNECTION_STATE.DEVICE_NOT_FOUND:
					enableDownloadButtons();
					break;
				default:
					break;
			}
		}

        /// <summary>
        /// Runs the same device search for a handheld exchange. Once a device is found, it runs the
        /// operation stored in mhhOperation and then mhhEndExchange, which enables the buttons
        /// again.
        /// </summary>
        private void timerConfigureMHHConnection_Tick(object sender, System.EventArgs e)
        {
			switch (configureMHHConnectionState)
			{
				case CONNECTION_STATE.FIND_USB_CONNECTION:
					timerConfigureMHHConnection.Enabled = false;
					if (connection != null && connection.Settings.PortType == PortType.COM_PORT)
					{
						connection.Close();
						connection = null;
						fenvedorDeviceDetected = false;
					}

					if (fenvedorDeviceDetected == false)
					{
						serialPortSettings = new SerialPortSettings(new Guid(FENVEDOR_DEVICE_GUID_STRING));
						connection = new SerialPortConnection(this, serialPortSettings);
						fenvedorDeviceDetected = connection.Connect(1000, true, false);
						if (fenvedorDeviceDetected && connection != null && connection.IsConnected)
						{
							fenvedorDevicePathName = connection.DevicePathName;
							connection.TheDeviceManagement.RegisterForDeviceNotifications(
								fenvedorDevicePathName, Handle, serialPortSettings.DeviceGUID, ref deviceNotificationHandle);				
						}
					}
					configureMHHConnectionState = fenvedorDeviceDetected ?
						CONNECTION_STATE.DEVICE_FOUND : CONNECTION_STATE.DISCOVER_PORTS;
					timerConfigureMHHConnection.Enabled = true;
					break;
				// Unlike the download searches, this state does not reset the progress bar.
				case CONNECTION_STATE.DISCOVER_PORTS:
					if (connection != null)
					{
						connection.Close();
						connection = null;
					}
					serialPortSettings = new SerialPortSettings();
					SetStatusMessage(false, "Finding available comm ports...");
					availableCommPorts = System.IO.Ports.SerialPort.GetPortNames();
					commPortIndex = 0;
					if (availableCommPorts.Length == 0)
					{
						configureMHHConnectionState = CONNECTION_STATE.DEVICE_NOT_FOUND;
						SetStatusMessage(true, "No Fenvedor device found");
					}
					else
					{
						// find index of next available port
						while (commPortIndex <= availableCommPorts.GetUpperBound(0) &&
							availableCommPorts[commPortIndex] != Properties.Settings.Default.CommPort)
						{
							commPortIndex++;
						}
						if (commPortIndex > availableCommPorts.GetUpperBound(0))
						{
							commPortIndex = 0;
						}
						configureMHHConnectionState = CONNECTION_STATE.FIND_NEXT_PORT;
					}
					break;
				case CONNECTION_STATE.FIND_NEXT_PORT:
					if (availableCommPorts[commPortIndex] == "")
					{
						configureMHHConnectionState = CONNECTION_STATE.DEVICE_NOT_FOUND;
						timerConfigureMHHConnection.Interval = 100;
					}
					else
					{
						SetStatusMessage(false, "Checking " + availableCommPorts[commPortIndex]);
						configureMHHConnectionState = CONNECTION_STATE.CHECK_PORT;
					}
					break;
				case CONNECTION_STATE.CHECK_PORT:
					timerConfigureMHHConnection.Enabled = false;
					serialPortSettings.portName = availableCommPorts[commPortIndex];
                    if (connection == null)
						configureMHHConnectionState = CONNECTION_STATE.DEVICE_NOT_FOUND;
                    if (EstablishConnection(true, false) && connection.IsConnected)
                    {
                        Properties.Settings.Default.CommPort = serialPortSettings.portName;
						Properties.Settings.Default.Save();
						configureMHHConnectionState = CONNECTION_STATE.DEVICE_FOUND;
						timerConfigureMHHConnection.Interval = 100;
						timerConfigureMHHConnection.Enabled = true;
					}
					else
					{
						availableCommPorts[commPortIndex] = "";
						commPortIndex = (commPortIndex + 1) % (1 + availableCommPorts.GetUpperBound(0));
						configureMHHConnectionState = CONNECTION_STATE.FIND_NEXT_PORT;
						timerConfigureMHHConnection.Interval = SIMULATION_TIMER_INTERVAL;
						timerConfigureMHHConnection.Enabled = true;
					}
					break;
				case CONNECTION_STATE.DEVICE_FOUND:
					timerConfigureMHHConnection.Enabled = false;
                    if (connection == null)
						configureMHHConnectionState = CONNECTION_STATE.DEVICE_NOT_FOUND;
                    // mhhOperation must have been set by a button handler before mhhStartExchange
                    // started this timer.
                    mhhOperation();
                    mhhEndExchange();
					break;
				case CONNECTION_STATE.DEVICE_NOT_FOUND:
					timerConfigureMHHConnection.Enabled = false;
					if (connection != null) connection.Close();
					connection = null;
					mhhEndExchange();
					break;
				default:
					break;
			}
		}

        /// <summary>
        /// Reads the handheld's role, game and function, shows them on the radio buttons, then
        /// reads the device name into txtMHHName.
        /// </summary>
        private void readMHHConfigs()
        {
            byte[] r = GetMHHConfigInfo();
            int retries = 0;
            // Makes up to four config queries in all, each with a 100 ms wait, and stops at the
            // first reply that is not empty.
            while (r.Length == 0 && retries < 3)
            {
                r = GetMHHConfigInfo();
                retries++;
            }
            // Bytes 11 to 13 are read below, so the reply needs at least 14 bytes.
            if (r.Length > 13)
            {
                int offset = 11;
                displayConfiguration(r[offset],
                    r[offset + 1],
                    r[offset + 2]);
                retries = 0;
                // Waits 100 ms before the name query, then makes up to five queries in all.
                Thread.Sleep(100);
                byte[] name = GetDeviceQueryInfo();
                while (name.Length == 0 && retries < 4)
                {
                    name = GetDeviceQueryInfo();
                    retries++;
                }
                if (name.Length > 1)
                {
                    int offset2 = 16;
                    // Byte 1 is taken as the reply length, so end starts at its last index.
                    // Trailing zero bytes are then trimmed back toward index 16.
                    int end = name[1] - 1;              // 16 is the start string position
                    while (name[end] == 0 && end > offset2)
                        end--;
                    // With name[1] = 30 and zeros at indexes 25 to 29, end stops at 24, and the
                    // nine bytes from 16 to 24 are decoded as UTF-8.
                    string nameString = System.Text.Encoding.UTF8.GetString(name, offset2, end - offset2 + 1);
                    txtMHHName.Text = nameString;
                    SetStatusMessage(false, "Configuration read");
                }
                else
                {
                    SetStatusMessage(true, "Name read error");
                }

            }
            else
            {
                SetStatusMessage(true, "Configuration read error");
            }
            btnReadConfiguration.Focus();
        }

        /// <summary>
        /// Sends the role, game and function chosen on the form, then the name in txtMHHName. The
        /// game and function IDs come from lookup arrays indexed by the saved radio-button
        /// positions.
        /// </summary>
        private void writeMHHConfigs()
        {
            // Baseball PC is sent with a function byte of 1. displayConfiguration reads a baseball
            // master with function 1 back as the Baseball PC button, at index 6.
            if (rdoMaster.Checked && rdoBBPC.Checked)
                SendSetConfigCommand(rdoMaster.Checked ? (byte)1 : (byte)0, (byte)masterGameIDsArray[Properties.Settings.Default.GameSelection], 1);
            else
                SendSetConfigCommand(rdoMaster.Checked ? (byte)1 : (byte)0, (byte)masterGameIDsArray[Properties.Settings.Default.GameSelection], (byte)slaveFunctionIDsArray[Properties.Settings.Default.FunctionSelection]);

            SendSetDeviceNameCommand(txtMHHName.Text);
            SetStatusMessage(false, "Configuration command sent");
            btnConfigure.Focus();
        }

        /// <summary>
        /// The result is true whether or not SendBytes threw. A failure shows only the
        /// "Configuration Failed" message.
        /// </summary>
        private bool SendSetConfigCommand(byte masterOrSlave, byte masterGame, byte slaveFunction)
        {
            byte[] packetToSend = SetConfigPacket(masterOrSlave, masterGame, slaveFunction);

            try
            {
                connection.SendBytes(packetToSend);
            }
            catch (Exception)
            {
                LoaderApplication.ShowMessage("Configuration Failed");
            }

            return true;
        }

        /// <summary>
        /// Sends the config query, waits 100 ms for the device, then reads the reply. The reply
        /// array is empty when nothing usable arrived, and readMHHConfigs retries on that.
        /// </summary>
        public byte[] GetMHHConfigInfo()
        {
            this.connection.SendBytes(GetConfigQueryPacket());
            Thread.Sleep(100);
            return this.connection.ReceiveGetConfigResponsePacket();
        }

        /// <summary>
        /// Works like GetMHHConfigInfo, but for the device query whose reply holds the name.
        /// </summary>
        public byte[] GetDeviceQueryInfo()
        {
            this.connection.SendBytes(DeviceQueryPacket());
            Thread.Sleep(100);
            return this.connection.ReceiveDeviceQueryResponsePacket();
        }

        /// <summary>
        /// The order of these arrays sets the indexes saved as GameSelection and FunctionSelection,
        /// so a saved value outside 0 to 7 or 0 to 2 would throw here. The Baseball PC button is at
        /// index 6 and the Gas Sign button at index 7.
        /// </summary>
        public void InitializeMHHMasterSlave()
        {
            rdoGameSelection = new RadioButton[] { rdoBaseball, rdoBasketball, rdoFootball, rdoSoccer, rdoHockey, rdoShotMaster, rdoBBPC, rdoGasSign };
            rdoFunctionSelection = new RadioButton[] { rdoShotClock, rdoPlayClock, rdoGameClock };
            this.rdoGameSelection[Properties.Settings.Default.GameSelection].Checked = true;
            this.rdoFunctionSelection[Properties.Settings.Default.FunctionSelection].Checked = true;
            if (Properties.Settings.Default.MHHMasterChecked == true)
                this.rdoMaster.Checked = true;
            else
                this.rdoSlave.Checked = true;
            ConfigureMHHName();
        }

        /// <summary>
        /// Builds the default name from the role and the checked game or function. If none is
        /// checked, the name is just "Master " or "Slave ".
        /// </summary>
        private void ConfigureMHHName()
        {
            String prefix = "";
            prefix = rdoMaster.Checked ? "Master " : "Slave ";

            if (rdoMaster.Checked)
            {
                if (rdoBaseball.Checked)
                    prefix += "Baseball";
                else if (rdoBBPC.Checked)
                    prefix += "Baseball PC";
                else if (rdoBasketball.Checked)
                    prefix += "Basketball";
                else if (rdoFootball.Checked)
                    prefix += "Football";
                else if (rdoSoccer.Checked)
                    prefix += "Soccer";
                else if (rdoHockey.Checked)
                    prefix += "Hockey";
                else if (rdoShotMaster.Checked)
                    prefix += "Shot Clock";
                else if (rdoGasSign.Checked)
                    prefix += "Gas Sign"; 
            }
            else
            {
                if (rdoShotClock.Checked)
                    prefix += "Shot Clock Ctl";
                else if (rdoPlayClock.Checked)
                    prefix += "Play Clock Ctl";
                else if (rdoGameClock.Checked)
                    prefix += "Game Clock Ctl";
            }

            // This runs only from the Click handlers, so the radio changes made by
            // displayConfiguration do not overwrite a name read from the device.
            txtMHHName.Text = prefix;
        }

        /// <summary>
        /// Sets the radio buttons from a config reply: a role byte of 0 selects the slave function,
        /// and any other value selects the master game. Unknown codes leave the current game or
        /// function selection as it is.
        /// </summary>
        private void displayConfiguration(byte masterSlave, byte masterGame, byte slaveFunction)
        {
            if (masterSlave == 0)
            {
                rdoMaster.Checked = false;
                rdoSlave.Checked = true;
                switch (slaveFunction)
                {
                    case 0:
                        rdoFunctionSelection[0].Checked = true;
                        break;
                    case 1:
                        rdoFunctionSelection[1].Checked = true;
                        break;
                    case 2:
                        rdoFunctionSelection[2].Checked = true;
                        break;
                }
            }
            else
            {
                rdoMaster.Checked = true;
                rdoSlave.Checked = false;
                switch (masterGame)
                {
                    case (byte)MHH_MASTER_GAME_IDS.BASEBALL:
                        // A baseball master with function 1 is shown as Baseball PC, to match what
                        // writeMHHConfigs sends.
                        if (slaveFunction == 1)
                            rdoGameSelection[6].Checked = true;
                        else
                            rdoGameSelection[0].Checked = true;
                        break;
                    case (byte)MHH_MASTER_GAME_IDS.BASKETBALL:
                        rdoGameSelection[1].Checked = true;
                        break;
                    case (byte)MHH_MASTER_GAME_IDS.FOOTBALL:
                        rdoGameSelection[2].Checked = true;
                        break;
                    case (byte)MHH_MASTER_GAME_IDS.SOCCER:
                        rdoGameSelection[3].Checked = true;
                        break;
                    case (byte)MHH_MASTER_GAME_IDS.HOCKEY:
                        rdoGameSelection[4].Checked = true;
                        break;
                    case (byte)MHH_MASTER_GAME_IDS.SHOT_CLOCK:
                        rdoGameSelection[5].Checked = true;
                        break;
					case (byte)MHH_MASTER_GAME_IDS.GAS_SIGN:
                        rdoGameSelection[7].Checked = true;
                        break;

                    case (byte)MHH_MASTER_GAME_IDS.BASEBALL_PC:
                        rdoGameSelection[6].Checked = true;
                        break;
                    case 2:
                    case 3:
                    case 4:
                    case 6:
                        // unused games.  never get selected
                        break;
                }
            }
        }
        private void rdoMaster_Click(object sender, System.EventArgs e)
        {
            ConfigureMHHName();
        }

        /// <summary>
        /// Makes master and slave exclusive, saves the role, and enables only the group of choices
        /// that goes with it.
        /// </summary>
        private void rdoMaster_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rdoMaster.Checked)
            {
                rdoSlave.Checked = false;
                Properties.Settings.Default.MHHMasterChecked = true;
                Properties.Settings.Default.Save();
                grpMasterGames.Enabled = true;
                grpSlaveFunctions.Enabled = false;
            }
        }
        private void rdoSlave_Click(object sender, System.EventArgs e)
        {
            ConfigureMHHName();
        }

        private void rdoSlave_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rdoSlave.Checked)
            {
                rdoMaster.Checked = false;
                Properties.Settings.Default.MHHMasterChecked = false;
                Properties.Settings.Default.Save();
                grpSlaveFunctions.Enabled = true;
                grpMasterGames.Enabled = false;
            }       
        }

        private void rdoGame_Click(object sender, System.EventArgs e)
        {
            ConfigureMHHName();
        }

        /// <summary>
        /// Saves the index of the checked game button. The loop bound of 8 matches the length of
        /// rdoGameSelection. If no button is checked, nothing is saved.
        /// </summary>
        private void rdoGame_CheckedChanged(object sender, System.EventArgs e)
        {
            for (int i = 0; i < 8; i++)
            {
                if (rdoGameSelection[i].Checked)
                {
                    Properties.Settings.Default.GameSelection = i;
                    Properties.Settings.Default.Save();
                    return;
                }
            }
        }

        private void rdoFunction_Click(object sender, System.EventArgs e)
        {
            ConfigureMHHName();
        }

        /// <summary>
        /// Saves the index of the checked function button among the three in rdoFunctionSelection.
        /// </summary>
        private void rdoFunction_CheckedChanged(object sender, System.EventArgs e)
        {
            for (int i = 0; i < 3; i++)
            {
                if (rdoFunctionSelection[i].Checked)
                {
                    Properties.Settings.Default.FunctionSelection = i;
                    Properties.Settings.Default.Save();
                    return;
                }
            }
        }

        /// <summary>
        /// Resets the configure search to its USB step and disables both buttons until
        /// mhhEndExchange runs. Any handheld exchange starts through here.
        /// </summary>
        private void mhhStartExchange()
        {
            configureMHHConnectionState = CONNECTION_STATE.FIND_USB_CONNECTION;
            btnConfigure.Enabled = false;
            btnReadConfiguration.Enabled = false;
            timerConfigureMHHConnection.Enabled = true;
            SetStatusMessage(false, "");
        }

        private void mhhEndExchange()
        {
            this.btnConfigure.Enabled = true;
            this.btnReadConfiguration.Enabled = true;
        }

        private void mhhExchange()
        {
        }

        /// <summary>
        /// Selects the write operation, then starts the device search that will run it.
        /// </summary>
        private void btnConfigure_Click(object sender, EventArgs e)
        {
            mhhOperation = writeMHHConfigs;
            mhhStartExchange();
        }

        private void btnReadConfiguration_Click(object sender, EventArgs e)
        {
            mhhOperation = readMHHConfigs;
            mhhStartExchange();
        }

        /// <summary>
        /// Does the same as rdoGame_CheckedChanged and saves the index of the checked game button.
        /// </summary>
        private void rdoShotMaster_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < 8; i++)
            {
                if (rdoGameSelection[i].Checked)
                {
                    Properties.Settings.Default.GameSelection = i;
                    Properties.Settings.Default.Save();
                    return;
                }
            }
        }

        /// <summary>
        /// Builds a serial-number write packet. The payload is one device byte followed by the four
        /// bytes from UintToLittleEndian, at positions 1 to 4.
        /// </summary>
        private byte[] writeGasSerialNumber(uint serial_number)
        {
            byte[] payload = new byte[5];
            payload[0] = 24;    // MHH Device= 24
            byte[] temp = UintToLittleEndian(serial_number);
            System.Array.Copy(temp, 0, payload, 1, 4);
            return NetworkPackets.createMessagePacket((byte)NetworkPackets.CreatePacketValues.MHH_SOURCE,
                                     (byte)_GasCommand.READ_WRITE_SERIAL_NUMBER_COMMAND, payload);
        }
        /// <summary>
        /// Builds a serial-number read request with a two-byte payload, using the same command code
        /// as the write.
        /// </summary>
        private byte[] readGasSerialNumber()
        {
            byte[] payload = new byte[2];
            payload[0] = 25;
            payload[1] = 0xfe;
            return NetworkPackets.createMessagePacket((byte)NetworkPackets.CreatePacketValues.MHH_SOURCE,
                                        (byte)_GasCommand.READ_WRITE_SERIAL_NUMBER_COMMAND, payload);
        }

        /// <summary>
        /// Returns without sending when validDevice rejects the four listed device types. Otherwise
        /// it requests the serial number and shows the value that LittleEndianToUint reads from
        /// offset 8 of the reply.
        /// </summary>
        private void readGasSerial()
        {
            if (!validDevice(new byte[] { (byte)NetworkPackets._DeviceType.AR8P, (byte)NetworkPackets._DeviceType.ARBC1,
				(byte)NetworkPackets._DeviceType.ARPITCH, (byte)NetworkPackets._DeviceType.ART10 }))
                return;
            connection.SendBytes(readGasSerialNumber());
            // An empty reply leaves the text box as it was.
            byte[] r = connection.ReceiveVariableLengthPacket();
            if (r.Length > 0)
            {
                // get response payload
                txtGasSerialNumber.Text = LittleEndianToUint(r, 8).ToString();
            }
        }

        /// <summary>
        /// Uses the same device check as readGasSerial, then sends the number typed in
        /// txtGasSerialNumber.
        /// </summary>
        private void writeGasSerial()
        {
            if (!validDevice(new byte[] { (byte)NetworkPackets._DeviceType.AR8P, (byte)NetworkPackets._DeviceType.ARBC1,
				(byte)NetworkPackets._DeviceType.ARPITCH, (byte)NetworkPackets._DeviceType.ART10 }))
                return;
            // Empty, non-numeric or out-of-range text is reported and nothing is sent.
            uint serial_number;
            if (!uint.TryParse(txtGasSerialNumber.Text, out serial_number))
            {
                SetStatusMessage(true, "Invalid serial number");
                return;
            }
            // Only a send is made, with no reply read, so the device's acceptance is not checked
            // here.
            connection.SendBytes(writeGasSerialNumber(serial_number));
        }

        private void btnWriteGasSerial_Click(object sender, EventArgs e)
        {
            mhhOperation = writeGasSerial;
            mhhStartExchange();
        }

        /// <summary>
        /// Selects the serial-number read, which runs once the configure search finds a device.
        /// </summary>
        private void btnReadGasSerial_Click(object sender, EventArgs e)
        {
            mhhOperation = readGasSerial;
            mhhStartExchange();
        }
	}
}
