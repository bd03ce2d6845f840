/*
 * Handles three groups of controls on the main form. The first fetches log files for remote
 * monitoring through a LogFileApi built from the MQTT fields. The second edits three schedule
 * slots (once, daily and weekly), which are saved to disk, read back from a scoreboard or sent to
 * it in 200-byte chunks. The third sends short serial commands to the Pico expansion board for
 * digit type, versions, Wi-Fi settings and diagnostics. The schedule arrays scheduleTimes,
 * itemCreator, scheduleFiles and scheduleFileNames all share cboScheduleType.SelectedIndex as
 * their index, so initScheduleEditor must run before any schedule handler. Device work never runs
 * inside a click handler: the click passes work, start and cleanup delegates to
 * startFenvedorConfigOperation or startSpExpOperation, and those store the delegates for a timer
 * to act on.
 */
using Flurl.Http;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace IxreNo {
    /// <summary>
    /// This is the main form of the IxreNo program. It contains the GUI
    /// and logic to connect to the Pico and download the update.
    /// </summary>
    public partial class DownloadForm : Form, IStatusListener {

        /// <summary>
        /// Click responder for btnRemoteMonitoringSystemHealthWizard
        /// </summary>
        /// <param name="sender">The object whose event is responsible for this method being called</param>
        /// <param name="e">The Event Arguments that that was provided with the event call</param>
        private void btnRemoteMonitoringSystemHealthWizard_Click(object sender, EventArgs e) {
            // The browser gets the MQTT client plus the selected board's device list, log status
            // and log list. Only an OK result moves on to the server log list.
            SystemHealthBrowser systemHealthBrowser = new SystemHealthBrowser(this.MQTTClient, this.SelectedBoard.Network.Devices.Devices, this.SelectedBoard.MC1.LogFileStatus, SelectedBoard.MC1.LogFileList);
            DialogResult healthResponse = systemHealthBrowser.ShowDialog();
            if (healthResponse == DialogResult.OK) {
                // Index 2 is the third tab. PerformClick runs
                // btnRemoteMonitoringGetServerList_Click right away, so the server list is filled
                // as soon as that tab shows.
                this.tclRemoteMonitoringTabs.SelectedIndex = 2;
                this.btnRemoteMonitoringGetServerList.PerformClick();
            }
        }

        /// <summary>
        /// Handle Gertting the server's log files
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRemoteMonitoringGetServerList_Click(object sender, EventArgs e) {
            // A new LogFileApi is built from the current text of the four MQTT fields on every
            // click, so edited credentials apply without any separate reconnect step.
            LogFileApi logFileApi = new LogFileApi(txtMQTTClientId.Text, cboMQTTSerialNumber.Text, txtMQTTUsername.Text, txtMQTTPassword.Text);
            List<string> fileList = logFileApi.get_log_file_list();
            // The list is cleared only after get_log_file_list has returned. If that call throws,
            // the old entries stay in place, and on success the box mirrors the server list
            // exactly.
            this.lbxServerLogFiles.Items.Clear();
            foreach(var file in fileList) {
                this.lbxServerLogFiles.Items.Add(file);
            }
        }

        /// <summary>
        /// Handle the retrieval of a log file from the server
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRemoteMonitoringLogFileRead_Click(object sender, EventArgs e) {
            // With no selection the handler returns before any request is made. When several items
            // are selected, only the first is fetched.
            if (this.lbxServerLogFiles.SelectedItems.Count == 0) {
                return;
            }
            LogFileApi logFileApi = new LogFileApi(txtMQTTClientId.Text, cboMQTTSerialNumber.Text, txtMQTTUsername.Text, txtMQTTPassword.Text);
            string log_data = logFileApi.get_log_file(this.lbxServerLogFiles.SelectedItems[0].ToString());
            // Lines are split on carriage return only. For example "a\rb" becomes the two lines
            // "a" and "b".
            this.txtRemoteMonitoringLogFileData.Lines = log_data.Split('\r');

        }

        /// <summary>
        /// Handle dumping of connected device information to a file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRemoteMonitoringDumpToFile_Click(object sender, EventArgs e) {
            // AddExtension appends .json when the typed name has no extension, because the filter
            // lists only that type.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.AddExtension = true;
            sfd.Filter = "Json Files (*.json)|*.json";
            DialogResult res = sfd.ShowDialog();
            if(res == DialogResult.OK)
            {
                using (StreamWriter writer = new StreamWriter(sfd.FileName))
                {
                    // The whole SelectedBoard object graph is serialized with default Json.NET
                    // settings and written over the chosen file. The using block disposes the
                    // writer, which flushes it to disk.
                    string s = JsonConvert.SerializeObject(this.SelectedBoard);
                    writer.Write(s);
                }
            }
        }

        /// <summary>
        /// Handle displaying a widget for selecting the save dir then save all log files
        /// until one fails or canceled
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRemoteMonitoringSaveLogs_Click(object sender, EventArgs e) {
            LogFileApi logFileApi = new LogFileApi(txtMQTTClientId.Text, cboMQTTSerialNumber.Text, txtMQTTUsername.Text, txtMQTTPassword.Text);
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            DialogResult res = fbd.ShowDialog();
            // A cancelled dialog or a blank path ends the handler before any log file is fetched.
            if (res != DialogResult.OK || fbd.SelectedPath == null || fbd.SelectedPath.Trim() == "") {
                return;
            }
            string dir = fbd.SelectedPath;
            // The directory is made absolute and given a trailing separator so the prefix test
            // below compares whole folder names. Without the separator, a target of C:\logs2\x
            // would still start with C:\logs.
            string base_dir = Path.GetFullPath(dir);
            if (!base_dir.EndsWith(Path.DirectorySeparatorChar.ToString())) {
                base_dir += Path.DirectorySeparatorChar;
            }
            foreach (string file_name in this.lbxServerLogFiles.Items) {
                // Names come from the server list. GetFullPath resolves ".." segments, so a name
                // such as "..\x.txt" resolves outside base_dir, fails the prefix test and stops
                // the whole save before any further file is written.
                string dest_file_msg = Path.GetFullPath(Path.Combine(base_dir, file_name));
                if (!dest_file_msg.StartsWith(base_dir, StringComparison.OrdinalIgnoreCase)) {
                    MessageBox.Show("Error Saving File");
                    return;
                }
                // Declining the overwrite prompt ends the loop, so later files are skipped as
                // well. Files already written stay on disk.
                if(System.IO.File.Exists(dest_file_msg)) {
                    DialogResult ok = MessageBox.Show("File Exists", "File already exists. Overwrite?", MessageBoxButtons.OKCancel);
                    if (ok != DialogResult.OK) {
                        return;
                    }
                }
                try {
                    // The data is fetched before the FileStream is opened. FileMode.Create
                    // truncates an existing file only once the content is in hand.
                    string log_data = logFileApi.get_log_file(file_name);
                    FileStream fs = new FileStream(dest_file_msg, FileMode.Create);
                    StreamWriter streamWriter = new StreamWriter(fs);
                    streamWriter.Write(log_data);
                    streamWriter.Flush();
                    fs.Close();
                }
                catch (IOException) {
                    // Only IOException is caught here. The first failed file ends the run, and
                    // files saved earlier are kept.
                    MessageBox.Show("Error Saving File");
                    return;
                }
            }
        }

        /// <summary>
        /// Fills the slot tables so that index 0 is once, 1 is daily and 2 is weekly. The same
        /// index then picks the group box, the item creator and, in the other methods, the schedule
        /// file and its name. itemCreator is written here but not allocated here, so it must
        /// already hold at least three entries.
        /// </summary>
        private void initScheduleEditor() {
            scheduleTimes = new GroupBox[3];
            scheduleTimes[1] = gbDaily;
            scheduleTimes[2] = gbWeekly;
            scheduleTimes[0] = gbOnce;
            itemCreator[0] = new OnceScheduleItemCreator(dtpOnceDate, dtpOnceTime);
            itemCreator[2] = new WeeklyScheduleItemCreator(cboWeeklyDay, dtpWeeklyTime);
            itemCreator[1] = new DailyScheduleItemCreator(dtpDailyTime);
            // When this changes the index, SelectedIndexChanged already runs setScheduleControl.
            // The explicit calls below cover the case where the index was already 0 and no event
            // fires.
            cboScheduleType.SelectedIndex = 0;
            setScheduleList();
            setScheduleControl();
        }

        /// <summary>
        /// Creates the selected slot's ScheduleFile on first use, named from scheduleFileNames, so
        /// callers never get null. Handlers that index scheduleFiles directly rely on this having
        /// run for the current slot, which setScheduleList does on init and on every type change.
        /// </summary>
        private ScheduleFile getCurrentScheduleFile() {
            if (scheduleFiles[cboScheduleType.SelectedIndex] == null) {
                scheduleFiles[cboScheduleType.SelectedIndex] = new ScheduleFile();
                scheduleFiles[cboScheduleType.SelectedIndex].name = scheduleFileNames[cboScheduleType.SelectedIndex];
            }
            return scheduleFiles[cboScheduleType.SelectedIndex];
        }

        private void setScheduleList() {
            ScheduleFile scheduleFile = getCurrentScheduleFile();

            // A slot with items is bound through a new BindingSource each time, showing each
            // item's text property and using line_id as its value. An empty slot detaches the list
            // instead.
            if (scheduleFile.number_of_items > 0) {
                BindingSource scheduleSource = new BindingSource();
                scheduleSource.DataSource = scheduleFile.scheduleItems;
                lstScheduleItems.DataSource = scheduleSource;
                lstScheduleItems.DisplayMember = "text";
                lstScheduleItems.ValueMember = "line_id";
            }
            else {
                // The selection is cleared first, and the data source and member names are then
                // reset to empty the list box.
                lstScheduleItems.SelectedIndex = -1;
                lstScheduleItems.DataSource = null;
                lstScheduleItems.DisplayMember = null;
                lstScheduleItems.ValueMember = null;
            }
        }

        private void setScheduleControl() {

            // Every group box is hidden and then only the selected type's box is shown. A
            // SelectedIndex of -1 would index outside scheduleTimes, so a type must be selected.
            foreach (GroupBox ctl in scheduleTimes)
                ctl.Visible = false;
            int index = cboScheduleType.SelectedIndex;
            scheduleTimes[index].Visible = true;
            // Rebinding after the switch shows the items of the newly chosen slot, creating that
            // slot on first visit.
            setScheduleList();
        }

        private void cboScheduleType_SelectedIndexChanged(object sender, EventArgs e) {
            setScheduleControl();
        }

        private void btnUpdateItem_Click(object sender, EventArgs e) {
            int index = lstScheduleItems.SelectedIndex;

            // Rewrites the selected item in place through the current type's creator, using the
            // message file's id (SelectedValue as uint) and its name. An item must be selected,
            // since index -1 cannot address scheduleItems.
            itemCreator[cboScheduleType.SelectedIndex].updateItem(
                (uint)cboMessageFile.SelectedValue,
                ((MessageFile)cboMessageFile.SelectedItem).name,
                scheduleFiles[cboScheduleType.SelectedIndex].scheduleItems[index]);
            scheduleFiles[cboScheduleType.SelectedIndex].scheduleItems[0] = scheduleFiles[cboScheduleType.SelectedIndex].scheduleItems[0];
        }

        private void btnAddScheduleItem_Click(object sender, EventArgs e) {
            // Adding needs a type in the range 0 to 2 and at least one message file to reference.
            // Otherwise only an error status is posted.
            if (cboScheduleType.SelectedIndex >= 0 && cboScheduleType.SelectedIndex < 3 && cboMessageFile.Items.Count > 0) {
                scheduleFiles[cboScheduleType.SelectedIndex].addItem(
                    itemCreator[cboScheduleType.SelectedIndex].createItem(
                        (uint)cboMessageFile.SelectedValue,
                        ((MessageFile)cboMessageFile.SelectedItem).name));
                // The list is rebound after adding because the binding is rebuilt on each
                // setScheduleList call.
                setScheduleList();
            }
            else
                OnStatus(STATUS_FIELD.STATUS_MESSAGE, true, "Error Adding Item to Schedule", 0, 0);
        }

        /// <summary>
        /// Sends the selected schedule file to the scoreboard.
        /// </summary>
        private void startScoreboardScheduleDownload() {

            // Only Scoreboard and STScoreboard device IDs may receive a schedule. For any other
            // device the method returns without sending.
            if (!validDevice(new byte[] { (byte)DeviceIDs.Scoreboard, (byte)DeviceIDs.STScoreboard })) {
                return;
            }

            byte[] downloadFile = scheduleFiles[cboScheduleType.SelectedIndex].toBytes();

            // One 200-byte buffer is reused for every chunk.
            byte[] packet = new byte[200];

            uint offset = 0;

            // Command 22 opens the transfer with the slot's file name. Chunks are sent only if the
            // reply is longer than 5 bytes. Otherwise offset stays 0 and the final check reports
            // an error, unless the schedule serialized to zero bytes, in which case 0 >= 0 reports
            // completion.
            byte[] command = createFileDownloadStart(22, scheduleFileNames[cboScheduleType.SelectedIndex]);
            connection.SendBytes(command);
            byte[] response = connection.ReceiveVariableLengthPacket();
            if (response != null && response.Length > 5) {
                while (offset < downloadFile.Length) {
                    // Count is the smaller of 200 and the bytes left. For a 450-byte file the
                    // chunks are 200, 200 and 50 at offsets 0, 200 and 400.
                    uint count = (uint)((downloadFile.Length - offset) > 200 ? 200 : downloadFile.Length - offset);
                    // Clearing the buffer makes bytes past count zero instead of leftovers from
                    // the previous chunk.
                    Array.Clear(packet, 0, 200);
                    Array.Copy(downloadFile, offset, packet, 0, count);
                    // Command 23 carries the offset, the count and a last flag that is true only
                    // when offset plus count reaches the end of the file.
                    command = downloadDataPacket(23, offset, count, (offset + count == downloadFile.Length), packet);
                    connection.SendBytes(command);

                    // Every chunk except the last waits for an acknowledgement. The reply needs at
                    // least 13 bytes with byte 12 equal to 0 or 1. Anything else aborts with an
                    // error status and leaves offset short of the length.
                    if (offset + count < downloadFile.Length) {
                        response = connection.ReceiveVariableLengthPacket();
                        if (response == null || response.Length < 13 ||
                           response[12] > 1) {
                            OnStatus(STATUS_FIELD.STATUS_MESSAGE, true, "Error sending message file", 0, 0);
                            return;
                        }
                        else {
                            offset += count;
                        }
                    }
                    else {
                        // No reply is read after the last chunk, so its arrival is not confirmed.
                        // Offset still advances to the full length.
                        response = null;
                        offset += count;
                    }
                }
            }
            // Success is judged only by offset reaching the file length, which the loop guarantees
            // once every acknowledgement was accepted.
            if (offset >= downloadFile.Length) {
                OnStatus(STATUS_FIELD.STATUS_MESSAGE, false, "Message file send complete", 0, 0);
            }
            else {
                OnStatus(STATUS_FIELD.STATUS_MESSAGE, true, "Error sending message file", 0, 0);
            }
        }


        /// <summary>
        /// Command 20 requests the slot's file by name from a scoreboard. Each reply over 17 bytes
        /// holds a little-endian offset at byte 13, a chunk length at byte 17 and data from byte
        /// 21. Byte 12 equal to 1 marks the last chunk, and command 21 asks for the next chunk by
        /// the count already received.
        /// </summary>
        private void getScheduleFileData() {
            if (!validDevice(new byte[] { (byte)DeviceIDs.Scoreboard, (byte)DeviceIDs.STScoreboard })) {
                return;
            }
            connection.SendBytes(messageUploadStart(20, scheduleFileNames[cboScheduleType.SelectedIndex]));

            List<byte> data = new List<byte>();
            int packLen;

            byte[] readFile = connection.ReceiveVariableLengthPacket();

            while (readFile != null && readFile.Length > 17) {
                // A chunk is appended only if its offset equals the bytes held so far, so a
                // repeated chunk is dropped. For example, with 200 bytes held, a chunk at offset
                // 200 is added, while a resent chunk at offset 0 is skipped and the next request
                // asks for 200 again.
                if (data.Count == NetworkPackets.LittleEndianToUint(readFile, 13)) {
                    packLen = (int)NetworkPackets.LittleEndianToUint(readFile, 17);
                    for (int i = 0; i < packLen; i++) {
                        data.Add(readFile[21 + i]);
                    }
                }

                // The last-chunk flag is checked after appending, so the final chunk's data is
                // kept.
                if (readFile[12] == 1) {
                    break;
                }


                connection.SendBytes(messageUploadNext(21, (uint)data.Count));
                readFile = connection.ReceiveVariableLengthPacket();
            }
            // When fromBytes returns null, the slot and the list are left as they were.
            ScheduleFile downloaded = ScheduleFile.fromBytes(data.ToArray());
            if (downloaded != null) {
                // getFileList refreshes file_id_list, and each item whose file_id matches a listed
                // file takes that file's name. Items with no match keep the name fromBytes gave
                // them.
                getFileList();
                foreach (ScheduleItems item in downloaded.scheduleItems) {
                    foreach (MessageFile file in file_id_list) {
                        if (item.file_id == file.id)
                            item.file_name = file.name;
                    }
                }
                // The download replaces the slot of whatever type is selected now, not a slot
                // chosen by the file's content.
                scheduleFiles[cboScheduleType.SelectedIndex] = downloaded;
                setScheduleList();
            }


        }

        /// <summary>
        /// Sending runs as the work step of a config operation, with configGasStart before it and
        /// configGasCleanup after it.
        /// </summary>
        private void btnSaveScheduleRemote_Click(object sender, EventArgs e) {
            startFenvedorConfigOperation(
                      new void_parameter(startScoreboardScheduleDownload),
                      new void_parameter(configGasStart),
                      new void_parameter(configGasCleanup));
        }

        /// <summary>
        /// The filter's pattern is "*mcs" as written, not "*.mcs".
        /// </summary>
        private void btnLoadScheduleLocal_Click(object sender, EventArgs e) {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Message Files (*.mcs) |*mcs";
            dialog.FilterIndex = 0;
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() == DialogResult.OK) {
                string path = dialog.FileName;
                ScheduleFile temp = ScheduleFile.load(path);
                // The type is selected before the file is stored. The change event rebinds the old
                // slot first, and then the loaded file goes into the slot its message_type names
                // and is rebound.
                cboScheduleType.SelectedIndex = temp.message_type;
                scheduleFiles[cboScheduleType.SelectedIndex] = temp;
                setScheduleList();
            }
        }

        private void btnSaveScheduleLocal_Click(object sender, EventArgs e) {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Message Files (*.mcs) |*mcs";
            dialog.FilterIndex = 0;
            dialog.AddExtension = true;
            dialog.DefaultExt = ".mcs";
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() == DialogResult.OK) {
                string path = dialog.FileName;
                // Only the currently selected slot is written. The other two slots are not part of
                // the saved file.
                scheduleFiles[cboScheduleType.SelectedIndex].save(path);
            }
        }

        private void btnScheduleLoadRemote_Click(object sender, EventArgs e) {
            // The range check keeps getScheduleFileData from indexing scheduleFileNames with -1 or
            // a value past 2.
            if (cboScheduleType.SelectedIndex >= 0 && cboScheduleType.SelectedIndex < 3) {
                startFenvedorConfigOperation(
                       new void_parameter(getScheduleFileData),
                       new void_parameter(configGasStart),
                       new void_parameter(configGasCleanup));
            }
        }

        private void btnRemoveSelected_Click(object sender, EventArgs e) {
            // Removes the selected row by its index in the list box, so a row must be selected.
            // The index matches scheduleItems because the list is bound directly to it.
            scheduleFiles[cboScheduleType.SelectedIndex].scheduleItems.RemoveAt(lstScheduleItems.SelectedIndex);
        }

        private void btnClearSchedule_Click(object sender, EventArgs e) {
            // Empties the current slot's item list in place, leaving the ScheduleFile object and
            // its name untouched.
            scheduleFiles[cboScheduleType.SelectedIndex].scheduleItems.Clear();
        }

        /// <summary>
        /// Stores the three delegates in fields shared by all expansion-board operations, enables
        /// timerSPExp and sets the state to find the USB connection. The timer's handler acts on
        /// them. Starting another operation first overwrites these fields.
        /// </summary>
        private void startSpExpOperation(void_parameter opt, void_parameter start, void_parameter cleanup) {
            spExpOpt = opt;
            spExpOptStart = start;
            spExpOptCleanup = cleanup;

            timerSPExp.Enabled = true;

            spExpConnectionState = SP_EXP_CONNECTION_STATE.SP_EXP_FIND_USB_CONNECTION;
        }

        /// <summary>
        /// Initialize the WIFI modes dictionary and set up the combo boxes
        /// Using dictionaries allows for values to be selectively
        /// added in the initialization function
        /// </summary>
        private void initSpExpConfigs() {
            // Set the data sources for the wifi config combo boxes
            cboxWifiDeviceType.DataSource = new BindingSource(wifiModeDictionary, null);
            // Binding a dictionary through a BindingSource yields key/value pairs, so the combo
            // shows Value and returns Key as SelectedValue. spExpWifiSend unboxes that key as a
            // byte.
            cboxWifiDeviceType.DisplayMember = "Value";
            cboxWifiDeviceType.ValueMember = "Key";

            cboxWifiSecurity.DataSource = new BindingSource(wifiEncDictionary, null);
            cboxWifiSecurity.DisplayMember = "Value";
            cboxWifiSecurity.ValueMember = "Key";
        }


        /// <summary>
        /// The click responder for btnPicoBootFile and btnPicoFile for the FenvedorExperimenter tab.
        /// The Browse button selects the file and makes the buttons visible.
        /// </summary>
        private void btnPicoBootFile_Click_1(object sender, EventArgs e) {
            // The second argument is 1 here and 0 in btnPicoFile_Click_1. These are the same
            // values spExpFirmwareDownloadBoot and spExpFirmwareDownload put in deviceIndex.
            BrowseFirmwareFiles(8, 1);
        }

        private void spExpReadStart() {
            // Every expansion-board operation in this file uses this as its start step. Disabling
            // the download buttons keeps a second operation from being started while one runs.
            disableDownloadButtons();
        }




        private byte[] getDigitTypePacket() {
            // Pico frames start with 0xF6, then a length byte equal to the total size minus one (4
            // here), a destination of 0x02 and command 0x06. The checksum is computed while the
            // last byte is still 0 and then stored there.
            byte[] query = new byte[5];
            query[0] = 0xF6;
            query[1] = 0x04;
            query[2] = 0x02;
            query[3] = 0x06;
            query[4] = NetworkPackets.picoChecksum(query);
            return query;
        }

        private byte[] setDigitTypePacket(byte digit_type) {
            // Same frame as the read request but 6 bytes long, so the length byte is 5. It uses
            // command 0x05 with the requested digit type as the one payload byte.
            byte[] query = new byte[6];
            query[0] = 0xF6;
            query[1] = 0x05;
            query[2] = 0x02;
            query[3] = 0x05;
            query[4] = digit_type;
            query[5] = NetworkPackets.picoChecksum(query);
            return query;
        }

        private byte[] rebootPicoPacket() {

            int len = 5;
            byte[] ba = new byte[len];

            //0xF6
            //0x04 size
            //0x07 device
            //0x04 sender
            //XorCS

            ba[0] = 0xF6;
            // The length byte comes from the array size, here 5 - 1 = 4.
            ba[1] = (byte)(ba.Length - 1);
            ba[2] = 0x07;
            ba[3] = 0x04;
            ba[ba.Length - 1] = NetworkPackets.picoChecksum(ba);

            return ba;
        }

        private int getPicoDigitType() {

            Func<byte[]> read_func;

            // getPicoPacket wraps the frame for the current connection and hands back read_func,
            // which reads the matching reply.
            connection.SendBytes(NetworkPackets.getPicoPacket(getDigitTypePacket(), out read_func, this.connection));

            byte[] response = read_func();

            // Returns -1 for a reply shorter than 6 bytes and -2 when byte 5 is not an index into
            // cboSPDigitType's items. Any non-negative result can therefore be used directly as
            // SelectedIndex.
            if (response.Length < 6)
                return -1;
            if (response[5] >= this.cboSPDigitType.Items.Count)
                return -2;

            return response[5];
        }

        private void spExpRead() {
            SetProgressBar(50);

            // The two negative codes from getPicoDigitType become separate error messages. Only a
            // valid index changes the combo.
            int digit_type = getPicoDigitType();
            if (digit_type == -1) {
                SetStatusMessage(true, "Invalid response");
            }
            else if (digit_type == -2) {
                SetStatusMessage(true, "Invalid response value out of range");
            }
            else {
                cboSPDigitType.SelectedIndex = digit_type;
                SetStatusMessage(false, "Digit Type Read");
            }

            SetProgressBar(100);


        }

        private void spExpWrite() {
            Func<byte[]> read_func;
            // The set request is sent, but its read_func is not called. Success is judged by
            // reading the type back.
            connection.SendBytes(NetworkPackets.getPicoPacket(setDigitTypePacket((byte)cboSPDigitType.SelectedIndex), out read_func, this.connection));
            SetVersionProgressBar(currentTab.VersionProgressBar, 50);

            int digit_type = getPicoDigitType();
            // A negative result becomes "Invalid response". Otherwise the read-back index is
            // mapped to its item text and compared with the combo text. For example, writing index
            // 2 and reading back 2 gives equal text and a success message, while reading -2
            // reports a failure that shows both values.
            string digit_type_text = digit_type < 0 ? "Invalid response" : (string)cboSPDigitType.Items[digit_type];
            if (digit_type_text == cboSPDigitType.Text) {
                SetStatusMessage(false, "Digit Type Update Successful");
            }
            else {
                string msg = string.Format("Digit Type Update Failed Desired Digit Type {0} Actual {1}", cboSPDigitType.Text, digit_type_text);
                SetStatusMessage(true, msg);
            }
            SetVersionProgressBar(currentTab.VersionProgressBar, 100);
        }

        private void spExpReadClean() {
            enableDownloadButtons();
        }

        private void spExpWriteClean() {
            enableDownloadButtons();
        }

        private void onBtnSpExpRead(object sender, EventArgs e) {
            startSpExpOperation(new void_parameter(spExpRead), new void_parameter(spExpReadStart), new void_parameter(spExpReadClean));
        }

        private void onBtnSpExpWrite(object sender, EventArgs e) {

            // With an open remote connection, the update goes through MC1Api straight from the
            // click, with no start or cleanup delegates and no status message here. Without one,
            // the serial write operation runs instead.
            if (RemoteConnection != null && RemoteConnection.IsOpen()) {
                // If we are connected to the MC1 we need to update the digit type using the rest apis
                MC1Api.UpdateDigitTypePayload(this.cboSPDigitType.Text, this.RemoteConnection);
            }
            else {
                //If we're connected to the board directly we use the serial connection
                startSpExpOperation(new void_parameter(spExpWrite), new void_parameter(spExpReadStart), new void_parameter(spExpWriteClean));
            }
        }


        private void spExpVersionRead() {
            // The file and device information is reset and FileVersions(true) runs before the
            // query, so rows not found in the reply keep their reset state.
            InitializeFileInformationArray();
            InitializeDeviceInformationArray();
            FileVersions(true);
            Func<byte[]> read_func;
            connection.SendBytes(NetworkPackets.getPicoPacket(NetworkPackets.VersionQueryPico(), out read_func, this.connection));
            Thread.Sleep(1);
            byte[] response = read_func();
            CodeBlockInfo codeBlockInformation = null;
            if (response.Length != 0)
            {
                // Records are 6 bytes each, starting at byte 5. The loop runs while i is below
                // byte 1 minus 5. For example, with byte 1 equal to 17 the limit is 12, so records
                // start at 5 and 11, and 17 ends the loop.
                for (int i = 5; i < response[1] - 5; i += 6)
                {
                    // The application record fills column 0 and the boot record fills column 1 of
                    // row 0. Both pass record bytes 4, 5, 2 and 3 to CodeBlockInfo and restore the
                    // normal Control background.
                    if (response[i] == (byte)DeviceIDs.PicoExpansionApp)
                    {
                        codeBlockInformation = new CodeBlockInfo(response[i], true, response[i + 4], response[i + 5],
                        response[i + 2], response[i + 3]);
                        if (codeBlockInformation != null)
                        {
                            currentTab.DeviceVersions[0, 0].Text = codeBlockInformation.Version.VersionString();
                            currentTab.DeviceVersions[0, 0].BackColor = System.Drawing.Color.FromName(KnownColor.Control.ToString());
                            SetVersionProgressBar(currentTab.VersionProgressBar, 100);
                        }
                    }
                    else if (response[i] == (byte)DeviceIDs.PicoExpansionBoot)
                    {
                        codeBlockInformation = new CodeBlockInfo(response[i], true, response[i + 4], response[i + 5],
                        response[i + 2], response[i + 3]);
                        if (codeBlockInformation != null)
                        {
                            currentTab.DeviceVersions[0, 1].Text = codeBlockInformation.Version.VersionString();
                            currentTab.DeviceVersions[0, 1].BackColor = Color.FromName(KnownColor.Control.ToString());
                            SetVersionProgressBar(currentTab.VersionProgressBar, 100);
                        }
                    }
                }
            }
            else {
                // Only a completely empty reply is reported. A reply with no matching record
                // leaves both cells as they were after the reset.
                SetStatusMessage(true, "Error reading version from device");
            }
        }

        private void onBtnSpExpVersionRead(object sender, EventArgs e) {
            startSpExpOperation(new void_parameter(spExpVersionRead), new void_parameter(spExpReadStart), new void_parameter(spExpReadClean));
        }

        private void spExpFirmwareDownload() {
            SetVersionProgressBar(currentTab.VersionProgressBar, 10);
            // deviceIndex is shared form state set just before ManualDownload, so that call sees
            // 0. The boot download sets 1, the same column order spExpVersionRead uses for
            // application and boot.
            deviceIndex = 0;
            ManualDownload();
        }

        private void spExpFirmwareDownloadBoot() {
            SetVersionProgressBar(currentTab.VersionProgressBar, 10);
            // The boot image sets deviceIndex to 1 before the shared ManualDownload path runs.
            deviceIndex = 1;
            ManualDownload();
        }



        private byte[] writeWifiSettingsPacket(byte[] obj_bytes) {
            // The frame is the payload plus 5 bytes: start, length, destination, command and
            // checksum. A 40-byte payload gives a 45-byte frame with 44 in byte 1. The length is a
            // single byte, so the cast wraps for frames over 256 bytes.
            byte[] cmd_bytes = new byte[obj_bytes.Length + 5];
            cmd_bytes[0] = 0xF6;
            cmd_bytes[1] = (byte)(cmd_bytes.Length - 1);
            cmd_bytes[2] = 0x02;//dest
            cmd_bytes[3] = (byte)SP_EXP_CONFIG_CMDS.SP_EXP_WIFI_SETTINGS_WRITE;
            Array.Copy(obj_bytes, 0, cmd_bytes, 4, obj_bytes.Length);
            cmd_bytes[cmd_bytes.Length - 1] = NetworkPackets.picoChecksum(cmd_bytes);
            return cmd_bytes;
        }

        public static byte[] GetWifiStatePacket() {
            // The three diagnostic requests share one 5-byte frame sent to destination 5 and
            // differ only in the command byte. The last byte is 0 until the checksum replaces it.
            byte[] cmd_bytes = new byte[] { 0xF6, 4, 5, (byte)SP_EXP_DIAG_CMDS.DIAG_GET_WIFI_STATUS, 0 };
            cmd_bytes[cmd_bytes.Length - 1] = NetworkPackets.picoChecksum(cmd_bytes);
            return cmd_bytes;
        }

        public static byte[] GetIpAddressPacket() {
            byte[] cmd_bytes = new byte[] { 0xF6, 4, 5, (byte)SP_EXP_DIAG_CMDS.DIAG_GET_IP, 0 };
            cmd_bytes[cmd_bytes.Length - 1] = NetworkPackets.picoChecksum(cmd_bytes);
            return cmd_bytes;
        }

        public static byte[] TestWebConnectionPacket() {
            byte[] cmd_bytes = new byte[] { 0xF6, 4, 5, (byte)SP_EXP_DIAG_CMDS.DIAG_WIFI_TEST, 0 };
            cmd_bytes[cmd_bytes.Length - 1] = NetworkPackets.picoChecksum(cmd_bytes);
            return cmd_bytes;
        }

        private void getWifiStateOperation() {
            Func<byte[]> read_func;

            connection.SendBytes(NetworkPackets.getPicoPacket(GetWifiStatePacket(), out read_func, this.connection));

            byte[] response = read_func();
            // The reply must have at least 9 bytes. Byte 5 flags whether the module is present,
            // byte 6 is the Wi-Fi mode (0 to 3 accepted), byte 7 is a state index and byte 8 is
            // the internet flag.
            if (response.Length > 8) {
                //check if ESP32 is available
                if (response[5] == 0) {
                    SetStatusMessage(true, "ESP32 Not Found");
                    return;
                }

                //check if wifi mode is station or ap
                if (response[6] > 3) {
                    SetStatusMessage(true, "Unsupported Wifi State");
                    return;
                }

                //If station mode string table station initial states, if ap mode use the ap mode initial states
                string[] state_str = response[6] == 1 ? PicoWifiStationInitStates : PicoWifiApInitStates;

                //Check for a valid index received from the tag
                if (state_str.Length <= response[7]) {
                    // Mode 1 uses the station state table and every other accepted mode uses the
                    // AP table. The state byte must be a valid index into whichever table was
                    // chosen.
                    SetStatusMessage(true, "Unsupported Wifi State");
                    return;
                }

                // For example, bytes 5 to 8 of 1, 1, 2, 1 show station mode, entry 2 of
                // PicoWifiStationInitStates and "Internet Available". WifiModeText must have
                // entries for modes 0 to 3.
                SetStatusMessage(false, "Wifi Mode: " + WifiModeText[response[6]] + ", Wifi State: " + state_str[response[7]] + ", " + (response[8] == 1 ? "Internet Available" : "Internet NOT Available"));
            }
            else {
                SetStatusMessage(true, "No response from device");
            }

        }
        private void btnGetWifiState_Click(object sender, EventArgs e) {
            startSpExpOperation(new void_parameter(getWifiStateOperation), new void_parameter(spExpReadStart), new void_parameter(spExpReadClean));
        }

        private void getIpAddressOperation() {
            Func<byte[]> read_func;

            connection.SendBytes(NetworkPackets.getPicoPacket(GetIpAddressPacket(), out read_func, this.connection));

            byte[] response = read_func();
            if (response.Length > 6) {
                // The address text is every byte from index 5 up to but not including the last
                // byte, decoded with Encoding.Default. For example, a 20-byte reply yields 14
                // characters.
                string ip = Encoding.Default.GetString(response, 5, response.Length - 6);
                SetStatusMessage(false, "Device IP Address " + ip);
            }
            else {
                SetStatusMessage(true, "Invalid from device");
            }
        }

        private void btnGetIpAddress_Click(object sender, EventArgs e) {
            startSpExpOperation(new void_parameter(getIpAddressOperation), new void_parameter(spExpReadStart), new void_parameter(spExpReadClean));
        }

        private void testWebConnectionOperation() {
            Func<byte[]> read_func;

            connection.SendBytes(NetworkPackets.getPicoPacket(TestWebConnectionPacket(), out read_func, this.connection));

            // This diagnostic catches any exception while reading the reply and reports it as a
            // status message instead of letting it escape.
            try {
                byte[] response = read_func();
                if (response.Length > 6) {
                    // Byte 5 being non-zero means the device reported a working connection.
                    if (response[5] > 0) {
                        SetStatusMessage(false, "Inet Connection OK");
                    }
                    else {
                        SetStatusMessage(true, "Inet Connection NOT OK");
                    }
                }
                else {
                    SetStatusMessage(true, "No response from device");
                }
            }
            catch {
                SetStatusMessage(true, "Error Running Inet Test, if connected to scoreboard try connecting to MC1");
            }
        }

        private void btnTestINetConnection_Click(object sender, EventArgs e) {
            startSpExpOperation(new void_parameter(testWebConnectionOperation), new void_parameter(spExpReadStart), new void_parameter(spExpReadClean));
        }



        private void spExpWifiSend() {
            try {
                Func<byte[]> read_func;

                AT_WIFI_SETTINGS wifiSettings = new AT_WIFI_SETTINGS();
                wifiSettings.ssid = txtWifiSSID.Text;
                wifiSettings.pwd = txtWifiPassword.Text;
                wifiSettings.bssid = "";
                // SelectedValue holds a boxed dictionary key, and unboxing it with (byte) succeeds
                // only if the key type is byte. Any exception in this method falls to the catch
                // below as a generic update error.
                wifiSettings.enc = (byte)(cboxWifiSecurity.SelectedValue);
                wifiSettings.mode = (byte)(cboxWifiDeviceType.SelectedValue);

                byte[] wifi_bytes = wifiSettings.to_bytes();
                byte[] cmd_bytes = writeWifiSettingsPacket(wifi_bytes);

                // The read_func returned for the write is not used. Whether the write worked is
                // decided by the separate settings query after the pause.
                byte[] bytes = NetworkPackets.getPicoPacket(cmd_bytes, out read_func, this.connection);

                connection.SendBytes(bytes);
                SetProgressBar(50);
                SetStatusMessage(false, "Wifi Settings Sent");

                Thread.Sleep(1000);

                // The settings are read back one second after the write and compared with what was
                // sent.
                AT_WIFI_SETTINGS readBackSettings = spExpWifiQuerySettings();

                SetProgressBar(100);

                // AT_WIFI_SETTINGS.Equals decides success. On a mismatch, the read-back object's
                // error_message is shown.
                if (!readBackSettings.Equals(wifiSettings)) {
                    string msg = string.Format("Wifi Settings Update Failed {0}", readBackSettings.error_message);
                    SetStatusMessage(true, msg);
                }
                else {
                    SetStatusMessage(false, "Wifi Settings Verified Update Successful");
                }
            }
            catch {
                SetStatusMessage(true, "Error updating Wifi Settings");
            }
        }

        private void picoWifiSend(object sender, EventArgs e) {
            startSpExpOperation(new void_parameter(spExpWifiSend), new void_parameter(spExpReadStart), new void_parameter(spExpReadClean));
        }


        private byte[] readWifiSettingsPacket() {
            // The read request uses the same frame as the write but has no payload, so it is 5
            // bytes with a length byte of 4.
            byte[] cmd_bytes = new byte[5];
            cmd_bytes[0] = 0xF6;
            cmd_bytes[1] = 4;
            cmd_bytes[2] = 0x02;//dest
            cmd_bytes[3] = (byte)SP_EXP_CONFIG_CMDS.SP_EXP_WIFI_SETTINGS_READ;
            cmd_bytes[4] = NetworkPackets.picoChecksum(cmd_bytes);
            return cmd_bytes;
        }

        private AT_WIFI_SETTINGS spExpWifiQuerySettings() {
            Func<byte[]> read_func;
            connection.SendBytes(NetworkPackets.getPicoPacket(readWifiSettingsPacket(), out read_func, this.connection));

            byte[] bytes = read_func();
            // The first 5 reply bytes are skipped, and everything after them goes to from_bytes.
            AT_WIFI_SETTINGS wifiSettings = AT_WIFI_SETTINGS.from_bytes(bytes.Skip(5).ToArray());
            return wifiSettings;
        }

        private void spExpWifiRead() {
            try {
                SetProgressBar(0);
                SetStatusMessage(false, "Reading Wifi Settings");
                AT_WIFI_SETTINGS wifiSettings = spExpWifiQuerySettings();
                txtWifiSSID.Text = wifiSettings.ssid;
                txtWifiPassword.Text = wifiSettings.pwd;
                // Text and value are set from the read mode and encryption. An out-of-range code
                // makes the table lookup throw, which the catch turns into "Wifi Settings Read
                // Error".
                cboxWifiDeviceType.SelectedText = WifiModeText[wifiSettings.mode];
                cboxWifiDeviceType.SelectedValue = wifiSettings.mode;
                cboxWifiSecurity.SelectedText = WifiEncText[wifiSettings.enc];
                cboxWifiSecurity.SelectedValue = wifiSettings.enc;
                SetProgressBar(100);
                SetStatusMessage(false, "Wifi Settings Read");
            }
            catch {
                SetStatusMessage(true, "Wifi Settings Read Error");
            }

        }

        private void btnWifiRead_Click(object sender, EventArgs e) {
            startSpExpOperation(new void_parameter(spExpWifiRead), new void_parameter(spExpReadStart), new void_parameter(spExpReadClean));
        }

        //Bootloader Start
        private void button10_Click(object sender, EventArgs e) {
            // Starts the boot image download, which sets deviceIndex to 1 before ManualDownload.
            startSpExpOperation(new void_parameter(spExpFirmwareDownloadBoot), new void_parameter(spExpReadStart), new void_parameter(spExpReadClean));
        }

        //Firmware Start
        private void onBtnSpExpUpdate(object sender, EventArgs e) {

            // Starts the application image download, which sets deviceIndex to 0 before
            // ManualDownload.
            startSpExpOperation(new void_parameter(spExpFirmwareDownload), new void_parameter(spExpReadStart), new void_parameter(spExpReadClean));
        }



        /// <summary>
        /// The click responder for btnPicoFile and btnPicoFile for the Pico Experimenter tab.
        /// The Browse button makes the buttons visible.
        /// </summary>
        private void btnPicoFile_Click_1(object sender, EventArgs e) {
            // Mirrors the boot browse handler but passes 0, the value the application download
            // uses for deviceIndex.
            BrowseFirmwareFiles(8, 0);
        }
    }
}
