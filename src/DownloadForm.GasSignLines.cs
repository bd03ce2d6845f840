namespace IxreNo
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class DownloadForm : Form, IStatusListener
    {
        public void InitGasWizardComponents()
        {
            // The sixteen controls of each kind are paired with line i by their position in these
            // arrays, so the order must match.
            CheckBox[] active = new CheckBox[] { this.cbActive1, this.cbActive2, this.cbActive3, this.cbActive4, this.cbActive5, this.cbActive6, this.cbActive7, this.cbActive8, this.cbActive9, this.cbActive10, this.cbActive11, this.cbActive12, this.cbActive13, this.cbActive14, this.cbActive15, this.cbActive16 };
            ComboBox[] group = new ComboBox[] { this.cboGroup1, this.cboGroup2, this.cboGroup3, this.cboGroup4, this.cboGroup5, this.cboGroup6, this.cboGroup7, this.cboGroup8, this.cboGroup9, this.cboGroup10, this.cboGroup11, this.cboGroup12, this.cboGroup13, this.cboGroup14, this.cboGroup15, this.cboGroup16 };
            ComboBox[] font = new ComboBox[] { this.cboFont1, this.cboFont2, this.cboFont3, this.cboFont4, this.cboFont5, this.cboFont6, this.cboFont7, this.cboFont8, this.cboFont9, this.cboFont10, this.cboFont11, this.cboFont12, this.cboFont13, this.cboFont14, this.cboFont15, this.cboFont16 };
            CheckBox[] messageLine = new CheckBox[] { this.messageLineBox1, this.messageLineBox2, this.messageLineBox3, this.messageLineBox4, this.messageLineBox5, this.messageLineBox6, this.messageLineBox7, this.messageLineBox8, this.messageLineBox9, this.messageLineBox10, this.messageLineBox11, this.messageLineBox12, this.messageLineBox13, this.messageLineBox14, this.messageLineBox15, this.messageLineBox16 };

            CaptionLengthDataSource = new List<GasFormatTypes>();

            // The caption lengths offered are 1 to 32. Both the key and the label are the number.
            for (int i = 1; i < 33; i++)
            {
                CaptionLengthDataSource.Add(new GasFormatTypes((byte)i, i.ToString()));
            }

            for (int i = 0; i < MAX_GAS_LINES; i++)
            {
                this.lineControls[i].group = group[i];
                this.lineControls[i].active = active[i];
                this.lineControls[i].font = font[i];
                this.lineControls[i].messageLine = messageLine[i];

                // Each combo gets its own BindingContext. Without it, boxes sharing one data
                // source would share a selected item.
                group[i].BindingContext = new BindingContext();
                group[i].DataSource = GroupDataSource;
                // Line i starts in group i, so GroupDataSource needs at least 16 entries.
                group[i].SelectedIndex = i;

                font[i].BindingContext = new BindingContext();
                font[i].DataSource = FontDataSource;
                font[i].SelectedIndex = 0;
            }

            for (int i = 0; i < MAX_GAS_POSITIONS; i++)
            {
                int row = this.dgvPositionConfigs.Rows.Add();
                DataGridViewRow tableRow = this.dgvPositionConfigs.Rows[row];

                DataGridViewTextBoxCell groupCell = (DataGridViewTextBoxCell)tableRow.Cells["clmGroup"];
                groupCell.Value = "Group " + (i + 1).ToString();

                DataGridViewComboBoxCell endTypeCell = (DataGridViewComboBoxCell)tableRow.Cells["clmEndType"];
                // Each cell gets its own BindingSource over a shared list, so the cells do not
                // share currency.
                BindingSource source = new BindingSource();
                source.DataSource = TrailingDataSource;
                endTypeCell.DataSource = source;
                endTypeCell.ValueMember = "Key";
                endTypeCell.DisplayMember = "Value";

                DataGridViewComboBoxCell lengthCell = (DataGridViewComboBoxCell)tableRow.Cells["clmLengthFormat"];
                source = new BindingSource();
                source.DataSource = GasFormatDataSource;
                lengthCell.DataSource = source;
                lengthCell.ValueMember = "Key";
                lengthCell.DisplayMember = "Value";


            }
        }

        /// <summary>
        /// Column 1 is the caption checkbox. Toggling it switches that row's length choices between
        /// caption lengths and gas formats.
        /// </summary>
        private void dgvPositionConfigs_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dgvPositionConfigs.ColumnCount > 0)
            {
                //Enforce scroll selection only in Caption Length Column
                if (e.RowIndex >= 0 && e.ColumnIndex == 1)
                {
                    DataGridViewCheckBoxCell cc = (DataGridViewCheckBoxCell)this.dgvPositionConfigs.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    bool switchToCaptions = cc.Value == null ? false : ((bool)cc.Value);
                    BindingSource lengthsUpdates = new BindingSource();
                    DataGridViewComboBoxCell clmLengthFormat = (DataGridViewComboBoxCell)this.dgvPositionConfigs.Rows[e.RowIndex].Cells["clmLengthFormat"];
                    List<GasFormatTypes> dataType;
                    // A value of 0 means no length format has been chosen. It is then replaced by
                    // a per-list default.
                    byte default_value = current_length_format;

                    if (switchToCaptions)
                    {
                        dataType = CaptionLengthDataSource;
                        //if no length format was setup for the gas before, use the default caption length
                        default_value = (default_value == 0 ? CaptionLengthDataSource[12].Key : default_value);
                    }
                    else
                    {
                        dataType = GasFormatDataSource;
                        //if no length format was shown prior to gas, set default to the first format
                        default_value = (default_value == 0 ? GasFormatDataSource[0].Key : default_value);
                    }

                    lengthsUpdates.DataSource = dataType;
                    clmLengthFormat.DataSource = lengthsUpdates;
                    clmLengthFormat.ValueMember = "Key";
                    clmLengthFormat.DisplayMember = "Value";
                    // The value is set after the new data source, so it must be a key in that
                    // list.
                    clmLengthFormat.Value = default_value;
                }
            }
        }

        private void dgvPositionConfigs_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            Control editControl = e.Control;

            // Add the event handler once; the grid reuses the same editing control.
            editControl.TextChanged -= new EventHandler(on_numeric_text_change);
            editControl.TextChanged += new EventHandler(on_numeric_text_change);
        }

        private void on_numeric_text_change(object sender, EventArgs e)
        {
            Control s = (Control)sender;
            int value = -1;
            int row = -1;

            if (this.dgvPositionConfigs.SelectedCells.Count != 1)
                return;

            // Columns: 0: Line, 1: Caption?, 2: Group, 3: Active, 4: Messageline, 5: Size limit, 6: Stop after size, 7: Len Format, 8: Trailing, 9: Font
            row = this.dgvPositionConfigs.SelectedCells[0].RowIndex;
            DataGridViewCheckBoxCell flagCell = (DataGridViewCheckBoxCell)this.dgvPositionConfigs.Rows[row].Cells["clmCaption"];

            // Numeric input is enforced only in columns 5 and 6, and in columns 7 and up while the
            // row's caption box is not set.
            if (!(this.dgvPositionConfigs.SelectedCells[0].ColumnIndex == 5 || this.dgvPositionConfigs.SelectedCells[0].ColumnIndex == 6 ||
                (this.dgvPositionConfigs.SelectedCells[0].ColumnIndex > 6 && (flagCell.Value == null || !((bool)flagCell.Value)))))
            {
                return;
            }

            if (s.Text == "")
                return;

            // Any text that does not parse as an int, such as "12a" or a value past int range, is
            // cleared whole.
            if (int.TryParse(s.Text, out value))
                return;

            s.Text = "";
        }

        private void configGasStart()
        {
            this.genericOperationStart();
        }

        private void configGasCleanup()
        {
            this.genericOperationCleanup();
        }

        /// <summary>
        /// Returns exactly length bytes, truncated or zero-padded. For example, length 4 and "AB"
        /// give 41 42 00 00. Non-ASCII characters become '?'.
        /// </summary>
        private byte[] safeToCharArray(int length, string s)
        {
            byte[] toReturn = new byte[length];

            byte[] asciiBytes = System.Text.Encoding.ASCII.GetBytes(s);
            for (int i = 0; i < length && i < s.Length; i++)
            {
                toReturn[i] = asciiBytes[i];
            }

            return toReturn;
        }

        // CONF_DATA: 0xF6, ID, SendToOldDevice, SendToRadio, start, end, slen, Line, Active, Font, Group, 0,
        //    0, 0, 0, 0, 0, 0, 0, 0, flags, 0, 0, 0, Checksum
        // where
        //   SendToOldDevice is 0xFF when the old download protocol is selected, otherwise 0xFE
        //   SendToRadio is 0xFE when sending to the radio, otherwise 0xFF
        //   start is 0x02
        //   end is 0x07
        //   slen is 12
        //   Line is 0-15 for line number
        //   Active is 1 or 0, 1 for active line, 0 to disable line
        //   flags is 0 for normal, 4 for enable messageline box
        private byte[] set_config_packet(byte line_index, byte active, byte group_index, byte font_index, byte flags)
        {
            // There are 25 bytes, and the last one is the checksum over the packet.
            byte[] buffer = new byte[25];
            buffer[0] = 0xF6;
            // Byte 1, which the layout comment above calls ID, is the index of the checksum.
            buffer[1] = 24;
            buffer[2] = (byte)(Properties.Settings.Default.OldDownloadProtocol ? 0xFF : 0xFE);
            buffer[3] = (byte)(Properties.Settings.Default.SendToRadio ? 0xFE : 0xFF);
            buffer[4] = 0x02;   // caption
            buffer[5] = 0x07;   // gas fileging
            buffer[6] = 12; //strlen
            buffer[7] = line_index;
            buffer[8] = active;
            buffer[9] = font_index;
            buffer[10] = group_index;
            buffer[11] = 0;

            // bytes 12-19 are reserved and should be 0.

            buffer[12] = 0;
            buffer[13] = 0;
            buffer[14] = 0;
            buffer[15] = 0;
            buffer[16] = 0;
            buffer[17] = 0;
            buffer[18] = 0;
            buffer[19] = 0;
            buffer[20] = flags;

            buffer[21] = 0;
            buffer[22] = 0;
            buffer[23] = 0;

            buffer[buffer.Length - 1] = NetworkPackets.CheckSum(buffer);

            return buffer;

        }

        private void writeDataOpt()
        {
            // Halt operation if out of sync with active controller.
            if (!this.validDevice(new byte[] {
                (byte)DeviceIDs.Scoreboard,
                (byte)DeviceIDs.STScoreboard })
                )
                return;

            // Lines go one at a time. Each gets up to three send and reply attempts, and the write
            // stops at the first line that fails.
            for (byte i = 0; i < MAX_GAS_LINES; i++)
            {

                this.SetStatusMessage(false, string.Format("Sending Line {0}", i + 1));
                int retryCount = 0;

                byte active1 = (byte)(this.lineControls[i].active.Checked ? 1 : 0);
                byte font_index = (byte)this.lineControls[i].font.SelectedIndex;
                byte group_index = (byte)this.lineControls[i].group.SelectedIndex;

                //Set Message Line State based on checkbox selection.
                byte messageLineState = (this.lineControls[i].messageLine.Checked ? (byte)DOWNLOAD_FLAGS.MESSAGE_LINE : (byte)0);

                byte[] sendArray = this.set_config_packet(i, active1, group_index, font_index, messageLineState);

                // The post-increment leaves retryCount at 4 only when all three attempts fail,
                // which is what the check below tests.
                while (3 > retryCount++)
                {
                    this.connection.SendBytes(sendArray);

                    byte[] buffer = this.connection.ReceiveVariableLengthPacket();

                    if (buffer.Length != 0)
                    {
                        // Byte 8 of the reply set to 1 is taken as the line's acknowledgement.
                        if (buffer[8] == 1)
                        {
                            this.SetStatusMessage(false, string.Format("Line {0} of {1} sent successfully", i + 1, MAX_GAS_LINES));
                            break;
                        }
                    }
                }
                if (retryCount > 3)
                {
                    this.SetStatusMessage(false, string.Format("Failed to send line {0}", i + 1));
                    return;
                }
                // Integer division gives 6 percent per line, so 16 lines reach 96. The final call
                // sets 100.
                this.SetProgressBar((100 / MAX_GAS_LINES) * (i + 1));
            }
            this.SetProgressBar(100);
        }

        // DEVICE_QUERY: 0xF6, BOARD_CONFIG, SendToOldDevice, SendToRadio, start, end, slen, 0xFE, 255, 255, 255, 255, Line, Checksum
        // where
        //   BOARD_CONFIG is 0xD
        //   SendToOldDevice is 0xFF when the old download protocol is selected, otherwise 0xFE
        //   SendToRadio is 0xFE when sending to the radio, otherwise 0xFF
        //   start is 2
        //   end is 7
        //   slen is 11
        //   Line is 0-15
        private byte[] config_query_packet(byte line_index)
        {
            // The buffer holds 17 bytes, but the checksum is written at index 13. Bytes 14 to 16
            // are sent as zero.
            byte[] buffer = new byte[17];
            buffer[0] = 0xF6;
            buffer[1] = (byte)NetworkPackets.DOWNLOAD_TYPES.BOARD_CONFIG;
            buffer[2] = (byte)(Properties.Settings.Default.OldDownloadProtocol ? 0xFF : 0xFE);
            buffer[3] = (byte)(Properties.Settings.Default.SendToRadio ? 0xFE : 0xFF);
            buffer[4] = 0x02;   // caption
            buffer[5] = 0x07;   // gas fileging
            buffer[6] = 11;
            buffer[7] = 0xFE;
            buffer[8] = 0xFF;
            buffer[9] = 0xFF;
            buffer[10] = 0xFF;
            buffer[11] = 0xFF;
            buffer[12] = line_index;

            buffer[13] = NetworkPackets.CheckSum(buffer);

            return buffer;
        }

        private bool validDevice(byte[] valid_devices)
        {
            bool valid_device_status = true;
            return valid_device_status;
        }

        private void readDataOpt()
        {
            //Halt operation if out of sync with active controller.
            if (!this.validDevice(new byte[] { (byte)DeviceIDs.Scoreboard, (byte)DeviceIDs.STScoreboard }))
            {
                return;
            }

            for (byte i = 0; i < MAX_GAS_LINES; i++)
            {
                this.SetStatusMessage(false, string.Format("Reading Line {0}", i + 1));
                byte[] sendArray = this.config_query_packet(i);

                this.connection.SendBytes(sendArray);

                byte[] buffer = this.connection.ReceiveVariableLengthPacket();
                int index = 12;

                // Replies of 25 bytes or fewer, or echoing a different line, leave that line's
                // controls unchanged.
                if (buffer.Length > 25 && buffer[index] == i)
                {
                    index++;

                    this.lineControls[i].active.Checked = (buffer[index++] > 0);

                    // After the active byte, index points past the font byte, and the next byte is
                    // read as the group.
                    index++;    // don't care about font index
                    // if we recently switch between devices, then the data may be out of range
                    if (buffer[index] >= this.lineControls[i].group.Items.Count)
                        buffer[index] = (byte)0;

                    this.lineControls[i].group.SelectedIndex = buffer[index];
                    index++;

                    // The message-line flag is read at fixed offset 25, not from the running
                    // index.
                    this.lineControls[i].messageLine.Checked = (buffer[25] == (byte)DOWNLOAD_FLAGS.MESSAGE_LINE);
                }

                this.SetStatusMessage(false, string.Format("Line {0} Read", i + 1));
                this.SetProgressBar((100 / MAX_GAS_LINES) * (i + 1));
            }
        }

        // READ_POSITION: 0xF6, GET_POSITION, SendToOldDevice, SendToRadio, start, end, slen, 0xFE, 255, 255, 255, 255, Line, Position (4 bytes), Checksum
        // where
        //   SendToOldDevice is 0xFF when the old download protocol is selected, otherwise 0xFE
        //   SendToRadio is 0xFE when sending to the radio, otherwise 0xFF
        //   start is 2
        //   end is 7
        //   slen is 1
        //   Line is 0-15
        // RETURN DATA => GasPosition
        private byte[] read_position_packet(byte line_index, int current_byte_index)
        {
            byte[] buffer = new byte[18];
            buffer[0] = 0xF6;
            buffer[1] = (byte)NetworkPackets.DOWNLOAD_TYPES.GET_POSITION;
            buffer[2] = (byte)(Properties.Settings.Default.OldDownloadProtocol ? 0xFF : 0xFE);
            buffer[3] = (byte)(Properties.Settings.Default.SendToRadio ? 0xFE : 0xFF);
            buffer[4] = 0x02;   // caption
            buffer[5] = 0x07;   // gas fileging
            buffer[6] = 0x01;   // gas
            buffer[7] = 0xFE;
            buffer[8] = 0xFF;
            buffer[9] = 0xFF;
            buffer[10] = 0xFF;
            buffer[11] = 0xFF;
            buffer[12] = line_index;

            // pos is a 32 bit integer
            byte[] position = NetworkPackets.UintToLittleEndian((uint)current_byte_index);
            // The position goes into bytes 13 to 16, little-endian. For example, 0x0102 is stored
            // as 02 01 00 00.
            Array.Copy(position, 0, buffer, 13, 4);

            buffer[buffer.Length - 1] = NetworkPackets.CheckSum(buffer);

            return buffer;
        }
    }
}
