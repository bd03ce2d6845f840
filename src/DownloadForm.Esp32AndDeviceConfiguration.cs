using System;
using System.IO;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Reflection;		// for full assembly name
using System.Threading;
using System.Runtime.InteropServices; // DllImport
using System.Diagnostics; // debugger display

namespace IxreNo
{
	public partial class DownloadForm : Form, IStatusListener
	{


		#region loader_to_pico_signals
		private void timerSPExp_tick(object sender, EventArgs e)
		{
			try
			{
				switch (spExpConnectionState)
				{
					case SP_EXP_CONNECTION_STATE.SP_EXP_FIND_USB_CONNECTION:
						if (operationStart != null)
						{
							operationStart();
						}
						timerSPExp.Enabled = false;
						if (connection != null && connection.Settings.PortType == PortType.COM_PORT)
						{
							connection.Close();
							connection = null;
							fenvedorDeviceDetected = false;
						}
						if (!fenvedorDeviceDetected)
						{
							serialPortSettings = new SerialPortSettings(new Guid(FENVEDOR_DEVICE_GUID_STRING));
							connection = new SerialPortConnection(this, serialPortSettings);
							fenvedorDeviceDetected = connection.Connect(1000, true, false);
							if (fenvedorDeviceDetected && connection != null && connection.IsConnected)
							{
								fenvedorDevicePathName = connection.DevicePathName;
								connection.TheDeviceManagement.RegisterForDeviceNotifications(fenvedorDevicePathName, Handle, serialPortSettings.DeviceGUID, ref deviceNotificationHandle);
							}
						}
						spExpConnectionState = fenvedorDeviceDetected ? SP_EXP_CONNECTION_STATE.SP_EXP_USB_FIND_EXPANSION : SP_EXP_CONNECTION_STATE.SP_EXP_DISCOVER_PORT;
						timerSPExp.Enabled = true;
						break;

					case SP_EXP_CONNECTION_STATE.SP_EXP_USB_FIND_EXPANSION:
						timerSPExp.Enabled = false;
						int exp_found = 0;
						byte[] data;
						int retry;
						if (connection != null)
						{
							retry = 0;
							while (retry++ < 3)
							{
								connection.SendBytes(NetworkPackets.MC1AttachedQuery());
								data = connection.ReceiveVariableLengthPacket();
								if (data.Length != 0 && data[7] == 1)
								{
									exp_found++;
									break;
								}
							}
						}
						if (exp_found == 1)
						{
							if (connection != null)
							{
								retry = 0;
								while (retry++ < 3)
								{
									connection.SendBytes(NetworkPackets.MC1SetResponseIface());
									data = connection.ReceiveVariableLengthPacket();
									if (data.Length != 0 && data[6] == 1)
									{
										exp_found++;
										break;
									}
								}
							}
						}
						spExpConnectionState = exp_found == 2 ? SP_EXP_CONNECTION_STATE.SP_EXP_DEVICE_FOUND : SP_EXP_CONNECTION_STATE.SP_EXP_DISCOVER_PORT;
						timerSPExp.Enabled = true;
						break;

					case SP_EXP_CONNECTION_STATE.SP_EXP_DISCOVER_PORT:
						if (connection.IsConnected)
						{
							connection.Close();
						}
						restart_pico_flag = false;
						if (spExpOptStart != null)
						{
							spExpOptStart();
						}
						serialPortSettings = new SerialPortSettings();
						OnStatus(STATUS_FIELD.PROGRESS_BAR, false, "", 0, 0);
						SetStatusMessage(false, "Finding avaiable comm ports...");
						availableCommPorts = System.IO.Ports.SerialPort.GetPortNames();
						commPortIndex = 0;
						while (commPortIndex <= availableCommPorts.GetUpperBound(0) && availableCommPorts[commPortIndex] != IxreNo.Properties.Settings.Default.CommPort)
						{
							commPortIndex++;
						}
						if (commPortIndex > availableCommPorts.GetUpperBound(0))
						{
							commPortIndex = 0;
						}
						if (availableCommPorts.Length == 0)
						{
							spExpConnectionState = SP_EXP_CONNECTION_STATE.SP_EXP_DEVICE_NOT_FOUND;
							SetStatusMessage(true, "No Fenvedor device found");
						}
						else
							spExpConnectionState = SP_EXP_CONNECTION_STATE.SP_EXP_FIND_NEXT_PORT;
						break;

					case SP_EXP_CONNECTION_STATE.SP_EXP_FIND_NEXT_PORT:
						if (availableCommPorts[commPortIndex] == "")
						{
							spExpConnectionState = SP_EXP_CONNECTION_STATE.SP_EXP_DEVICE_NOT_FOUND;
							timerSPExp.Interval = 100;
						}
						else
						{
							SetStatusMessage(false, "Checking " + availableCommPorts[commPortIndex]);
							spExpConnectionState = SP_EXP_CONNECTION_STATE.SP_EXP_CHECK_PORT;
						}
						break;

					case SP_EXP_CONNECTION_STATE.SP_EXP_CHECK_PORT:
						timerSPExp.Enabled = false;
						serialPortSettings.portName = availableCommPorts[commPortIndex];
						if (EstablishConnection(true, true) && connection.IsConnected)
						{
							spExpConnectionState = SP_EXP_CONNECTION_STATE.SP_EXP_DEVICE_FOUND;
							timerSPExp.Interval = 100;
						}
						else
						{
							availableCommPorts[commPortIndex] = "";
							commPortIndex = (commPortIndex + 1) % (availableCommPorts.GetUpperBound(0) + 1);
							spExpConnectionState = SP_EXP_CONNECTION_STATE.SP_EXP_FIND_NEXT_PORT;
							timerSPExp.Interval = SIMULATION_TIMER_INTERVAL;
						}
						timerSPExp.Enabled = true;
						break;

					case SP_EXP_CONNECTION_STATE.SP_EXP_DEVICE_FOUND:
						connection.BlockSize = 50;
						timerSPExp.Enabled = false;
						if (spExpOpt != null)
						{
							spExpOpt();
						}
						if (restart_pico_flag == true)
						{
							spExpConnectionState = SP_EXP_CONNECTION_STATE.SP_EXP_DISCOVER_PORT;
							Thread.Sleep(1000);
							timerSPExp.Enabled = true;
						}
						else
						{
							if (spExpOptCleanup != null)
							{
								spExpOptCleanup();
							}
						}
						break;

					case SP_EXP_CONNECTION_STATE.SP_EXP_DEVICE_NOT_FOUND:
						timerSPExp.Enabled = false;
						if (spExpOptCleanup != null)
						{
							spExpOptCleanup();
						}
						break;
				}
			}
			catch
			{
				if (spExpOptCleanup != null)
					spExpOptCleanup();
			}
		}

		private byte[] espExpUpdateEsp32Packet()
		{
			string ssid = Properties.Settings.Default.ESP32UpdateSSID;
			string pwd = Properties.Settings.Default.ESP32UpdatePWD;
			byte[] data = new byte[9 + ssid.Length + pwd.Length];

			data[0] = 246;
			data[1] = (byte)(8 + (byte)ssid.Length + (byte)pwd.Length);
			data[2] = 5;
			data[3] = (byte)SP_EXP_DIAG_CMDS.DIAG_ESP_UPDATE;
			data[4] = (byte)ssid.Length;
			Array.Copy(Encoding.ASCII.GetBytes(ssid), 0, data, 5, ssid.Length);
			data[6 + ssid.Length] = (byte)pwd.Length;
			Array.Copy(Encoding.ASCII.GetBytes(pwd), 0, data, 7 + ssid.Length, pwd.Length);
			data[8 + ssid.Length + pwd.Length] = NetworkPackets.picoChecksum(data);

			return data;
		}

		private byte[] espExpUpdateEsp32Status()
		{
			byte[] data = new byte[5];

			data[0] = 246;
			data[1] = 4;
			data[2] = 5;
			data[3] = (byte)SP_EXP_DIAG_CMDS.DIAG_ESP_UPDATE_RESPONSE;
			data[4] = NetworkPackets.picoChecksum(data);

			return data;
		}

		private void updateEsp32Process()
		{
			int iteration = 0;
			bool inProgress = false;
			Func<byte[]> task;
			byte[] data;
			int unresponsive = 0;


			data = espExpUpdateEsp32Packet();
			connection.SendBytes(NetworkPackets.getPicoPacket(data, out task, connection));
			task();
			Thread.Sleep(100);

			inProgress = true;
			do
			{
				iteration++;
				try
				{
					data = NetworkPackets.getPicoPacket(espExpUpdateEsp32Status(), out task, connection);
					connection.SendBytes(data);
					Thread.Sleep(100);
					data = task();
					if (data != null)
					{
						if (data.Length != 0)
						{
							if (data[5] != 0)
							{
								unresponsive = 0;

								if (data[5] > 4)
								{
									inProgress = false;
									SetStatusMessage(true, "Esp32 Update Error Unknown");
									break;
								}

								if (data[5] != 1)
								{
									inProgress = false;
								}
								SetStatusMessage(true, "Esp32 Update Error " + Esp32UpdateErrorStrings[data[5]]);
							}
							else
							{
								SetStatusMessage(false, "ESP32 Update: " + data[6].ToString());
								if (data[6] == 0)       // completed
								{
									inProgress = false;
								}
							}
						}
						else
						{
							unresponsive++;
							if (unresponsive > 2)
							{
								SetStatusMessage(true, "Error Device Unresponsive " + iteration.ToString() + " iterations");
							}
						}
					}
					Thread.Sleep(1000);
				}
				catch
				{
					unresponsive++;
				}
			}
			while (inProgress && unresponsive < 3);
		}
		private void spExpUpdateEsp32()
		{
			Thread t1 = new Thread(updateEsp32Process);
			t1.Start();
			while (t1.IsAlive)
				Application.DoEvents();

		}
		private void read_pico_code_file()
		{
			byte picoCode = 139;
			Func<byte[]> task;
			connection.SendBytes(NetworkPackets.getPicoPacket(NetworkPackets.UploadStartPacket(picoCode), out task, connection));
			byte[] data = task.Invoke();
			uint data_length = NetworkPackets.LittleEndianToUint(data, 6);
			uint file_length = NetworkPackets.LittleEndianToUint(data, 10);
			uint loc = NetworkPackets.LittleEndianToUint(data, 14);
			uint offset = 0;
			uint actual_sum = 0;
			FileStream fs = File.Create(@"temp_file.bin");
			while (offset < file_length)
			{
				connection.SendBytes(NetworkPackets.getPicoPacket(NetworkPackets.UploadNextPacket(picoCode, offset), out task, connection));
				data = task.Invoke();
				if (offset == NetworkPackets.LittleEndianToUint(data, 6))
				{
					uint count = 0;
					for (int i = 10; i < data[1]; i++)
					{
						actual_sum += data[i];
						fs.WriteByte(data[i]);
						count++;
					}
					offset += count;
					txtPicoReadFileChecksum.Text = offset.ToString();
				}
				else
				{
					fs.Close();
					MessageBox.Show("ERROR MESSAGE OUT OF ORDER");
					return;
				}
			}
			fs.Close();
			connection.SendBytes(NetworkPackets.getPicoPacket(NetworkPackets.UploadCompleteQuery(picoCode), out task, connection));
			data = task.Invoke();
			uint uf_len = NetworkPackets.LittleEndianToUint(data, 6);
			uint final_cs = NetworkPackets.LittleEndianToUint(data, 10);

			MessageBox.Show("length: " + file_length.ToString() + " Final length " + uf_len.ToString() + " calc sum " + actual_sum.ToString() + " final cs " + final_cs.ToString());
			return;
		}

		private void btnPicoReadCodeFile_Click(object sender, EventArgs e)
		{
			startSpExpOperation(read_pico_code_file, spExpReadStart, spExpReadClean);
		}

		private byte[] espExpGetEsp32VersionPacket()
		{
			byte[] data = new byte[5];

			data[0] = 246;
			data[1] = 4;
			data[2] = 5;
			data[3] = (byte)SP_EXP_DIAG_CMDS.DIAG_ESP_VERSION;
			data[4] = NetworkPackets.picoChecksum(data);

			return data;
		}

		private void PicoFactoryReset()
		{
			byte[] data = new byte[5];
			data[0] = 246;
			data[1] = 4;
			data[2] = 2;
			data[3] = 33;
			data[4] = NetworkPackets.picoChecksum(data);
			Func<byte[]> task;
			connection.SendBytes(NetworkPackets.getPicoPacket(data, out task, connection));
			data = task.Invoke();
			MessageBox.Show("Message Sent");
		}
		private void picoFactoryResetToolStripMenuItem_Click(object sender, EventArgs e)
		{
			startSpExpOperation(PicoFactoryReset, spExpReadStart, spExpReadClean);
		}
		private void getEsp32Version()
		{
			Func<byte[]> task;
			byte[] data = NetworkPackets.getPicoPacket(espExpGetEsp32VersionPacket(), out task, connection);
			connection.SendBytes(data);
			data = task();
			SetStatusMessage(false, "ESP VERSION: " + System.Text.Encoding.ASCII.GetString(data, 5, data.Length - 6));
		}

		private void btnUpdateEsp32_Click(object sender, EventArgs e)
		{
			startSpExpOperation(spExpUpdateEsp32, spExpReadStart, spExpReadClean);
		}

		private void btnEsp32Version_Click(object sender, EventArgs e)
		{
			startSpExpOperation(getEsp32Version, spExpReadStart, spExpReadClean);
		}

		#endregion loader_to_pico_signals
		#region loader_to_pico_network_signals
		private void startFenvedorConfigOperation(void_parameter opt, void_parameter start, void_parameter cleanup)
		{
			operationOpt = opt;
			operationStart = start;
			operationCleanup = cleanup;
			operationTimer.Enabled = true;
			operationState = CONNECTION_STATE.FIND_USB_CONNECTION;
		}


		private void operationTimerTick(object sender, EventArgs e)
		{
			switch (operationState)
			{
				// If no port has been confirmed
				case CONNECTION_STATE.FIND_USB_CONNECTION:
					if (operationStart != null)
					{
						operationStart();
					}
					operationTimer.Enabled = false;
					if (connection != null && connection.Settings.PortType == PortType.COM_PORT)
					{
						connection.Close();
						connection = null;
						fenvedorDeviceDetected = false;
					}
					if (!fenvedorDeviceDetected)
					{
						serialPortSettings = new SerialPortSettings(new Guid(FENVEDOR_DEVICE_GUID_STRING));
						connection = new SerialPortConnection(this, serialPortSettings);
						fenvedorDeviceDetected = connection.Connect(1000, true, false);
						if (fenvedorDeviceDetected && connection != null && connection.IsConnected)
						{
							fenvedorDevicePathName = connection.DevicePathName;
							connection.TheDeviceManagement.RegisterForDeviceNotifications(fenvedorDevicePathName, Handle, serialPortSettings.DeviceGUID, ref deviceNotificationHandle);
						}
					}
					operationState = fenvedorDeviceDetected ? CONNECTION_STATE.DEVICE_FOUND : CONNECTION_STATE.DISCOVER_PORTS;
					operationTimer.Enabled = true;
					break;

				case CONNECTION_STATE.DISCOVER_PORTS:
					if (connection != null && connection.Settings.PortType == PortType.COM_PORT)
					{
						connection.Close();
						connection = null;
						fenvedorDeviceDetected = false;
					}
					serialPortSettings = new SerialPortSettings();
					OnStatus(STATUS_FIELD.PROGRESS_BAR, false, "", 0, 0);
					SetStatusMessage(false, "Finding available comm ports...");
					availableCommPorts = System.IO.Ports.SerialPort.GetPortNames();
					commPortIndex = 0;
					while (commPortIndex <= availableCommPorts.GetUpperBound(0) && availableCommPorts[commPortIndex] != IxreNo.Properties.Settings.Default.CommPort)
					{
						commPortIndex++;
					}
					if (commPortIndex > availableCommPorts.GetUpperBound(0))
					{
						commPortIndex = 0;
					}
					if (availableCommPorts.Length == 0)
					{
						operationState = CONNECTION_STATE.DEVICE_NOT_FOUND;
						SetStatusMessage(true, "No Fenvedor device found");
					}
					else
						operationState = CONNECTION_STATE.FIND_NEXT_PORT;
					break;

				case CONNECTION_STATE.FIND_NEXT_PORT:
					if (availableCommPorts[commPortIndex] == "")
					{
						operationState = CONNECTION_STATE.DEVICE_NOT_FOUND;
						operationTimer.Interval = 100;
					}
					else
					{
						SetStatusMessage(false, "Checking " + availableCommPorts[commPortIndex]);
						operationState = CONNECTION_STATE.CHECK_PORT;
					}
					break;

				case CONNECTION_STATE.CHECK_PORT:
					operationTimer.Enabled = false;
					serialPortSettings.portName = availableCommPorts[commPortIndex];
					if (EstablishConnection(true, false) && connection.IsConnected)
					{
						IxreNo.Properties.Settings.Default.CommPort = serialPortSettings.portName;
						IxreNo.Properties.Settings.Default.Save();
						operationState = CONNECTION_STATE.DEVICE_FOUND;
						operationTimer.Interval = 100;
						operationTimer.Enabled = true;
					}
					else
					{
						availableCommPorts[commPortIndex] = "";
						commPortIndex = (commPortIndex + 1) % (availableCommPorts.GetUpperBound(0) + 1);
						operationState = CONNECTION_STATE.FIND_NEXT_PORT;
						operationTimer.Interval = SIMULATION_TIMER_INTERVAL;
						operationTimer.Enabled = true;
					}
					break;

				case CONNECTION_STATE.DEVICE_FOUND: {
						try
						{
							connection.SendBytes(NetworkPackets.DeviceQueryPacket());
						}
						catch (NullReferenceException)
						{
							operationTimer.Enabled = false;
						}

						byte[] data = connection.ReceiveDeviceQueryResponsePacket();
						operationTimer.Enabled = false;
						if (operationOpt != null)
						{
							operationOpt();
						}
						if (operationCleanup != null)
						{
							operationCleanup();
						}
					}
					break;

				case CONNECTION_STATE.DEVICE_NOT_FOUND:
					operationTimer.Enabled = false;
					if (operationCleanup != null)
					{
						operationCleanup();
					}
					break;
			}
		}
		#endregion loader_to_pico_network_signals

		#region network_configuration
		private void timerConfigureConnection_Tick(object sender, EventArgs e)
		{
			switch (configureConnectionState)
			{
				// If no port has been confirmed
				case CONNECTION_STATE.FIND_USB_CONNECTION:
					timerConfigureConnection.Enabled = false;
					if (connection != null && connection.Settings.PortType == PortType.COM_PORT)
					{
						connection.Close();
						connection = null;
					}
					if (!fenvedorDeviceDetected)
					{
						serialPortSettings = new SerialPortSettings(new Guid(FENVEDOR_DEVICE_GUID_STRING));
						connection = new SerialPortConnection(this, serialPortSettings);
						fenvedorDeviceDetected = connection.Connect(1000, true, false);
						if (fenvedorDeviceDetected && connection != null && connection.IsConnected)
						{
							fenvedorDevicePathName = connection.DevicePathName;
							connection.TheDeviceManagement.RegisterForDeviceNotifications(fenvedorDevicePathName, Handle, serialPortSettings.DeviceGUID, ref deviceNotificationHandle);
						}
					}
					configureConnectionState = fenvedorDeviceDetected ? CONNECTION_STATE.DEVICE_FOUND : CONNECTION_STATE.DISCOVER_PORTS;
					timerConfigureConnection.Enabled = true;
					break;

				case CONNECTION_STATE.DISCOVER_PORTS:
					if (connection != null)
					{
						connection.Close();
						connection = null;
					}
					serialPortSettings = new SerialPortSettings();
					OnStatus(STATUS_FIELD.PROGRESS_BAR, false, "", 0, 0);
					SetStatusMessage(false, "Finding available comm ports...");
					availableCommPorts = System.IO.Ports.SerialPort.GetPortNames();
					commPortIndex = 0;
					while (commPortIndex <= availableCommPorts.GetUpperBound(0) && availableCommPorts[commPortIndex] != IxreNo.Properties.Settings.Default.CommPort)
					{
						commPortIndex++;
					}
					if (commPortIndex > availableCommPorts.GetUpperBound(0))
					{
						commPortIndex = 0;
					}
					if (availableCommPorts.Length == 0)
					{
						configureConnectionState = CONNECTION_STATE.DEVICE_NOT_FOUND;
						SetStatusMessage(true, "No Fenvedor device found");
					}
					else
						configureConnectionState = CONNECTION_STATE.FIND_NEXT_PORT;
					break;

				case CONNECTION_STATE.FIND_NEXT_PORT:
					if (availableCommPorts[commPortIndex] == "")
					{
						configureConnectionState = CONNECTION_STATE.DEVICE_NOT_FOUND;
						timerConfigureConnection.Interval = 100;
					}
					else
					{
						SetStatusMessage(false, "Checking " + availableCommPorts[commPortIndex]);
						configureConnectionState = CONNECTION_STATE.CHECK_PORT;
					}
					break;

				case CONNECTION_STATE.CHECK_PORT:
					timerConfigureConnection.Enabled = false;
					serialPortSettings.portName = availableCommPorts[commPortIndex];
					if (EstablishConnection(true, false) && connection.IsConnected)
					{
						IxreNo.Properties.Settings.Default.CommPort = serialPortSettings.portName;
						IxreNo.Properties.Settings.Default.Save();
						configureConnectionState = CONNECTION_STATE.DEVICE_FOUND;
						timerConfigureConnection.Interval = 100;
						timerConfigureConnection.Enabled = true;
					}
					else
					{
						availableCommPorts[commPortIndex] = "";
						commPortIndex = (commPortIndex + 1) % (availableCommPorts.GetUpperBound(0) + 1);
						configureConnectionState = CONNECTION_STATE.FIND_NEXT_PORT;
						timerConfigureConnection.Interval = SIMULATION_TIMER_INTERVAL;
						timerConfigureConnection.Enabled = true;
					}
					break;

				case CONNECTION_STATE.DEVICE_FOUND:
					timerConfigureConnection.Enabled = false;
					ConfigureDevice();
					if (cboNotSetup.Items.Count > 0)
					{
						btnSetup.Enabled = true;
						cboNotSetup.Enabled = true;
					}
					if (cboAlreadySetup.Items.Count > 0)
					{
						grpSetup.Enabled = true;
						btnSetupOld.Enabled = true;
						btnTechSetupOld.Enabled = true;
						cboAlreadySetup.Enabled = true;
					}
					DisplayNetworks("");
					break;

				case CONNECTION_STATE.DEVICE_NOT_FOUND:
					timerConfigureConnection.Enabled = false;
					if (cboNotSetup.Items.Count > 0)
					{
						btnSetup.Enabled = true;
						cboNotSetup.Enabled = true;
					}
					if (cboAlreadySetup.Items.Count > 0)
					{
						btnSetupOld.Enabled = true;
						btnTechSetupOld.Enabled = true;
						cboAlreadySetup.Enabled = true;
					}
					DisplayNetworks("");
					break;

			}
		}

		private void ConfigureDevice()
		{
			connection.StatusListener.OnStatus(STATUS_FIELD.STATUS_MESSAGE, false, "Configuring Device...", 0, 0);
			string model = "";
			uint serialNumber = 0;
			byte productLine = 0;
			uint platform = 0;
			bool deviceFound = false;

			string selectedDevice = (typeOfSetup == TYPE_OF_SETUP.SETUP ? cboNotSetup : cboAlreadySetup).SelectedItem.ToString();

			for (int i = 0; i < siteSurvey.Devices.Count; i++)
			{
				if (siteSurvey.Devices[i].DeviceName == selectedDevice)
				{
					deviceFound = true;
					productLine = GetProductLine(siteSurvey.Devices[i].ProductLine);
					platform = GetPlatform(siteSurvey.Devices[i].Platform);
					model = siteSurvey.Devices[i].BrandedPartNumber;
					try
					{
						serialNumber = Convert.ToUInt32(siteSurvey.Devices[i].ID);
					}
					catch
					{
						SetStatusMessage(true, "Invalid Serial Number");
						return;
					}
				}
			}
			if (!deviceFound)
			{
				SetStatusMessage(true, "Device Not Found");
				return;
			}
			else
			{
				// ignore platform - not stored in pico currently
				SendSetSerialNumberCommand(serialNumber);
				SendSetDeviceNameCommand(selectedDevice);
				SendSetModelCommand(productLine, model);

			}
			if (typeOfSetup != TYPE_OF_SETUP.TECH_SETUP)
			{
				for (int i = 0; i < siteSurvey.Devices.Count; i++)
				{
					if (siteSurvey.Devices[i].DeviceName == selectedDevice)
					{
						for (int j = 0; j < siteSurvey.Networks[i].Devices.Count; j++)
						{
							if (siteSurvey.Networks[i].Devices[j].DeviceName == selectedDevice)
							{
								uint retrys = 0;
								uint actual_block_offset = 0;
								networkImage = NetworkImage.NetworkToImage(siteSurvey.Networks[i]);
								if (networkImage.Length < 20)
								{
									SetStatusMessage(true, "Invalid Network Data");
									return;
								}
								// send current network values to device
								FirmwareBlocks networkBlocks = new FirmwareBlocks(networkImage, (uint)networkImage.Length, 48);
								// start storing network blocks
								SendWriteNetworkStartQuery(networkBlocks.GetBlock(0));
								retrys = 0;
								while (!GetNetworkResponse(19) && retrys++ < 2)
								{
									SendWriteNetworkStartQuery(networkBlocks.GetBlock(0));
								}
								if (retrys > 2)
								{
									LoaderApplication.ShowMessage("Read Timeout Error");
									connection.StatusListener.OnStatus(STATUS_FIELD.PROGRESS_BAR, false, "", 0, 0);
									return;
								}
								// send 1 to n-1 network blocks
								for (int n = 1; n < networkBlocks.GetCount(); n++)
								{
									if (!SendWriteNetworkBlockQuery(networkBlocks.GetBlock(n)))
									{
										connection.StatusListener.OnStatus(STATUS_FIELD.PROGRESS_BAR, false, "", 0, 0);
										return;
									}
									retrys = 0;
									while (!GetNetworkResponse(20) && retrys++ < 2)
									{
										if (!SendWriteNetworkBlockQuery(networkBlocks.GetBlock(n)))
										{
											connection.StatusListener.OnStatus(STATUS_FIELD.PROGRESS_BAR, false, "", 0, 0);
											return;
										}

									}
									if (retrys > 2)
									{
										LoaderApplication.ShowMessage("Read Timeout Error");
										connection.StatusListener.OnStatus(STATUS_FIELD.PROGRESS_BAR, false, "", 0, 0);
										return;
									}
									actual_block_offset += (uint)networkBlocks.GetBlock(n).ByteCount;
									int progress = (int)((float)n / (float)networkBlocks.GetCount() * 300);
									connection.StatusListener.OnStatus(STATUS_FIELD.PROGRESS_BAR, false, "", progress, 0);
								}
							}
						}
					}
				}
			}
			connection.StatusListener.OnStatus(STATUS_FIELD.STATUS_MESSAGE, false, "Configuration Complete", 0, 0);
			configurationSuccess = true;
			if (typeOfSetup != TYPE_OF_SETUP.SETUP)
			{
				return;
			}
			try
			{
				cboNotSetup.Items.RemoveAt(cboNotSetup.SelectedIndex);
			}
			catch { }
			cboAlreadySetup.Items.Add(selectedDevice);
		}
		// private send commmands

		private bool SendSetModelCommand(byte productLine, string model)
		{
			byte[] sendPacket = NetworkPackets.SetModelPacket(productLine, model);
			try
			{
				connection.SendBytes(sendPacket);
			}
			catch (Exception e)
			{
				LoaderApplication.ShowExceptionMessage(e);
			}
			return true;
		}

		private bool SendSetDeviceNameCommand(string deviceName)
		{
			byte[] sendPacket = NetworkPackets.SetDeviceNamePacket(deviceName);
			try
			{
				connection.SendBytes(sendPacket);
			}
			catch (Exception e)
			{
				LoaderApplication.ShowExceptionMessage(e);
			}
			return true;
		}

		private bool SendSetSerialNumberCommand(uint serialNumber)
		{
			byte[] sendPacket = NetworkPackets.SetSerialNumberPacket(serialNumber);
			try
			{
				connection.SendBytes(sendPacket);
			}
			catch (Exception e)
			{
				LoaderApplication.ShowExceptionMessage(e);
			}
			return true;
		}

		#endregion network_configuration
		#region network_setup
		private void ConfigureNetwork()
		{
			if (siteSurvey == null || siteSurvey.Networks.Count == 0)
			{
				SetStatusMessage(true, "No Networks Available");
				btnStartFirmwareDownload.Enabled = true;
				btnAutoUpdate.Enabled = true;
				return;
			}
			uint actualBlockOffset = 0, retrys = 0;
			FirmwareBlocks networkBlocks = new FirmwareBlocks(networkImage, (uint)networkImage.Length, 48);
			connection.StatusListener.OnStatus(STATUS_FIELD.STATUS_MESSAGE, false, "Configuring Network...", 0, 0);
			// start storing network blocks
			SendWriteNetworkStartQuery(networkBlocks.GetBlock(0));
			retrys = 0;
			while (!GetNetworkResponse(19) && retrys++ < 2)
			{
				SendWriteNetworkStartQuery(networkBlocks.GetBlock(0));
			}
			if (retrys > 2)
			{
				LoaderApplication.ShowMessage("Read Timeout Error");
				connection.StatusListener.OnStatus(STATUS_FIELD.PROGRESS_BAR, false, "", 0, 0);
				return;
			}
			// send 1 to n-1 network blocks
			for (int i = 1; i < networkBlocks.GetCount(); i++)
			{
				if (!SendWriteNetworkBlockQuery(networkBlocks.GetBlock(i)))
				{
					connection.StatusListener.OnStatus(STATUS_FIELD.PROGRESS_BAR, false, "", 0, 0);
					return;
				}
				retrys = 0;
				while (!GetNetworkResponse(20) && retrys++ < 2)
				{
					if (!SendWriteNetworkBlockQuery(networkBlocks.GetBlock(i)))
					{
						connection.StatusListener.OnStatus(STATUS_FIELD.PROGRESS_BAR, false, "", 0, 0);
						return;
					}

				}
				if (retrys > 2)
				{
					LoaderApplication.ShowMessage("Read Timeout Error");
					connection.StatusListener.OnStatus(STATUS_FIELD.PROGRESS_BAR, false, "", 0, 0);
					return;
				}
				actualBlockOffset += (uint)networkBlocks.GetBlock(i).ByteCount;
				int progress = (int)((float)i / (float)networkBlocks.GetCount() * 300);
				connection.StatusListener.OnStatus(STATUS_FIELD.PROGRESS_BAR, false, "", progress, 0);
			}
			connection.StatusListener.OnStatus(STATUS_FIELD.PROGRESS_BAR, false, "", 0, 0);
			connection.StatusListener.OnStatus(STATUS_FIELD.STATUS_MESSAGE, false, "Configuration Complete", 0, 0);
			cboNotSetup.Enabled = true;
			btnSetup.Enabled = true;
		}
		#endregion network_setup	// loader-pico network configure
	}
}
