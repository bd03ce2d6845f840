/*
 * Holds the form's status text tables, boot-file and connection enums, a Wi-Fi settings record
 * with a fixed 140-byte layout, and the order-loading and setup handlers. Loading an order, by
 * button or by Enter in the order box, imports it and fills ship-date and sales-order placeholders
 * into each board's ID and serial number. It then builds a new siteSurvey with one device and one
 * single-device network per board, in matching order. The device list, the rich-text survey report
 * and the two setup combo boxes are filled from siteSurvey, and selectedDeviceIndex ties the list
 * selection to the blue highlight in the report. Each setup button checks for a selection, records
 * typeOfSetup, locks the setup controls, sets configureConnectionState to FIND_USB_CONNECTION and
 * only then enables timerConfigureConnection.
 */
using System;
using System.IO.Ports;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Net;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
using Flurl;
using System.Linq;
using MQTTnet;
using MQTTnet.Client;
using static System.Net.WebRequestMethods;
using System.Globalization;

using System.Xml.Linq;
using System.Xml.XPath;


namespace IxreNo
{
	public partial class DownloadForm : Form, IStatusListener
	{
		#region constant definitions
		/// <summary>
		/// Station-mode step names indexed by step number; the last two entries are identical, so
		/// indexes 4 and 5 both read "Wifi Complete".
		/// </summary>
		public static readonly string[] PicoWifiStationInitStates = new string[] { "Wifi Undiscovered", "Wifi Set Station", "Wifi Getting IP", "Wifi Testing Internet", "Wifi Complete", "Wifi Complete" };
		/// <summary>
		/// AP-mode counterpart with five entries; indexes 3 and 4 both read "Wifi Complete".
		/// </summary>
		public static readonly string[] PicoWifiApInitStates = new string[] { "Wifi Undiscovered", "Wifi Set AP", "Wifi Getting AP Info", "Wifi Complete", "Wifi Complete" };

		/// <summary>
		/// Parallel to ESP32UpdateSteps: index 0 (IDLE) is "Finished" and index 4
		/// (RESET_SETTINGS_COMPLETE) is "Complete". ESP32_UPDATE_STEP_MAX (5) has no entry, so
		/// indexing with it throws.
		/// </summary>
		public static readonly string[] Esp32UpdateStepStrings = new string[] { "Finished", "Reconfiguring", "Updating", "Refreshing", "Complete" };
		/// <summary>
		/// One entry per ESP32_UPDATE_ERRORS value in the same order, so casting an error to int
		/// gives its text, e.g. ESP32_UPDATE_NO_INET (3) gives "No Internet".
		/// </summary>
		public static readonly string[] Esp32UpdateErrorStrings = new string[] { "OK", "Update In Progress", "ESP32 Not Found", "No Internet", "Update Command Failed" };

		/// <summary>
		/// Indexed 0 to 3; a mode byte above 3 has no entry.
		/// </summary>
		public static readonly string[] WifiModeText = new string[] { "NULL", "Station", "Ap", "AP + Station" };
		/// <summary>
		/// Encryption names indexed 0 to 4; enc defaults to 0, which reads "OPEN".
		/// </summary>
		public static readonly string[] WifiEncText = new string[] { "OPEN", "WEP", "WPA", "WPA2", "WPA + WPA2" };

		#region enumerations
		/// <summary>
		/// NUM_BOOT_FILES comes out as 10 because it follows SPExpansion = 9, so it can size a path
		/// array; a new slot placed before it keeps that count right.
		/// </summary>
		enum BOOT_FILE_INDICES
		{
			DIGITS = 0,         // the index into the boot files paths array for the digits and clock boot file
			ETN = 1,            // the index into the boot files paths array for the LED scoreboards boot file
			RADIO = 2,          // the index into the boot files paths array for the radio boot file
			KEYPAD = 3,         // the index into the boot files paths array for the keypad boot file
			SCOREBOARD = 4,     // the index into the boot files paths array for the scoreboard boot file
			KEYBOARD = 5,       // the index into the boot files paths array for the keyboard boot file
			MHH = 6,            // the index into the boot files paths array for the mini hand held boot file
			MHH3 = 7,           // the index into the boot files paths array for the mini hand held boot file
			DataOut = 8,
			SPExpansion = 9,
			NUM_BOOT_FILES      // the number of boot files excluding the application
		}
		/// <summary>
		/// Same slots in another order: SCOREBOARD, KEYBOARD and KEYPAD move, there is no MHH3, and
		/// NUM_BOOT_FILES is 9, so an index from one enum must not be used on an array laid out for
		/// the other.
		/// </summary>
		enum BOOT_FILE_INDICES_SEMTECH
		{
			DIGITS = 0,         // the index into the boot files paths array for the digits and clock boot file
			ETN = 1,            // the index into the boot files paths array for the LED scoreboards boot file
			RADIO = 2,          // the index into the boot files paths array for the radio boot file
			SCOREBOARD = 3,     // the index into the boot files paths array for the scoreboard boot file
			KEYBOARD = 4,       // the index into the boot files paths array for the keyboard boot file
			KEYPAD = 5,         // the index into the boot files paths array for the keypad boot file
			MHH = 6,            // the index into the boot files paths array for the mini hand held boot file
			DataOut = 7,
			SPExpansion = 8,
			NUM_BOOT_FILES      // the number of boot files excluding the application
		}
		#region Born-On Enumerations
		enum BORN_ON_CONNECTION_STATE
		{
			FIND_USB_CONNECTION,
			DEVICE_FOUND,
			READ_BORN_ON_DATA,
			WRITE_BORN_ON_DATA,
			DEVICE_NOT_FOUND
		}
		enum BORN_ON_CONNECTION_PURPOSE
		{
			FOR_READING,
			FOR_WRITING
		}
		/// <summary>
		/// Steps of the configure-connection sequence; every setup button handler resets
		/// configureConnectionState to FIND_USB_CONNECTION before enabling
		/// timerConfigureConnection.
		/// </summary>
		enum CONNECTION_STATE
		{
			FIND_USB_CONNECTION,
			DISCOVER_PORTS,
			FIND_NEXT_PORT,
			CHECK_PORT,
			DEVICE_FOUND,
			DEVICE_NOT_FOUND
		}
		#endregion Born-On Enumerations
		enum DEVICE_DETAILS_STATE
		{
			FIND_USB_CONNECTION,
			UNIDENTIFIED_DEVICE,
			NETWORK_DEVICE_QUERY,
			DEVICE_NOT_FOUND
		}

		/// <summary>
		/// Values 0 to 4 line up with Esp32UpdateStepStrings; ESP32_UPDATE_STEP_MAX (5) is a count,
		/// not a step.
		/// </summary>
		public enum ESP32UpdateSteps
		{
			ESP32_UPDATE_STEP_IDLE = 0,
			ESP32_UPDATE_STEP_RECONFIG,
			ESP32_UPDATE_STEP_UPDATE,
			ESP32_UPDATE_STEP_COMPLETE,
			ESP32_UPDATE_STEP_RESET_SETTINGS_COMPLETE,
			ESP32_UPDATE_STEP_MAX
		}

		public enum ESP32_UPDATE_ERRORS
		{
			ESP32_UPDATE_OK,
			ESP32_UPDATE_ERROR_IN_PROGRESS,
			ESP32_UPDATE_NOT_FOUND,
			ESP32_UPDATE_NO_INET,
			ESP32_UPDATE_UPDATE_COMMAND_FAILED
		}

		#endregion enumerations
		#region delegate declerations
		private delegate void AddItemToListBoxCallback(ListBox listBox, string item);
		private delegate void ClearListBoxCallback(ListBox listBox);
		private delegate void ClearRichTextBoxCallback(RichTextBox richBox);
		public delegate bool ConversionOperation();
		private delegate void ClearSelectedListBoxCallback(ListBox listBox);
		private delegate void EnableButtonCallback(Button button, bool enable);
		private delegate void EnableTabControlCallback(TabControl tabControl, bool enable);
		#endregion

		/// <summary>
		/// Pairs a byte key with display text, both set by the constructor; GasFormatTypes below
		/// has the same shape.
		/// </summary>
		private class GasTrailingTypes
		{
			public Byte Key { get; set; }
			public string Value { get; set; }
			public GasTrailingTypes(Byte v, string d)
			{
				Key = v;
				Value = d;
			}
		}

		private class GasFormatTypes
		{
			public Byte Key { get; set; }
			public string Value { get; set; }
			public GasFormatTypes(Byte v, string d)
			{
				Key = v;
				Value = d;
			}
		}

		/// <summary>
		/// Wi-Fi settings that round-trip through a fixed 140-byte block via to_bytes and
		/// from_bytes. SSID and password sit in zero-padded byte arrays behind string properties,
		/// and Equals names the first differing field in error_message.
		/// </summary>
		private class AT_WIFI_SETTINGS
		{
			public Byte mode;
			/// <summary>
			/// Strings are stored with the system default encoding, so a multi-byte character takes
			/// more than one of these bytes.
			/// </summary>
			private byte[] ssid_bytes;
			private byte[] pwd_bytes;
			private byte[] bssid_bytes;
			public Byte channel;
			public Byte max_conn;
			public Byte enc;
			public Boolean hidden;

			/// <summary>
			/// The bssid property reads and writes these 18 bytes; the 7-byte bssid_bytes is only
			/// carried through the byte layout.
			/// </summary>
			private byte[] bssid2;

			public UInt32 reconn_interval;
			public UInt32 jap_timeout;
			public Byte pci_en;
			public Byte listen_interval;
			public Byte scan_mode;
			public Byte pmf;

			/// <summary>
			/// Set by Equals on the instance it is called on; left unchanged when every compared
			/// field matches or when the argument is null.
			/// </summary>
			public String error_message;



			public string ssid
			{
				get
				{
					// Decodes all 33 bytes, then strips trailing NULs, so the zero padding left by
					// the setter does not appear in the string.
					return System.Text.Encoding.Default.GetString(ssid_bytes).TrimEnd('\0');
				}

				set
				{
					byte[] tmp = System.Text.Encoding.Default.GetBytes(value);
					// Copies at most 33 bytes after clearing the old value, so a shorter value
					// leaves no bytes of a previous longer one.
					Array.Clear(ssid_bytes, 0, ssid_bytes.Length);
					Array.Copy(tmp, ssid_bytes, tmp.Length < 33 ? tmp.Length : 33);
				}
			}

			public string pwd
			{
				get
				{
					return System.Text.Encoding.Default.GetString(pwd_bytes).TrimEnd('\0');
				}

				set
				{
					byte[] tmp = System.Text.Encoding.Default.GetBytes(value);
					// Capped at the 65 bytes pwd_bytes holds, after clearing the old value.
					Array.Clear(pwd_bytes, 0, pwd_bytes.Length);
					Array.Copy(tmp, pwd_bytes, tmp.Length < 65 ? tmp.Length : 65);
				}
			}

			public string bssid
			{
				get
				{
					return System.Text.Encoding.Default.GetString(bssid2).TrimEnd('\0');
				}
				set
				{
					byte[] tmp = System.Text.Encoding.Default.GetBytes(value);
					// bssid2 has 18 bytes; a value longer than that array (up to
					// the 33-byte cap) makes Array.Copy throw.
					Array.Copy(tmp, bssid2, tmp.Length < 33 ? tmp.Length : 33);
				}
			}

			/// <summary>
			/// Defaults: mode 1, channel 1, enc 0, max_conn 10, reconn_interval 1 and jap_timeout
			/// 15. The byte arrays get the sizes here that the properties and the byte layout
			/// depend on.
			/// </summary>
			public AT_WIFI_SETTINGS()
			{
				mode = 1;
				ssid_bytes = new byte[33];
				pwd_bytes = new byte[65];
				bssid_bytes = new byte[7];
				bssid2 = new byte[18];
				channel = 1;
				enc = 0;
				max_conn = 10;
				hidden = false;
				for (int i = 0; i < 7; i++)
					bssid_bytes[i] = 0;
				for (int i = 0; i < 18; i++)
					bssid2[i] = 0;
				reconn_interval = 1;
				jap_timeout = 15;
				pci_en = 0;
				listen_interval = 1;
				scan_mode = 0;
				pmf = 0;

			}

			/// <summary>
			/// Parses the fixed layout in the order to_bytes writes it: mode, 33-byte SSID, 65-byte
			/// password, 7 bytes, channel, max_conn, enc, hidden, 18 bytes, two
			/// little-endian 4-byte uints, then four single bytes. data must hold at least
			/// 1+33+65+7+4+18+8+4 bytes or an index exception is thrown.
			/// </summary>
			public static AT_WIFI_SETTINGS from_bytes(byte[] data)
			{
				AT_WIFI_SETTINGS settings = new AT_WIFI_SETTINGS();
				int i = 0;

				// Offsets: mode 0, SSID 1–33, password 34–98, 7 bytes 99–105, channel 106,
				// max_conn 107, enc 108, hidden 109, bssid2 110–127, reconn_interval 128–131,
				// jap_timeout 132–135, then four single bytes 136–139.
				settings.mode = data[i];
				// A stored mode of 0 is read back as 2, so to_bytes on the result writes 2, not 0.
				settings.mode = settings.mode == 0 ? (byte)2 : settings.mode;
				i++;
				Array.Copy(data, i, settings.ssid_bytes, 0, 33);
				i += 33;
				Array.Copy(data, i, settings.pwd_bytes, 0, 65);
				i += 65;
				for (int index = 0; index < 7; index++)
					settings.bssid_bytes[index] = data[i + index];
				i += 7;
				settings.channel = data[i++];
				settings.max_conn = data[i++];
				settings.enc = data[i++];
				// Any nonzero byte counts as hidden; to_bytes writes it back as 1.
				settings.hidden = data[i++] > 0;
				Array.Copy(data, i, settings.bssid2, 0, 18);
				i += 18;
				settings.reconn_interval = NetworkPackets.LittleEndianToUint(data, i);
				i += 4;
				settings.jap_timeout = NetworkPackets.LittleEndianToUint(data, i);
				i += 4;
				settings.pci_en = data[i++];
				settings.listen_interval = data[i++];
				settings.scan_mode = data[i++];
				settings.pmf = data[i++];

				return settings;
			}

			/// <summary>
			/// Writes the layout that from_bytes reads into a fixed 140-byte buffer.
			/// </summary>
			public byte[] to_bytes()
			{
				// 140 is exactly the sum of the fields below, so every byte is written and i ends
				// at 140.
				byte[] data = new byte[140];
				int i = 0;

				data[i++] = mode;
				Array.Copy(ssid_bytes, 0, data, i, 33);
				i += 33;
				Array.Copy(pwd_bytes, 0, data, i, 65);
				i += 65;
				Array.Copy(bssid_bytes, 0, data, i, 7);
				i += 7;
				data[i++] = channel;
				data[i++] = max_conn;
				data[i++] = enc;
				data[i++] = hidden ? (byte)1 : (byte)0;
				Array.Copy(bssid2, 0, data, i, 18);
				i += 18;
				// Little-endian, so reconn_interval 1 is written as 01 00 00 00 at offsets 128 to
				// 131.
				Array.Copy(NetworkPackets.UintToLittleEndian(reconn_interval), 0, data, i, 4);
				i += 4;
				Array.Copy(NetworkPackets.UintToLittleEndian(jap_timeout), 0, data, i, 4);
				i += 4;
				data[i++] = pci_en;
				data[i++] = listen_interval;
				data[i++] = scan_mode;
				data[i++] = pmf;

				return data;
			}

			/// <summary>
			/// Checks fields in a fixed order and stops at the first mismatch, writing its name to
			/// this object's error_message. mode, the 7-byte field, reconn_interval, jap_timeout,
			/// scan_mode and pmf are not compared, so settings differing only there count as equal.
			/// </summary>
			public override bool Equals(object obj)
			{
				var rhs = obj as AT_WIFI_SETTINGS;
				if (rhs == null)
				{
					return false;
				}

				bool eq = rhs.enc == enc;
				if (!eq)
				{
					error_message = "Encryption Not Equal";
					return eq;
				}

				eq = eq && rhs.pci_en == pci_en;
				if (!eq)
				{
					error_message = "PCI AUTH Not Equal";
					return eq;
				}

				eq = eq && rhs.listen_interval == listen_interval;
				if (!eq)
				{
					error_message = "LISTEN INTERVAL Not Equal";
					return eq;
				}

				eq = eq && rhs.hidden == hidden;
				if (!eq)
				{
					error_message = "HIDDEN Not Equal";
					return eq;
				}

				eq = eq && rhs.max_conn == max_conn;
				if (!eq)
				{
					error_message = "MAX CONNECTIONS Not Equal";
					return eq;
				}

				eq = eq && rhs.channel == channel;
				if (!eq)
				{
					error_message = "CHANNEL Not Equal";
					return eq;
				}

				// The string properties are compared, so trailing zero padding does not matter.
				eq = eq && rhs.ssid == ssid;
				if (!eq)
				{
					error_message = "SSID Not Equal";
					return eq;
				}

				eq = eq && rhs.bssid == bssid;
				if (!eq)
				{
					error_message = "BSSID Not Equal";
					return eq;
				}

				eq = eq && rhs.pwd == pwd;
				if (!eq)
				{
					error_message = "Password Not Equal";
					return eq;
				}

				return eq;
			}

		}
		#endregion definitions

		/// <summary>
		/// Returns 4 for any platformName; the argument is not read.
		/// </summary>
		public static uint GetPlatform(string platformName)
		{
			return 4;
		}

		/// <summary>
		/// Order matters: GetProductLine returns position + 1, and get_product_line indexes this
		/// array by the position of a match in keys.
		/// </summary>
		static string[] ProductLines = { "ScoreComm", "ScoreRestore", "2022 Line" };

		/// <summary>
		/// Returns the 1-based position of an exact, case-sensitive match, e.g. "ScoreRestore"
		/// gives 2; anything else, null included, gives 0.
		/// </summary>
		public static byte GetProductLine(string productLine)
		{
			byte productLineNumber = 0;
			for (int index = 0; index < ProductLines.Length; ++index)
			{
				if (productLine == ProductLines[index])
				{
					productLineNumber = (byte)(index + 1);
				}
			}
			return productLineNumber;
		}

		/// <summary>
		/// Parallel to ProductLines: keys[i] found in a config name maps to ProductLines[i].
		/// </summary>
		static string[] keys = {
			"SCM",  // scorecomm
			"SR",   //scoreoarestore
			"-22"   // 2022 Line
		};

		/// <summary>
		/// Rebuilds the survey report from siteSurvey: a title, the quote number, then one block
		/// per device, with the device selected in lstDevices drawn in blue. deviceName is not
		/// read.
		/// </summary>
		public void DisplayNetworks(string deviceName)
		{
			{
				rtbNetworkData.Clear();

				// Each field moves the selection to the end with zero length before setting font
				// and color, so the formatting applies only to the text appended next.
				rtbNetworkData.SelectionStart = rtbNetworkData.TextLength;
				rtbNetworkData.SelectionLength = 0;
				rtbNetworkData.SelectionFont = new Font("Tahoma", 18, FontStyle.Bold);
				rtbNetworkData.AppendText("\t\t\t  Site Survey\r\n\r\n");
				rtbNetworkData.SelectionStart = rtbNetworkData.TextLength;
				rtbNetworkData.SelectionLength = 0;
				rtbNetworkData.SelectionFont = new Font("Tahoma", 14, FontStyle.Regular);
				rtbNetworkData.AppendText("Quote Number:\t" +
					this.siteSurvey.QuoteNumber.ToString() + "\r\n");


				var i = 0;
				foreach (var device in this.siteSurvey.Devices)
				{
					Color devColor = Color.Black;
					// Matches the selected row's first column text against DeviceName, so every
					// device sharing that name is highlighted; an index of -1 turns highlighting
					// off.
					if (selectedDeviceIndex >= 0 &&
						this.lstDevices.Items[selectedDeviceIndex].SubItems[0].Text == device.DeviceName)
					{
						devColor = Color.Blue;

					}
					rtbNetworkData.SelectionStart = rtbNetworkData.TextLength;
					rtbNetworkData.SelectionLength = 0;
					rtbNetworkData.SelectionFont = new Font("Tahoma", 14, FontStyle.Bold);
					rtbNetworkData.SelectionColor = devColor;

					rtbNetworkData.AppendText("\r\n\tDevice\r\n");

					rtbNetworkData.SelectionStart = rtbNetworkData.TextLength;
					rtbNetworkData.SelectionLength = 0;
					rtbNetworkData.SelectionFont = new Font("Tahoma", 14, FontStyle.Regular);
					rtbNetworkData.SelectionColor = devColor;
					rtbNetworkData.AppendText("\t\tID:\t\t\t" + device.ID.ToString() + "\r\n");
					rtbNetworkData.SelectionStart = rtbNetworkData.TextLength;
					rtbNetworkData.SelectionLength = 0;
					rtbNetworkData.SelectionFont = new Font("Tahoma", 14, FontStyle.Regular);
					rtbNetworkData.SelectionColor = devColor;
					rtbNetworkData.AppendText("\t\tConfiguration Number:\t" + device.BrandedPartNumber.ToString() + "\r\n");
					rtbNetworkData.SelectionStart = rtbNetworkData.TextLength;
					rtbNetworkData.SelectionLength = 0;
					rtbNetworkData.SelectionFont = new Font("Tahoma", 14, FontStyle.Regular);
					rtbNetworkData.SelectionColor = devColor;
					rtbNetworkData.AppendText("\t\tModule Name:\t" + device.ModelName.ToString() + "\r\n");
					rtbNetworkData.SelectionStart = rtbNetworkData.TextLength;
					rtbNetworkData.SelectionLength = 0;
					rtbNetworkData.SelectionFont = new Font("Tahoma", 14, FontStyle.Regular);
					rtbNetworkData.SelectionColor = devColor;
					// Networks is read by the same position as Devices, so it needs at least as
					// many entries; btnGetOrder_Click adds one network per device in the same
					// order.
					rtbNetworkData.AppendText("\t\tSport:\t" + this.siteSurvey.Networks[i++].Sport + "\r\n");
					rtbNetworkData.SelectionStart = rtbNetworkData.TextLength;
					rtbNetworkData.SelectionLength = 0;
					rtbNetworkData.SelectionFont = new Font("Tahoma", 14, FontStyle.Regular);
					rtbNetworkData.SelectionColor = devColor;
					rtbNetworkData.AppendText("\t\tDevice Name:\t" + device.DeviceName.ToString() + "\r\n");
					rtbNetworkData.SelectionStart = rtbNetworkData.TextLength;
					rtbNetworkData.SelectionLength = 0;
					rtbNetworkData.SelectionFont = new Font("Tahoma", 14, FontStyle.Regular);
					rtbNetworkData.SelectionColor = devColor;
					rtbNetworkData.AppendText("\t\tPlatform:\t\t" + device.Platform.ToString() + "\r\n");
					rtbNetworkData.SelectionStart = rtbNetworkData.TextLength;
					rtbNetworkData.SelectionLength = 0;
					rtbNetworkData.SelectionFont = new Font("Tahoma", 14, FontStyle.Regular);
					rtbNetworkData.SelectionColor = devColor;
					rtbNetworkData.AppendText("\t\tProduct Line:\t" + device.ProductLine.ToString() + "\r\n");
					rtbNetworkData.SelectionStart = rtbNetworkData.TextLength;
					rtbNetworkData.SelectionLength = 0;
					rtbNetworkData.SelectionFont = new Font("Tahoma", 14, FontStyle.Regular);
					rtbNetworkData.SelectionColor = devColor;
					rtbNetworkData.AppendText("\t\tSerial Number:\t" + device.SerialNumber.ToString() + "\r\n");
					rtbNetworkData.SelectionStart = rtbNetworkData.TextLength;
					rtbNetworkData.SelectionLength = 0;
					rtbNetworkData.SelectionColor = devColor;
					rtbNetworkData.SelectionFont = new Font("Tahoma", 14, FontStyle.Regular);
					// Only set-up devices get a Setup By line.
					if (device.Setup)
					{
						rtbNetworkData.AppendText("\t\tSetup:\t\tYes\r\n");
						rtbNetworkData.SelectionStart = rtbNetworkData.TextLength;
						rtbNetworkData.SelectionLength = 0;
						rtbNetworkData.SelectionFont = new Font("Tahoma", 14, FontStyle.Regular);
						rtbNetworkData.SelectionColor = devColor;
						rtbNetworkData.AppendText("\t\tSetup By:\t\t" + device.SetupBy + "\r\n");
					}
					else
					{
						rtbNetworkData.SelectionColor = devColor;
						rtbNetworkData.AppendText("\t\tSetup:\t\tNo\r\n");
					}
				}
			}
		}


		/// <summary>
		/// Refills lstDevices with name, setup flag and setup-by per device, then redraws the
		/// report. Items.Clear drops the selection and new items are unselected, so
		/// selectedDeviceIndex ends as -1 here.
		/// </summary>
		public void PopulateDeviceList()
		{
			this.lstDevices.Items.Clear();
			foreach (var dev in this.siteSurvey.Devices)
			{
				var Names = new string[] { dev.DeviceName, dev.Setup ? "Yes" : "No", dev.Setup ? dev.SetupBy : "" };
				var lv = new ListViewItem(Names);
				this.lstDevices.Items.Add(lv);
			}
			this.selectedDeviceIndex = this.lstDevices.SelectedIndices.Count > 0 ? this.lstDevices.SelectedIndices[0] : -1;
			DisplayNetworks("");
		}

		/// <summary>
		/// Imports an order, maps each board to a NetworkDevice and a single-device Network in a
		/// fresh SiteSurvey, then fills the list, the report and the combos. On any exception the
		/// button is re-enabled and a status error shown; siteSurvey keeps the boards added before
		/// the failure and the combos stay cleared.
		/// </summary>
		private void btnGetOrder_Click(object sender, EventArgs e)
		{
			cboNotSetup.Items.Clear();
			cboAlreadySetup.Items.Clear();

			// Disable this button while the order is being loaded
			btnGetOrder.Enabled = false;
			btnGetOrder.Enabled = false;
			try
			{
				// Generate the Site Survey out of the order
				this.siteSurvey = new SiteSurvey();

				// Both take the typed order number; network names below use the imported order's
				// quote_number instead.
				this.siteSurvey.OrderNumber = this.txtOrderNumber.Text;
				this.siteSurvey.QuoteNumber = this.txtOrderNumber.Text;

				Order order;

				order = FenvedorDRMOrder.import_order(this.txtOrderNumber.Text);

				string quote_number = order.quote_number;

				List<NetworkDevice> networkDevices = new List<NetworkDevice>();
				List<Network> networks = new List<Network>();

				foreach (Board boardInfo in order.boards)
				{
					var networkDev = new NetworkDevice();

					// Month 3 gives "03", and a year ending in 07 gives "07" through Year % 100
					// with two digits; an id "{SHIP_MONTH}{SHIP_YEAR}-{SO_NUMBER}" with sales
					// order "S9" becomes "0307-S9".
					string month = String.Format("{0:d2}", dtShipDate.Value.Month);

					string year = String.Format("{0:d2}", dtShipDate.Value.Year % 100);

					string so_number = txtSalesOrder.Text;

					// The same object goes into both lists before its fields are set, so the
					// assignments below show in siteSurvey.Devices too.
					networkDevices.Add(networkDev);
					this.siteSurvey.Devices.Add(networkDev);

					// replace id {SHIP_MONTH},{SHIP_YEAR},{SO_NUMBER}
					boardInfo.id = boardInfo.id.Replace("{SHIP_MONTH}", month);
					boardInfo.id = boardInfo.id.Replace("{SHIP_YEAR}", year);
					boardInfo.id = boardInfo.id.Replace("{SO_NUMBER}", so_number);

					networkDev.ID = boardInfo.id;
					networkDev.BrandedPartNumber = boardInfo.part_number;
					networkDev.ModelName = boardInfo.part_number;
					networkDev.DeviceName = boardInfo.device_name;
					networkDev.Platform = boardInfo.platform;
					networkDev.ProductLine = boardInfo.product_line;

					//replace serial number {SHIP_MONTH},{SHIP_YEAR},{SO_NUMBER}
					boardInfo.serial_number = boardInfo.serial_number.Replace("{SHIP_MONTH}", month);
					boardInfo.serial_number = boardInfo.serial_number.Replace("{SHIP_YEAR}", year);
					boardInfo.serial_number = boardInfo.serial_number.Replace("{SO_NUMBER}", so_number);

					networkDev.SerialNumber = boardInfo.serial_number;

					// Every freshly loaded device starts not set up, so all land in cboNotSetup
					// and cboAlreadySetup stays empty after a load.
					networkDev.Setup = false;
					networkDev.SetupBy = "IxreNo";

					// Create a Network in which to put the devices of the Network
					var network = new Network();
					this.siteSurvey.Networks.Add(network);
					networks.Add(network);

					// en-US title case: quote "Q1" with sport "basketball" gives "Q1-Basketball";
					// a word in all capitals is left as is.
					TextInfo myTI = new CultureInfo("en-US", false).TextInfo;
					network.Name = quote_number + "-" + myTI.ToTitleCase(boardInfo.sport);
					network.Sport = boardInfo.sport;


					// Each board's network holds that board's device once.
					network.Devices.Add(networkDev);
				}



				// Display the main devices in the list box
				if (this.siteSurvey.Devices.Count > 0)
				{
					// A zero-width column is added first and removed after the others, leaving
					// three visible columns with Device Name first.
					this.lstDevices.Columns.Clear();
					this.lstDevices.Columns.Add("", 0, HorizontalAlignment.Center);
					this.lstDevices.Columns.Add("Device Name", 106, HorizontalAlignment.Center);
					this.lstDevices.Columns.Add("Setup", 60, HorizontalAlignment.Center);
					this.lstDevices.Columns.Add("Setup By", 140, HorizontalAlignment.Center);
					this.lstDevices.Columns.RemoveAt(0);
					this.lstDevices.FullRowSelect = true;
					this.lstDevices.AllowColumnReorder = true;
					// The columns of an earlier order are cleared above, so a second load does not
					// add them again.
					this.PopulateDeviceList();
				}

				// Fill the list boxes for main device combo box selection

				foreach (var networkDevice in siteSurvey.Devices)
				{
					if (networkDevice.Setup == true)
					{
						this.cboAlreadySetup.Items.Add(networkDevice.DeviceName);
					}
					else
					{
						this.cboNotSetup.Items.Add(networkDevice.DeviceName);
					}
				}

				// Controls are only switched on here; a combo with no entries leaves its controls
				// as they were.
				if (this.cboNotSetup.Items.Count > 0)
				{
					this.grpNotSetup.Enabled = true;
					this.cboNotSetup.Enabled = true;
					this.btnSetup.Enabled = true;
				}
				if (this.cboAlreadySetup.Items.Count > 0)
				{
					this.grpSetup.Enabled = true;
					this.cboAlreadySetup.Enabled = true;
					this.btnSetupOld.Enabled = true;
					this.btnTechSetupOld.Enabled = true;
				}

				// Reenable this button now that the order has been loaded
				btnGetOrder.Enabled = true;
				btnGetOrder.Enabled = true;
			}
			catch (Exception ex)
			{
				// Reenable this button after the failed attempt
				btnGetOrder.Enabled = true;
				btnGetOrder.Enabled = true;
				this.SetStatusMessage(true, "Error Running Report Check Credentials or Order Number");
			}
		}

		/// <summary>
		/// Splits a config string into runs of letters, digits, underscores, spaces, '|' and '-',
		/// dropping other characters: "A-1, B 2" gives "A-1" and " B 2" with its leading space.
		/// Empty input gives an empty array.
		/// </summary>
		string[] get_configs(string config)
		{
			string[] configs = null;
			string pattern = @"([\w|\ |-]+)";

			var matches = Regex.Matches(config, pattern);
			configs = new string[matches.Count];
			for (int i = 0; i < matches.Count; i++)
			{
				configs[i] = matches[i].Value;
			}

			return configs;
		}

		/// <summary>
		/// Shows the incomplete-data status once per "ERROR" value, so two missing fields show it
		/// twice; get_report_value produces that marker.
		/// </summary>
		void checkError(int boardNumber, params string[] values)
		{
			foreach (string value in values)
			{
				if (value == "ERROR")
				{
					this.SetStatusMessage(true, "Incomplete Data For Board ID " + boardNumber);
				}
			}
		}


		/// <summary>
		/// When no descendant is named v, FirstOrDefault gives null, reading Value throws, and the
		/// catch turns that into "ERROR".
		/// </summary>
		string get_report_value(XElement node, string v)
		{
			try
			{
				var report_value_node = node.Descendants().Where(n => n.Name == v).FirstOrDefault();
				return report_value_node.Value;
			}
			catch
			{
				return "ERROR";
			}
		}



		/// <summary>
		/// A SOAP error code of 1 or 2 becomes a small body/error document with matching text; any
		/// other code decodes the report bytes. get_soap_error returns 0, so decoding is the path
		/// taken, and unparseable decoded text makes XDocument.Parse throw to the caller.
		/// </summary>
		XDocument get_report(XDocument doc)
		{

			bool error_found = false;
			string error_login = "Invalid Username or Password";
			string error_quote = "Quote Not Found";

			string error = "<body><error>{0}</error></body>";
			string error_str = "";

			switch (get_soap_error(doc))
			{
				case 1:
					error_found = true;
					error_str = error_login;
					break;
				case 2:
					error_found = true;
					error_str = error_quote;
					break;
			}

			string xml_file = "";
			if (error_found)
			{
				xml_file = String.Format(error, error_str);
			}
			else
			{
				xml_file = get_from_report_bytes(doc);
			}

			var parsed_doc = XDocument.Parse(xml_file);
			return parsed_doc;
		}

		/// <summary>
		/// Uses only the first top-level node: splits its text on the opening reportBytes tag,
		/// takes the second non-empty piece, cuts it at the closing tag and base64-decodes it as
		/// UTF-8. No nodes returns "", a missing tag throws an index exception, bad base64 throws
		/// FormatException.
		/// </summary>
		string get_from_report_bytes(XDocument doc)
		{
			//here we are dealing with some weirdness from the website
			foreach (var node in doc.Nodes())
			{

				string node_string = node.ToString();


				var report_prefix = new string[] { "<reportBytes>" };
				var report_suffix = new string[] { "</reportBytes>" };

				string[] split_by_prefix = node_string.Split(report_prefix, StringSplitOptions.RemoveEmptyEntries);
				string split = split_by_prefix[1].Split(report_suffix, StringSplitOptions.RemoveEmptyEntries)[0];


				Byte[] data = Convert.FromBase64String(split);
				string decodedString = Encoding.UTF8.GetString(data);
				return decodedString;


			}
			return "";
		}

		int get_soap_error(XDocument doc)
		{

			return 0;
		}

		object get_password()
		{
			return this.userPassword;
		}

		object get_user_name()
		{
			return this.userEmail;
		}

		/// <summary>
		/// Trimmed order number, or "-1" when the box is blank or only whitespace.
		/// </summary>
		object get_quote_number()
		{
			if (txtOrderNumber.Text.Trim() != "")
			{
				return txtOrderNumber.Text.Trim();
			}
			else
			{
				return "-1";
			}
		}

		/// <summary>
		/// Returns the product line whose key occurs anywhere in config_file, later keys winning: a
		/// name containing both "SCM" and "-22" gives "2022 Line". Matching is case-sensitive, and
		/// with no key the default string is returned.
		/// </summary>
		string get_product_line(string config_file)
		{

			string productLine = "Fenvedor";
			for (int index = 0; index < keys.Length; ++index)
			{

				if (config_file.Contains(keys[index]))
				{
					productLine = ProductLines[index];
				}
			}

			return productLine;

		}

		string get_platform()
		{
			return "Scoreboard";
		}


		#region configuration button handlers
		/// <summary>
		/// Starts a first-time setup for the device chosen in cboNotSetup, disabling the setup
		/// controls so another run cannot start. The state is set before the timer is enabled so
		/// the first tick starts from FIND_USB_CONNECTION.
		/// </summary>
		private void btnSetup_Click(object sender, EventArgs e)
		{
			if (this.cboNotSetup.SelectedIndex < 0)
			{
				this.SetStatusMessage(true, "No Device Selected");
				return;
			}
			this.typeOfSetup = TYPE_OF_SETUP.SETUP;
			this.configurationSuccess = false;
			this.cboNotSetup.Enabled = false;
			this.btnSetup.Enabled = false;
			this.cboAlreadySetup.Enabled = false;
			this.btnSetupOld.Enabled = false;
			this.btnTechSetupOld.Enabled = false;
			this.configureConnectionState = CONNECTION_STATE.FIND_USB_CONNECTION;
			this.timerConfigureConnection.Enabled = true;
		}

		/// <summary>
		/// Builds month-year-order-part-board from the current clock, not the ship date picker:
		/// month 7 in a year ending 09 with order "A1", part "P2" and board 3 gives "0709-A1-P2-3".
		/// </summary>
		string create_serial_number(string ordernumber, string brandedPartNumber, int boardNumber)
		{
			string month;
			string year;
			string serial_number;
			month = DateTime.Now.Month.ToString("D2");   //date : mmyy
			year = (DateTime.Now.Year % 100).ToString("D2");

			serial_number = month + year + "-" + ordernumber + "-" + brandedPartNumber + "-" + boardNumber.ToString();

			return serial_number;
		}

		/// <summary>
		/// Like btnSetup_Click but RE_SETUP for the row selected in lstDevices; the list is
		/// disabled too so the selection cannot change during the run.
		/// </summary>
		private void btnReSetup_Click(object sender, EventArgs e)
		{
			if (lstDevices.SelectedIndices.Count < 1)
			{
				this.SetStatusMessage(true, "No Device Selected");
				return;
			}
			this.typeOfSetup = TYPE_OF_SETUP.RE_SETUP;
			this.configurationSuccess = false;
			cboNotSetup.Enabled = false;
			this.btnSetup.Enabled = false;
			cboAlreadySetup.Enabled = false;
			this.btnReSetup.Enabled = false;
			this.btnTechSetup.Enabled = false;
			this.lstDevices.Enabled = false;

			this.configureConnectionState = CONNECTION_STATE.FIND_USB_CONNECTION;
			this.timerConfigureConnection.Enabled = true;
		}

		/// <summary>
		/// TECH_SETUP for the row selected in lstDevices, locking the same controls as
		/// btnReSetup_Click.
		/// </summary>
		private void btnTechSetup_Click(object sender, EventArgs e)
		{
			if (lstDevices.SelectedIndices.Count < 1)
			{
				this.SetStatusMessage(true, "No Device Selected");
				return;
			}
			this.typeOfSetup = TYPE_OF_SETUP.TECH_SETUP;
			this.configurationSuccess = false;
			this.cboAlreadySetup.Enabled = false;
			this.btnReSetup.Enabled = false;
			this.btnTechSetup.Enabled = false;
			this.cboNotSetup.Enabled = false;
			this.btnSetup.Enabled = false;
			this.lstDevices.Enabled = false;

			this.configureConnectionState = CONNECTION_STATE.FIND_USB_CONNECTION;
			this.timerConfigureConnection.Enabled = true;
		}
		#endregion configuration button handlers

		/// <summary>
		/// RE_SETUP started from cboAlreadySetup instead of the list; it disables btnSetupOld and
		/// btnTechSetupOld rather than btnReSetup and btnTechSetup.
		/// </summary>
		private void btnSetupOld_Click(object sender, EventArgs e)
		{
			if (this.cboAlreadySetup.SelectedIndex < 0)
			{
				this.SetStatusMessage(true, "No Device Selected");
				return;
			}
			this.typeOfSetup = TYPE_OF_SETUP.RE_SETUP;
			this.configurationSuccess = false;
			this.cboNotSetup.Enabled = false;
			this.btnSetup.Enabled = false;
			this.cboAlreadySetup.Enabled = false;
			this.btnSetupOld.Enabled = false;
			this.btnTechSetupOld.Enabled = false;

			this.configureConnectionState = CONNECTION_STATE.FIND_USB_CONNECTION;
			this.timerConfigureConnection.Enabled = true;
		}

		/// <summary>
		/// TECH_SETUP started from cboAlreadySetup, locking the same controls as btnSetupOld_Click.
		/// </summary>
		private void btnTechSetupOld_Click(object sender, EventArgs e)
		{
			if (this.cboAlreadySetup.SelectedIndex < 0)
			{
				this.SetStatusMessage(true, "No Device Selected");
				return;
			}
			this.typeOfSetup = TYPE_OF_SETUP.TECH_SETUP;
			this.configurationSuccess = false;
			this.cboAlreadySetup.Enabled = false;
			this.btnSetup.Enabled = false;
			this.btnSetupOld.Enabled = false;
			this.btnTechSetupOld.Enabled = false;
			this.cboNotSetup.Enabled = false;

			this.configureConnectionState = CONNECTION_STATE.FIND_USB_CONNECTION;
			this.timerConfigureConnection.Enabled = true;
		}


		/// <summary>
		/// Unlocks the order search with no credential check; tryLogin returns true for any
		/// settings and is not called here.
		/// </summary>
		private void btnLogin_Click(object sender, EventArgs e)
		{
			this.grpSearchOrderNumber.Enabled = true;
			this.txtOrderNumber.Enabled = true;
			this.btnGetOrder.Enabled = true;
		}

		private bool tryLogin(LoginSettings setting)
		{
			return true;

		}

		/// <summary>
		/// Holds the combo's selection, -1 when nothing is selected.
		/// </summary>
		private void cboNotSetup_SelectedIndexChanged(object sender, EventArgs e)
		{
			notSetupIndex = this.cboNotSetup.SelectedIndex;
		}

		private void cboAlreadySetup_SelectedIndexChanged(object sender, EventArgs e)
		{
			alreadySetupIndex = this.cboAlreadySetup.SelectedIndex;
		}

		/// <summary>
		/// Keeps selectedDeviceIndex on the first selected row, or -1, and redraws the report so
		/// the highlight follows.
		/// </summary>
		private void lstDevices_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lstDevices.SelectedIndices.Count == 0)
			{
				selectedDeviceIndex = -1;
				DisplayNetworks("");
			}
			else
			{
				selectedDeviceIndex = this.lstDevices.SelectedIndices[0];
				DisplayNetworks("");
			}
		}

		/// <summary>
		/// Enter runs the same load as the Get Order button and is marked handled; other keys pass
		/// through untouched.
		/// </summary>
		private void txtOrderNumber_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Return)
			{
				return;
			}

			e.Handled = true;
			this.btnGetOrder_Click(sender, new EventArgs());
		}
	}
}
