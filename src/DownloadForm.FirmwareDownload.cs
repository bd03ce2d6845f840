/*
 * Runs firmware updates for devices attached over USB or serial ports from a Windows Forms dialog.
 * The load handler reduces the UI to a single update tab, prepares a web upload client and a
 * serial connection, and registers the window for USB notifications. Two timer-driven state
 * machines find a device, first by device class GUID and then by probing each COM port. One then
 * starts a manual download of the selected file; the other reads each platform's firmware version.
 * DownloadAll picks the attached platform, flashes it when the file is not older, and hands off to
 * a reconnection timer; FinishDownloadAll then updates the other platforms and boot code.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using System.Web;
using System.Net.Mime;
using System.Net;
using Newtonsoft.Json;
using System.Net.Http;
using System.Security.Policy;
using Flurl;
using System.Runtime.CompilerServices;
using System.Windows.Forms.Design;
using System.Diagnostics.Eventing.Reader;
using System.Management;
using System.Web.Script.Serialization;

namespace IxreNo

{
    public partial class DownloadForm : Form, IStatusListener
    {
        /// <summary>
        /// Sets up the dialog once: restores the saved tab, trims it to one "Update" tab, and lays
        /// out the controls. It then creates the upload client and an initial serial connection,
        /// and registers the window handle for USB device notifications.
        /// </summary>
        private void DownloadForm_Load(object sender, EventArgs e)
        {
            // Restores the tab index from user settings; it must be a valid page index at this
            // point, before the extra pages are removed below.
            tabUpdates.SelectedIndex = Properties.Settings.Default.UpdateTab;
            // Indices 0 and 1 turn off the version check in the shared downloadSettings, and any
            // other saved index turns it on. The decision uses the saved index even though only
            // the first tab is kept afterwards.
            if (tabUpdates.SelectedIndex == 1 || tabUpdates.SelectedIndex == 0)
            {
                downloadSettings.checkVersion = false;
            }
            else
            {
                downloadSettings.checkVersion = true;
            }

            // Marks the current selection of the text box as protected, so the user cannot edit
            // that text.
            rtbFileContents.SelectionProtected = true;

            // Removes every page after the first, whatever TabCount was, so only page 0 is left.
            while (tabUpdates.TabCount > 1)
            {
                tabUpdates.TabPages.RemoveAt(1);
            }

            tabUpdates.TabPages[0].Text = "Update";

            toolsToolStripMenuItem.Visible = false;
            optionsToolStripMenuItem.Visible = false;

            // Hides the single-device start button and groupBox3. The status label and each
            // progress bar are then widened to groupBox2's width, so they line up with the group
            // box.
            btnStartFirmwareDownloadSemtech.Visible = false;

                groupBox3.Visible = false;
                lblStatusMessageSemtech.Size = new Size(groupBox2.Size.Width, lblStatusMessageSemtech.Size.Height);

                foreach (ProgressBar pgBar in listProgressBars)
                {
                    pgBar.Size = new Size(groupBox2.Size.Width, pgBar.Size.Height);
                    // Every bar shares the fixed left edge of 146 used for the group box and
                    // buttons below, and keeps its own vertical position.
                    pgBar.Location = new Point(146, pgBar.Location.Y);
                }

                groupBox2.Location = new Point(146, groupBox2.Location.Y);

                btnDownloadAllFirmwareSemtech.Location = new Point(146, btnDownloadAllFirmwareSemtech.Location.Y);
                // The two buttons split groupBox2's width in half and sit side by side. For
                // example, a width of 500 gives each button 250, the first at x=146 and the second
                // at x=396.
                btnDownloadAllFirmwareSemtech.Size = new Size((int)((float)groupBox2.Size.Width/2.0f), btnDownloadAllFirmwareSemtech.Size.Height);

                // The second button takes its vertical position from the first button, not from
                // its own, so both share one row.
                btnVersionsSemtech.Location = new Point(146 + (int)((float)groupBox2.Size.Width / 2.0f), btnDownloadAllFirmwareSemtech.Location.Y);
                btnVersionsSemtech.Size = new Size((int)((float)groupBox2.Size.Width / 2.0f), btnDownloadAllFirmwareSemtech.Size.Height);

            // Fixes the form width at 700 and keeps the current height; the status strip is
            // hidden.
            this.Size = new Size(700, this.Size.Height);
            this.statusStrip.Visible = false;

            // The client carries a request header and an upload URI. Completion and progress are
            // reported through the two callbacks attached here, so they must be set before any
            // upload starts.
            fenvedorClient = new WebClient();
            fenvedorClient.Headers["SSB-KEY"] = "YOUR_API_KEY";
            uri = new Uri("http://firmware-host.example/BoardCheckin/FileUpload.aspx");
            fenvedorClient.UploadFileCompleted += UploadFileCallback;
            fenvedorClient.UploadProgressChanged += UploadProgressCallback;

            // The connection is built from settings keyed by the device GUID constant. It is the
            // same kind of connection the FIND_USB_CONNECTION states rebuild later.
            this.serialPortSettings = new SerialPortSettings(new Guid(FENVEDOR_DEVICE_GUID_STRING));
            connection = new SerialPortConnection(this, this.serialPortSettings);

            // Registers this window for USB arrival and removal messages; the notification handle
            // is written back into deviceNotificationHandle by reference.
            connection.RegisterForUSBEvents(this.Handle, ref deviceNotificationHandle);
        }

        /// <summary>
        /// Closing the form hands all teardown to Shutdown.
        /// </summary>
        private void DownloadForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Shutdown();
        }
        /// <summary>
        /// Writes fixed relative paths under ./firmware into the path boxes of
        /// updateTabDetailsSemtech, whatever the direction argument. Slots 0, 1, 7 and 8 are set to
        /// empty. The boot paths go into user settings, several of them empty, and they are changed
        /// in memory only, since no Save call is made here.
        /// </summary>
        private void UpdatePaths(UpdateDirection direction)
        {
            updateTabDetailsSemtech.PathNames[0].Text = "";
            updateTabDetailsSemtech.PathNames[1].Text = "";
            updateTabDetailsSemtech.PathNames[3].Text = "./firmware/Scoreboard App.hex";
            updateTabDetailsSemtech.PathNames[4].Text = "./firmware/Keyboard App.hex";
            updateTabDetailsSemtech.PathNames[2].Text = "./firmware/Radio App.hex";
            updateTabDetailsSemtech.PathNames[5].Text = "./firmware/Keypad-USB-app.hex";
            updateTabDetailsSemtech.PathNames[6].Text = "./firmware/Mini-Handheld-3-app.hex";
            updateTabDetailsSemtech.PathNames[7].Text = "";
            updateTabDetailsSemtech.PathNames[8].Text = "";

            Properties.Settings.Default.DigitBootHexPathSemtech = "";
            Properties.Settings.Default.ETNBootHexPathSemtech = "";
            Properties.Settings.Default.STRadioBootHexPath = "";
            Properties.Settings.Default.STScoreboardBootHexPath = "./firmware/Scoreboard Boot.hex";
            Properties.Settings.Default.STKeyboardBootHexPath = "./firmware/Keyboard Boot.hex";
            Properties.Settings.Default.STKeypadUSBBootHexPath = "./firmware/Keypad-USB-Boot.hex";
            Properties.Settings.Default.STMHHBootHexPath = "./firmware/Mini-Handheld-3-boot.hex";
            Properties.Settings.Default.STDataOutBootHexPath = "";
            Properties.Settings.Default.ExpansionBootPathSemtech = "";
        }

        /// <summary>
        /// Enables each device's path box and first browse button only when that device's radio
        /// button is checked. It returns the index of the last checked device, storing the same
        /// value in deviceIndex. When nothing is checked, or DeviceSelection is null, it returns 0
        /// and leaves deviceIndex unchanged.
        /// </summary>
        private int HiliteTabControls(UpdateTabDetails tab)
        {
            int index = 0;

            for (int idx = 0; idx < tab.DeviceCount; ++idx)
            {
                if (tab.DeviceSelection != null)
                {
                    tab.PathNames[idx].Enabled = tab.DeviceSelection[idx].Checked;
                    tab.BrowserButtons[0, idx].Enabled = tab.DeviceSelection[idx].Checked;
                    if (tab.DeviceSelection[idx].Checked)
                    {
                        // Assigns both the local result and the shared deviceIndex, which
                        // ManualDownload later uses to choose the file and platform.
                        index = deviceIndex = idx;
                    }
                }
            }

            if (tab.DeviceSelection != null)
            {
                tab.ArbitraryBlock.Enabled = tab.DeviceSelection[tab.DeviceCount - 1].Checked;
                // This second assignment decides the final state. The boot list is enabled only
                // when the last (boot) slot is checked and the list already has a selection; with
                // SelectedIndex at -1 it stays disabled.
                tab.ArbitraryBlock.Enabled = tab.DeviceSelection[tab.DeviceCount - 1].Checked && tab.ArbitraryBlock.SelectedIndex >= 0;

                // The boot label mirrors whatever text the boot list currently shows.
                tab.BootLabel.Text = tab.ArbitraryBlock.Text;
            }

            return index;
        }

        /// <summary>
        /// Refreshes the enabled state of the given tab's controls, defaulting to currentTab, and
        /// saves the selected device index at once. The index goes into one of two settings keys,
        /// depending on which tab was passed.
        /// </summary>
        private void HiliteControls(UpdateTabDetails tab = null)
        {
            if (tab == null)
            {
                tab = currentTab;
            }

            // This is a reference comparison; any tab other than updateTabDetailsCalveria stores
            // into the second key.
            if (tab == updateTabDetailsCalveria)
            {
                Properties.Settings.Default.DeviceSelectionIndex = this.HiliteTabControls(tab);
            }
            else
            {
                Properties.Settings.Default.DeviceSelectionIndexSemtech = this.HiliteTabControls(tab);
            }

            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Sets each path box's tooltip to its full current text, for both device arrays. It uses
        /// the constant device counts rather than any tab's DeviceCount, so both arrays must hold
        /// at least that many entries.
        /// </summary>
        private void UpdatePathTips()
        {
            for (int idx = 0; idx < CALVERIA_DEVICES; ++idx)
            {
                tipFilePaths[0, idx].SetToolTip(txtPathName[idx], txtPathName[idx].Text);
            }
            for (int idx = 0; idx < SEMTECH_DEVICES; ++idx)
            {
                tipFilePathsSemtech[0, idx].SetToolTip(txtPathNameSemtech[idx], txtPathNameSemtech[idx].Text);
            }
        }

        /// <summary>
        /// Maps a platform byte to the offset of the version structure inside a firmware image.
        /// Boot platforms are grouped so that each group shares one offset, and any byte not
        /// listed, including application platforms, gets the starting value 16.
        /// </summary>
        int VersionStructureOffset(byte platformByte)
        {
            int offset = 16;

            switch (platformByte)
            {
                case (byte)DeviceIDs.DigitsBoot:
                case (byte)DeviceIDs.ETNControllerBoot:
                case (byte)DeviceIDs.HandheldBoot:
                    {
                        offset = 16320;
                        break;
                    }
                case (byte)DeviceIDs.RadioBoot:
                case (byte)DeviceIDs.STRadioBoot:
                    {
                        offset = 12224;
                        break;
                    }
                case (byte)DeviceIDs.ScoreboardBoot:
                case (byte)DeviceIDs.DataOutBoot:
                case (byte)DeviceIDs.STScoreboardBoot:
                case (byte)DeviceIDs.STDataOutBoot:
                case (byte)DeviceIDs.KeyboardBoot:
                case (byte)DeviceIDs.STKeyboardBoot:
                    {
                        offset = 32704;
                        break;
                    }
                case (byte)DeviceIDs.MiniHandheldBoot:
                case (byte)DeviceIDs.STKeypadUSBBoot:
                case (byte)DeviceIDs.MiniHandheld3Boot:
                case (byte)DeviceIDs.STMHHBoot:
                    {
                        offset = 24512;
                        break;
                    }
                case (byte)DeviceIDs.PicoExpansionBoot:
                    {
                        offset = 102400;
                        break;
                    }

                // Unlisted platform bytes fall through here and keep the initial offset of 16.
                default:
                    {
                        break;
                    }
            }

            return offset;
        }

        /// <summary>
        /// Downloads the file in the selected slot of currentTab to the connected device. It blocks
        /// the caller while pumping UI messages until the download thread leaves its busy states,
        /// and re-enables the download buttons on every exit path.
        /// </summary>
        private void ManualDownload()
        {
            byte platformByte;

            // When currentTab is updateTabPico, a fixed application platform is used and the
            // device selection is not consulted.
            if (currentTab == updateTabPico)
            {
                platformByte = (byte)DeviceIDs.PicoExpansionApp;
            }
            else
            {
                // The last slot in a tab's device list is the boot slot. Its platform byte comes
                // from the boot list selection, not from PlatformTranslator, so ArbitraryBlock must
                // have a selection whenever deviceIndex points at that slot.
                platformByte =
                    deviceIndex < (currentTab.DeviceCount - 1) ?
                        currentTab.PlatformTranslator[deviceIndex] :
                        currentTab.BootTranslator[currentTab.ArbitraryBlock.SelectedIndex];
            }

            /* Compute offset into firmwareImage of version structure */
            int offset = this.VersionStructureOffset(platformByte);

            // A missing or empty path is rejected before the connection is touched: the error
            // status is shown, the buttons are re-enabled and the method returns.
            UInt32 fileLength = 0;
            if (File.Exists(currentTab.PathNames[deviceIndex].Text))
            {
                FirmwareFiles.ReadFirmwareFileIntoCodeImage(currentTab.PathNames[deviceIndex].Text, ref fileLength, false);
            }
            else
            {
                SetStatusMessage(true, "Invalid file");
                this.enableDownloadButtons();
                return;
            }

            // Extended addressing is requested only for updateTabPico; every other tab downloads
            // without it.
            bool supportsExtAddressing = currentTab == updateTabPico;

            // The download thread takes its target from connection.DeviceID, so it is switched to
            // the chosen platform before the thread is created.
            byte savedByte = connection.DeviceID;
            connection.DeviceID = platformByte;

            // Records the tab index in the shared downloadSettings object, which is passed into
            // the options together with the path and the connection's block size.
            downloadSettings.tab = currentTab.TabIndex;
            downloadOptions =
                new DownloadOptions(
                    currentTab.PathNames[deviceIndex].Text,
                    connection.BlockSize,
                    this.downloadSettings,
                    supportsExtAddressing);
            // The thread is polled rather than joined, with DoEvents and a 1 ms sleep each pass,
            // so the form keeps repainting and status callbacks can update it. The loop runs while
            // CurrentState is ordered above IDLE, so exiting depends on how DOWNLOAD_STATE orders
            // its values.
            downloadThread = DownloadThread.create(this, this.downloadOptions, connection);
            while (this.downloadThread.CurrentState > DOWNLOAD_STATE.IDLE)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(1);
            }

            // A short pause before the final state is read to decide whether to report "Download
            // Error".
            Thread.Sleep(100);
            if (this.downloadThread.CurrentState == DOWNLOAD_STATE.ERROR)
            {
                SetStatusMessage(true, "Download Error");
            }
            // Buttons are re-enabled whether the download succeeded or failed.
            enableDownloadButtons();
        }

        /// <summary>
        /// Blocking download used by the download-all path. It sets DeviceID, builds options from a
        /// fresh DownloadSettings (not the shared one) with extended addressing off, and waits
        /// until the thread reports IDLE or ERROR. On error it shows the protocol's last error,
        /// re-enables the buttons and returns ERROR; otherwise it returns IDLE.
        /// </summary>
        DOWNLOAD_STATE DoTheDownload(byte platformByte, string fileName)
        {
            DownloadThread dlThread = null;
            DownloadSettings dnLoadSettings = new DownloadSettings();
            DownloadOptions options;
            // Starting at DOWNLOADING guarantees that the polling loop body runs at least once
            // before the thread state is read.
            DOWNLOAD_STATE state = DOWNLOAD_STATE.DOWNLOADING;

            connection.DeviceID = platformByte;
            dnLoadSettings.tab = currentTab.TabIndex;
            options = new DownloadOptions(fileName, connection.BlockSize, dnLoadSettings, false);
            dlThread = DownloadThread.create(this, options, connection);

            while ((state != DOWNLOAD_STATE.IDLE) && (state != DOWNLOAD_STATE.ERROR))
            {
                state = dlThread.CurrentState;
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(1);
            }

            // Reads the thread's state again instead of the local copy, so the final result
            // reflects the thread after the loop ends.
            if (dlThread.CurrentState == DOWNLOAD_STATE.ERROR)
            {
                SetStatusMessage(true, DownloadProtocol.last_error + "Error downloading firmware for attached device");
                this.enableDownloadButtons();
                return DOWNLOAD_STATE.ERROR;
            }

            return DOWNLOAD_STATE.IDLE;
        }

        void getDeviceDetails()
        {

        }

        /// <summary>
        /// Updates the attached device first. It identifies the platform from a query reply, or
        /// from the connection's list of available code blocks, and downloads the matching tab file
        /// when that file's version is the same as or newer than the attached one. It always ends
        /// by arming the reconnection timer, unless it returns early on an error.
        /// </summary>
        private void DownloadAll()
        {
            FirmwareVersion attachedVersion;

            // An empty response array means the device did not answer the query. The status then
            // depends on whether more than one code block is available, which selects one of the
            // three branches below.
            this.connection.SendBytes(NetworkPackets.DeviceQueryPacket());
            byte[] responsePacket = this.connection.ReceiveDeviceQueryResponsePacket();
            
            firmwareStatus = responsePacket.Length == 0 ? FirmwareStatus.QueryNotAnswered : FirmwareStatus.QueryAnswered;
            if (firmwareStatus == FirmwareStatus.QueryNotAnswered)
            {
                firmwareStatus = connection.AvailableCodeBlocks.NumberSupported > 1 ? FirmwareStatus.MultipleBlocks : FirmwareStatus.SingleBlock;
            }

            if (firmwareStatus == FirmwareStatus.QueryAnswered)
            {
                // A device that answered reports its running platform and version directly through
                // ConnectedCodeBlock.
                connectedPlatform = this.connection.ConnectedCodeBlock.PlatformID;
                attachedVersion = this.connection.ConnectedCodeBlock.Version;
            }
            else if (firmwareStatus == FirmwareStatus.SingleBlock)
            {
                connectedPlatform = this.connection.AvailableCodeBlocks.GetCodeBlockInfo(0).PlatformID;
                attachedVersion = this.connection.AvailableCodeBlocks.GetCodeBlockInfo(0).Version;
            }
            else
            {
                // With exactly two blocks, if both share the low four bits of the platform byte,
                // the block whose byte has bit 0x80 set is chosen. For example, 0x83 and 0x03 pick
                // block 0, while 0x03 and 0x83 pick block 1.
                if (this.connection.AvailableCodeBlocks.NumberSupported == 2)
                {
                    byte platformByte1 = this.connection.AvailableCodeBlocks.GetCodeBlockInfo(0).PlatformID;
                    byte platformByte2 = this.connection.AvailableCodeBlocks.GetCodeBlockInfo(1).PlatformID;
                    if ((platformByte1 & 0x0F) == (platformByte2 & 0x0F))
                    {
                        connectedPlatform = (platformByte1 & 0x80) == 0x80 ?
                            this.connection.AvailableCodeBlocks.GetCodeBlockInfo(0).PlatformID :
                            this.connection.AvailableCodeBlocks.GetCodeBlockInfo(1).PlatformID;
                        attachedVersion = (platformByte1 & 0x80) == 0x80 ?
                            this.connection.AvailableCodeBlocks.GetCodeBlockInfo(0).Version :
                            this.connection.AvailableCodeBlocks.GetCodeBlockInfo(1).Version;
                    }
                    else
                    {
                        // For two unrelated blocks, the platform of the first checked device on
                        // the tab is used, with the boot list selection for the last slot. The
                        // code blocks are then searched for an exact match.
                        byte platformByte = 0;
                        int idx = 0;
                        for (; idx < currentTab.DeviceCount; ++idx)
                        {
                            if (currentTab.DeviceSelection[idx].Checked) break;
                        }
                        if (idx < currentTab.DeviceCount)
                        {
                            platformByte = idx < currentTab.DeviceCount - 1 ?
                                currentTab.PlatformTranslator[idx] :
                                currentTab.BootTranslator[currentTab.ArbitraryBlock.SelectedIndex];

                            for (idx = 0; idx < this.connection.AvailableCodeBlocks.NumberSupported; ++idx)
                            {
                                if (this.connection.AvailableCodeBlocks.GetCodeBlockInfo(idx).PlatformID == platformByte) break;
                            }
                            if (idx < this.connection.AvailableCodeBlocks.NumberSupported)
                            {
                                connectedPlatform = this.connection.AvailableCodeBlocks.GetCodeBlockInfo(idx).PlatformID;
                                attachedVersion = this.connection.AvailableCodeBlocks.GetCodeBlockInfo(idx).Version;
                            }
                            else
                            {
                                // No block matches the chosen platform, so platform 0 with an
                                // all-zero version is recorded, and the flashing step below is
                                // skipped.
                                connectedPlatform = 0;
                                attachedVersion = new FirmwareVersion(connectedPlatform, 0, 0, 0, 0);
                            }
                        }
                        else
                        {
                            connectedPlatform = 0;
                            attachedVersion = new FirmwareVersion(connectedPlatform, 0, 0, 0, 0);
                        }
                    }
                }
                else
                {
                    // With more than two blocks, the same first-checked search is run over
                    // rdoDeviceSelection, bounded by currentTab.DeviceCount, and then matched
                    // against the available blocks.
                    byte platformByte = 0;
                    int idx = 0;
                    for (; idx < currentTab.DeviceCount; ++idx)
                    {
                        if (rdoDeviceSelection[idx].Checked) break;
                    }
                    if (idx < currentTab.DeviceCount)
                    {
                        platformByte = idx < currentTab.DeviceCount - 1 ?
                            currentTab.PlatformTranslator[idx] :
                            currentTab.BootTranslator[currentTab.ArbitraryBlock.SelectedIndex];

                        for (idx = 0; idx < this.connection.AvailableCodeBlocks.NumberSupported; ++idx)
                        {
                            if (this.connection.AvailableCodeBlocks.GetCodeBlockInfo(idx).PlatformID == platformByte) break;
                        }
                        if (idx < this.connection.AvailableCodeBlocks.NumberSupported)
                        {
                            connectedPlatform = this.connection.AvailableCodeBlocks.GetCodeBlockInfo(idx).PlatformID;
                            attachedVersion = this.connection.AvailableCodeBlocks.GetCodeBlockInfo(idx).Version;
                        }
                        else
                        {
                            connectedPlatform = 0;
                            attachedVersion = new FirmwareVersion(connectedPlatform, 0, 0, 0, 0);
                        }
                    }
                    else
                    {
                        connectedPlatform = 0;
                        attachedVersion = new FirmwareVersion(connectedPlatform, 0, 0, 0, 0);
                    }
                }
            }

            attachedIndex = currentTab.DeviceCount; // initialize to a non-existent and out-of-bounds value

            // A platform of 0 means nothing was identified. No file is flashed, and control goes
            // straight to the reconnection timer.
            if (connectedPlatform > 0)
            {
                attachedIndex = 0;
                // Matches the platform against the non-boot slots only. Reaching DeviceCount - 1
                // therefore means no slot matched.
                while (attachedIndex < currentTab.DeviceCount - 1) // Exclude Boot Code from this process
                {
                    if (currentTab.PlatformTranslator[attachedIndex] == connectedPlatform) break;
                    ++attachedIndex;
                }
                // Stops with an error when no slot matches or the matching file is missing, and
                // the reconnection timer is then not armed.
                if (attachedIndex >= currentTab.DeviceCount - 1 || !File.Exists(currentTab.PathNames[attachedIndex].Text))
                {
                    SetStatusMessage(true, "No valid file for connected platform");
                    this.enableDownloadButtons();
                    return;
                }

                int offset = this.VersionStructureOffset(connectedPlatform); // set offset into firmwareImage of version structure

                UInt32 fileLength = 0;
                FirmwareVersion fileVersion;
                // Reads the matching file into an image and extracts the version stored in it for
                // the connected platform, to compare with the version the device reported.
                byte[] image = FirmwareFiles.ReadFirmwareFileIntoCodeImage(currentTab.PathNames[attachedIndex].Text, ref fileLength, false);
                FirmwareVersion.VersionInCodeImage(connectedPlatform, image, out fileVersion);

                // The check uses >=, so an equal version is flashed again. An older file is
                // skipped silently and the method goes on to reconnection.
                if (fileVersion >= attachedVersion)
                {
                    connection.DeviceID = connectedPlatform;
                    if (DoTheDownload(connectedPlatform, currentTab.PathNames[attachedIndex].Text) == DOWNLOAD_STATE.ERROR)
                    {
                        SetStatusMessage(true, DownloadProtocol.last_error + " Error downloading firmware for attached device");
                        this.enableDownloadButtons();
                        return;
                    }
                    else
                    {
                        // After a successful download it waits through ten one-second intervals
                        // while pumping messages, restarting the clock after each interval, about
                        // ten seconds in total.
                        SetStatusMessage(false, "Waiting for device to reset... ");
                        Application.DoEvents();
                        DateTime time = System.DateTime.Now;
                        for (int idx = 10; idx > 0; --idx)
                        {
                            while (System.DateTime.Now.Subtract(time).Seconds < 1)
                            {
                                Application.DoEvents();
                                Thread.Sleep(1);
                            }
                            time = System.DateTime.Now;
                        }
                    }
                }
            }

            // The rest of the update continues asynchronously: the reconnection timer starts in
            // the FIND_USB_CONNECTION state.
            downloadAllReconnectionState = CONNECTION_STATE.FIND_USB_CONNECTION;
            timerDownloadAllReconnection.Enabled = true;
        }

        /// <summary>
        /// Second stage of download-all. For each non-boot slot with an existing file, other than
        /// the slot already flashed, it downloads when the device reports no valid version for that
        /// platform or the file is not older. It then applies the same check to the boot code
        /// files. Errors in the boot stage stop the run; errors in the first stage only show the
        /// message DoTheDownload sets.
        /// </summary>
        private void FinishDownloadAll()
        {
            SetStatusMessage(false, "Checking Other Platforms...");
            Application.DoEvents();

            for (int idx = 0; idx < currentTab.DeviceCount - 1; ++idx) // first n platforms (not boot code)
            {
                // attachedIndex equals DeviceCount when DownloadAll flashed nothing, so in that
                // case no slot is skipped.
                if (idx == attachedIndex) continue;

                if (File.Exists(currentTab.PathNames[idx].Text))
                {
                    // The loop bound keeps idx below DeviceCount - 1, so the platform always comes
                    // from PlatformTranslator here.
                    byte platformByte =
                        idx < currentTab.DeviceCount - 1 ?
                            currentTab.PlatformTranslator[idx] :
                            currentTab.BootTranslator[currentTab.ArbitraryBlock.SelectedIndex];

                    // PlatformVersionValid and PlatformVersionInfo take no platform argument, so
                    // DeviceID is set first to select the platform being checked.
                    connection.DeviceID = platformByte;

                    UInt32 fileLength = 0;
                    FirmwareVersion version;
                    byte[] image = FirmwareFiles.ReadFirmwareFileIntoCodeImage(currentTab.PathNames[idx].Text, ref fileLength, false);
                    FirmwareVersion.VersionInCodeImage(platformByte, image, out version);

                    bool doDownload = false;

                    // A device with no valid version for this platform always receives the file;
                    // otherwise the file must be the same version or newer.
                    if (!connection.PlatformVersionValid())
                    {
                        doDownload = true;
                    }
                    else
                    {
                        FirmwareVersion versionInfo = connection.PlatformVersionInfo();
                        doDownload = version >= versionInfo;
                    }

                    if (doDownload)
                    {
                        for (int n = 0; n < 1; n++)
                        {
                            connection.DeviceID = platformByte;
                            // The result is not checked here, so a failed platform download does
                            // not stop the loop; DoTheDownload has already shown its error.
                            this.DoTheDownload(platformByte, currentTab.PathNames[idx].Text);
                        }
                        // A one-second message-pumping pause follows each download before the next
                        // platform is checked.
                        DateTime time = System.DateTime.Now;
                        for (int n = 1; n > 0; --n)
                        {
                            while (System.DateTime.Now.Subtract(time).Seconds < 1)
                            {
                                Application.DoEvents();
                                Thread.Sleep(1);
                            }
                            time = System.DateTime.Now;
                        }
                    }
                }
            }

            SetStatusMessage(false, "Checking Boot Code...");
            Application.DoEvents();

            // Rebuilds each boot file name by calling its translator delegate, so the names match
            // the current settings, such as the boot paths UpdatePaths writes.
            for (int idx = 0; idx < currentTab.BootFileNames.Length; ++idx)
            {
                currentTab.BootFileNames[idx] = currentTab.BootFileTranslator[idx]();
            }

            // Walks boot indices from the first value in BootFileIndices up to, but not including,
            // the last value. For example, values 2 and 6 visit 2 through 5.
            for (int idx = (int)currentTab.BootFileIndices.GetValue(0); idx < (int)currentTab.BootFileIndices.GetValue(currentTab.BootFileIndices.Length - 1); ++idx) // last m platforms (boot only code)
            {
                byte platformByte = currentTab.BootTranslator[idx];

                if (File.Exists(currentTab.BootFileNames[idx]))
                {
                    // Skips the two radio-related platform bytes listed here, even when their boot
                    // file exists.
                    if (platformByte == (byte)DeviceIDs.STRadioBoot ||
                        platformByte == (byte)DeviceIDs.Radio
                        )
                    {
                        continue;
                    }
                    connection.DeviceID = platformByte;

                    UInt32 fileLength = 0;
                    FirmwareVersion version;
                    byte[] image = FirmwareFiles.ReadFirmwareFileIntoCodeImage(currentTab.BootFileNames[idx], ref fileLength, false);
                    FirmwareVersion.VersionInCodeImage(platformByte, image, out version);

                    bool doDownload = false;

                    if (!connection.PlatformVersionValid())
                    {
                        doDownload = true;
                    }
                    else
                    {
                        FirmwareVersion versionInfo = connection.PlatformVersionInfo();
                        doDownload = version >= versionInfo;
                    }

                    if (doDownload)
                    {
                        for (int n = 0; n < 1; n++)
                        {
                            connection.DeviceID = platformByte;
                            // Unlike the platform loop, a boot download error shows its message,
                            // re-enables the buttons and ends the whole update.
                            if (DoTheDownload(platformByte, currentTab.BootFileNames[idx]) == DOWNLOAD_STATE.ERROR)
                            {
                                SetStatusMessage(true, "Error downloading boot code firmware");
                                this.enableDownloadButtons();
                                return;
                            }
                        }
                        DateTime time = System.DateTime.Now;
                        for (int n = 1; n > 0; --n)
                        {
                            while (System.DateTime.Now.Subtract(time).Seconds < 1)
                            {
                                Application.DoEvents();
                                Thread.Sleep(1);
                            }
                            time = System.DateTime.Now;
                        }
                    }
                }
            }

            // Reached only when no boot download failed. The final status is shown and the buttons
            // are re-enabled.
            SetStatusMessage(false, "Updates Complete");
            Thread.Sleep(100);
            this.enableDownloadButtons();
        }

        /// <summary>
        /// One step of the manual-download connection state machine per tick. It tries the USB
        /// device by GUID first; if that fails it lists COM ports and probes each one, starting
        /// with the saved port. On success it runs ManualDownload; when every port fails it
        /// re-enables the buttons.
        /// </summary>
        private void timerConnection_Tick(object sender, EventArgs e)
        {
            switch (connectionState)
            {
                case CONNECTION_STATE.FIND_USB_CONNECTION:
                    {
                        // The timer is stopped while connecting, so a slow Connect call cannot
                        // cause the handler to run again before it finishes.
                        timerConnection.Enabled = false;

                        if (connection != null)
                        {
                            // If there is a close port we need to connect on a new port
                            if (connection.Settings.PortType == PortType.COM_PORT)
                            {
                                // A COM-port connection is dropped and detection is reset, so the
                                // USB search below runs again on a fresh connection.
                                connection.Close();
                                connection = null;
                                fenvedorDeviceDetected = false;
                            }
                        }

                        if (!fenvedorDeviceDetected)
                        {
                            this.serialPortSettings = new SerialPortSettings(new Guid(FENVEDOR_DEVICE_GUID_STRING));

                            connection = new SerialPortConnection(this, this.serialPortSettings);

                            // On success the device path is recorded and registered for
                            // notifications; fenvedorDeviceDetected chooses between DEVICE_FOUND
                            // and port discovery.
                            fenvedorDeviceDetected = connection.Connect(1000, true);
                        
                            // Registers with windows OS for VID/PID/ClassGUID/DevicePath messages (if device is present)
                            if (fenvedorDeviceDetected)
                            {
                                if (connection != null && connection.IsConnected)
                                {
                                    fenvedorDevicePathName = connection.DevicePathName;
                                    connection.TheDeviceManagement.RegisterForDeviceNotifications(fenvedorDevicePathName, this.Handle, serialPortSettings.DeviceGUID, ref deviceNotificationHandle);
                                }
                            }
                        }

                        connectionState = (fenvedorDeviceDetected ? CONNECTION_STATE.DEVICE_FOUND : CONNECTION_STATE.DISCOVER_PORTS);
                        timerConnection.Enabled = true;
                        break;
                    }

                case CONNECTION_STATE.DISCOVER_PORTS:
                    {
                        if (connection != null)
                        {
                            connection.Close();
                            connection = null;
                        }
                        this.serialPortSettings = new SerialPortSettings();
                        // Clears the progress bar and replaces the settings with defaults before
                        // the COM ports are listed.
                        this.OnStatus(STATUS_FIELD.PROGRESS_BAR, false, "", 0, 0);
                        this.SetStatusMessage(false, "Finding available comm ports...");
                        availableCommPorts = System.IO.Ports.SerialPort.GetPortNames();
                        this.commPortIndex = 0;
                        while ((this.commPortIndex <= availableCommPorts.GetUpperBound(0)) && (availableCommPorts[this.commPortIndex] != Properties.Settings.Default.CommPort)) ++this.commPortIndex;
                        // Starts at the saved port when it is present, otherwise at index 0. For
                        // example, ports COM1, COM3 and COM4 with COM3 saved start at index 1.
                        if (this.commPortIndex > availableCommPorts.GetUpperBound(0))
                        {
                            this.commPortIndex = 0;
                        }
                        // With no ports at all, the search ends as DEVICE_NOT_FOUND and shows an
                        // error.
                        if (availableCommPorts.Length == 0)
                        {
                            this.connectionState = CONNECTION_STATE.DEVICE_NOT_FOUND;
                            this.SetStatusMessage(true, "No Fenvedor device found");
                        }
                        else
                        {
                            this.connectionState = CONNECTION_STATE.FIND_NEXT_PORT;
                        }
                        break;
                    }
                case CONNECTION_STATE.FIND_NEXT_PORT:
                    {
                        // Each failed port is blanked before the index moves on, so landing on a
                        // blank entry means every port was tried. For example, three ports
                        // starting at 1 try 1, 2 and 0, then find 1 blank.
                        if (availableCommPorts[commPortIndex] == "")
                        {
                            this.connectionState = CONNECTION_STATE.DEVICE_NOT_FOUND;
                            timerConnection.Interval = 100;
                            break;
                        }
                        this.SetStatusMessage(false, "Checking " + availableCommPorts[commPortIndex]);
                        this.connectionState = CONNECTION_STATE.CHECK_PORT;
                        break;
                    }
                case CONNECTION_STATE.CHECK_PORT:
                    {
                        timerConnection.Enabled = false;
                        // EstablishConnection replaces the connection field. Success also needs
                        // IsConnected, because EstablishConnection reports only whether an
                        // exception was thrown.
                        this.serialPortSettings.portName = availableCommPorts[this.commPortIndex];
                        if (EstablishConnection(true) && connection.IsConnected)
                        {
                            // The working port is saved, so the next discovery starts with it.
                            Properties.Settings.Default.CommPort = serialPortSettings.portName;
                            Properties.Settings.Default.Save();

                            this.connectionState = CONNECTION_STATE.DEVICE_FOUND;
                            timerConnection.Interval = 100;
                            timerConnection.Enabled = true;
                            break;
                        }
                        else
                        {
                                availableCommPorts[commPortIndex] = "";         // Eliminate port
                                commPortIndex = (commPortIndex + 1) % (availableCommPorts.GetUpperBound(0) + 1);   // Point to next port
                                this.connectionState = CONNECTION_STATE.FIND_NEXT_PORT;
                        }
                        // After a failure the next probe is scheduled at the simulation interval.
                        timerConnection.Interval = SIMULATION_TIMER_INTERVAL;
                        timerConnection.Enabled = true;
                        break;
                    }

                // The timer stays off, and the download runs synchronously inside this tick.
                case CONNECTION_STATE.DEVICE_FOUND:
                    {
                        timerConnection.Enabled = false;
                        ManualDownload();
                        break;
                    }

                // The search ends with the timer stopped and the download buttons available again.
                case CONNECTION_STATE.DEVICE_NOT_FOUND:
                    {
                        timerConnection.Enabled = false;
                        enableDownloadButtons();
                        break;
                    }
            }
        }

        /// <summary>
        /// Same discovery steps as the manual-download machine, driven by its own state field and
        /// timer. Once a device is found, it reads each platform's version into currentTab,
        /// updating the labels, the device information and the version progress bar, then
        /// re-enables the version button.
        /// </summary>
        private void timerVersionConnection_Tick(object sender, EventArgs e)
        {
            System.Windows.Forms.ProgressBar pgBar = currentTab.VersionProgressBar;

            switch (this.versionConnectionState)
            {
                case CONNECTION_STATE.FIND_USB_CONNECTION:
                    {
                        timerVersionConnection.Enabled = false;

                        if (connection != null)
                        {
                            // If there is a close port we need to connect on a new port
                            if (connection.Settings.PortType == PortType.COM_PORT)
                            {
                                connection.Close();
                                connection = null;
                                fenvedorDeviceDetected = false;
                            }
                        }

                        if (!fenvedorDeviceDetected)
                        {
                            this.serialPortSettings = new SerialPortSettings(new Guid(FENVEDOR_DEVICE_GUID_STRING));

                            connection = new SerialPortConnection(this, this.serialPortSettings);

                            fenvedorDeviceDetected = connection.Connect(1000, true);

                            // Registers with windows OS for VID/PID/ClassGUID/DevicePath messages (if device is present)
                            if (fenvedorDeviceDetected)
                            {
                                if (connection != null && connection.IsConnected)
                                {
                                    fenvedorDevicePathName = connection.DevicePathName;
                                    connection.TheDeviceManagement.RegisterForDeviceNotifications(fenvedorDevicePathName, this.Handle, serialPortSettings.DeviceGUID, ref deviceNotificationHandle);
                                }
                            }
                        }
                        else
                        {
                            // With a device already detected, the version information is refreshed
                            // instead of reconnecting.
                            connection.GetVersionInfo();
                        }

                        this.versionConnectionState = (fenvedorDeviceDetected ? CONNECTION_STATE.DEVICE_FOUND : CONNECTION_STATE.DISCOVER_PORTS);
                        timerVersionConnection.Enabled = true;
                        break;
                    }

                case CONNECTION_STATE.DISCOVER_PORTS:
                    {
                        if (connection != null)
                        {
                            connection.Close();
                            connection = null;
                            // Unlike the manual-download machine, discovery here also clears the
                            // detection flag when it drops the connection.
                            fenvedorDeviceDetected = false;
                        }
                        this.serialPortSettings = new SerialPortSettings();
                        this.SetStatusMessage(false, "Finding available comm ports...");
                        availableCommPorts = System.IO.Ports.SerialPort.GetPortNames();
                        this.commPortIndex = 0;
                        while ((this.commPortIndex <= availableCommPorts.GetUpperBound(0)) && (availableCommPorts[this.commPortIndex] != Properties.Settings.Default.CommPort)) ++this.commPortIndex;
                        if (this.commPortIndex > availableCommPorts.GetUpperBound(0))
                        {
                            this.commPortIndex = 0;
                        }
                        if (availableCommPorts.Length == 0)
                        {
                            this.versionConnectionState = CONNECTION_STATE.DEVICE_NOT_FOUND;
                            this.SetStatusMessage(true, "No Fenvedor device found");
                            // The version bar is reset whenever the search ends without a device.
                            this.SetVersionProgressBar(pgBar, 0);
                        }
                        else
                        {
                            this.versionConnectionState = CONNECTION_STATE.FIND_NEXT_PORT;
                        }
                        break;
                    }
                case CONNECTION_STATE.FIND_NEXT_PORT:
                    {
                        if (availableCommPorts[commPortIndex] == "")
                        {
                            this.versionConnectionState = CONNECTION_STATE.DEVICE_NOT_FOUND;
                            this.SetVersionProgressBar(pgBar, 0);
                            timerVersionConnection.Interval = 100;
                            break;
                        }
                        this.SetStatusMessage(false, "Checking " + availableCommPorts[commPortIndex]);
                        this.versionConnectionState = CONNECTION_STATE.CHECK_PORT;
                        break;
                    }
                case CONNECTION_STATE.CHECK_PORT:
                    {
                        timerVersionConnection.Enabled = false;
                        this.serialPortSettings.portName = availableCommPorts[this.commPortIndex];
                        if (EstablishConnection(true) && connection.IsConnected)
                        {
                            Properties.Settings.Default.CommPort = serialPortSettings.portName;
                            Properties.Settings.Default.Save();

                            this.versionConnectionState = CONNECTION_STATE.DEVICE_FOUND;
                            timerVersionConnection.Interval = 100;
                            timerVersionConnection.Enabled = true;
                            break;
                        }
                        else
                        {
                            availableCommPorts[commPortIndex] = "";     // Eliminate port from list of unchecked ports
                            commPortIndex = (commPortIndex + 1) % (availableCommPorts.GetUpperBound(0) + 1);    // Move index to point to next unchecked port
                        }
                        timerVersionConnection.Interval = SIMULATION_TIMER_INTERVAL;
                        timerVersionConnection.Enabled = true;
                        // After a failed probe, the machine returns to FIND_NEXT_PORT with the
                        // index already advanced to the next port.
                        this.versionConnectionState = CONNECTION_STATE.FIND_NEXT_PORT;
                        break;
                    }

                case CONNECTION_STATE.DEVICE_FOUND:
                    {
                        timerVersionConnection.Enabled = false;

                        for (int idx = 0; idx < currentTab.DeviceCount; ++idx)
                        {
                            // The boot list is reset to its first entry on every pass, so the last
                            // slot always reports the first boot platform's version.
                            currentTab.ArbitraryBlock.SelectedIndex = 0;

                            byte platform =
                                idx < currentTab.DeviceCount - 1 ?
                                    currentTab.PlatformTranslator[idx] :
                                    currentTab.BootTranslator[currentTab.ArbitraryBlock.SelectedIndex];

                            // DeviceID selects which platform the following version calls
                            // describe.
                            connection.DeviceID = platform;

                            if (!connection.PlatformVersionValid())
                            {
                                // Platforms without a valid version show "Invalid" and are marked
                                // invalid in DeviceInformation; every slot is marked supported
                                // either way.
                                currentTab.DeviceVersions[0, idx].BackColor =
                                    System.Drawing.Color.FromName(System.Drawing.KnownColor.Control.ToString());
                                currentTab.DeviceVersions[0, idx].Text =
                                    "Invalid";
                                currentTab.DeviceInformation[idx].FirmwareIsValid = false;
                            }
                            else
                            {
                                FirmwareVersion versionInfo = connection.PlatformVersionInfo();
                                currentTab.DeviceVersions[0, idx].BackColor =
                                    System.Drawing.Color.FromName(System.Drawing.KnownColor.Control.ToString());
                                // The minor number is padded to two digits. For example, major 2
                                // and minor 5 display as "v2.05".
                                currentTab.DeviceVersions[0, idx].Text =
                                    "v" + versionInfo.Major().ToString() + "." + string.Format("{0:D2}", versionInfo.Minor());
                                currentTab.DeviceInformation[idx].FirmwareIsValid = true;
                                currentTab.DeviceInformation[idx].FirmwareVersion = versionInfo;
                            }

                            currentTab.DeviceInformation[idx].DeviceSupported = true;

                            // The bar advances an equal share per device, using integer division.
                            // For example, with DEVICE_PROGRESS_PORTION at 60 and DeviceCount at
                            // 7, each step is 10, giving FILE_PROGRESS_PORTION + 10 * idx.
                            // DeviceCount must be above 1 to avoid a division by zero.
                            int pgPosition =
                                   FILE_PROGRESS_PORTION +
                                   (DEVICE_PROGRESS_PORTION / (currentTab.DeviceCount - 1)) * (idx);

                            SetVersionProgressBar(currentTab.VersionProgressBar, pgPosition);
                        }

                        // After all slots are read, the version button is re-enabled and the bar
                        // goes back to 0.
                        btnVersionEnable();
                        SetVersionProgressBar(currentTab.VersionProgressBar, 0);
                        break;
                    }
                case CONNECTION_STATE.DEVICE_NOT_FOUND:
                    {
                        timerVersionConnection.Enabled = false;
                        btnVersionEnable();
                        break;
                    }
            }
        }

        /// <summary>
        /// Replaces the connection field with a new connection built from serialPortSettings and
        /// attempts to connect. It returns false only when construction or Connect throws.
        /// Connect's own result is not used, so callers also check IsConnected.
        /// </summary>
        private bool EstablishConnection(bool showStatus, bool sp_exp = false)
        {
            try
            {
                connection = new SerialPortConnection(this, this.serialPortSettings);
                connection.Connect(1000, showStatus, sp_exp);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }
    }
}
