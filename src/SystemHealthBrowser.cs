/*
 * Lets the user pick log files from one or more devices, then downloads them one after another
 * while showing progress. Choosing a device in the combo box sends a file-list request through the
 * MQTT client and locks the form, and the list's FileList change refills the check list and
 * unlocks it. Checking files builds an upload queue in the list view. Download switches to the
 * progress tab and starts a timer-driven state machine that polls the shared upload status object
 * and starts each file in turn. The final state decides which DialogResult the close buttons set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace IxreNo
{
    internal partial class SystemHealthBrowser : Form
    {
        #region Nested Types

        /// <summary>
        /// Steps of the download state machine in operationTimer_Tick. INIT is the first member, so
        /// a form that never starts a download closes as OK.
        /// </summary>
        private enum OperationState
        {
            REQUEST_FILE_INIT,
            REQUEST_FILE,
            REQUEST_FILE_PENDING,
            REQUEST_FILE_COMPLETE,
            REQUEST_FILE_FAILED,
            REQUEST_FILE_CANCELLED,
            REQUEST_FILE_NEXT_DELAY
        }

        #endregion

        #region Fields

        private MQTTClient Client;
        private OperationState operationState;
        /// <summary>
        /// Number of queued files already started. After a file is started it is the 1-based number
        /// of the file in flight.
        /// </summary>
        private int currentItem;
        private string statusMessage;
        private int progress;
        /// <summary>
        /// Upload status shared with the client side, polled on every tick while a download runs.
        /// </summary>
        private LogFileUploadStatus status;
        /// <summary>
        /// File list for the selected device, whose FileList change refreshes the check list.
        /// </summary>
        private LogFileListStatus fileList;

        #endregion

        #region Construction
        public SystemHealthBrowser(MQTTClient client, List<NetworkDevice> devices, LogFileUploadStatus status, LogFileListStatus list)
        {
            InitializeComponent();
            // The client is stored before binding, because setting the combo box data source can
            // select the first device and raise SelectedValueChanged, which sends a request
            // through Client.
            setRemoteConnection(client);
            setBindings(devices, status);
            fileList = list;
            list.PropertyChanged +=ListFileListChanged;
            // Removes the handler when the form closes, so the shared list object no longer calls
            // into a closed form.
            FormClosed += (s, e) => list.PropertyChanged -= ListFileListChanged;
            updateFileList();
        }
        private void updateFileList()
        {
            clbFiles.Items.Clear();
            for (int i = 0; i < fileList.FileList.Count; i++)
            {
                clbFiles.Items.Add(fileList.FileList[i]);
            }
           
        }

        private void ListFileListChanged(object sender, PropertyChangedEventArgs e)
        {
            // Changes to other properties are ignored, so the form stays locked until the list
            // itself arrives.
            if (e.PropertyName != nameof(LogFileListStatus.FileList))
            {
                return;
            }

            updateFileList();

            // Undoes what WaitOnResponse set when the request was sent.
            Application.UseWaitCursor = false;
            wizardPage.Enabled = true;
            btnDownload.Enabled = true;

        }

        public void setRemoteConnection(MQTTClient client)
        {
            Client = client;
        }

        public void setBindings (List<NetworkDevice> devices, LogFileUploadStatus status)
        {
            cboDeviceList.DataSource = devices;
            cboDeviceList.DisplayMember = "DeviceName";
            this.status = status; 
            
        }

        #endregion
        #region Controls
        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void pgbFileUploadProgress_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// ItemCheck fires before the check state changes, so e.NewValue is the state being
        /// applied. A queue row is identified by file name plus serial number, e.g. "a.log" on
        /// device "123" gives "a.log123".
        /// </summary>
        private void clbFiles_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            NetworkDevice selectedDevice = (NetworkDevice)cboDeviceList.SelectedValue;
            if (e.NewValue == CheckState.Checked)
            {
                foreach (ListViewItem item in this.lsvUploadList.Items)
                {
                    // If the same file from the same device is already queued, no duplicate row is
                    // added.
                    if ((item.SubItems[2].Text + item.SubItems[3].Text) == clbFiles.Items[e.Index].ToString() + selectedDevice.SerialNumber)
                    {
                        return;

                    }
                }
                // Column order Platform, DeviceName, file name, serial matches the headers.
                // Subitems 2 and 3 are read back when matching rows and when starting each
                // download.
                ListViewItem uploadItem = new ListViewItem(new string[] { selectedDevice.Platform, selectedDevice.DeviceName, clbFiles.Items[e.Index].ToString(), selectedDevice.SerialNumber });
                lsvUploadList.Items.Add(uploadItem);

            }
            else
            {
                foreach (ListViewItem item in this.lsvUploadList.Items)
                {
                    if ((item.SubItems[2].Text + item.SubItems[3].Text) == clbFiles.Items[e.Index].ToString() + selectedDevice.SerialNumber)
                    {
                        lsvUploadList.Items.Remove(item);
                    }
                }

            }
        }
        private void WaitOnResponse(NotifyPropertyChanged prop)
        {
            // The form stays locked until ListFileListChanged sees a new FileList.
            Application.UseWaitCursor = true;

            wizardPage.Enabled = false;
            btnDownload.Enabled = false;

        }
        private void wait_cursor_response(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged nsender = (NotifyPropertyChanged)sender;

            Application.UseWaitCursor = false;


        }

        private void cboDeviceList_SelectedValueChanged(object sender, EventArgs e)
        {
            NetworkDevice selectedDevice = (NetworkDevice)cboDeviceList.SelectedItem;
            // The reply is not awaited here. It arrives later through the FileList change handler.
            MC1Api.GetSystemHealthFileList(selectedDevice.SerialNumber, Client);
            WaitOnResponse(fileList);
            clbFiles.Items.Clear();

        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            // Index 1 is the progress tab. The tab strip is sized to one pixel with flat buttons,
            // so pages are switched only from code.
            wizardPage.SelectedIndex = 1;
            operationTimer.Enabled = true;
            operationState = OperationState.REQUEST_FILE_INIT;
        }

        /// <summary>
        /// The timer is stopped on entry and re-enabled only by states that must keep polling, so
        /// the terminal states run once and then the machine stops.
        /// </summary>
        private void operationTimer_Tick(object sender, EventArgs e)
        {
            operationTimer.Enabled = false;

            int stepFraction = 0;

            switch (operationState)
            {
                case OperationState.REQUEST_FILE_INIT:
                    {
                        currentItem = 0;
                        operationState = OperationState.REQUEST_FILE;
                        progress = 0;
                        statusMessage = "Starting Download";
                        operationTimer.Enabled = true;


                        break;
                    }
                case OperationState.REQUEST_FILE:
                    {
                        // Waits on every tick while status.state is nonzero before a new file is
                        // started.
                        if (status.state == 0)
                        {
                            // With an empty queue this leads straight to COMPLETE and a full bar:
                            // (0 + 2) * 100 / (0 + 2) = 100.
                            if (currentItem == lsvUploadList.Items.Count)
                            {
                                operationState = OperationState.REQUEST_FILE_COMPLETE;
                                statusMessage = "Complete";
                                progress = 100;
                                stepFraction = 2;


                            }
                            else
                            {
                                progress = 0;
                                statusMessage = string.Format("Downloading File {0} of {1} {2} bytes read", currentItem + 1, lsvUploadList.Items.Count, 0);
                                // Arguments are the serial number (subitem 3), then the file name
                                // (subitem 2).
                                MC1Api.LogFileCollectStart(lsvUploadList.Items[currentItem].SubItems[3].Text, lsvUploadList.Items[currentItem].SubItems[2].Text, Client);
                                lblFileNumber.Text = statusMessage;
                                operationState = OperationState.REQUEST_FILE_PENDING;
                                pgbFileUploadProgress.Value = progress;
                                lblFileNumber.Text = statusMessage;
                                // Incremented after the request, so the pending step and the
                                // result messages count the file in flight.
                                currentItem++;

                            }
                        }
                        operationTimer.Enabled = true;
                        break;
                    }
                case OperationState.REQUEST_FILE_PENDING:
                    {
                        // Re-armed before any early return, so polling continues while no data has
                        // arrived.
                        operationTimer.Enabled = true;
                        // Nothing is shown until the status carries a file name, a serial number
                        // and a nonzero byte count, or reports the file complete, cancelled or
                        // failed.
                        if ((status.CurrentFile == "" || status.SerialNumber == "" || status.Progress == 0) && !(status.Complete || status.Canceled || status.Error))
                        {
                            // This return also skips the label and progress-bar update at the end
                            // of the method.
                            return;
                        }

                        txtCurrentDevice.Text = status.SerialNumber;
                        txtCurrentFile.Text = status.CurrentFile;

                        statusMessage = string.Format("Downloading File {0} of {1} {2} bytes read", currentItem, lsvUploadList.Items.Count, status.Progress);
                        lblFileNumber.Text = statusMessage;
                        if (status == null)
                        {
                            MessageBox.Show("Download Status Invalid, operation cannot continue");
                            operationState = OperationState.REQUEST_FILE_FAILED;
                            return;
                        }

                        // Half-way marker for the current file while it downloads.
                        stepFraction = 1;




                        if (status.Complete)
                        {
                            // After a file finishes, the machine goes back to REQUEST_FILE, which
                            // waits for status.state to return to 0 before starting the next file.
                            operationState = OperationState.REQUEST_FILE;
                            stepFraction = 2;
                        }
                        else if (status.Canceled)
                        {
                            operationState = OperationState.REQUEST_FILE_CANCELLED;

                        }
                        else if (status.Error)
                        {
                            operationState = OperationState.REQUEST_FILE_FAILED;
                        }
                        break;
                    }
                case OperationState.REQUEST_FILE_NEXT_DELAY:
                    {

                        if (status.state == 0)
                        {
                            operationState = OperationState.REQUEST_FILE;

                        }

                        break;
                    }
                case OperationState.REQUEST_FILE_COMPLETE:
                    {
                        progress = 100;
                        stepFraction = 2;
                        // currentItem equals the queue length here, since COMPLETE is only reached
                        // once every file has been started.
                        statusMessage = string.Format("Operation Complete {0} of {1} files uploaded successfully", currentItem, lsvUploadList.Items.Count);
                        btnClose.Enabled = true;
                        btnCancel.Enabled = false;
                        break;
                    }
                case OperationState.REQUEST_FILE_FAILED:
                    {
                        progress = 0;
                        // The failing file is already counted in currentItem, so one is
                        // subtracted.
                        statusMessage = string.Format("Operation Failed {0} of {1} files uploaded successfully", currentItem - 1, lsvUploadList.Items.Count);
                        btnClose.Enabled = true;
                        btnCancel.Enabled = false;
                        break;
                    }
                case OperationState.REQUEST_FILE_CANCELLED:
                    {
                        progress = 0;
                        statusMessage = string.Format("Operation Canceled {0} of {1} files uploaded successfully", currentItem - 1, lsvUploadList.Items.Count);
                        btnClose.Enabled = true;
                        btnCancel.Enabled = false;
                        break;
                    }
            }

            lblFileNumber.Text = statusMessage;
            // The bar has two extra steps per run, and each file adds one step with a fraction of
            // 0 to 2. With 3 files while file 2 downloads: (2 + 1) * 100 / 5 = 60. At COMPLETE: (3
            // + 2) * 100 / 5 = 100.
            int virtprogress = ((currentItem + stepFraction) * 100) / (lsvUploadList.Items.Count + 2);
            pgbFileUploadProgress.Value = virtprogress;

        }

        private void lblFileNumber_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Maps the final state to a result: cancelled gives Cancel, failed gives Abort, and any
        /// other state gives OK. On a form shown with ShowDialog, setting DialogResult closes it.
        /// </summary>
        private void closeDialog()
        {
            if (operationState == OperationState.REQUEST_FILE_CANCELLED)
            {
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            if (operationState == OperationState.REQUEST_FILE_FAILED)
            {
                this.DialogResult = DialogResult.Abort;
                return;
            }

            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel is set first; in a terminal state closeDialog then replaces it with the
            // result for that state.
            this.DialogResult = DialogResult.Cancel;
            if (operationState == OperationState.REQUEST_FILE_CANCELLED || operationState == OperationState.REQUEST_FILE_FAILED || operationState == OperationState.REQUEST_FILE_COMPLETE)
            {
                closeDialog();
            }
        }

        private void btnCloseSelection_Click(object sender, EventArgs e)
        {
            // The queue, bar and check list are reset before closing, so the form starts empty if
            // it is shown again.
            lsvUploadList.Items.Clear();
            pgbFileUploadProgress.Value = 0;
            clbFiles.Items.Clear();
            closeDialog();
        }

        private void SystemHealthBrowser_Shown(object sender, EventArgs e)
        {
            // Close becomes usable only once a terminal state of the download enables it.
            btnClose.Enabled = false;
            btnCancel.Enabled = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            lsvUploadList.Items.Clear();
            pgbFileUploadProgress.Value = 0;
            clbFiles.Items.Clear();
            closeDialog();
        }

        #endregion
    }
}
