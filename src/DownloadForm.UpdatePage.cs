/*
 * Drives the firmware-update tabs of the download form. It picks and validates hex files for each
 * device slot, tracks which tab is current, arms the connection timers that start downloads and
 * version checks, and routes status text and progress to the right controls. A browse reads the
 * chosen file, checks that a version for the slot's device id is present, then stores and saves
 * the path; FileVersions later re-reads every slot's file into currentTab.FileInformation. Start
 * and version buttons only disable controls, set a connection state and enable a timer. currentTab
 * is assigned in the tab-change handler for tabs 0, 1 and 8 and is the shared state most methods
 * read. The helpers at the end check InvokeRequired and re-run themselves on the UI thread through
 * Invoke, so worker threads can update controls.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MQTTnet;
using Newtonsoft.Json;
using System.Net.Http;
using IxreNo;
using System.Linq.Expressions;
using System.Net.Http.Headers;
using MQTTnet.Client;
using MQTTnet.Packets;
using System.Security.Cryptography;
using System.Security;


namespace IxreNo
{
    public partial class DownloadForm
    {

       
        //Tab Calveria functions
        //BROWSE BUTTONS
        private void BrowseFirmwareFiles(int updateTab, int deviceType)
        {
            // Create an instance of the OpenFileDialog class
            openFirmwareFileDialog = new OpenFileDialog();

            // Set the initial directory of the file dialog to the current path name

            try
            {
                // The dialog is pre-seeded from the slot's current path text, split at the last
                // backslash: "C:\fw\etn.hex" gives lastIndex 5, directory "C:\fw" and file name
                // "etn.hex". Text with no backslash gives -1 and leaves the dialog defaults. Any
                // exception here, such as a deviceType outside PathNames, is swallowed so the
                // dialog still opens.
                int lastIndex = currentTab.PathNames[deviceType].Text.LastIndexOf('\\');


                if (lastIndex >= 0)
                {
                    string directory = currentTab.PathNames[deviceType].Text.Substring(0, lastIndex);
                    string fileName = currentTab.PathNames[deviceType].Text.Substring(lastIndex + 1);

                    openFirmwareFileDialog.InitialDirectory = directory;
                    openFirmwareFileDialog.FileName = fileName;
                }
            }
            catch (Exception) { }

            // Set the filter of the file dialog to only show hex files
            openFirmwareFileDialog.Filter = "hex files (*.hex)|*.hex";

            // Set the restore directory property to true so that the dialog will remember the last directory used when reopened
            openFirmwareFileDialog.RestoreDirectory = true;

            // Show the file dialog and check if the user selected a file and clicked OK
            if (openFirmwareFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Get the selected file name from the file dialog
                var selectedFilename = openFirmwareFileDialog.FileName;


                // Check if the selected file exists
                if (File.Exists(selectedFilename))
                {
                    // The reader needs a ref sum to write into; only the returned code image is
                    // checked below.
                    uint codeImageSum = 0;

                    // Read the file content into a byte array
                    var codeImage = FirmwareFiles.ReadFirmwareFileIntoCodeImage(selectedFilename, ref codeImageSum, false);

                    FirmwareVersion firmwareVersion;

                    // The default id for validation is the slot's DeviceIdArray entry. deviceType
                    // is the index into both PathNames and DeviceIdArray.
                    byte DeviceId = currentTab.DeviceIdArray[deviceType];

                    // Two cases take their device id from the boot-id table picked in the
                    // arbitrary block combo instead of the per-device id: device index 9 on the
                    // Semtech tab, and the boot slot on the Calveria tab.
                    if ((currentTab == updateTabDetailsSemtech && deviceType == (int)DeviceTypeSemtech.Boot) ||
                      (currentTab == updateTabDetailsCalveria && deviceType == (int)DeviceType.Boot))
                    {
                        // The length test keeps the combo index inside BootIdArray. If the combo
                        // points past the table, the per-device id from DeviceIdArray is kept.
                        if (currentTab.BootIdArray.Length > currentTab.ArbitraryBlock.SelectedIndex)
                        {
                            DeviceId = currentTab.BootIdArray[currentTab.ArbitraryBlock.SelectedIndex];
                        }
                    }

                    // The file is accepted only if FirmwareVersion finds a version for DeviceId in
                    // the code image. On failure the message box shows and the method returns
                    // before the path text changes or paths are saved, so a file for another
                    // device never replaces the stored path.
                    if (!FirmwareVersion.VersionInCodeImage(DeviceId,
                                                         codeImage, out firmwareVersion))
                    {
                        MessageBox.Show("Invalid File for Device Type");
                        return;
                    }

                    // Set the path name text of the corresponding path name control to the selected file name
                    currentTab.PathNames[deviceType].Text = selectedFilename;

                    // Update the paths of the application and save it
                    UpdatePaths(UpdateDirection.SavePaths);

                }
            }
        }

        /// <summary>
        /// Persists the selected tab index in Properties.Settings.Default.UpdateTab. For the
        /// firmware tabs 0, 1 and 8 it also switches currentTab, which the browse, version and
        /// status code all read. Tabs 0 and 1 also restore their saved device radio selection.
        /// Indices 4 and 6 match no branch, so selecting them leaves UpdateTab and currentTab as
        /// they were.
        /// </summary>
        private void tabUpdates_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabUpdates.SelectedIndex == 1)
            {
                // checkVersion is cleared whenever tab 0, 1 or 8 becomes active.
                downloadSettings.checkVersion = false;
                Properties.Settings.Default.UpdateTab = 1;
                currentTab = updateTabDetailsCalveria;
                deviceIndex = Properties.Settings.Default.DeviceSelectionIndex;
                // Checking the saved radio can raise that radio's CheckedChanged event; on the
                // Calveria tab several of those handlers call HiliteControls. currentTab and
                // deviceIndex are assigned before this line, so they already hold the new tab's
                // values when that happens.
                currentTab.DeviceSelection[deviceIndex].Checked = true;
                Properties.Settings.Default.Save();
            }
            else if (tabUpdates.SelectedIndex == 2)
            {
                // Tabs 2, 3, 5, 7, 9 and 10 only record the index. currentTab keeps pointing at
                // whichever firmware tab was last active.
                Properties.Settings.Default.UpdateTab = 2;
                Properties.Settings.Default.Save();
            }

            else if (tabUpdates.SelectedIndex == 3)
            {
                Properties.Settings.Default.UpdateTab = 3;
                Properties.Settings.Default.Save();
            }

            else if (tabUpdates.SelectedIndex == 5)
            {
                Properties.Settings.Default.UpdateTab = 5;
                Properties.Settings.Default.Save();
            }
            else if (tabUpdates.SelectedIndex == 0)
            {
                downloadSettings.checkVersion = false;
                Properties.Settings.Default.UpdateTab = 0;
                currentTab = updateTabDetailsSemtech;
                // The Semtech tab keeps its own saved device index, separate from the Calveria one.
                deviceIndex = Properties.Settings.Default.DeviceSelectionIndexSemtech;
                currentTab.DeviceSelection[deviceIndex].Checked = true;
                Properties.Settings.Default.Save();

            }

            else if (tabUpdates.SelectedIndex == 8)
            {
                downloadSettings.checkVersion = false;
                Properties.Settings.Default.UpdateTab = 8;
                // The Pico tab gets currentTab but no device radio restore, unlike tabs 0 and 1.
                currentTab = updateTabPico;
                Properties.Settings.Default.Save();

            }
            else if (tabUpdates.SelectedIndex == 7)
            {
                Properties.Settings.Default.UpdateTab = 7;
                Properties.Settings.Default.Save();
            }
            else if (tabUpdates.SelectedIndex == 9)
            {
                Properties.Settings.Default.UpdateTab = 9;
                Properties.Settings.Default.Save();
            }
            else if (tabUpdates.SelectedIndex == 10)
            {
                Properties.Settings.Default.UpdateTab = 10;
                Properties.Settings.Default.Save();
            }
        }


        /// <summary>
        /// Each file button passes its FILE_TASK slot as the device index. That value selects both
        /// the PathNames text box and the DeviceIdArray entry used to validate the chosen file.
        /// Everything runs against currentTab, so the button acts on whatever tab is current when
        /// clicked.
        /// </summary>
        private void btnETNFile_Click(object sender, EventArgs e)
        {
            BrowseFirmwareFiles(1, (int)FILE_TASK.ETN);
        }

        private void btnDigitsFile_Click(object sender, EventArgs e)
        {
            BrowseFirmwareFiles(1, (int)FILE_TASK.DISPLAY);
        }

        private void btnScoreboardFile_Click(object sender, EventArgs e)
        {
            BrowseFirmwareFiles(1, (int)FILE_TASK.SCORE);
        }

        private void btnKeyboardFile_Click(object sender, EventArgs e)
        {
            BrowseFirmwareFiles(1, (int)FILE_TASK.KEYBOARD);
        }

        private void btnHandheldFile_Click(object sender, EventArgs e)
        {
            BrowseFirmwareFiles(1, (int)FILE_TASK.HANDHELD);
        }

        private void btnRadioFile_Click(object sender, EventArgs e)
        {
            BrowseFirmwareFiles(1, (int)FILE_TASK.RADIO);
        }

        private void btnMiniHandheldFile_Click(object sender, EventArgs e)
        {
            BrowseFirmwareFiles(1, (int)FILE_TASK.MINI_HANDHELD);
        }

        private void btnMiniHandheld3File_Click(object sender, EventArgs e)
        {
            BrowseFirmwareFiles(1, (int)FILE_TASK.MINI_HANDHELD3);
        }
        private void btnPortableFile_Click(object sender, EventArgs e)
        {
            BrowseFirmwareFiles(1, (int)FILE_TASK.PORTABLE);
        }

        private void btnArbitraryBlockFile_Click(object sender, EventArgs e)
        {
            // The arbitrary boot block uses the boot slot as its device index into PathNames and
            // DeviceIdArray.
            BrowseFirmwareFiles(1, (int)DeviceType.Boot);
        }


        //Tab Calveria functions
        //AUTO BROWSE BUTTONS

        private void btnAutoETNFile_Click(object sender, EventArgs e)
        {
        }

        private void btnAutoDigitsFile_Click(object sender, EventArgs e)
        {
        }

        private void btnAutoScoreboardFile_Click(object sender, EventArgs e)
        {
        }

        private void btnAutoKeyboardFile_Click(object sender, EventArgs e)
        {
        }

        private void btnAutoHandheldFile_Click(object sender, EventArgs e)
        {
        }

        private void btnAutoRadioFile_Click(object sender, EventArgs e)
        {
        }

        private void btnAutoMiniHandheldFile_Click(object sender, EventArgs e)
        {
        }

        private void btnAutoMiniHandheld3File_Click(object sender, EventArgs e)
        {
        }

        //Tab Calveria functions 
        //Hilite Contols

        private void rdoETN_Click(object sender, EventArgs e)
        {
            // Every Calveria radio handler re-runs HiliteControls on the whole Calveria tab, not
            // just on the clicked radio. A handler attached to CheckedChanged fires for the radio
            // losing its check as well as the one gaining it, so it may highlight twice per
            // switch.
            HiliteControls(updateTabDetailsCalveria);
        }

        private void rdoDigits_Click(object sender, EventArgs e)
        {
            HiliteControls(updateTabDetailsCalveria);
        }

        private void rdoScoreboard_Click(object sender, EventArgs e)
        {
            HiliteControls(updateTabDetailsCalveria);
        }

        private void rdoKeyboard_Click(object sender, EventArgs e)
        {
            HiliteControls(updateTabDetailsCalveria);
        }

        private void rdoHandheld_Click(object sender, EventArgs e)
        {
            HiliteControls(updateTabDetailsCalveria);
        }

        private void rdoRadio_CheckedChanged(object sender, EventArgs e)
        {
            HiliteControls(updateTabDetailsCalveria);
        }

        private void rdoMiniHandheld_CheckedChanged(object sender, EventArgs e)
        {
            HiliteControls(updateTabDetailsCalveria);
        }

        private void rdoMiniHandheld3_CheckedChanged(object sender, EventArgs e)
        {
            HiliteControls(updateTabDetailsCalveria);
        }

        private void rdoArbitraryBlock_CheckedChanged(object sender, EventArgs e)
        {
            HiliteControls(updateTabDetailsCalveria);
        }


        //Tab Calveria functions
        // DisableDownloadButtons  
        private void disableDownloadButtons()
        {
            // Locks every download, version-read and expander button plus the tab strip itself.
            // The user then cannot start a second operation or change currentTab while one is
            // running.
            btnStartFirmwareDownload.Enabled = false;
            btnAutoUpdate.Enabled = false;
            btnDownloadAllFirmware.Enabled = false;
            btnStartFirmwareDownloadSemtech.Enabled = false;
            btnDownloadAllFirmwareSemtech.Enabled = false;
            tabUpdates.Enabled = false;
            lblPicoDownload.Enabled = false;
            btnPicoVersion.Enabled = false;
            btnSPExpRead.Enabled = false;
            btnSPExpWrite.Enabled = false;

        }

        // EnableDownloadButtons  
        private void enableDownloadButtons()
        {

            // Re-enables exactly the ten controls that disableDownloadButtons turns off. The two
            // lists must be kept in step when controls are added.
            btnStartFirmwareDownload.Enabled = true;
            btnDownloadAllFirmware.Enabled = true;
            btnAutoUpdate.Enabled = true;
            btnStartFirmwareDownloadSemtech.Enabled = true;
            btnDownloadAllFirmwareSemtech.Enabled = true;
            tabUpdates.Enabled = true;
            lblPicoDownload.Enabled = true;
            btnPicoVersion.Enabled = true;
            btnSPExpRead.Enabled = true;
            btnSPExpWrite.Enabled = true;
        }

        private void btnStartFirmwareDownload_Click(object sender, EventArgs e)
        {
            // Only disables the buttons, sets connectionState to FIND_USB_CONNECTION and enables
            // timerConnection; nothing connects inside the click handler itself.
            disableDownloadButtons();
            connectionState = CONNECTION_STATE.FIND_USB_CONNECTION;
            timerConnection.Enabled = true;
        }
        private void btnStartFirmwareDownloadSemtech_Click(object sender, EventArgs e)
        {
            // The Semtech button shares connectionState and timerConnection with the Calveria one.
            // Which tab's files are involved is left to currentTab.
            disableDownloadButtons();
            connectionState = CONNECTION_STATE.FIND_USB_CONNECTION;
            timerConnection.Enabled = true;
        }
        private void btnDownloadAllFirmware_Click(object sender, EventArgs e)
        {
            // Download-all uses its own state variable and timer, separate from the single-device
            // pair.
            disableDownloadButtons();
            downloadAllConnectionState = CONNECTION_STATE.FIND_USB_CONNECTION;
            timerDownloadAllConnection.Enabled = true;
        }
        private void btnDownloadAllFirmwareSemtech_Click(object sender, EventArgs e)
        {
            disableDownloadButtons();
            downloadAllConnectionState = CONNECTION_STATE.FIND_USB_CONNECTION;
            timerDownloadAllConnection.Enabled = true;
        }

        // Create the FileInformation array
        private void InitializeFileInformationArray()
        {
            // Rebuilds one FileInformation per device slot of currentTab, keyed by that slot's
            // DeviceIdArray entry, and discards results from any earlier run. FileVersions writes
            // into these entries, so this must run first, as btnVersions_Click does.
            for (int currentDevice = 0; currentDevice < currentTab.DeviceCount; currentDevice++)
            {
                currentTab.FileInformation[currentDevice]
                         = new FileInformation(currentTab.DeviceIdArray[currentDevice]);
            }
        }

        // Create the DeviceInformation array . . . 
        private void InitializeDeviceInformationArray()
        {
            for (int currentDevice = 0;
                     currentDevice < currentTab.DeviceCount; currentDevice++)
            {
                // Same pattern for DeviceInformation: each slot gets a fresh object for the
                // version check to fill.
                currentTab.DeviceInformation[currentDevice] = new DeviceInformation(
                                      currentTab.DeviceIdArray[currentDevice]);
            }
        }

        private void RemoveVersionArrows()
        {
            // Loops over NUMBER_OF_DEVICES, not currentTab.DeviceCount, so every arrow label is
            // hidden whichever tab is current.
            for (int arrowIndex = 0;
                     arrowIndex < NUMBER_OF_DEVICES;
                     arrowIndex++)
            {
                //For now they are all hiddden
                lblDownloadVersionArrows[arrowIndex].Visible = false;
            }
        }

        private void RemoveDownloadArrows()
        {
            // Uses the same fixed count, hiding every download arrow label.
            for (int arrowIndex = 0;
                     arrowIndex < NUMBER_OF_DEVICES;
                     arrowIndex++)
            {
                lblDownloadArrows[arrowIndex].Visible = false;
            }
        }
        // ****************
        // * FileVersions *
        // ****************
        private void FileVersions(Boolean updateDisplay)
        {

            // FileVersions re-reads every slot's hex file for currentTab. For each slot it records
            // in FileInformation whether a version for the slot's device id was found. The version
            // progress bar is reset to 0 first, then advanced once per slot.
            SetVersionProgressBar(currentTab.VersionProgressBar, 0);

            if (updateDisplay)
            {
                // With updateDisplay, row 0 of both the file and device version labels is blanked
                // and shaded ControlLight before any file is read. A slot whose file is missing or
                // holds no version therefore ends up blank.
                for (int i = 0; i < currentTab.DeviceCount; i++)
                {
                    currentTab.FileVersions[0, i].Text = "";
                    currentTab.FileVersions[0, i].BackColor = Color.FromName(System.Drawing.KnownColor.ControlLight.ToString());

                    currentTab.DeviceVersions[0, i].Text = "";
                    currentTab.DeviceVersions[0, i].BackColor = Color.FromName(System.Drawing.KnownColor.ControlLight.ToString());
                }
            }

            for (int currentDevice = 0; currentDevice < currentTab.DeviceCount; currentDevice++)
            {
                try
                {
                    // A missing file skips the slot silently; its FileInformation keeps the values
                    // it already had.
                    var fileExists = File.Exists(currentTab.PathNames[currentDevice].Text);

                    if (fileExists)
                    {
                        uint codeImageSum = 0;

                        var codeImage = FirmwareFiles.ReadFirmwareFileIntoCodeImage(
                                                      currentTab.PathNames[currentDevice].Text, ref codeImageSum, false);

                        FirmwareVersion firmwareVersion;
                        byte deviceId;

                        // On tabs with an arbitrary block combo, the last slot is the boot slot
                        // and takes its id from BootTranslator at the combo index; every other
                        // slot uses PlatformTranslator. With DeviceCount 10, slots 0 to 8 use
                        // PlatformTranslator and slot 9 uses BootTranslator. These translator
                        // tables differ from the DeviceIdArray and BootIdArray used when a file is
                        // browsed.
                        if (currentTab.ArbitraryBlock != null)
                        {
                            deviceId = (currentDevice < currentTab.DeviceCount - 1)
                                                      ? currentTab.PlatformTranslator[currentDevice]
                                                      : currentTab.BootTranslator[currentTab.ArbitraryBlock.SelectedIndex];
                        }
                        else
                        {
                            deviceId = currentTab.PlatformTranslator[currentDevice];
                        }

                        if (FirmwareVersion.VersionInCodeImage(deviceId, codeImage, out firmwareVersion))
                        {
                            if (updateDisplay)
                            {

                                // A found version switches the label to the normal Control colour
                                // and shows "v", the major number, a dot and a two-digit minor:
                                // major 3 and minor 5 give "v3.05".
                                currentTab.FileVersions[0, currentDevice].BackColor = Color.FromName(System.Drawing.KnownColor.Control.ToString());
                                currentTab.FileVersions[0, currentDevice].Text = "v" + firmwareVersion.Major().ToString() + "." + String.Format("{0:D2}", firmwareVersion.Minor());
                            }

                            currentTab.FileInformation[currentDevice].FileExists = true;
                            currentTab.FileInformation[currentDevice].VersionInCodeImage = true;
                            currentTab.FileInformation[currentDevice].FirmwareVersion = firmwareVersion;
                        }
                        else
                        {
                            // Only VersionInCodeImage is cleared here; FileExists and
                            // FirmwareVersion keep their earlier values.
                            currentTab.FileInformation[currentDevice].VersionInCodeImage = false;
                        }
                    }
                }
                catch (Exception)
                {
                    // Any exception while reading the file or looking up the id, including a
                    // translator index out of range, marks the file as absent. The loop then goes
                    // on to the next slot.
                    currentTab.FileInformation[currentDevice].FileExists = false;
                }
                int performance_progress = 0;
                if ((currentTab.DeviceCount - 1) != 0)
                {
                    // This is integer division. With a portion of 100 and 4 slots, the step is 100
                    // / 3 = 33, giving 0, 33, 66 and 99 for slots 0 to 3. A one-slot tab would
                    // divide by zero, so it is set straight to 100.
                    performance_progress = currentDevice * (FILE_PROGRESS_PORTION / (currentTab.DeviceCount - 1));
                }
                else
                {
                    performance_progress = 100;
                }
                SetVersionProgressBar(currentTab.VersionProgressBar, performance_progress);

            }
        }

        private void btnVersionDisable()
        {
            // Locks both version buttons and the tab strip while a version check runs;
            // btnVersionEnable undoes the same three.
            btnVersions.Enabled = false;
            btnVersionsSemtech.Enabled = false;
            tabUpdates.Enabled = false;

        }
        private void btnVersionEnable()
        {
            btnVersionsSemtech.Enabled = true;
            btnVersions.Enabled = true;
            tabUpdates.Enabled = true;

        }

        // ** btnVersions_Click **
        //versionConnectionState
        private void btnVersions_Click(object sender, EventArgs e)
        {
            // Order matters. The info arrays are rebuilt, then FileVersions reads every file
            // synchronously on the UI thread. Only then is the version connection timer armed with
            // FIND_USB_CONNECTION.
            btnVersionDisable();
            InitializeFileInformationArray();
            InitializeDeviceInformationArray();
            FileVersions(true);
            versionConnectionState = CONNECTION_STATE.FIND_USB_CONNECTION;
            timerVersionConnection.Enabled = true;
        }

        private void btnVersionsSemtech_Click(object sender, EventArgs e)
        {
            // Identical to btnVersions_Click; both act on currentTab, whichever button raised the
            // event.
            btnVersionDisable();
            InitializeFileInformationArray();
            InitializeDeviceInformationArray();
            FileVersions(true);
            versionConnectionState = CONNECTION_STATE.FIND_USB_CONNECTION;
            timerVersionConnection.Enabled = true;
        }

        private void txtETNFile_TextChanged(object sender, EventArgs e)
        {
            // TextChanged fires for edits made in code as well as by the user. Setting a path in
            // BrowseFirmwareFiles therefore also refreshes the path tips.
            UpdatePathTips();
        }

        private void txtDigitsFile_TextChanged(object sender, EventArgs e)
        {
            UpdatePathTips();
        }

        private void txtScoreboardFile_TextChanged(object sender, EventArgs e)
        {
            UpdatePathTips();
        }

        private void txtKeyboardFile_TextChanged(object sender, EventArgs e)
        {
            UpdatePathTips();
        }

        private void txtHandheldFile_TextChanged(object sender, EventArgs e)
        {
            UpdatePathTips();
        }

        private void txtRadioFile_TextChanged(object sender, EventArgs e)
        {
            UpdatePathTips();
        }

        private void txtMiniHandheldFile_TextChanged(object sender, EventArgs e)
        {
            UpdatePathTips();
        }

        private void txtMiniHandheld3File_TextChanged(object sender, EventArgs e)
        {
            UpdatePathTips();
        }

        private void txtArbitraryBlockFile_TextChanged(object sender, EventArgs e)
        {
            UpdatePathTips();
        }

        private void cboArbitraryBlock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The chosen boot block index is saved first; then the Calveria highlights, restored
            // paths and tips are refreshed. The index also decides which BootIdArray and
            // BootTranslator entry BrowseFirmwareFiles and FileVersions use for the boot slot.
            Properties.Settings.Default.BootCodeBlockSelected = cboArbitraryBlock.SelectedIndex;
            Properties.Settings.Default.Save();

            HiliteControls(updateTabDetailsCalveria);
            UpdatePaths(UpdateDirection.RestorePaths);
            UpdatePathTips();
        }

        private void progressTextAutoETNFile_TextChanged(object sender, EventArgs e)
        {
            // The auto progress-text boxes refresh the same path tips as the plain path boxes.
            UpdatePathTips();
        }

        private void progressTextAutoDigitsFile_TextChanged(object sender, EventArgs e)
        {
            UpdatePathTips();
        }

        private void progressTextAutoScoreboardFile_TextChanged(object sender, EventArgs e)
        {
            UpdatePathTips();
        }

        private void progressTextAutoKeyboardFile_TextChanged(object sender, EventArgs e)
        {
            UpdatePathTips();
        }

        private void progressTextAutoHandheldFile_TextChanged(object sender, EventArgs e)
        {
            UpdatePathTips();
        }

        private void progressTextAutoRadioFile_TextChanged(object sender, EventArgs e)
        {
            UpdatePathTips();
        }

        private void progressTextAutoMiniHandheldFile_TextChanged(object sender, EventArgs e)
        {
            UpdatePathTips();
        }

        private void progressTextAutoMiniHandheld3File_TextChanged(object sender, EventArgs e)
        {
            UpdatePathTips();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both menu items open the same download options dialog.
            downloadOptionsToolStripMenuItem_Click(sender, e);
        }

        private void downloadOptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A null result leaves downloadSettings and the saved settings untouched.
            DownloadSettings selection = DownloadSettingsForm.Prompt();

            if (selection != null)
            {
                // The whole downloadSettings object is replaced, and five of its fields are copied
                // into the user settings and saved. The status strip labels for destination and
                // protocol are then redrawn from the new values.
                downloadSettings = selection;
                Properties.Settings.Default.SendToRadio = downloadSettings.sendToRadio;
                Properties.Settings.Default.OldDownloadProtocol = downloadSettings.oldDownloadProtocol;
                Properties.Settings.Default.LocationRemote = (int)downloadSettings.locationRemote;
                Properties.Settings.Default.HTTPHost = downloadSettings.host;
                Properties.Settings.Default.HTTPPort = downloadSettings.port;

                Properties.Settings.Default.Save();
                // Reset the text 
                SetFirmwareDestination(downloadSettings.sendToRadio);

                // Reset the text 
                SetFirmwareProtocol(downloadSettings.oldDownloadProtocol);
            }



        }

        private void loginToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // blnLoggedIn is passed by ref, so the login dialog can change it even when it returns
            // null. The status strip is only refreshed on a non-null result.
            LoginSettings login = LoginForm.Prompt(ref blnLoggedIn, userEmail, userPassword);

            if (login != null)
            {
                userEmail = login.userEmail;
                userPassword = login.userPassword;

                SetLoggedIn(blnLoggedIn);
                // A non-null result enables the order search controls whatever value blnLoggedIn
                // now holds.
                grpSearchOrderNumber.Enabled = true;
                txtOrderNumber.Enabled = true;
                btnGetOrder.Enabled = true;
            }
        }


        private void toolStripESPUpdateSettings_Click(object sender, EventArgs e)
        {
            ESPUpdateSettingsPopup espUpdateSettingsPopup = new ESPUpdateSettingsPopup();

            // ShowDialog is modal, so this handler waits until the popup closes.
            espUpdateSettingsPopup.ShowDialog();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox aboutBox = new AboutBox();

            aboutBox.ShowDialog();
        }


        // This function is run in a multi-threaded environment
        private int GetTabSetting()
        {
            // May be called from worker threads. Invoke runs the same method on the UI thread and
            // blocks the caller until it returns; the boxed int result is then unboxed.
            if (tabUpdates.InvokeRequired)
            {
                GetTabSettingCallback d = new GetTabSettingCallback(GetTabSetting);
                return (int)this.Invoke(d, new object[] { });
            }
            else
            {
                return tabUpdates.SelectedIndex;
            }
        }

        // This function is run in a multi-threaded environment
        private void SetStatusMessage(Boolean isError, string message)
        {
            // The tab index is read at call time, so a message goes to the label of whichever tab
            // is selected then. For example, a worker call while tab 7 is selected sees
            // InvokeRequired and re-invokes itself on the UI thread. There it reads the index
            // again and writes lblGasSignStatus.
            int tabSetting = GetTabSetting();

            switch (tabSetting)
            {
                // Device Firmware Downloads tab
                case 0:
                // Tabs 0 and 1 both write to currentTab.StatusMessage, so the message lands on the
                // firmware tab currentTab refers to. In every branch, errors show red and other
                // messages green.
                case 1:
                    if (currentTab.StatusMessage.InvokeRequired)
                    {
                        SetStatusMessageCallback d = new SetStatusMessageCallback(SetStatusMessage);
                        this.Invoke(d, new object[] { isError, message });
                    }
                    else
                    {
                        currentTab.StatusMessage.ForeColor = isError ?
                                                      System.Drawing.Color.Red : System.Drawing.Color.Green;
                        currentTab.StatusMessage.Text = message;
                    }
                    break;

                // Fenvedor System Health tab
                case 2:
                    if (lblSystemHealthStatusMessage.InvokeRequired)
                    {
                        SetStatusMessageCallback d = new SetStatusMessageCallback(SetStatusMessage);
                        this.Invoke(d, new object[] { isError, message });
                    }
                    else
                    {
                        lblSystemHealthStatusMessage.ForeColor = isError ?
                                                      System.Drawing.Color.Red : System.Drawing.Color.Green;
                        lblSystemHealthStatusMessage.Text = message;
                    }
                    break;

                case 3:
                    // Tab 3 has no status label here, so messages sent while it is selected are
                    // dropped. Indices with no case at all are dropped the same way.
                    break;

                case 4:
                    if (lblDeviceSetupStatus.InvokeRequired)
                    {
                        SetStatusMessageCallback d = new SetStatusMessageCallback(SetStatusMessage);
                        this.Invoke(d, new object[] { isError, message });
                    }
                    else
                    {
                        lblDeviceSetupStatus.ForeColor = isError ?
                                                      System.Drawing.Color.Red : System.Drawing.Color.Green;
                        lblDeviceSetupStatus.Text = message;
                    }
                    break;

                case 5:
                    if (lblMHHConfigStatusMessage.InvokeRequired)
                    {
                        SetStatusMessageCallback d = new SetStatusMessageCallback(SetStatusMessage);
                        this.Invoke(d, new object[] { isError, message });
                    }
                    else
                    {
                        lblMHHConfigStatusMessage.ForeColor = isError ?
                                                      System.Drawing.Color.Red : System.Drawing.Color.Green;
                        lblMHHConfigStatusMessage.Text = message;
                    }
                    break;

                // Fenvedor Device Details tab
                case 6:
                    if (lblDeviceDetailsStatusMessage.InvokeRequired)
                    {
                        SetStatusMessageCallback d = new SetStatusMessageCallback(SetStatusMessage);
                        this.Invoke(d, new object[] { isError, message });
                    }
                    else
                    {
                        lblDeviceDetailsStatusMessage.ForeColor = isError ?
                                                      System.Drawing.Color.Red : System.Drawing.Color.Green;
                        lblDeviceDetailsStatusMessage.Text = message;
                    }
                    break;

                // Alsaza Gas Sign tab
                case 7:
                    if (lblGasSignStatus.InvokeRequired)
                    {
                        SetStatusMessageCallback d = new SetStatusMessageCallback(SetStatusMessage);
                        this.Invoke(d, new object[] { isError, message });
                    }
                    else
                    {
                        lblGasSignStatus.ForeColor = isError ?
                                                      System.Drawing.Color.Red : System.Drawing.Color.Green;
                        lblGasSignStatus.Text = message;
                    }
                    break;

                case 8:
                    // The Pico tab writes its own label rather than currentTab.StatusMessage, even
                    // though choosing tab 8 sets currentTab to updateTabPico.
                    if (lblPicoStatus.InvokeRequired)
                    {
                        SetStatusMessageCallback d = new SetStatusMessageCallback(SetStatusMessage);
                        this.Invoke(d, new object[] { isError, message });
                    }
                    else
                    {
                        lblPicoStatus.ForeColor = isError ?
                                                      System.Drawing.Color.Red : System.Drawing.Color.Green;
                        lblPicoStatus.Text = message;
                    }
                    break;
                case 9:
                    if (lblRemoteDiagnosticsStatus.InvokeRequired)
                    {
                        SetStatusMessageCallback d = new SetStatusMessageCallback(SetStatusMessage);
                        this.Invoke(d, new object[] { isError, message });
                    }
                    else
                    {
                        lblRemoteDiagnosticsStatus.ForeColor = isError ?
                                                      System.Drawing.Color.Red : System.Drawing.Color.Green;
                        lblRemoteDiagnosticsStatus.Text = message;
                    }
                    break;

                case 10:
                    {
                        if (lblRemoteMonitoringStatus.InvokeRequired)
                        {
                            SetStatusMessageCallback d = new SetStatusMessageCallback(SetStatusMessage);
                            this.Invoke(d, new object[] { isError, message });
                        }
                        else
                        {
                            lblRemoteMonitoringStatus.ForeColor = isError ?
                                                          System.Drawing.Color.Red : System.Drawing.Color.Green;
                            lblRemoteMonitoringStatus.Text = message;
                        }
                        break;
                    }

            }
        }

        // This function is run in a multi-threaded environment
        private void SetFirmwareDestination(bool sendToRadio)
        {
            // Tool strip items are not controls and have no InvokeRequired, so the owning
            // statusStrip decides whether to marshal to the UI thread.
            if (statusStrip.InvokeRequired)
            {
                SetFirmwareDestinationCallback d = new SetFirmwareDestinationCallback(SetFirmwareDestination);
                this.Invoke(d, new object[] { sendToRadio });
            }
            else
            {
                // True gives dark green "Send to Radio", and false gives dark red "Send to Device".
                toolStripStatusSendToRadio.ForeColor = sendToRadio ?
                                              System.Drawing.Color.DarkGreen : System.Drawing.Color.DarkRed;
                toolStripStatusSendToRadio.Text = sendToRadio ?
                                              "Send to Radio" : "Send to Device";
            }
        }
        // This function is run in a multi-threaded environment
        private void SetFirmwareProtocol(bool oldProtocol)
        {
            if (statusStrip.InvokeRequired)
            {
                SetFirmwareProtocolCallback d = new SetFirmwareProtocolCallback(SetFirmwareProtocol);
                this.Invoke(d, new object[] { oldProtocol });
            }
            else
            {
                // True shows dark green "Old Protocol", false dark red "New Protocol".
                toolStripStatusOldProtocol.ForeColor = oldProtocol ?
                                              System.Drawing.Color.DarkGreen : System.Drawing.Color.DarkRed;
                toolStripStatusOldProtocol.Text = oldProtocol ?
                                              "Old Protocol" : "New Protocol";
            }
        }

        // This function is run in a multi-threaded environment
        private void SetLoggedIn(bool loggedIn)
        {
            if (statusStrip.InvokeRequired)
            {
                SetLoggedInCallback d = new SetLoggedInCallback(SetLoggedIn);
                this.Invoke(d, new object[] { loggedIn });
            }
            else
            {
                // True shows dark green "Logged In", false dark red "Not Logged In".
                toolStripStatusLoggedIn.ForeColor = loggedIn ?
                                              System.Drawing.Color.DarkGreen : System.Drawing.Color.DarkRed;
                toolStripStatusLoggedIn.Text = loggedIn ?
                                              "Logged In" : "Not Logged In";
            }
        }

        // This function is run in a multi-threaded environment
        private ProgressBar GetCurrentProgressBar()
        {
            // Maps the selected tab to the progress bar its work reports into; tabs 0, 1 and 8
            // share currentTab.DownloadProgressBar. Tabs 2 to 5 and any other index get null,
            // which SetProgressBar treats as nothing to update.
            int tabSetting = GetTabSetting();

            switch (tabSetting)
            {
                // Device Firmware Downloads tab
                case 0:
                case 1:
                case 8:
                    return currentTab.DownloadProgressBar;

                case 9:
                    return pgrRemoteDiagnostics;
                // Alsaza Gas Sign Update tab
                case 7:
                    return pgrAlsazaGasUpdate;

                // Device Setup tab
                case 6:
                    return conversionProgress;
                case 10:
                    return progressRemoteMonitoring;
                default:
                    return null;
            }
        }

        // This function is run in a multi-threaded environment
        private void SetProgressBar(int value)
        {

            // The bar is resolved before marshalling. After Invoke the whole method runs again on
            // the UI thread and resolves the bar afresh from the tab selected then.
            ProgressBar currentProgressBar = GetCurrentProgressBar();
            if (currentProgressBar == null) return;

            if (currentProgressBar.InvokeRequired)
            {
                SetProgressBarCallback d = new SetProgressBarCallback(SetProgressBar);
                base.Invoke(d, new object[] { value });
            }
            else
            {
                // ProgressBar.Value throws when set outside Minimum..Maximum, so the value is
                // clamped first: with a 0..100 bar, 130 becomes 100 and -5 becomes 0.
                if (value > currentProgressBar.Maximum)
                {
                    value = currentProgressBar.Maximum;
                }
                else if (value < currentProgressBar.Minimum)
                {
                    value = currentProgressBar.Minimum;
                }

                currentProgressBar.Value = value;
            }
        }

        // This function is run in a multi-threaded environment
        private void SetVersionProgressBar(ProgressBar progressBar, int value)
        {
            // Unlike SetProgressBar, the bar is passed in, so this works for any tab's version
            // bar. Values above Maximum are capped before assignment.
            if (progressBar.InvokeRequired)
            {
                SetVersionProgressBarCallback d = new SetVersionProgressBarCallback(SetVersionProgressBar);
                base.Invoke(d, new object[] { progressBar, value });
            }
            else
            {
                if (value > progressBar.Maximum)
                {
                    value = progressBar.Maximum;
                }

                foreach (ProgressBar otherProgressBar in listProgressBars)
                {
                    progressBar.Visible = true;
                }

                // The bar is made visible before its value is set, so a version run shows it even
                // if it was hidden.
                progressBar.Visible = true;
                progressBar.Value = value;
            }
        }


        // This function is run in a multi-threaded environment
        private void SetAutoProgressBar(int value)
        {
            // Same marshal-and-cap pattern for the fixed auto download bar.
            if (pgrAutoDownload.InvokeRequired)
            {
                SetAutoProgressBarCallback d = new SetAutoProgressBarCallback(SetAutoProgressBar);
                base.Invoke(d, new object[] { value });
            }
            else
            {
                if (value > pgrAutoDownload.Maximum)
                {
                    value = pgrAutoDownload.Maximum;
                }

                pgrAutoDownload.Value = value;
            }
        }

        // This function is run in a multi-threaded environment
        private void SetProgressBarValue(ProgressBar progress, int value)
        {
            // General form of the same pattern, for any progress bar passed in.
            if (progress.InvokeRequired)
            {
                SetProgressBarValueCallback d = new SetProgressBarValueCallback(SetProgressBarValue);
                base.Invoke(d, new object[] { progress, value });
            }
            else
            {
                if (value > progress.Maximum)
                {
                    value = progress.Maximum;
                }

                progress.Value = value;
            }
        }


        // This function is run in a multi-threaded environment
        private void SetAutoVersionProgressBar(int value)
        {
            // Same pattern for the auto versions bar.
            if (pgrAutoVersions.InvokeRequired)
            {
                SetAutoVersionProgressBarCallback d = new SetAutoVersionProgressBarCallback(SetAutoVersionProgressBar);
                base.Invoke(d, new object[] { value });
            }
            else
            {
                if (value > pgrAutoVersions.Maximum)
                {
                    value = pgrAutoVersions.Maximum;
                }

                pgrAutoVersions.Value = value;
            }
        }

        // This function is run in a multi-threaded environment
        private void SetFileProgress(int fileIndex, int value)
        {
            // fileIndex selects the progress text box for a device slot. An index past the array
            // throws before any marshalling happens.
            if (progressTextPathName[fileIndex].InvokeRequired)
            {
                SetFileProgressCallback d = new SetFileProgressCallback(SetFileProgress);
                base.Invoke(d, new object[] { fileIndex, value });
            }
            else
            {
                progressTextPathName[fileIndex].Progress = value;

                // Only a reset to 0 forces an explicit Invalidate, so the cleared box is repainted
                // at once.
                if (value == 0)
                {
                    progressTextPathName[fileIndex].Invalidate();
                }
            }
        }

        // This function is run in a multi-threaded environment
        private void AddItemToListBox(ListBox listBox, string item)
        {
            // Appends one item on the UI thread. It pairs with ScrollToBottomOfListBox, which
            // keeps the newest line in view and trims the list.
            if (listBox.InvokeRequired)
            {
                AddItemToListBoxCallback d = new AddItemToListBoxCallback(AddItemToListBox);
                base.Invoke(d, new object[] { listBox, item });
            }
            else
            {
                listBox.Items.Add(item);
            }
        }

        // This function is run in a multi-threaded environment
        private void ScrollToBottomOfListBox(ListBox listBox)
        {
            if (listBox.InvokeRequired)
            {
                ScrollToBottomOfListBoxCallback d = new ScrollToBottomOfListBoxCallback(ScrollToBottomOfListBox);
                base.Invoke(d, new object[] { listBox });
            }
            else
            {
                try
                {
                    // Selecting the last item scrolls it into view. On an empty list the index is
                    // -1, which means no selection.
                    listBox.SelectedIndex = listBox.Items.Count - 1;

                    // Above 1000 items, 500 are removed one by one at index 1, so item 0 is always
                    // kept: 1001 items become 501, the first plus the newest 500. Any exception in
                    // this block is swallowed.
                    if (listBox.Items.Count > 1000)
                    {
                        for (int n = 1; n <= 500; n++)
                        {
                            listBox.Items.RemoveAt(1);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        // This function is run in a multi-threaded environment
        private void ClearListBox(ListBox listBox)
        {
            if (listBox.InvokeRequired)
            {
                ClearListBoxCallback d = new ClearListBoxCallback(ClearListBox);
                base.Invoke(d, new object[] { listBox });
            }
            else
            {
                // Removes every item, on the UI thread when called from elsewhere.
                listBox.Items.Clear();
            }
        }

        // This function is run in a multi-threaded environment
        private string GetSelectedListBoxValue(ListBox listBox)
        {
            if (listBox.InvokeRequired)
            {
                GetSelectedListBoxValueCallback d = new GetSelectedListBoxValueCallback(GetSelectedListBoxValue);
                // Invoke returns object, so the result is cast back to string.
                return (string)Invoke(d, new object[] { listBox });
            }
            else
            {
                // A null SelectedItem returns null. The cast expects string items, which is what
                // AddItemToListBox adds.
                return (string)listBox.SelectedItem;
            }
        }

        // This function is run in a multi-threaded environment
        private string GetIndexedListBoxValue(ListBox listBox, int index)
        {
            if (listBox.InvokeRequired)
            {
                GetIndexedListBoxValueCallback d = new GetIndexedListBoxValueCallback(GetIndexedListBoxValue);
                return (string)Invoke(d, new object[] { listBox, index });
            }
            else
            {
                // ToString lets non-string items work too; an index outside the list throws.
                return listBox.Items[index].ToString();
            }
        }

        // This function is run in a multi-threaded environment
        private void ClearSelectedListBox(ListBox listBox)
        {
            if (listBox.InvokeRequired)
            {
                ClearSelectedListBoxCallback d = new ClearSelectedListBoxCallback(ClearSelectedListBox);
                base.Invoke(d, new object[] { listBox });
            }
            else
            {
                // ClearSelected drops only the selection and leaves the items in place.
                listBox.ClearSelected();
            }
        }

        // This function is run in a multi-threaded environment
        private int GetListBoxItemCount(ListBox listBox)
        {
            if (listBox.InvokeRequired)
            {
                GetListBoxItemCountCallback d = new GetListBoxItemCountCallback(GetListBoxItemCount);
                // Invoke boxes the count, and it is unboxed here.
                return (int)Invoke(d, new object[] { listBox });
            }
            else
            {
                return listBox.Items.Count;
            }
        }

        // This function is run in a multi-threaded environment
        private string GetRichTextBoxText(RichTextBox richBox)
        {
            // Reads the text on the UI thread for callers on worker threads.
            if (richBox.InvokeRequired)
            {
                GetRichTextBoxTextCallback d = new GetRichTextBoxTextCallback(GetRichTextBoxText);
                return (string)Invoke(d, new object[] { richBox });
            }
            else
            {
                return richBox.Text;
            }
        }
    }
}
