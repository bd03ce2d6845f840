/*
 * Drives the device-health and firmware-check pages of DownloadForm. Helper methods re-run
 * themselves on the UI thread through Invoke, so status callbacks and other threads can safely
 * touch controls. Two timer-driven state machines share the connection, the device-detected flag,
 * the device path name and the notification handle. On each tick they handle one state, usually
 * turn the timer off while working, set the next state and turn it back on. The health path lists
 * device files, shows or copies them through open/read/close packet exchanges, then uploads an
 * index file followed by each health file, with UploadFileCallback chaining the uploads. WndProc
 * forwards device-change messages so that a USB removal clears the detected flag.
 */
namespace IxreNo
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.IO.Ports;
    using System.Net;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;
    using IxreNo.Properties;
    
    public partial class DownloadForm : Form, IStatusListener
    {
        /// <summary>
        /// Clears the box. When called off the UI thread, it re-invokes itself through Invoke,
        /// which blocks until the UI thread has run it. Every helper below that takes a control
        /// follows the same pattern.
        /// </summary>
        private void ClearRichTextBox(RichTextBox richBox)
        {
            if (richBox.InvokeRequired)
            {
                ClearRichTextBoxCallback del = new ClearRichTextBoxCallback(ClearRichTextBox);
                this.Invoke(del, new object[] { richBox});
            }
            else
            {
                richBox.Clear();
            }
        }

        /// <summary>
        /// Appends plain text, marshalled to the UI thread the same way as ClearRichTextBox.
        /// </summary>
        private void RichTextBoxAppendText(RichTextBox richBox, string text)
        {
            if (richBox.InvokeRequired)
            {
                RichTextBoxAppendTextCallback del = new RichTextBoxAppendTextCallback(RichTextBoxAppendText);
                this.Invoke(del, new object[] { richBox, text });
            }
            else
            {
                richBox.AppendText(text);
            }
        }

        /// <summary>
        /// Appends text and formats only the new run. The caret position is recorded before
        /// appending, and the run is then selected from that position for text.Length characters.
        /// So the formatting lands on the appended text only when the caret was at the end
        /// beforehand. For example, with the caret at 20 and a 5-character text, characters 20 to
        /// 24 get the colour and font.
        /// </summary>
        private void RichTextBoxAppendHiLiteText(RichTextBox richBox, Color color, bool isItalic, bool isBold, bool isUnderlined, string text)
        {
            if (richBox.InvokeRequired)
            {
                RichTextBoxAppendHiLiteTextCallback del = new RichTextBoxAppendHiLiteTextCallback(RichTextBoxAppendHiLiteText);
                this.Invoke(del, new object[] { richBox, color, isItalic, isBold, isUnderlined, text });
            }
            else
            {

                int selectStartLocation = richBox.SelectionStart;
                richBox.AppendText(text);

                richBox.SelectionStart = selectStartLocation;
                richBox.SelectionLength = text.Length;
                richBox.SelectionColor = color;
                // Style starts as Regular and each flag ORs in its bit, so with all three flags
                // false the run uses the box font unstyled.
                FontStyle style = FontStyle.Regular;
                if (isItalic)
                {
                    style = style | System.Drawing.FontStyle.Italic;
                }
                if (isBold)
                {
                    style = style | System.Drawing.FontStyle.Bold;
                }
                if (isUnderlined)
                {
                    style = style | System.Drawing.FontStyle.Underline;
                }
                // A new Font is derived from the box's base font rather than the current selection
                // font, so styles from earlier runs do not carry over.
                Font font = new System.Drawing.Font(richBox.Font, style);
                richBox.SelectionFont = font;

                // Moves the selection start past the run, so the next call records a position
                // after this text.
                richBox.SelectionStart += text.Length;
           }
        }

        /// <summary>
        /// Enables or disables a button from any thread, using the same Invoke pattern.
        /// </summary>
        private void EnableButton(System.Windows.Forms.Button button, bool enable)
        {
            if (button.InvokeRequired)
            {
                EnableButtonCallback del = new EnableButtonCallback(EnableButton);
                this.Invoke(del, new object[] { button, enable});
            }
            else
            {
                button.Enabled = enable;
            }
        }

        /// <summary>
        /// Enables or disables a whole tab control from any thread. This is used to lock the update
        /// tab during uploads.
        /// </summary>
        private void EnableTabControl(TabControl tabControl, bool enable)
        {
            if (tabControl.InvokeRequired)
            {
                EnableTabControlCallback del = new EnableTabControlCallback(EnableTabControl);
                this.Invoke(del, new object[] { tabControl, enable });
            }
            else
            {
                tabControl.Enabled = enable;
            }
        }

        /// <summary>
        /// Replaces a text box's text from any thread.
        /// </summary>
        private void SetTextBoxText(System.Windows.Forms.TextBox textBox, string text)
        {
            if (textBox.InvokeRequired)
            {
                SetTextBoxTextCallback del = new SetTextBoxTextCallback(SetTextBoxText);
                this.Invoke(del, new object[] { textBox, text});
            }
            else
            {
                textBox.Text = text;
            }
        }

        /// <summary>
        /// Removes every child control of the panel on the UI thread.
        /// </summary>
        private void RemovePanelControls(Panel panelControl)
        {
            if (panelControl.InvokeRequired)
            {
                RemovePanelControlsCallback del = new RemovePanelControlsCallback(RemovePanelControls);
                this.Invoke(del, new object[] { panelControl });
            }
            else
            {
                // Removes from the last index down, so each RemoveAt does not shift the positions
                // of controls still to be removed.
                for (int index = panelControl.Controls.Count - 1; index >= 0; index--)
                {
                    panelControl.Controls.RemoveAt(index);
                }
            }
        }

        /// <summary>
        /// Rebuilds the device version array from the connection's available code blocks on the UI
        /// thread, then fills one server version label.
        /// </summary>
        private void PopulateVersionPanel(Panel panel, SerialPortConnection connection)
        {
            if (panel.InvokeRequired)
            {
                PopulateVersionPanelCallback del = new PopulateVersionPanelCallback((PopulateVersionPanel));
                this.Invoke(del, new object[] { panel, connection });
            }
            else
            {
                this.deviceVersionArray = new DeviceVersionArray(pnlVersions, connection.AvailableCodeBlocks);

                // Writes a fixed server version string into the entry at index 1, so the array
                // must have at least two entries here.
                deviceVersionArray[1].ServerVersionLabel.Text = "v10.02";
            }
        }

        /// <summary>
        /// Only acts on a connected USB connection. It closes the device handle, then stops the
        /// notifications registered with deviceNotificationHandle. COM connections and a null
        /// connection are left alone. Any exception is shown in a message box instead of
        /// propagating.
        /// </summary>
        private void Shutdown()
        {
            try
            {
                if (connection != null)
                {
                    if (connection.Settings.PortType == PortType.USB_PORT)
                    {
                        if (connection.IsConnected)
                        {
                            connection.TheWinUsbDevice.CloseDeviceHandle();
                            connection.TheDeviceManagement.StopReceivingDeviceNotifications(deviceNotificationHandle);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Reacts only to a removal-complete event whose device name matches the stored path of the
        /// currently connected USB device. Clearing the detected flag makes the next
        /// FIND_USB_CONNECTION step open a new connection, and makes the send button report a lost
        /// connection. Other events are ignored, and exceptions are swallowed so message processing
        /// continues.
        /// </summary>
        internal void OnDeviceChange(ref Message m)
        {
            try
            {
                if (m.WParam.ToInt32() == GeneralApi.DBT_DEVICEREMOVECOMPLETE)
                {
                    if (connection != null)
                    {
                        if (connection.Settings.PortType == PortType.USB_PORT)
                        {
                            if (connection.IsConnected)
                            {
                                if (connection.TheDeviceManagement.DeviceNameMatch(m, fenvedorDevicePathName))
                                {
                                    fenvedorDeviceDetected = false;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Device-change messages are handled before the base call. The base procedure still
        /// receives every message, including device-change ones. The catch rethrows unchanged.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            try
            {
                // The OnDeviceChange routine processes WM_DEVICECHANGE messages.
                if (m.Msg == GeneralApi.WM_DEVICECHANGE)
                {
                    OnDeviceChange(ref m);
                }
                base.WndProc(ref m);
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region IStatusListener Members

        /// <summary>
        /// IStatusListener entry point. The field picks which indicator to update: statusMessage is
        /// used for messages, value for the two progress bars, and value plus value2 for file
        /// progress. The version bar belongs to currentTab, which must be set. An unrecognised
        /// field throws ArgumentException.
        /// </summary>
        public void OnStatus(STATUS_FIELD field, bool isError, string statusMessage, int value, int value2)
        {
            switch (field)
            {
                case STATUS_FIELD.STATUS_MESSAGE:
                    SetStatusMessage(isError, statusMessage);
                    return;
                case STATUS_FIELD.PROGRESS_BAR:
                    SetProgressBar(value);
                    return;
                case STATUS_FIELD.VERSION_PROGRESS_BAR:
                    SetVersionProgressBar(this.currentTab.VersionProgressBar, value);
                    return;
                case STATUS_FIELD.FILE_PROGESS:
                    SetFileProgress(value, value2);
                    return;
                default:
                    throw new ArgumentException("invalid status message: " + statusMessage);
            }
        }

        #endregion


        /// <summary>
        /// Disables the button so the directory read cannot be started twice, then starts the state
        /// machine at the USB search. The button is turned back on in the DEVICE_FOUND or
        /// DEVICE_NOT_FOUND step.
        /// </summary>
        private void btnGetFileDirectory_Click(object sender, EventArgs e)
        {
            this.btnGetFileDirectory.Enabled = false;
            this.systemHealthSelection = SystemHealthSelections.GetFileDirectory;
            systemHealthConnectionState = CONNECTION_STATE.FIND_USB_CONNECTION;
            this.timerSystemHealthConnection.Enabled = true;
        }

        /// <summary>
        /// One state per tick. The flow is FIND_USB_CONNECTION to DEVICE_FOUND or DISCOVER_PORTS,
        /// then FIND_NEXT_PORT and CHECK_PORT alternate until DEVICE_FOUND or DEVICE_NOT_FOUND. A
        /// COM port is scanned only when no USB device answers.
        /// </summary>
        private void timerHealthConnection_Tick(object sender, EventArgs e)
        {
            switch (systemHealthConnectionState)
            {
                case CONNECTION_STATE.FIND_USB_CONNECTION:
                    // The timer stays off while this step does its blocking connect, and is turned
                    // on again at the end with the next state.
                    this.timerSystemHealthConnection.Enabled = false;

                    if (connection != null)
                    {
                        // An earlier COM connection is closed and the flag cleared, so a USB
                        // attempt is always made after COM use.
                        if (connection.Settings.PortType == PortType.COM_PORT)
                        {
                            // Was a COM connection
                            connection.Close();
                            connection = null;
                            fenvedorDeviceDetected = false;
                        }
                    }

                    // A USB connection already detected is reused as is. A new one is built from
                    // the device GUID only when the flag is false.
                    if (!fenvedorDeviceDetected)
                    {
                        this.serialPortSettings = new SerialPortSettings(new Guid(FENVEDOR_DEVICE_GUID_STRING));
                        this.connection = new SerialPortConnection(this, serialPortSettings);
                        this.fenvedorDeviceDetected = connection.Connect(1000, true, false);
                        if (fenvedorDeviceDetected)
                        {
                            if (connection != null)
                            {
                                if (connection.IsConnected)
                                {
                                    this.fenvedorDevicePathName = connection.DevicePathName;
                                    // Registers the form handle for notifications on this device
                                    // path and GUID, so WndProc sees its removal. The handle is
                                    // kept for Shutdown.
                                    connection.TheDeviceManagement.RegisterForDeviceNotifications(fenvedorDevicePathName, this.Handle, this.serialPortSettings.DeviceGUID, ref this.deviceNotificationHandle);
                                }
                            }
                        }
                    }

                    if (this.fenvedorDeviceDetected)
                    {
                        SetStatusMessage(false, "Fenvedor device found on USB port");
                    }

                    // Without a USB device, the search falls back to scanning COM ports.
                    systemHealthConnectionState = (fenvedorDeviceDetected ? CONNECTION_STATE.DEVICE_FOUND : CONNECTION_STATE.DISCOVER_PORTS);
                    this.timerSystemHealthConnection.Enabled = true;
                    break;

                // Closes any connection, makes default settings and lists the COM ports. The scan
                // starts at the port saved in settings when it is present. For example, ports
                // {COM1, COM3, COM4} with COM3 saved start at index 1. With COM7 saved, the loop
                // ends at 3, past the upper bound 2, and resets to 0.
                case CONNECTION_STATE.DISCOVER_PORTS:
                    if (connection != null)
                    {
                        connection.Close();
                        connection = null;
                    }

                    serialPortSettings = new SerialPortSettings();
                    SetStatusMessage(false, "Finding available comm ports...");
                    availableCommPorts = SerialPort.GetPortNames();
                    for (commPortIndex = 0; commPortIndex <= availableCommPorts.GetUpperBound(0); commPortIndex++)
                    {
                        if (availableCommPorts[commPortIndex] == Settings.Default.CommPort)
                        {
                            break;
                        }
                    }
                    if (commPortIndex > availableCommPorts.GetUpperBound(0))
                    {
                        commPortIndex = 0;
                    }
                    // With no ports the upper bound is -1 and the index is reset to 0. This branch
                    // keeps FIND_NEXT_PORT from indexing an empty array.
                    if (availableCommPorts.Length == 0)
                    {
                        systemHealthConnectionState = CONNECTION_STATE.DEVICE_NOT_FOUND;
                        SetStatusMessage(true, "No Fenvedor device found");
                    }
                    else
                    {
                        systemHealthConnectionState = CONNECTION_STATE.FIND_NEXT_PORT;
                    }
                    break;

                // CHECK_PORT blanks each port it has tried. Finding a blank entry therefore means
                // the index has wrapped back to a tried port, so every port has been tried once.
                case CONNECTION_STATE.FIND_NEXT_PORT:
                    if (this.availableCommPorts[this.commPortIndex] == "")
                    {
                        this.systemHealthConnectionState = CONNECTION_STATE.DEVICE_NOT_FOUND;
                        // The next tick, at a 100 ms interval, runs DEVICE_NOT_FOUND, which stops
                        // the timer and re-enables the button.
                        timerSystemHealthConnection.Interval = 100;
                    }
                    else
                    {
                        SetStatusMessage(false, "Checking " + availableCommPorts[commPortIndex]);
                        this.systemHealthConnectionState = CONNECTION_STATE.CHECK_PORT;
                    }
                    break;

                // Tries one port with the timer off. A connected result saves the port name as the
                // new default, so the next scan starts there, and moves to DEVICE_FOUND.
                case CONNECTION_STATE.CHECK_PORT:
                    this.timerSystemHealthConnection.Enabled = false;
                    this.serialPortSettings.portName = availableCommPorts[commPortIndex];
                    // A failed attempt and a connection that reports not connected are both
                    // treated as a miss. The port is blanked and the index advances modulo the
                    // port count. For example, with 3 ports, index 2 becomes (2+1)%3 = 0.
                    if (EstablishConnection(true, false))
                    {
                        if (connection.IsConnected)
                        {
                            Settings.Default.CommPort = this.serialPortSettings.portName;
                            Settings.Default.Save();
                            this.systemHealthConnectionState = CONNECTION_STATE.DEVICE_FOUND;
                            timerSystemHealthConnection.Interval = 100;
                            this.timerSystemHealthConnection.Enabled = true;
                        }
                        else
                        {
                            availableCommPorts[commPortIndex] = "";
                            this.commPortIndex = (commPortIndex + 1) % (availableCommPorts.GetUpperBound(0) + 1);
                            systemHealthConnectionState = CONNECTION_STATE.FIND_NEXT_PORT;
                            timerSystemHealthConnection.Interval = SIMULATION_TIMER_INTERVAL;
                            this.timerSystemHealthConnection.Enabled = true;
                        }
                    }
                    else
                    {
                        availableCommPorts[commPortIndex] = "";
                        this.commPortIndex = (commPortIndex + 1) % (availableCommPorts.GetUpperBound(0) + 1);
                        systemHealthConnectionState = CONNECTION_STATE.FIND_NEXT_PORT;
                        timerSystemHealthConnection.Interval = SIMULATION_TIMER_INTERVAL;
                        this.timerSystemHealthConnection.Enabled = true;
                    }
                    break;

                // Runs the selected action with the timer off, then restores buttons. The upload
                // button is enabled only when the directory list has entries.
                case CONNECTION_STATE.DEVICE_FOUND:
                    timerSystemHealthConnection.Enabled = false;
                    switch (systemHealthSelection)
                    {
                        case SystemHealthSelections.GetFileDirectory:
                            {
                                // While buildingDirectory is true, selection changes in the list
                                // do not trigger file reads, because ReadSelectedHealthFile
                                // returns early.
                                this.buildingDirectory = true;
                                this.ClearListBox(lstDirectory);
                                // Directory protocol: one first-file query read with
                                // GetFileReply(0), then next-file queries read with
                                // GetFileReply(1). An empty record means there are no more files.
                                connection.SendBytes(NetworkPackets.SystemHealthGetFirstFileQueryPacket());
                                string fileRecord;
                                if (connection.GetFileReply(0, out fileRecord))
                                {
                                    if (fileRecord.Length > 0)
                                    {
                                        AddItemToListBox(lstDirectory, fileRecord);
                                        ScrollToBottomOfListBox(lstDirectory);
                                        // The loop runs until a reply record comes back empty.
                                        // Only the first entry scrolls the list to the bottom.
                                        for (int index = 0; fileRecord.Length > 0; index++)
                                        {
                                            connection.SendBytes(NetworkPackets.SystemHealthGetNextFileQueryPacket());
                                            if (connection.GetFileReply(1, out fileRecord))
                                            {
                                                if (fileRecord.Length > 0)
                                                {
                                                    AddItemToListBox(lstDirectory, fileRecord);
                                                }
                                            }
                                        }
                                    }
                                }
                                // The selection is cleared while the flag is still set, so this
                                // change does not start a file read.
                                ClearSelectedListBox(lstDirectory);
                                this.buildingDirectory = false;
                                if (this.GetListBoxItemCount(lstDirectory) > 0)
                                    this.SetStatusMessage(false, "Select file for display");
                            }
                            break;

                        default:
                            break;
                    }
                    EnableButton(btnGetFileDirectory, true);
                    if (this.GetListBoxItemCount(lstDirectory) > 0)
                    {
                        EnableButton(btnSendFileToServer, true);
                    }
                    else
                    {
                        EnableButton(btnSendFileToServer, false);
                    }
                    break;

                // Stops the timer and lets the user retry the directory read.
                case CONNECTION_STATE.DEVICE_NOT_FOUND:
                    timerSystemHealthConnection.Enabled = false;
                    this.btnGetFileDirectory.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Selecting a directory entry shows that file's contents.
        /// </summary>
        private void lstDirectory_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            ReadSelectedHealthFile();
        }

        /// <summary>
        /// Returns without action while the directory is being built or when nothing is selected.
        /// Otherwise it clears the display before checking the connection, so a lost connection
        /// leaves the box empty.
        /// </summary>
        private void ReadSelectedHealthFile()
        {
            if (buildingDirectory)
                return;

            string selectedItem = GetSelectedListBoxValue(lstDirectory);

            if (selectedItem == null || selectedItem.Length == 0)
                return;

            ClearRichTextBox(rtbFileContents);

            if (connection == null || !connection.IsConnected)
            {
                SetStatusMessage(true, "Device connection lost, reread directory");

                return;
            }

            // Read the selected file
            connection.SendBytes(NetworkPackets.SystemHealthOpenFileQueryPacket(0, selectedItem));
            // An open reply of 0 means success. Each non-empty read reply is appended and followed
            // by another read request with the same argument. An empty reply ends the file, and
            // the file is then closed.
            if (connection.GetOpenFileReply() == 0)
            {
                connection.SendBytes(NetworkPackets.SystemHealthReadFileQueryPacket(48));
                string fileRecord;
                while ((fileRecord = connection.GetFileReadReply()).Length > 0)
                {
                    RichTextBoxAppendText(rtbFileContents, fileRecord);
                    connection.SendBytes(NetworkPackets.SystemHealthReadFileQueryPacket(48));
                }
                connection.SendBytes(NetworkPackets.SystemHealthCloseFileQueryPacket());
                // A nonzero close reply is only reported. The contents already shown stay in
                // place.
                if (connection.GetCloseFileReply() != 0)
                {
                    SetStatusMessage(true, "File close error");
                }
            }
            else
            {
                SetStatusMessage(true, "Open file error");
            }
        }

        /// <summary>
        /// Completion handler for each asynchronous upload. Cancel or error ends the chain. On
        /// success it shows the server response as UTF-8. After the index file it starts health
        /// file 0; after each health file it advances the index and starts the next one. Each
        /// UploadFileAsync raises this handler again, so files go one at a time. For example, with
        /// 2 health files, the sequence is index file done, then file 0, index 1, file 1, index 2
        /// equals the count, and "Upload complete".
        /// </summary>
        public void UploadFileCallback(object sender, UploadFileCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                SetStatusMessage(true, "File upload was cancelled");
                fileUploadState = FileUploadState.UPLOADING_NOTHING;
            }
            else
            {
                if (e.Error != null)
                {
                    SetStatusMessage(true, "File upload error: " + e.Error.Message);
                    fileUploadState = FileUploadState.UPLOADING_NOTHING;
                }
                else
                {
                    UTF8Encoding encoding = new UTF8Encoding();
                    string strResult = encoding.GetString(e.Result);
                    SetStatusMessage(false, "Server Response: " + strResult);
                    try
                    {
                        switch (fileUploadState)
                        {
                            case FileUploadState.UPLOADING_INDEX_FILE:
                                healthFileIndex = 0;
                                // An index with no health files finishes right after the index
                                // upload.
                                if (healthFileIndex < currentIndexFile.HealthFiles.Count)
                                {
                                    SetStatusMessage(false, "Uploading health file to server...");
                                    FileUploadControlsState(false);
                                    fileUploadState = FileUploadState.UPLOADING_HEALTH_FILES;
                                    try
                                    {
                                        // If the upload call throws, the chain ends here and the
                                        // controls are restored by the check at the end.
                                        fenvedorClient.UploadFileAsync(uri, "POST", ((HealthFile)currentIndexFile.HealthFiles[healthFileIndex]).PathName);
                                    }
                                    catch (Exception ex)
                                    {
                                        SetStatusMessage(true, ex.Message);
                                        fileUploadState = FileUploadState.UPLOADING_NOTHING;
                                        return;
                                    }
                                }
                                else
                                {
                                    fileUploadState = FileUploadState.UPLOADING_NOTHING;
                                    SetStatusMessage(false, "Upload complete");
                                }
                                break;

                            case FileUploadState.UPLOADING_HEALTH_FILES:
                                // Advances past the health file that just finished before testing
                                // whether any remain.
                                healthFileIndex++;
                                if (healthFileIndex < currentIndexFile.HealthFiles.Count)
                                {
                                    SetStatusMessage(false, "Uploading health file to server...");
                                    FileUploadControlsState(false);
                                    fileUploadState = FileUploadState.UPLOADING_HEALTH_FILES;
                                    try
                                    {
                                        fenvedorClient.UploadFileAsync(uri, "POST", ((HealthFile)currentIndexFile.HealthFiles[healthFileIndex]).PathName);
                                    }
                                    catch (Exception ex)
                                    {
                                        SetStatusMessage(true, ex.Message);
                                        fileUploadState = FileUploadState.UPLOADING_NOTHING;
                                        return;
                                    }
                                }
                                else
                                {
                                    fileUploadState = FileUploadState.UPLOADING_NOTHING;
                                    SetStatusMessage(false, "Upload complete");
                                }
                                break;
                        }
                    }
                    catch
                    {   // No matter what goes wrong, just enable buttons
                        fileUploadState = FileUploadState.UPLOADING_NOTHING;
                        FileUploadControlsState(true);
                    }
                }
            }
            // Controls come back after a cancel, an error, the last file or a caught failure.
            // While another upload is pending they stay disabled.
            if (fileUploadState == FileUploadState.UPLOADING_NOTHING)
            {
                FileUploadControlsState(true);
            }
        }

        /// <summary>
        /// Progress events are accepted but not shown.
        /// </summary>
        public void UploadProgressCallback(object sender, UploadProgressChangedEventArgs e)
        {

        }

        /// <summary>
        /// Toggles both action buttons and the update tab together, so no directory read, send or
        /// update check can start during an upload chain.
        /// </summary>
        private void FileUploadControlsState(bool enable)
        {
            EnableButton(btnGetFileDirectory, enable);
            EnableButton(btnSendFileToServer, enable);
            EnableTabControl(tabUpdates, enable);
        }

        /// <summary>
        /// With an empty list the button is simply disabled. The connection counts as lost when it
        /// is null, not connected, or USB with its detected flag cleared by a removal event. In
        /// that case the user must reread the directory.
        /// </summary>
        private void btnSendFileToServer_Click(object sender, EventArgs e)
        {
            if (this.GetListBoxItemCount(this.lstDirectory) == 0)
            {
                this.EnableButton(this.btnSendFileToServer, false);
            }
            else
            {
                if (connection == null || !connection.IsConnected || connection.Settings.PortType == PortType.USB_PORT && !fenvedorDeviceDetected)
                {
                    SetStatusMessage(true, "Device connection lost, reread directory");
                    this.EnableButton(this.btnSendFileToServer, false);
                    return;
                }

                // The index at the path saved by the previous run is opened so DeleteAllFiles can
                // be called on it before a new index is created.
                string indexFilePath = Settings.Default.TempIndexFilePath;
                IndexFile indexFile = new IndexFile(indexFilePath);
                indexFile.DeleteAllFiles();
                currentIndexFile = new IndexFile("1.0", DateTime.Now.ToString(), "Demo Location", "0123456789");
                // Health files are added, the index is written and its path saved for the next run
                // only when the new index reports itself valid.
                if (currentIndexFile.IsValid())
                {
                    for (int index = 0; index < this.GetListBoxItemCount(this.lstDirectory); index++)
                    {
                        currentIndexFile.AddHealthFile(new HealthFile(GetIndexedListBoxValue(this.lstDirectory, index)));
                    }
                    currentIndexFile.Write();
                    Settings.Default.TempIndexFilePath = currentIndexFile.PathName;
                    Settings.Default.Save();
                }
                // Each listed file is read from the device with the same open/read/close exchange
                // as ReadSelectedHealthFile and written to its local PathName. The writer is
                // closed on every path. An open error only reports and moves on, leaving that
                // local file empty but still listed. An exception aborts the whole send before any
                // upload.
                foreach (HealthFile healthFile in currentIndexFile.HealthFiles)
                {
                    // Create a new file, or overwrite the existing file.
                    StreamWriter healthFileStream = new StreamWriter(healthFile.PathName);
                    try
                    {
                        connection.SendBytes(NetworkPackets.SystemHealthOpenFileQueryPacket(0, healthFile.NetworkFileName));
                        if (connection.GetOpenFileReply() == 0)
                        {
                            connection.SendBytes(NetworkPackets.SystemHealthReadFileQueryPacket(48));
                            string fileRecord;
                            while ((fileRecord = connection.GetFileReadReply()).Length > 0)
                            {
                                healthFileStream.Write(fileRecord);
                                connection.SendBytes(NetworkPackets.SystemHealthReadFileQueryPacket(48));
                            }
                            healthFileStream.Close();
                            connection.SendBytes(NetworkPackets.SystemHealthCloseFileQueryPacket());
                            if (connection.GetCloseFileReply() != 0)
                            {
                                SetStatusMessage(true, "File close error");
                            }
                        }
                        else
                        {
                            SetStatusMessage(true, "Open file error");
                            healthFileStream.Close();
                        }
                    }
                    catch (Exception ex)   // Close the file stream and upload nothing
                    {
                        healthFileStream.Close();
                        SetStatusMessage(true, ex.Message);
                        return;
                    }
                }
                // Only the index file is uploaded here. The UPLOADING_INDEX_FILE state tells
                // UploadFileCallback to follow it with health file 0.
                if (currentIndexFile.IsValid())
                {
                    SetStatusMessage(false, "Uploading file to server...");
                    FileUploadControlsState(false);
                    fileUploadState = FileUploadState.UPLOADING_INDEX_FILE;
                    try
                    {
                        fenvedorClient.UploadFileAsync(uri, "POST", currentIndexFile.PathName);
                    }
                    catch (Exception ex)
                    {
                        SetStatusMessage(true, ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the last-upload form as a modal dialog.
        /// </summary>
        private void btnLastIndexFile_Click(object sender, EventArgs e)
        {
            LastUploadForm form = new LastUploadForm();
            form.ShowDialog();
        }

        /// <summary>
        /// Returns the UTF-8 bytes of the string.
        /// </summary>
        private byte[] StrToByteArray(string str)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            return encoding.GetBytes(str);
        }


        /// <summary>
        /// Shows a fixed local file line by line. Each line appears as the hex of its UTF-8 bytes,
        /// then a carriage return, the line text, and another carriage return.
        /// </summary>
        private void btnGetFileContent_Click(object sender, EventArgs e)
        {
            string path = "C:\\newCIT_I35.PRF";
            char[] CR = { (char)13 };

            if (File.Exists(path))
            {
                this.rtbFileContents.Clear();

                byte[] fileByteArray;
                using (FileStream SourceStream = new FileStream(path, FileMode.Open))
                {
                    using (BinaryReader reader = new BinaryReader(SourceStream))
                    {
                        fileByteArray = reader.ReadBytes((int)SourceStream.Length);
                    }
                }
                using StreamReader fileStream = new StreamReader(path);
                // An empty file yields an empty first line instead of null, so one blank entry is
                // still shown.
                string line = fileStream.ReadLine() ?? "";
                byte[] lineByteArray = StrToByteArray(line);
                string outputLine = "";
                byte length = 0;
                byte[] singleCharArray = new byte[1];
                UTF8Encoding encoding = new UTF8Encoding();
                foreach (byte oneByte in lineByteArray)
                {
                    // Each byte becomes two uppercase hex digits. Nibbles 0 to 9 add 0x30 to give
                    // '0' to '9', and 10 to 15 add 0x37 to give 'A' to 'F'. For example, byte 0x4A
                    // gives 4+0x30 = '4' and 10+0x37 = 0x41 = 'A', so "4A".
                    singleCharArray[0] = (byte)((oneByte >> 4) & 0x0f);
                    singleCharArray[0] = (byte)((singleCharArray[0] > 9) ? (singleCharArray[0] + 0x37) : (singleCharArray[0] + 0x30));
                    outputLine += encoding.GetString(singleCharArray);
                    singleCharArray[0] = (byte)(oneByte & 0x0f);
                    singleCharArray[0] = (byte)((singleCharArray[0] > 9) ? (singleCharArray[0] + 0x37) : (singleCharArray[0] + 0x30));
                    outputLine += encoding.GetString(singleCharArray);
                }
                length += 2;
                rtbFileContents.AppendText(outputLine);
                // Adding the carriage-return char to the string produces the separator around the
                // plain text of the line.
                rtbFileContents.AppendText(CR[0] + line + CR[0]);
                // The remaining lines get the same hex-then-text treatment as the first.
                while ((line = fileStream.ReadLine()) != null)
                {
                    lineByteArray = StrToByteArray(line);
                    outputLine = "";
                    foreach (byte oneByte in lineByteArray)
                    {
                        singleCharArray[0] = (byte)((oneByte >> 4) & 0x0f);
                        singleCharArray[0] = (byte)((singleCharArray[0] > 9) ? (singleCharArray[0] + 0x37) : (singleCharArray[0] + 0x30));
                        outputLine += encoding.GetString(singleCharArray);
                        singleCharArray[0] = (byte)(oneByte & 0x0f);
                        singleCharArray[0] = (byte)((singleCharArray[0] > 9) ? (singleCharArray[0] + 0x37) : (singleCharArray[0] + 0x30));
                        outputLine += encoding.GetString(singleCharArray);
                    }
                    length += 2;
                    rtbFileContents.AppendText(outputLine);
                    rtbFileContents.AppendText(CR[0] + line + CR[0]);
                }
                fileStream.Close();
            }
        }

        /// <summary>
        /// Disables the button while the update check runs, and starts at the USB search.
        /// </summary>
        private void btnCheckForUpdates_Click(object sender, EventArgs e)
        {
            this.btnCheckForUpdates.Enabled = false;
            this.firmwareUpdateState = FIRMWARE_UPDATE_STATE.FIND_USB_CONNECTION;
            this.timerFirmwareUpdates.Enabled = true;
        }

        /// <summary>
        /// One state per tick. FIND_USB_CONNECTION tries USB only, with no COM scan, and leads to
        /// DEVICE_FOUND or DEVICE_NOT_FOUND. DEVICE_FOUND fills the version panel and moves to
        /// INITIALIZE_UPDATE_CHECK, which leads to ASKING_FOR_LATEST_VERSIONS, where the timer is
        /// stopped.
        /// </summary>
        private void timerFirmwareUpdates_Tick(object sender, EventArgs e)
        {
            switch (this.firmwareUpdateState)
            {
                case FIRMWARE_UPDATE_STATE.FIND_USB_CONNECTION:
                    this.timerFirmwareUpdates.Enabled = false;

                    if (this.connection != null)
                    {
                        if (connection.Settings.PortType == PortType.COM_PORT)
                        {
                            // Was a COM connection
                            connection.Close();
                            connection = null;
                            fenvedorDeviceDetected = false;
                        }
                    }

                    // Same USB connect and notification registration as the health state machine,
                    // sharing the same connection and flag.
                    if (!fenvedorDeviceDetected)
                    {
                        this.serialPortSettings = new SerialPortSettings(new Guid(FENVEDOR_DEVICE_GUID_STRING));
                        this.connection = new SerialPortConnection(this, this.serialPortSettings);
                        fenvedorDeviceDetected = this.connection.Connect(1000, true, false);
                        if (fenvedorDeviceDetected)
                        {
                            if (this.connection != null)
                            {
                                if (this.connection.IsConnected)
                                {
                                    this.fenvedorDevicePathName = this.connection.DevicePathName;
                                    this.connection.TheDeviceManagement.RegisterForDeviceNotifications(this.fenvedorDevicePathName, this.Handle, this.serialPortSettings.DeviceGUID, ref this.deviceNotificationHandle);
                                }
                            }
                        }
                    }

                    this.firmwareUpdateState = (fenvedorDeviceDetected ? FIRMWARE_UPDATE_STATE.DEVICE_FOUND : FIRMWARE_UPDATE_STATE.DEVICE_NOT_FOUND);
                    this.timerFirmwareUpdates.Enabled = true;
                    break;

                case FIRMWARE_UPDATE_STATE.DEVICE_FOUND:
                    timerFirmwareUpdates.Enabled = false;
                    // The version panel is built from the connection's code blocks before their
                    // count is checked.
                    PopulateVersionPanel(this.pnlVersions, this.connection);
                    // With no supported code blocks the timer stays off, so the state machine
                    // stops here and the button is turned back on.
                    if (connection.AvailableCodeBlocks.NumberSupported > 0)
                    {
                        RichTextBoxAppendHiLiteText(rtbUpdateProgress, Color.Blue, false, false, false, "\r\nFound " + connection.AvailableCodeBlocks.NumberSupported + " supported platforms");
                        RichTextBoxAppendHiLiteText(rtbUpdateProgress, Color.Blue, false, false, false, "\r\nVersion information shown to the left" + "\r\n");
                    }
                    else
                    {
                        RichTextBoxAppendHiLiteText(rtbUpdateProgress, Color.Red, true, false, false, "\r\nNo supported platform available!" + "\r\n");
                        this.btnCheckForUpdates.Enabled = true;
                        return;                     // Abort Update
                    }
                    this.firmwareUpdateState = FIRMWARE_UPDATE_STATE.INITIALIZE_UPDATE_CHECK;
                    this.timerFirmwareUpdates.Enabled = true;
                    break;

                case FIRMWARE_UPDATE_STATE.INITIALIZE_UPDATE_CHECK:
                    timerFirmwareUpdates.Enabled = false;
                    // -1 marks that no code block has been announced yet. CHECKING_FOR_UPDATES
                    // moves it to 0 on its first tick.
                    this.codeBlockIndex = -1;
                    RichTextBoxAppendHiLiteText(rtbUpdateProgress, Color.Black, true, false, false, "\r\nChecking for available updates...\r\n");
                    this.firmwareUpdateState = FIRMWARE_UPDATE_STATE.ASKING_FOR_LATEST_VERSIONS;
                    // The timer is turned on before the download, so the tick after this handler
                    // returns runs ASKING_FOR_LATEST_VERSIONS. DownloadData blocks the UI thread
                    // until the download completes. Its byte count and the request headers are
                    // written to the progress box.
                    this.timerFirmwareUpdates.Enabled = true;

                    using (WebClient client = new WebClient())
                    {
                        client.Headers["User-Agent"] = "Mozilla/4.0 (Compatible; Windows NT 5.1; MSIE 6.0) (compatible; MSIE 6.0; Windows NT 5.1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";
                        byte[] result2 = client.DownloadData("http://dotnetperls.com/");
                        RichTextBoxAppendHiLiteText(rtbUpdateProgress, Color.Black, false, false, false, "\r\n" + result2.Length.ToString());
                        RichTextBoxAppendHiLiteText(rtbUpdateProgress, Color.Black, false, false, false, "\r\n" + client.Headers.ToString());
                    }
                    break;

                case FIRMWARE_UPDATE_STATE.ASKING_FOR_LATEST_VERSIONS:
                    this.timerFirmwareUpdates.Enabled = false;
                    break;

                // Ticks in this state do nothing and leave the timer running.
                case FIRMWARE_UPDATE_STATE.WAITING_FOR_LATEST_VERSIONS:
                    break;

                // Steps through the code blocks, giving each one NO_SERVER_REPLY_COUNT ticks. Each
                // tick increments stillWaiting. When it reaches the limit, the next block is
                // announced and the counter and bar are reset. After the last block, the bar is
                // cleared, the button re-enabled and the timer left off.
                case FIRMWARE_UPDATE_STATE.CHECKING_FOR_UPDATES:
                    timerFirmwareUpdates.Enabled = false;
                    if (this.codeBlockIndex < 0)
                    {
                        this.codeBlockIndex++;
                        string cbd = "\r\nChecking for " + Platforms.PlatformIDToDeviceDescription(this.connection.AvailableCodeBlocks.GetCodeBlockInfo(this.codeBlockIndex).PlatformID) + " updates";
                        RichTextBoxAppendHiLiteText(rtbUpdateProgress, Color.Black, true, false, false, cbd);
                        this.stillWaiting = 0;
                        SetProgressBarValue(pgrUpdateProgress, 0);
                    }
                    if (++stillWaiting >= NO_SERVER_REPLY_COUNT)
                    {
                        this.codeBlockIndex++;
                        if (codeBlockIndex < connection.AvailableCodeBlocks.NumberSupported)
                        {
                            string cbd = "\r\nChecking for " + Platforms.PlatformIDToDeviceDescription(this.connection.AvailableCodeBlocks.GetCodeBlockInfo(this.codeBlockIndex).PlatformID) + " updates";
                            RichTextBoxAppendHiLiteText(rtbUpdateProgress, Color.Black, true, false, false, cbd);
                            this.stillWaiting = 0;
                            SetProgressBarValue(pgrUpdateProgress, 0);
                        }
                        else
                        {
                            SetProgressBarValue(pgrUpdateProgress, 0);
                            EnableButton(btnCheckForUpdates, true);
                            return;
                        }
                    }
                    else
                    {
                        // The percentage is computed in floating point and then truncated. For
                        // example, with a limit of 10 and stillWaiting 3, the bar shows 30.
                        SetProgressBarValue(pgrUpdateProgress, (int)((double)((float)stillWaiting / (float)NO_SERVER_REPLY_COUNT) * 100));
                        GeneralApi.HideCaret(rtbUpdateProgress.Handle);
                    }
                    this.timerFirmwareUpdates.Enabled = true;
                    break;

                // Clears mouseDown so selection changes in the progress box are no longer pushed
                // to the end, then lets the user retry.
                case FIRMWARE_UPDATE_STATE.DEVICE_NOT_FOUND:
                    this.timerFirmwareUpdates.Enabled = false;
                    mouseDown = false;
                    RichTextBoxAppendHiLiteText(rtbUpdateProgress, Color.Red, false, false, false, "\r\nNo Fenvedor Device Found" + "\r\n");
                    this.btnCheckForUpdates.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Copy is offered only when some file text is selected.
        /// </summary>
        private void contextHealthFileContents_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            toolStripCopy.Enabled = (rtbFileContents.SelectedText.Length > 0);
        }

        private void toolStripCopy_Click(object sender, EventArgs e)
        {
            rtbFileContents.Copy();
        }

        /// <summary>
        /// Focuses the box and selects all its text, so a following Copy takes the whole file
        /// contents.
        /// </summary>
        private void toolStripSelectAll_Click(object sender, EventArgs e)
        {
            rtbFileContents.Focus();
            rtbFileContents.SelectAll();
        }


        /// <summary>
        /// Keeps the log under MaxLength. Once the text exceeds 75% of MaxLength, the first 25% of
        /// MaxLength characters are dropped. For example, with MaxLength 1000, an 800-character
        /// text is cut from position 250 to 550 characters, below the 750 threshold, so the change
        /// raised by the trim does not trim again.
        /// </summary>
        private void rtbUpdateProgress_TextChanged(object sender, EventArgs e)
        {
            if (rtbUpdateProgress.Text.Length > (int)((float)rtbUpdateProgress.MaxLength * 0.75))
            {
                rtbUpdateProgress.Text = rtbUpdateProgress.Text.Substring((int)((float)rtbUpdateProgress.MaxLength * 0.25));
                // Puts the caret at the end and scrolls there, so the newest lines stay visible
                // after the trim.
                rtbUpdateProgress.SelectionStart = rtbUpdateProgress.TextLength;
                rtbUpdateProgress.ScrollToCaret();
            }
            GeneralApi.HideCaret(this.Handle);
        }

        /// <summary>
        /// Once the mouse has been pressed in the box, any selection change puts the caret back at
        /// the end. This keeps the recorded start in RichTextBoxAppendHiLiteText at the end of the
        /// text.
        /// </summary>
        private void rtbUpdateProgress_SelectionChanged(object sender, EventArgs e)
        {
            if (mouseDown)
            {
                if (rtbUpdateProgress.SelectionStart != rtbUpdateProgress.TextLength)
                    rtbUpdateProgress.SelectionStart = rtbUpdateProgress.TextLength;
            }
            GeneralApi.HideCaret(this.Handle);
        }

        /// <summary>
        /// Records the press so SelectionChanged starts forcing the caret to the end.
        /// </summary>
        private void rtbUpdateProgress_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDown = true;
            GeneralApi.HideCaret(this.Handle);
        }

        /// <summary>
        /// Called on each click in the progress box so the caret stays hidden.
        /// </summary>
        private void rtbUpdateProgress_Click(object sender, EventArgs e)
        {
            GeneralApi.HideCaret(this.Handle);
        }

        /// <summary>
        /// Scrolling also re-hides the caret.
        /// </summary>
        private void rtbUpdateProgress_VScroll(object sender, EventArgs e)
        {
            GeneralApi.HideCaret(this.Handle);
        }
    }
}
