/*
 * Edits a paged message file through WinForms controls and exchanges configuration with a
 * connected scoreboard. The change handlers write each control edit straight into the shared
 * messageFile, while setFile and setPage push that model back into the controls after a load or a
 * page change. Device work is handed to startFenvedorConfigOperation, and each operation sends
 * packets built by NetworkPackets.createMessagePacket over connection; reads decode fixed offsets
 * of the reply from ReceiveVariableLengthPacket. Writes of MQTT credentials, serial number and OTA
 * settings go through updateSetting, which sends the write, waits, reads the value back and
 * compares strings. MQTT user rows live in mqttUserClientBindingSource behind dgvMqttAuth, and the
 * RemoteConnection property picks an HTTP or MQTT client from the settings for OTA writes.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using Newtonsoft.Json.Linq;
using Flurl.Http;
using Flurl;
using System.Threading;
using MQTTnet;
using MQTTnet.Client;
using System.IO.Ports;
using Newtonsoft.Json;


namespace IxreNo
{
    public partial class DownloadForm : Form, IStatusListener
    {
        // message center file system

        private byte[] createFileListQueryPacket(byte index)
        {
            // Builds a 7-byte query in which only the last byte varies: it selects the file slot,
            // so getFileList can walk the slots by passing 0, 1, 2 and so on.
            byte[] packet = new byte[7];

            // message length
            packet[0] = 15;

            // device
            packet[1] = 0xfe;

            // id msb
            packet[2] = 0xff;

            // id 
            packet[3] = 0xff;

            // id
            packet[4] = 0xff;

            // id lsb
            packet[5] = 0xff;

            // file id
            packet[6] = index;

            return (NetworkPackets.createMessagePacket(2, 7, packet));
        }

        /// <summary>
        /// Rebuilds file_id_list from scratch by polling one slot per round trip, starting at index
        /// 0. Each pass sends one query and reads one reply, and the loop ends at the first reply
        /// that is too short, has byte 1 below 14, echoes a different index in byte 12, or carries
        /// 1 in byte 13.
        /// </summary>
        private void getFileList()
        {
            // For any device other than Scoreboard or STScoreboard it returns before the clear, so
            // the previous list is kept.
            if (!validDevice(new byte[] { (byte)DeviceIDs.Scoreboard, (byte)DeviceIDs.STScoreboard }))
            {
                return;
            }

            byte index = 0;
            bool donePolling = false;

            // clear the file list
            file_id_list.Clear();

            // Example: the replies for index 0 and 1 each echo their index in byte 12 with 0 in
            // byte 13, so two files are added; the reply for index 2 has 1 in byte 13, polling
            // stops and the list holds two entries.
            while (!donePolling)
            {
                connection.SendBytes(createFileListQueryPacket(index));

                // get response

                byte[] packet = connection.ReceiveVariableLengthPacket();

                // do we have a valid file?

                if ((packet.Length <= 14) || (packet[1] < 14) || (packet[12] != index) || (packet[13] == (byte)0x01))
                {
                    donePolling = true;
                }
                else
                {
                    // The name is the 32 ASCII bytes from offset 14, kept as decoded with any
                    // padding, and the id is read by NetworkPackets.LittleEndianToUint at offset
                    // 46.
                    MessageFile messageFile = new MessageFile();

                    // copy in the file name and id

                    messageFile.name = Encoding.ASCII.GetString(packet, 14, 32);

                    messageFile.id = NetworkPackets.LittleEndianToUint(packet, 46);

                    file_id_list.Add(messageFile);
                }
                // The index is a byte and advances after every reply, whether or not it held a
                // file.
                index++;
            }
        }

        /// <summary>
        /// Replaces the whole messageFile with the one read from disk, then setFile copies it into
        /// the controls; edits made earlier are lost unless they were saved first.
        /// </summary>
        private void btnLoadLocalMessage_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.Filter = "Message Files (*.mcm) |*mcm";
            openFileDialog.FilterIndex = 0;
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string file_name = openFileDialog.FileName;
                messageFile = MessageFile.load(file_name);
                setFile();
            }
        }

        /// <summary>
        /// Saves the current messageFile as it stands; the change handlers keep it in step with the
        /// controls, so nothing is copied from the controls here.
        /// </summary>
        private void btnSaveLocalMessage_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.Filter = "Message Files (*.mcm) |*mcm";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.AddExtension = true;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.DefaultExt = ".mcm";


            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string file_name = saveFileDialog.FileName;



                messageFile.save(file_name);

            }
        }

        /// <summary>
        /// The value-changed handlers write the control value straight into messageFile. They also
        /// fire when setFile or setPage assign Value, which writes the same value back.
        /// </summary>
        private void nudLineLength_ValueChanged(object sender, EventArgs e)
        {
            messageFile.length = (uint)nudLineLength.Value;
        }

        private void nudPageCount_ValueChanged(object sender, EventArgs e)
        {
            messageFile.number_of_pages = (uint)nudPageCount.Value;
        }

        private void btnLoadRemoteList_Click(object sender, EventArgs e)
        {
            startFenvedorConfigOperation(getFileList, configGasStart, configGasCleanup);
        }

        /// <summary>
        /// Blink rate and duration belong to the page selected by nudCurrentPage, so the page index
        /// is read at the moment of each change.
        /// </summary>
        private void nudBlinkRate_ValueChanged(object sender, EventArgs e)
        {
            messageFile.page[(uint)nudCurrentPage.Value].blink_speed = (uint)nudBlinkRate.Value;
        }

        private void nudDuration_ValueChanged(object sender, EventArgs e)
        {
            // period is a char, so the decimal control value is cast to char here and compared as
            // a number in setPage.
            messageFile.page[(uint)nudCurrentPage.Value].period = (char)nudDuration.Value;
        }

        /// <summary>
        /// Copies the page selected by nudCurrentPage into the six line boxes, the blink and
        /// duration controls and the six type combos. Assigning Text and Value raises the change
        /// handlers, which store the same values back into that page.
        /// </summary>
        private void setPage()
        {
            txtPageLine1.Text = messageFile.page[(uint)nudCurrentPage.Value].line[0].text;
            txtPageLine2.Text = messageFile.page[(uint)nudCurrentPage.Value].line[1].text;
            txtPageLine3.Text = messageFile.page[(uint)nudCurrentPage.Value].line[2].text;
            txtPageLine4.Text = messageFile.page[(uint)nudCurrentPage.Value].line[3].text;
            txtPageLine5.Text = messageFile.page[(uint)nudCurrentPage.Value].line[4].text;
            txtPageLine6.Text = messageFile.page[(uint)nudCurrentPage.Value].line[5].text;

            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so
            // a stored value above the maximum is first lowered in the model. For example, with a
            // maximum of 10 a blink_speed of 25 becomes 10 both in the page and on screen. Only
            // the upper bound is checked.
            if (messageFile.page[(uint)nudCurrentPage.Value].blink_speed > nudBlinkRate.Maximum)
            {
                messageFile.page[(uint)nudCurrentPage.Value].blink_speed = (uint)nudBlinkRate.Maximum;
            }

            nudBlinkRate.Value = (decimal)messageFile.page[(uint)nudCurrentPage.Value].blink_speed;

            if (messageFile.page[(uint)nudCurrentPage.Value].period > nudDuration.Maximum)
            {
                messageFile.page[(uint)nudCurrentPage.Value].period = (char)nudDuration.Maximum;
            }
            nudDuration.Value = messageFile.page[(uint)nudCurrentPage.Value].period;

            // The combos come last, each selected from its own line's flags.
            setLineCombo(0);
            setLineCombo(1);
            setLineCombo(2);
            setLineCombo(3);
            setLineCombo(4);
            setLineCombo(5);
        }

        /// <summary>
        /// Switching page reloads every page control from the newly selected page.
        /// </summary>
        private void nudCurrentPage_ValueChanged(object sender, EventArgs e)
        {
            setPage();
        }

        /// <summary>
        /// Refreshes all controls from messageFile after a load: the current page first, then line
        /// length, page count and name, each forced into its control's range before assignment.
        /// </summary>
        private void setFile()
        {
            setPage();

            //clamp values to min and max values...the file can be edited
            //directly and it's important not to go above and below
            // the max and min values allowed

            if (messageFile.length < nudLineLength.Minimum)
            {
                messageFile.length = (uint)nudLineLength.Minimum;
            }
            if (messageFile.length > nudLineLength.Maximum)
            {
                messageFile.length = (uint)nudLineLength.Maximum;
            }

            nudLineLength.Value = messageFile.length;

            if (messageFile.number_of_pages < nudPageCount.Minimum)
            {
                messageFile.number_of_pages = (uint)nudPageCount.Minimum;
            }
            if (messageFile.number_of_pages > nudPageCount.Maximum)
            {
                messageFile.number_of_pages = (uint)nudPageCount.Maximum;
            }
            nudPageCount.Value = messageFile.number_of_pages;

            // Assigning the name raises txtMessageFileName_TextChanged, which stores the same
            // string back into messageFile.
            txtMessageFileName.Text = messageFile.name;

        }

        /// <summary>
        /// Each line box writes its text into the matching line (0 to 5) of the current page on
        /// every change.
        /// </summary>
        private void txtPageLine1_TextChanged(object sender, EventArgs e)
        {
            messageFile.page[(uint)nudCurrentPage.Value].line[0].text = txtPageLine1.Text;
        }

        private void txtPageLine2_TextChanged(object sender, EventArgs e)
        {
            messageFile.page[(uint)nudCurrentPage.Value].line[1].text = txtPageLine2.Text;
        }

        private void txtPageLine3_TextChanged(object sender, EventArgs e)
        {
            messageFile.page[(uint)nudCurrentPage.Value].line[2].text = txtPageLine3.Text;
        }

        private void txtPageLine4_TextChanged(object sender, EventArgs e)
        {
            messageFile.page[(uint)nudCurrentPage.Value].line[3].text = txtPageLine4.Text;
        }

        private void txtPageLine5_TextChanged(object sender, EventArgs e)
        {
            messageFile.page[(uint)nudCurrentPage.Value].line[4].text = txtPageLine5.Text;
        }

        private void txtPageLine6_TextChanged(object sender, EventArgs e)
        {
            messageFile.page[(uint)nudCurrentPage.Value].line[5].text = txtPageLine6.Text;
        }

        /// <summary>
        /// Looks up the combo's displayed text in typeFlag and stores the mapped flags on that line
        /// of the current page; text with no entry in typeFlag leaves the flags unchanged.
        /// </summary>
        private void setLineFlags(int index)
        {
            if (typeFlag.ContainsKey(typeBoxes[index].Text))
            {
                messageFile.page[(uint)nudCurrentPage.Value].line[index].flags = typeFlag[typeBoxes[index].Text];
            }

        }
        /// <summary>
        /// Selects the combo entry whose value equals the line's flags; when this changes the
        /// selection, SelectedIndexChanged runs setLineFlags and maps the text back to flags.
        /// </summary>
        private void setLineCombo(int index)
        {
            typeBoxes[index].SelectedValue = messageFile.page[(uint)nudCurrentPage.Value].line[index].flags;


        }

        /// <summary>
        /// The six combo handlers differ only in the line index they pass.
        /// </summary>
        private void cboPageLineType1_SelectedIndexChanged(object sender, EventArgs e)
        {
            setLineFlags(0);
        }

        private void cboPageLineType2_SelectedIndexChanged(object sender, EventArgs e)
        {
            setLineFlags(1);
        }

        private void cboPageLineType3_SelectedIndexChanged(object sender, EventArgs e)
        {
            setLineFlags(2);
        }

        private void cboPageLineType4_SelectedIndexChanged(object sender, EventArgs e)
        {
            setLineFlags(3);
        }

        private void cboPageLineType5_SelectedIndexChanged(object sender, EventArgs e)
        {
            setLineFlags(4);
        }

        private void cboPageLineType6_SelectedIndexChanged(object sender, EventArgs e)
        {
            setLineFlags(5);
        }

        private void txtMessageFileName_TextChanged(object sender, EventArgs e)
        {
            messageFile.name = txtMessageFileName.Text;
        }

        // message center configuration

        private byte[] configMessageCenterPacket(byte value)
        {
            // Three bytes: the config sub-command, a device id of 254, and the value that switches the
            // message-centre feature on (1) or off (0).
            byte[] packet = new byte[3];

            packet[0] = (byte)ConfigSubCommands.CONFIG_PUMP_TOPPER_SCHEDULE;

            // device id
            packet[1] = 254;

            // configuration parameter index
            packet[2] = value;


            // get the packet
            return (NetworkPackets.createMessagePacket(2, 4, packet));
        }
        /// <summary>
        /// Sends the enable packet without reading a reply, so the result is not checked;
        /// clearMessageCenterFlag below does the same with value 0.
        /// </summary>
        private void setMessageCenterFlag()
        {
            connection.SendBytes(configMessageCenterPacket(1));

        }

        private void clearMessageCenterFlag()
        {

            connection.SendBytes(configMessageCenterPacket(0));

        }

        /// <summary>
        /// The message-centre buttons and the remote list use the configGasStart/configGasCleanup
        /// pair, while the other device operations in this form use
        /// clear_flash_start/clear_flash_cleanup.
        /// </summary>
        private void btnEnableMessageCenterFlag_Click(object sender, EventArgs e)
        {
            startFenvedorConfigOperation(setMessageCenterFlag, configGasStart, configGasCleanup);
        }

        private void btnDisableMessageCenterFlag_Click(object sender, EventArgs e)
        {
            startFenvedorConfigOperation(clearMessageCenterFlag, configGasStart, configGasCleanup);
        }

        /// <summary>
        /// Sends a delete command for the file selected in lstRemoteFiles and then removes its
        /// entry from file_id_list. The list box selection index is used directly as an index into
        /// file_id_list, so the two must stay in the same order.
        /// </summary>
        private void deleteSelectedMessageFile()
        {
            if (!validDevice(new byte[] { (byte)DeviceIDs.Scoreboard, (byte)DeviceIDs.STScoreboard }))
            {
                return;
            }

            // The empty-list and no-selection cases report on the status line and return before
            // anything is sent.
            if (file_id_list.Count <= 0)
            {
                OnStatus(STATUS_FIELD.STATUS_MESSAGE, false, "No Files to Delete", 0, 0);
                return;
            }

            if (lstRemoteFiles.SelectedIndex < 0)
            {
                OnStatus(STATUS_FIELD.STATUS_MESSAGE, false, "No File Selected", 0, 0);
                return;
            }

            // Layout: bytes 0-31 hold the bank name and bytes 32-63 the file name, both ASCII, cut
            // at 32 bytes and zero-padded. For example, the 9-byte bank name leaves bytes 9-31
            // zero, and a 40-character file name keeps only its first 32 bytes.
            byte[] packet = new byte[64];

            byte[] tempFileName;

            // copy bank over

            tempFileName = Encoding.ASCII.GetBytes("MESSAGES1");

            int size = (32 > tempFileName.Length) ? tempFileName.Length : 32;

            Array.Copy(tempFileName, packet, size);

            // copy file over
            tempFileName = Encoding.ASCII.GetBytes(file_id_list[lstRemoteFiles.SelectedIndex].name);

            size = (32 > tempFileName.Length) ? tempFileName.Length : 32;

            Array.Copy(tempFileName, 0, packet, 32, size);

            connection.SendBytes(NetworkPackets.createMessagePacket(9, 4, packet));

            // The status text is built before the removal, while the selected index still points
            // at the deleted entry.
            OnStatus(STATUS_FIELD.STATUS_MESSAGE, false, "Delete Command for File " + file_id_list[lstRemoteFiles.SelectedIndex].name + " Sent", 0, 0);

            file_id_list.RemoveAt(lstRemoteFiles.SelectedIndex);
        }

        private void btnDeleteSelectedMsgFile_Click(object sender, EventArgs e)
        {
            startFenvedorConfigOperation(deleteSelectedMessageFile, clear_flash_start, clear_flash_cleanup);
        }

        /// <summary>
        /// Requests the serial number and returns the little-endian value at offset 7 of the reply
        /// as decimal text; an empty reply gives an empty string.
        /// </summary>
        private string getMqttSerialNumber()
        {
            connection.SendBytes(NetworkPackets.GetSerialNumberPacket());

            byte[] packet = connection.ReceiveVariableLengthPacket();

            if (packet.Length > 0)
            {
                return NetworkPackets.LittleEndianToUint(packet, 7).ToString();
            }

            return "";
        }

        /// <summary>
        /// UInt32.Parse throws FormatException or OverflowException for text that is not a whole
        /// number from 0 to 4294967295. Success is judged by comparing strings with the decimal
        /// read-back, so the serial must be in plain decimal form: "0042" is written as 42 but
        /// reads back as "42" and does not match.
        /// </summary>
        private bool setMqttSerialNumber(string serial)
        {
            UInt32 serialNumber = UInt32.Parse(serial);
            return updateSetting(NetworkPackets.SetSerialNumberPacket(serialNumber), serial, getMqttSerialNumber, "Updating Serial Number", "Serial Number Update Successful", "Serial Number Update Failed Desired Serial Number {0} Actual Serial Number {1}");
        }

        /// <summary>
        /// The second byte is picked from the SendToRadio setting; the username, OTA environment
        /// and OTA server read packets make the same choice.
        /// </summary>
        private byte[] getMQTTPasswordPacket()
        {
            byte[] packet = new byte[2];

            packet[0] = (byte)ConfigSubCommands.CONFIG_GET_MQTT_PASSWORD;
            packet[1] = (Properties.Settings.Default.SendToRadio) ? (byte)0xfe : (byte)0xff;
            return NetworkPackets.createMessagePacket(2, 4, packet);
        }

        private byte[] getMQTTUsernamePacket()
        {
            byte[] packet = new byte[2];

            packet[0] = (byte)ConfigSubCommands.CONFIG_GET_MQTT_USERNAME;
            packet[1] = (Properties.Settings.Default.SendToRadio) ? (byte)0xfe : (byte)0xff;
            return NetworkPackets.createMessagePacket(2, 4, packet);
        }
        /// <summary>
        /// Sends one read request and decodes length bytes of the reply, starting at start, with
        /// the system default encoding, then drops trailing NUL characters. The reply must hold at
        /// least start + length bytes or GetString throws ArgumentOutOfRangeException. Username and
        /// password use 35 bytes from offset 8, the OTA environment 16 and the OTA server 128.
        /// </summary>
        private string getMQTTSetting(byte[] packet, int start, int length)
        {
            connection.SendBytes(packet);

            // get the response

            byte[] response = connection.ReceiveVariableLengthPacket();

            string value = Encoding.Default.GetString(response, start, length).TrimEnd(new char[] { '\0' });
            return value;
        }

        private string getMQTTUsername()
        {
            return getMQTTSetting(getMQTTUsernamePacket(), 8, 35);
        }

        private string getMQTTPassword()
        {
            return getMQTTSetting(getMQTTPasswordPacket(), 8, 35);
        }

        // returned if mqtt update succeeds
        private bool updateSetting(byte[] packet, string desiredValue, GetSettingDelegate getSettingDelegate, string updateStatusString, string successString, string failureStringFormat)
        {

            // Sends the write, blocks the calling thread for 1000 ms, then reads the value back
            // through getSettingDelegate and compares it with desiredValue as an exact string
            // match. It moves the progress bar to 50 and then 100 itself, and the failure format
            // receives the desired value as {0} and the actual value as {1}.
            bool success = true;
            // sent packet
            connection.SendBytes(packet);

            // Try to get response back. If we can't get response, it is a failure
            SetStatusMessage(false, updateStatusString);
            SetProgressBar(50);

            // Give some time to complete before we try to read the config parameter
            System.Threading.Thread.Sleep(1000);
            // The read-back is a second request and reply on the same connection; if it throws,
            // updateSetting exits without the final status or progress update.
            string actualValue = getSettingDelegate();

            if (desiredValue == actualValue)
            {

                SetStatusMessage(false, successString);
            }
            else
            {
                string errorMessage = String.Format(failureStringFormat, desiredValue, actualValue);

                success = false;
                SetStatusMessage(true, errorMessage);
            }
                SetProgressBar(100);

            return success;
            
        }

        /// <summary>
        /// The username is checked by reading it back with getMQTTUsername, and the password below
        /// in the same way with getMQTTPassword.
        /// </summary>
        private bool sendMQTTUsernameOperation(string username)
        {
            return updateSetting(NetworkPackets.GetUpdateMQTTUsernamePacket(username), username, getMQTTUsername, "Updating MQTT Username", "MQTT Username Update Successful", "MQTT Username Update Failed Desired Username {0} Actual Username {1}" );
        }

        private bool sendMQTTPasswordOperation(string password)
        {
            return updateSetting(NetworkPackets.GetUpdateMQTTPasswordPacket(password), password, getMQTTPassword, "Updating MQTT Password", "MQTT Password Update Successful", "MQTT Password Update Failed Desired Password {0} Actual Password {1}");
        }

        private byte[] getReadOTAEnvPacket()
        {
            byte[] packet = new byte[2];

            packet[0] = (byte)ConfigSubCommands.CONFIG_GET_OTA_ENV;
            packet[1] = (Properties.Settings.Default.SendToRadio) ? (byte)0xfe : (byte)0xff;
            return NetworkPackets.createMessagePacket(2, 4, packet);
        }

        /// <summary>
        /// 17 bytes: the set sub-command, then up to 16 bytes of the environment text, zero-padded.
        /// Text over 16 bytes is cut, and the read-back would then not match the full string.
        /// </summary>
        private byte[] getWriteOTAEnvPacket(string ota_env)
        {
            byte[] packet = new byte[17];

            packet[0] = (byte)ConfigSubCommands.CONFIG_SET_OTA_ENV;

            var bytes = System.Text.Encoding.Default.GetBytes(ota_env);
            Array.Copy(bytes, 0, packet, 1, (bytes.Length < 16) ? bytes.Length : 16);

            return NetworkPackets.createMessagePacket(2, 4, packet);
        }

        private string getOTAEnv()
        {
            return getMQTTSetting(getReadOTAEnvPacket(), 8, 16);
        }

        /// <summary>
        /// The text is lowercased before both the write and the comparison, so whatever case is
        /// typed, the read-back is compared with the lowercase form.
        /// </summary>
        private void writeRemoteEnv()
        {
            string ota_env = cbxRemoteEnv.Text.ToLower();

            var packet = getWriteOTAEnvPacket(ota_env);
            updateSetting(packet, ota_env, getOTAEnv, "Sending OTA Environment", "OTA Environment Update Successful", "OTA Environment Update Failed Desired Environment {0} Actual Environment {1}");
        }

        /// <summary>
        /// Shows the environment read from the device; the status line reports the read without
        /// checking the value.
        /// </summary>
        private void readRemoteEnv()
        {
            cbxRemoteEnv.Text = getOTAEnv();
            SetStatusMessage(false, "Read OTA Enviroment");
        }

        private void btnRemoteEnvRead_Click(object sender, EventArgs e)
        {
            startFenvedorConfigOperation(readRemoteEnv, clear_flash_start, clear_flash_cleanup);
        }

        // Sets the OTA Environment, through the remote connection when one is configured
        private void btnRemoteEnvSend_Click(object sender, EventArgs e)
        {
            // RemoteConnection is evaluated twice here, and with LocationRemote set to 1 each
            // evaluation builds a new MC1HttpClient. With no remote connection the write goes over
            // the local connection with read-back; otherwise MC1Api receives the lowercased text
            // and no read-back happens here.
            if (RemoteConnection == null)
            {
                startFenvedorConfigOperation(writeRemoteEnv, clear_flash_start, clear_flash_cleanup);
            }
            else
            {
                MC1Api.UpdateScoreboardOTAEnvSettings(cbxRemoteEnv.Text.ToLower(), RemoteConnection);
            }
        }


        private byte[] getOTAReadServerPacket()
        {
            byte[] packet = new byte[2];

            packet[0] = (byte)ConfigSubCommands.CONFIG_GET_OTA_SERVER;
            packet[1] = (Properties.Settings.Default.SendToRadio) ? (byte)0xfe : (byte)0xff;
            return NetworkPackets.createMessagePacket(2, 4, packet);
        }

        private string getOTAServer()
        {
            return getMQTTSetting(getOTAReadServerPacket(), 8, 128);
        }

        private void readOTAServer()
        {

            // get the response
            txtOTAServer.Text = getOTAServer();
            SetStatusMessage(false, "Read OTA Server");
        }

        /// <summary>
        /// The server text is copied from offset 1 and cut at 128 bytes; the rest of the packet
        /// stays zero.
        /// </summary>
        private byte[] getOTAWriteServerPacket(string server)
        {
            byte[] packet = new byte[130];

            packet[0] = (byte)ConfigSubCommands.CONFIG_SET_OTA_SERVER;
            packet[1] = (Properties.Settings.Default.SendToRadio) ? (byte)0xfe : (byte)0xff;

            var bytes = System.Text.Encoding.Default.GetBytes(server);
            Array.Copy(bytes, 0, packet, 1, (bytes.Length < 128) ? bytes.Length : 128);

            return NetworkPackets.createMessagePacket(2, 4, packet);
        }

        private void writeOTAServer()
        {
            string ota_server = txtOTAServer.Text;
            var packet = getOTAWriteServerPacket(ota_server);
            updateSetting(packet, ota_server, getOTAServer, "Sending OTA Server", "OTA Server Update Successful", "OTA Server Update Failed Desired Server {0} Actual Server {1}");
        }

        private void btnOTAServerRead_Click(object sender, EventArgs e)
        {
            startFenvedorConfigOperation(readOTAServer, clear_flash_start, clear_flash_cleanup);
        }

        /// <summary>
        /// Same routing as the environment send, but the server text is passed exactly as typed,
        /// without lowercasing.
        /// </summary>
        private void btnOTAServerWrite_Click(object sender, EventArgs e)
        {
            if (RemoteConnection == null)
            {
                startFenvedorConfigOperation(writeOTAServer, clear_flash_start, clear_flash_cleanup);
            }
            else
            {
                MC1Api.UpdateScoreboardOTAHostSettings(txtOTAServer.Text, RemoteConnection);
            }
        }

        /// <summary>
        /// Adds an empty client row to the grid through the binding source.
        /// </summary>
        private void btnCreateNewMqttUser_Click(object sender, EventArgs e)
        {
            mqttUserClientBindingSource.Add(new MqttUserClient(32));
        }

        /// <summary>
        /// Writes the customer id, password and serial number of the row holding the first selected
        /// cell, in that order, and stops at the first one whose read-back does not match, so later
        /// settings are not sent. Each updateSetting call also moves the bar to 50 and 100, so it
        /// jumps between the stage values set here.
        /// </summary>
        private void writeScoreboardMqttData()
        {
            if (dgvMqttAuth.SelectedCells.Count <= 0)
            {
                SetStatusMessage(true, "Please Select A Row");
                return;
            }

            DataGridViewSelectedCellCollection selectedCells = dgvMqttAuth.SelectedCells;
            int index = selectedCells[0].RowIndex;
            // The cast expects the row to be bound to an MqttUserClient, which holds for rows
            // added through mqttUserClientBindingSource.
            MqttUserClient mqttUserClient = (MqttUserClient)dgvMqttAuth.Rows[index].DataBoundItem;

            SetStatusMessage(false, "Sending Scorebord MQTT Data");
            SetProgressBar(10);
            SetStatusMessage(false, "Updating Scoreboard Customer Id");
            SetProgressBar(25);
            
            if(!sendMQTTUsernameOperation(mqttUserClient.CustomerId))
            {
                return;
            }

            SetStatusMessage(false, "Updating Scoreboard Password");
            SetProgressBar(55);

            if (!sendMQTTPasswordOperation(mqttUserClient.Password))
            {
                return;
            }
            SetStatusMessage(false, "Updating Scoreboard Serial Number");
            SetProgressBar(85);

            if(!setMqttSerialNumber(mqttUserClient.SerialNumber))
            {
                return;
            }
            SetStatusMessage(false, "Scoreboard Mqtt Update Successful");
            SetProgressBar(100);
        }

        /// <summary>
        /// Handles clicks on the grid's button cells: column 4 finds or creates the server records,
        /// or updates an existing client, using the password text box; column 5 writes a row to the
        /// scoreboard. Header clicks report negative indexes and are ignored by the bounds check.
        /// </summary>
        private void dgvMqttAuth_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex > dgvMqttAuth.Rows.Count || e.ColumnIndex > dgvMqttAuth.ColumnCount)
            {
                return;
            }

            DataGridViewButtonCell button = dgvMqttAuth[e.ColumnIndex, e.RowIndex] as DataGridViewButtonCell;
            if (button != null)
            {
                MqttUserClient mqttUserClient;

                switch (e.ColumnIndex)
                {
                    case 4: //Sets the Password of the MQTT User Client in the Server
                        mqttUserClient = (MqttUserClient)dgvMqttAuth.Rows[e.RowIndex].DataBoundItem;

                        // An id of -1 means not yet known. The customer registry is looked up
                        // first and created only if absent; the product registry then follows the
                        // same pattern, and a step still at -1 shows an error and stops.
                        if ((mqttUserClient.registryId == -1 || mqttUserClient.productRegistryId == -1))
                        {
                            int temp = mqttUserClient.find_registry(txtMqttUserPassword.Text);
                            if (temp == -1)
                            {
                                temp = mqttUserClient.create_registry(txtMqttUserPassword.Text);
                            }

                            if (temp == -1)
                            {
                                MessageBox.Show("Error trying to find or create customer id");
                                return;
                            }

                            mqttUserClient.registryId = temp;

                            temp = mqttUserClient.find_product_registry(txtMqttUserPassword.Text);
                            if (temp == -1)
                            {
                                temp = mqttUserClient.create_product_registry(txtMqttUserPassword.Text);
                            }

                            if (temp == -1)
                            {
                                MessageBox.Show("Error trying to find or create customer id");
                                return;
                            }
                        }
                        else
                        {
                            // When both ids are already known, the existing client is updated with
                            // the text box value instead.
                            mqttUserClient.update(txtMqttUserPassword.Text);
                        }

                        // Redraws column 0 of the clicked row so the grid shows any value changed
                        // above.
                        dgvMqttAuth.UpdateCellValue(0, e.RowIndex);

                        break;

                    case 5: // Writes the Serial, Username, password Mqtt Settings  to the scoreboard
                        // writeScoreboardMqttData takes its row from the grid selection, not from
                        // e.RowIndex.
                        startFenvedorConfigOperation(writeScoreboardMqttData, clear_flash_start, clear_flash_cleanup);
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Reads the username, password and serial number in three request/reply rounds into a new
        /// MqttUserClient and appends it as a grid row; if any read throws, no row is added.
        /// </summary>
        private void readScoreboardMqttData()
        {
            SetProgressBar(25);
            SetStatusMessage(false, "Reading Scorebord");
            MqttUserClient mqttUserClient = new MqttUserClient(32);
            SetProgressBar(25);
            SetStatusMessage(false, "Reading Scoreboard Customer Id");
            mqttUserClient.CustomerId = getMQTTUsername();
            SetProgressBar(50);
            SetStatusMessage(false, "Reading Scoreboard Password");
            mqttUserClient.Password = getMQTTPassword();
            SetProgressBar(70);
            SetStatusMessage(false, "Reading Scoreboard Serial Number");
            mqttUserClient.SerialNumber = getMqttSerialNumber();
            SetProgressBar(100);
            SetStatusMessage(false, "Scoreboard Mqtt Read Successful");
            mqttUserClientBindingSource.Add(mqttUserClient);
        }

        private void btnMqttReadScoreboard_Click(object sender, EventArgs e)
        {
            startFenvedorConfigOperation(readScoreboardMqttData, clear_flash_start, clear_flash_cleanup);
        }

        /// <summary>
        /// Search results are appended; existing rows, including earlier results, stay until
        /// btnClearMqtt clears the binding source.
        /// </summary>
        private void btnMqttSearch_Click(object sender, EventArgs e)
        {
            var users = MqttUserClient.findMqttUserClient(txtCustomerId.Text, txtMqttUserPassword.Text);

            foreach (var user in users)
            {
                mqttUserClientBindingSource.Add(user);
            }
        }

        private void btnClearMqtt_Click(object sender, EventArgs e)
        {
            mqttUserClientBindingSource.Clear();
        }

        // Remote connection chosen in the settings, or null for a local connection
        private IRemoteConnection RemoteConnection
        {
            get
            {
                // LocationRemote 1 builds a new MC1HttpClient from the HTTP host and port settings
                // on every read and also stores it in httpClient; 2 returns MQTTClient; any other
                // value gives null.
                switch (Properties.Settings.Default.LocationRemote)
                {
                    case 1:
                        return httpClient = new MC1HttpClient(Properties.Settings.Default.HTTPHost, Properties.Settings.Default.HTTPPort);
                    case 2:
                        return MQTTClient;
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// For a uint, C# uses only the low five bits of the shift count, so INT_MASK(3) is 8,
        /// INT_MASK(31) is 0x80000000 and INT_MASK(32) is 1.
        /// </summary>
        public static uint INT_MASK(int a)
        {
            return (((uint)1) << a);
        }
    }
}
