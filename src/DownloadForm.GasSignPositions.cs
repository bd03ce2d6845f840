/*
 * Reads and writes a gas sign scoreboard's price positions, sets its gas sign mode and auto
 * brightness flags, and moves message files to and from it. Each button handler picks one of two
 * routes. With no RemoteConnection, a worker method goes to startFenvedorConfigOperation together
 * with configGasStart and configGasCleanup. Otherwise the handler goes through MC1Api or reads the
 * cached SelectedBoard data. The workers check validDevice, build byte frames, send them over
 * connection, and mostly retry a request up to three times while reporting through
 * SetStatusMessage and SetProgressBar. The dgvPositionConfigs grid holds the position settings
 * that both routes read and fill, and messageFile holds the message file that the upload and
 * download paths share.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Management;

namespace IxreNo {
    public partial class DownloadForm : Form, IStatusListener {
        /// <summary>
        /// Fetches every position from the device in turn and fills the matching grid row. It stops
        /// at the first position that fails, so rows after that one keep their old values. Each
        /// reply is parsed at fixed offsets that mirror the frame that create_set_group_packet
        /// builds for writing.
        /// </summary>
        private void readGroupData() {
            int i, j;
            int ix;
            uint price_1;
            uint price_2;
            uint price_3;
            string caption1;
            string caption2;
            string caption3;
            byte length;
            byte cycle_count;
            byte period;
            byte endchar;
            int count;

            // Any device other than the two scoreboard IDs ends the read before any packet is
            // sent.
            if(!validDevice(new byte[] { (byte)DeviceIDs.Scoreboard, (byte)DeviceIDs.STScoreboard })) {
                return;
            }
            for(i = 0; i < MAX_GAS_POSITIONS; i++) {
                count = 0;
                SetStatusMessage(false, "Reading Position " + (i + 1).ToString());
                j = 0;
                done = false;
                // j is always 0 here. The request is built once per position and the same bytes
                // are resent on each retry.
                byte[] packet = read_position_packet((byte)i, (byte)j);
                byte[] buffer = new byte[1];
                // Up to three request and reply attempts. A reply counts only when it is long
                // enough to hold every field parsed below.
                while (count++ < 3) {
                    connection.SendBytes(packet);
                    buffer = connection.ReceiveVariableLengthPacket();
                    // The minimum length is 13 + 20 + 155 + 5 = 193 bytes: a 13-byte header, five
                    // 4-byte prices, five 31-byte captions and five trailing setting bytes.
                    if (buffer != null && buffer.Length >= 13 + 5 * 4 + 5 * 31 + 5) {
                        break;
                    }
                }
                // A break on the third try leaves count at 3. Only when all three tries fail does
                // the post-increment push count to 4, so count > 3 means no usable reply arrived.
                if (count > 3)    {
                    SetStatusMessage(true, "Failed to read position " + (i + 1));
                    return;
                }
                // Byte 12 echoes the position index. A reply for a different position aborts the
                // whole read rather than filling the wrong row.
                ix = 12;
                byte panel = buffer[ix];
                if (panel != i) {
                    SetStatusMessage(true, "Failed to read position " + (i + 1));
                    return;
                }
                // The prices are little-endian uints at offsets 13, 17 and 21.
                ix = 13;
                price_1 = NetworkPackets.LittleEndianToUint(buffer, ix);
                ix += 4;
                price_2 = NetworkPackets.LittleEndianToUint(buffer, ix);
                ix += 4;
                price_3 = NetworkPackets.LittleEndianToUint(buffer, ix);
                ix += 4;
                // The fourth and fifth price slots (offsets 25 and 29) are skipped, so ix reaches
                // 33, where the captions start.
                ix += 4;
                ix += 4;
               // The captions are fixed 31-byte ASCII fields at 33, 64 and 95. Any zero padding
               // becomes '\0' characters inside the strings, because GetString does not trim them.
               caption1 = Encoding.ASCII.GetString(buffer, ix, 31);
               ix += 31;
                caption2 = Encoding.ASCII.GetString(buffer, ix, 31);
                ix += 31;
                caption3 = Encoding.ASCII.GetString(buffer, ix, 31);
                ix += 31;
                // The fourth and fifth caption slots are skipped, which leaves ix at 188, where
                // the five setting bytes begin.
                ix += 31;
                ix += 31;
                length = buffer[ix++];
                cycle_count = buffer[ix++];
                period = buffer[ix++];
                endchar = buffer[ix++];
                byte flags = buffer[ix++];
                // Bit 0 of the flags byte selects text captions and bit 1 selects leading zeros.
                // create_set_group_packet and btnWriteGroupData_Click use the same bits.
                bool alpha = ((flags & 0x1) > 0);
                bool leading_zero = ((flags & 0x2) > 0);

                // The alpha flag decides whether the three value columns show the captions or the
                // prices. The other set is read but not displayed.
                if (alpha) {
                    dgvPositionConfigs.Rows[panel].Cells["clmValueA"].Value = caption1;
                    dgvPositionConfigs.Rows[panel].Cells["clmValueB"].Value = caption2;
                    dgvPositionConfigs.Rows[panel].Cells["clmValueC"].Value = caption3;
                } else {
                    dgvPositionConfigs.Rows[panel].Cells["clmValueA"].Value = price_1.ToString();
                    dgvPositionConfigs.Rows[panel].Cells["clmValueB"].Value = price_2.ToString();
                    dgvPositionConfigs.Rows[panel].Cells["clmValueC"].Value = price_3.ToString();
                }
                // This shared field is overwritten for each position, so after the loop it holds
                // the length of the last position read.
                current_length_format = length;
                dgvPositionConfigs.Rows[panel].Cells["clmCaption"].Value = alpha;
                // The grid shows the cycle count plus one, clamped to the range 1 to 3. For
                // example, a device value of 5 is clamped to 2 and shown as "3".
                if (cycle_count > 2) {
                    cycle_count = 2;
                }
                dgvPositionConfigs.Rows[panel].Cells["clmCycleCount"].Value = (cycle_count + 1).ToString();
                dgvPositionConfigs.Rows[panel].Cells["clmCycleFreq"].Value = period.ToString();
                dgvPositionConfigs.Rows[panel].Cells["clmLeadingZero"].Value = leading_zero;
                dgvPositionConfigs.Rows[panel].Cells["clmEndType"].Value = endchar;

                // Integer percentage of positions done. It reaches exactly 100 after the last
                // position.
                SetProgressBar((i + 1) * 100 / MAX_GAS_POSITIONS);
            }
        }

        /// <summary>
        /// Builds the write frame for one position, with the same field layout that readGroupData
        /// parses from a reply. The price and caption blocks each have five slots, and the last two
        /// slots are always written as zero or empty.
        /// </summary>
        private byte[] create_set_group_packet(byte line_index,
                                                uint price_1, uint price_2, uint price_3,
                                                string caption_1, string caption_2, string caption_3,
                                                byte length, byte cycle_count, byte period, byte end,
                                                bool alpha, bool leading_zero)
        {
            byte[] packet = new byte[211];
            // Header: byte 0 is a fixed start value. Bytes 2 and 3 come from the
            // OldDownloadProtocol and SendToRadio settings. Bytes 4 to 6 are fixed values, and
            // byte 7 is the position index.
            packet[0] = 0xf6;
            packet[2] = Properties.Settings.Default.OldDownloadProtocol ? (byte)0xff : (byte)0xfe;
            packet[3] = Properties.Settings.Default.SendToRadio ? (byte)0xfe : (byte)0xff;
            packet[4] = 2;
            packet[5] = 7;
            packet[6] = 13;
            packet[7] = line_index;

            // The five prices go out little-endian at offsets 8, 12, 16, 20 and 24, so ix leaves
            // the loop at 28.
            int ix = 8;
            foreach (uint value in new uint[] { price_1, price_2, price_3, 0u, 0u }) {
                byte[] value_bytes = NetworkPackets.UintToLittleEndian(value);
                Array.Copy(value_bytes, 0, packet, ix, 4);
                ix += 4;
            }
            // Each caption slot is 31 bytes wide, but only 30 bytes are copied, so the last byte
            // of each slot stays zero. Longer text is cut to 30 characters. The slots start at 28,
            // 59, 90, 121 and 152, which leaves ix at 183.
            foreach (string caption in new string[] { caption_1, caption_2, caption_3, "", "" }) {
                byte[] caption_bytes = Encoding.ASCII.GetBytes(caption.PadRight(31, (char)0x0));
                Array.Copy(caption_bytes, 0, packet, ix, 30);
                ix += 31;
            }

            // The settings sit at 183 to 187: length, cycle count, period, end character, then the
            // flags byte.
            packet[ix++] = length;
            packet[ix++] = cycle_count;
            packet[ix++] = period;
            packet[ix++] = end;
            byte flags = 0;
            if (alpha) {
                flags |= 0x1;
            }
            if (leading_zero) {
                flags |= 0x2;
            }
            packet[ix++] = flags;
            // Sixteen more bytes are left as zero, which puts ix at 204, where the checksum goes.
            ix += 12;
            ix += 4;

            // The length byte is set before the checksum is computed, so the checksum also covers
            // the length. With the fixed layout above, packet[1] is always 204.
            packet[1] = (byte)ix;
            packet[ix] = NetworkPackets.CheckSum(packet);
                
            return packet;
        }
        /// <summary>
        /// Sends each grid row to the device as one position frame and waits for an
        /// acknowledgement. A row with a bad price or an unacknowledged frame stops the loop.
        /// Positions already sent keep their new values on the device.
        /// </summary>
        private void writeGroupData() {
            int i, j;

            if(!validDevice(new byte[] { (byte)DeviceIDs.Scoreboard, (byte)DeviceIDs.STScoreboard })) {
                return;
            }
            for(i = 0; i < MAX_GAS_POSITIONS; i++) {
                SetStatusMessage(false, "Sending Position " + (i + 1).ToString());

                // Grid row i is written as device position i, so the grid must have at least
                // MAX_GAS_POSITIONS rows.
                DataGridViewRow row = dgvPositionConfigs.Rows[i];
                uint price_1 = 0;
                uint price_2 = 0;
                uint price_3 = 0;

                // The value cells must hold strings or null. A null cell is treated as empty text.
                string caption1 = (string)row.Cells["clmValueA"].Value ?? "";
                string caption2 = (string)row.Cells["clmValueB"].Value ?? "";
                string caption3 = (string)row.Cells["clmValueC"].Value ?? "";
                byte count;

                byte cycle_count = 0;
                // Counts above 1 are sent minus one, which matches the +1 applied when reading; a
                // count of 1 goes out as 0.
                if (byte.Parse((string)row.Cells["clmCycleCount"].Value) > 1) {
                    cycle_count = (byte)(int.Parse((string)row.Cells["clmCycleCount"].Value) - 1);
                }
                // The period cell must hold an integer string, or int.Parse throws.
                byte period = (byte)int.Parse((string)row.Cells["clmCycleFreq"].Value);

                // An unset checkbox cell counts as false.
                bool alpha = (row.Cells["clmCaption"].Value == null ? false : (bool)row.Cells["clmCaption"].Value);
                bool leading_zero = (row.Cells["clmLeadingZero"].Value == null ? false : (bool)row.Cells["clmLeadingZero"].Value);
                DataGridViewComboBoxCell end_cell = (DataGridViewComboBoxCell)row.Cells["clmEndType"];
                DataGridViewComboBoxCell format_cell = (DataGridViewComboBoxCell)row.Cells["clmLengthFormat"];

                // In numeric mode, each blank value becomes 0 and all three must parse as unsigned
                // integers. For example, "12a" in the second column stops the write with an
                // invalid price message for this position.
                if (!alpha) {
                    if (caption1.Trim() == "") {
                        caption1 = "0";
                    }
                    if (caption2.Trim() == "") {
                        caption2 = "0";
                    }
                    if (caption3.Trim() == "") {
                        caption3 = "0";
                    }
                    bool parsed = uint.TryParse(caption1, out price_1) && uint.TryParse(caption2, out price_2) && uint.TryParse(caption3, out price_3);
                    if (!parsed) {
                        SetStatusMessage(true, "Invalid price in position " + (i + 1));
                        return;
                    }
                    // The captions are blanked so that only the prices carry data in numeric mode.
                    // In alpha mode the prices stay 0.
                    caption1 = "";
                    caption2 = "";
                    caption3 = "";
                }
                // The length-format cell must hold a boxed byte at this point, because the
                // unboxing cast accepts no other type.
                count = (byte)format_cell.Value;
                object end_value = end_cell.Value;
                byte end = 0;
                if (end_value != null) {
                    end = (byte)end_cell.Value;
                }

                byte[] packet = create_set_group_packet((byte)i,
                                                        price_1, price_2, price_3,
                                                        caption1, caption2, caption3,
                                                        count, cycle_count, period,
                                                        end, alpha, leading_zero);
                j = 0;
                // Up to three sends. A reply counts as an acknowledgement when byte 8 is 1. After
                // success on the third try j is 3, and after three failures it is 4.
                while (3 > j++) {
                    connection.SendBytes(packet);
                    byte[] buffer = connection.ReceiveVariableLengthPacket();
                    if(buffer != null && buffer.Length > 8 && buffer[8] == 1) {
                        SetStatusMessage(false, "Sent position " + (i + 1) + " of " + MAX_GAS_POSITIONS + " successfully");
                        break;
                    }
                }
                if(j > 3)    {
                    SetStatusMessage(false, string.Format("Failed to position line {0}", i + 1));
                    return;
                }
                SetProgressBar((i + 1) * 100 / MAX_GAS_POSITIONS);
            }
        }
        /// <summary>
        /// Switches a group's format combo box between the character panel sizes (alpha checked)
        /// and the number formats (alpha unchecked). Before each switch it saves the current
        /// selection index into the array for the list being left. Toggling the checkbox back and
        /// forth therefore restores each list's earlier choice.
        /// </summary>
        private void set_valid_length(int index) {
            ComboBox format = groupControls[index].format;
            if (groupControls[index].alpha.Checked) {
                previous_format_index[index] = (byte)format.SelectedIndex;
                format.DropDownStyle = ComboBoxStyle.DropDownList;
                // A new BindingContext gives this combo box its own position over the data source.
                // Without it, combo boxes bound to the same list would share one selection.
                format.BindingContext = new BindingContext();
                format.DataSource = CharacterPanelSize;
                format.SelectedIndex = previous_length_index[index];
            } else {
                previous_length_index[index] = (byte)format.SelectedIndex;
                format.DropDownStyle = ComboBoxStyle.DropDownList;
                format.BindingContext = new BindingContext();
                format.DataSource = FormatDataSource;
                format.SelectedIndex = 0;
                format.SelectedIndex = previous_format_index[index];
            }
        }
        /// <summary>
        /// The twelve caption checkbox handlers map checkbox N to group index N - 1.
        /// </summary>
        private void caption1_CheckedChanged(object sender, EventArgs e) {
            set_valid_length(0);
        }
        private void caption2_CheckedChanged(object sender, EventArgs e) {
            set_valid_length(1);
        }
        private void caption3_CheckedChanged(object sender, EventArgs e) {
            set_valid_length(2);
        }
        private void caption4_CheckedChanged(object sender, EventArgs e) {
            set_valid_length(3);
        }
        private void caption5_CheckedChanged(object sender, EventArgs e) {
            set_valid_length(4);
        }
        private void caption6_CheckedChanged(object sender, EventArgs e) {
            set_valid_length(5);
        }
        private void caption7_CheckedChanged(object sender, EventArgs e) {
            set_valid_length(6);
        }
        private void caption8_CheckedChanged(object sender, EventArgs e) {
            set_valid_length(7);
        }
        private void caption9_CheckedChanged(object sender, EventArgs e) {
            set_valid_length(8);
        }
        private void caption10_CheckedChanged(object sender, EventArgs e) {
            set_valid_length(9);
        }
        private void caption11_CheckedChanged(object sender, EventArgs e) {
            set_valid_length(10);
        }
        private void caption12_CheckedChanged(object sender, EventArgs e) {
            set_valid_length(11);
        }
        private void validate_line(LineControls line) {

        }

        /// <summary>
        /// Collects each line's active flag, position and message-line flag into LineConfigs. Only
        /// the remote route uses that list. The local route runs writeDataOpt through the config
        /// operation instead.
        /// </summary>
        private void btnWriteLineData_Click(object sender, EventArgs e) {
            List<LineConfigs> configs = new List<LineConfigs>();
            int index = 0;
            foreach (LineControls line in lineControls) {
                validate_line(line);
            }
            index = 0;
            foreach (LineControls line in lineControls) {
                LineConfigs cfg = new LineConfigs();
                cfg.active = line.active.Checked;
                // The position is stored as the combo box's selected index.
                cfg.position = line.group.SelectedIndex;
                cfg.font = "none";
                cfg.message_line = line.messageLine.Checked;
                configs.Add(cfg);
            }
            if (RemoteConnection == null) {
                startFenvedorConfigOperation(new void_parameter(this.writeDataOpt), new void_parameter(this.configGasStart), new void_parameter(this.configGasCleanup));
            } else {
                MC1Api.UpdateScoreboardGasConfigs(configs, RemoteConnection);
            }
        }

        /// <summary>
        /// The local route reads the line settings from the device. The remote route copies the
        /// cached SelectedBoard line data into the controls, and only for MQTT connections. Any
        /// other remote connection type changes nothing.
        /// </summary>
        private void btnReadLineData_Click(object sender, EventArgs e) {
            if (RemoteConnection == null) {
                startFenvedorConfigOperation(new void_parameter(this.readDataOpt), new void_parameter(this.configGasStart), new void_parameter(this.configGasCleanup));
            }
            else {
                if (RemoteConnection.GetType() == typeof(MQTTClient)) {
                    for (int i = 0; i < SelectedBoard.Scoreboard.GasLines.lines.Count; i++) {
                        // At most MAX_GAS_LINES cached lines are applied, because lineControls has
                        // no entries beyond that.
                        if (i == MAX_GAS_LINES) return;
                        lineControls[i].messageLine.Checked = SelectedBoard.Scoreboard.GasLines.lines[i].message_line;
                        lineControls[i].active.Checked = SelectedBoard.Scoreboard.GasLines.lines[i].active;
                        // A cached position outside the combo box's item range falls back to the
                        // first item.
                        if (SelectedBoard.Scoreboard.GasLines.lines[i].position < lineControls[i].group.Items.Count) {
                            lineControls[i].group.SelectedIndex = SelectedBoard.Scoreboard.GasLines.lines[i].position;
                        }
                        else {
                            lineControls[i].group.SelectedIndex = 0;
                        }
                    }
                }
            }
        }

        private void validate_group(GroupControls group) {
            
        }
        /// <summary>
        /// The local route runs writeGroupData. The remote route turns every grid row into a
        /// PositionConfigs and sends the whole list with one MC1Api call. Unlike the local route,
        /// it sends no cycle count or period and never rejects a bad price.
        /// </summary>
        private void btnWriteGroupData_Click(object sender, EventArgs e) {
            if (RemoteConnection == null) {
                startFenvedorConfigOperation(new void_parameter(this.writeGroupData), new void_parameter(this.configGasStart), new void_parameter(this.configGasCleanup));
            } else {
                List<PositionConfigs> configs = new List<PositionConfigs>();
                for (int i = 0; i < dgvPositionConfigs.RowCount; i++) {
                    DataGridViewRow row = dgvPositionConfigs.Rows[i];

                    PositionConfigs cfg = new PositionConfigs();
                    configs.Add(cfg);

                    // The captions and the prices both come from the same three cells, whichever
                    // mode the row is in. The fourth and fifth slots are always empty or zero.
                    cfg.caption[0] = (row.Cells["clmValueA"].Value == null ? "" : (string)row.Cells["clmValueA"].Value);
                    cfg.caption[1] = (row.Cells["clmValueB"].Value == null ? "" : (string)row.Cells["clmValueB"].Value);
                    cfg.caption[2] = (row.Cells["clmValueC"].Value == null ? "" : (string)row.Cells["clmValueC"].Value);
                    cfg.caption[3] = "";
                    cfg.caption[4] = "";
                    cfg.price[0] = 0;
                    cfg.price[1] = 0;
                    cfg.price[2] = 0;
                    // uint.TryParse sets the output to 0 on failure. Text such as "ABC" therefore
                    // goes out as price 0, and its result is not checked.
                    uint.TryParse(cfg.caption[0], out cfg.price[0]);
                    uint.TryParse(cfg.caption[1], out cfg.price[1]);
                    uint.TryParse(cfg.caption[2], out cfg.price[2]);
                    bool alpha = (row.Cells["clmCaption"].Value == null ? false : (bool)row.Cells["clmCaption"].Value);
                    bool leading_zero = (row.Cells["clmLeadingZero"].Value == null ? false : (bool)row.Cells["clmLeadingZero"].Value);
                    DataGridViewComboBoxCell end_cell = (DataGridViewComboBoxCell)row.Cells["clmEndType"];
                    DataGridViewComboBoxCell format_cell = (DataGridViewComboBoxCell)row.Cells["clmLengthFormat"];
                    // With no format chosen, alpha rows default to 12 and numeric rows default to
                    // 18.
                    if (format_cell.Value != null) {
                        cfg.length = (byte)format_cell.Value;
                    } else {
                        cfg.length = (byte)(alpha ? 12 : 18);
                    }
                    // The end character is sent as the first ASCII byte of the cell's text. An
                    // unset cell sends 0.
                    object v = end_cell.Value;
                    cfg.end = 0;
                    if (v != null) {
                        cfg.end = Encoding.ASCII.GetBytes((string)end_cell.Value)[0];
                    }

                    // The flag bits match the direct frame: bit 0 for alpha, bit 1 for leading
                    // zeros.
                    cfg.flags = 0;
                    if (alpha) {
                        cfg.flags |= 0x1;
                    }
                    if (leading_zero) {
                        cfg.flags |= 0x2;
                    }
                }

                MC1Api.UpdateScoreboardGasPositions(configs, RemoteConnection);
            }
        }

        /// <summary>
        /// The local route runs readGroupData on the device. The remote route fills the grid from
        /// the cached SelectedBoard positions, and only for MQTT connections.
        /// </summary>
        private void btnReadGroupData_Click(object sender, EventArgs e) {
            if (RemoteConnection == null) {
                startFenvedorConfigOperation(new void_parameter(this.readGroupData), new void_parameter(this.configGasStart), new void_parameter(this.configGasCleanup));
                return;
            } else {
                if (RemoteConnection.GetType() == typeof(MQTTClient)) {
                    // The loop stops at whichever is smaller, the cached count or
                    // MAX_GAS_POSITIONS, so grid rows past the cache keep their values.
                    for (int i = 0; i < SelectedBoard.Scoreboard.GasPositions.positions.Count && i < MAX_GAS_POSITIONS; i++) {
                        DataGridViewRow row = dgvPositionConfigs.Rows[i];
                        PositionConfigs position = SelectedBoard.Scoreboard.GasPositions.positions[i];

                        bool alpha = (position.flags & 0x1) > 0;
                        bool leading_zero = (position.flags & 0x2) > 0;
                        // The end byte is shown as a one-character ASCII string. The cycle count
                        // and period columns are not touched on this route.
                        current_length_format = position.length;
                        row.Cells["clmCaption"].Value = alpha;
                        row.Cells["clmLeadingZero"].Value = leading_zero;
                        ((DataGridViewComboBoxCell)row.Cells["clmEndType"]).Value = Encoding.ASCII.GetString(new byte[] { position.end });
                        if (alpha) {
                            row.Cells["clmValueA"].Value = position.caption[0];
                            row.Cells["clmValueB"].Value = position.caption[1];
                            row.Cells["clmValueC"].Value = position.caption[2];
                        } else {
                            row.Cells["clmValueA"].Value = position.price[0].ToString();
                            row.Cells["clmValueB"].Value = position.price[1].ToString();
                            row.Cells["clmValueC"].Value = position.price[2].ToString();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds a 9-byte config command frame with length 8 in byte 1 and the sub-command in byte
        /// 6. Byte 7 repeats the SendToRadio choice from byte 3, and the checksum is computed last
        /// so that it covers every other byte.
        /// </summary>
        private byte[] getConfigCommandPacket(byte command) {
            byte[] buffer = new byte[9];

            buffer[0] = 0xf6;
            buffer[1] = 8;
            buffer[2] = Properties.Settings.Default.OldDownloadProtocol ? (byte)0xff : (byte)0xfe;
            buffer[3] = Properties.Settings.Default.SendToRadio ? (byte)0xfe : (byte)0xff;
            buffer[4] = 2;
            buffer[5] = 4;
            buffer[6] = command;
            buffer[7] = Properties.Settings.Default.SendToRadio ? (byte)0xfe : (byte)0xff;
            buffer[8] = NetworkPackets.CheckSum(buffer);
            return buffer;
        }
        /// <summary>
        /// Switches the sign into or out of gas sign mode. Each attempt sends a model change, then
        /// the set or clear flag command, then a query. The mode only counts as changed once the
        /// query confirms the flag, and up to three attempts are made.
        /// </summary>
        private void setGasModeFlag(bool state) {
            if (!validDevice(new byte[] { (byte)DeviceIDs.Scoreboard, (byte)DeviceIDs.STScoreboard })) {
                return;
            }
            int attempts = 0;
            byte[] packet;
            byte[] buffer;

            string state_str = state ? "DYNAMIC" : "2230";
            string state_str_on = state ? "On" : "Off";
            string message;
            // On, model id 5 goes with the model name "DYNAMIC". Off, model id 0 goes with "2230".
            byte state_id = (byte)(state ? 5 : 0);

            while (attempts++ < 3) {
                SendSetModelCommand(state_id, state_str);
                message = string.Format("Setting model to {0}", state_str);
                SetStatusMessage(false, message);
                SetProgressBar(25);
                // A one-second pause separates the model command from the flag command within each
                // attempt.
                System.Threading.Thread.Sleep(1000);
                byte par = (byte)(state ? ConfigSubCommands.CONFIG_SET_GAS_SIGN : ConfigSubCommands.CONFIG_CLEAR_GAS_SIGN);
                packet = getConfigCommandPacket(par);
                connection.SendBytes(packet);
                message = string.Format("Setting sas sign flag to {0}", state_str_on);
                SetStatusMessage(false, message);
                SetProgressBar(66);

                // The query reads the flag back. Byte 8 of the reply must be 1 for on or 0 for
                // off before the change is reported as done.
                packet = getConfigCommandPacket((byte)ConfigSubCommands.CONFIG_QUERY_GAS_SIGN);
                connection.SendBytes(packet);
                buffer = connection.ReceiveVariableLengthPacket();
                if (buffer.Length > 8) {
                    int comp = (state ? 1 : 0);
                    if (buffer[8] == comp) {
                        message = string.Format("Gas sign flag set to {0}", state_str_on);
                        SetStatusMessage(false, message);
                        SetProgressBar(100);
                        return;
                    }
                }
            }
            message = string.Format("Gas sign flag NOT set to {0}", state_str_on);
            SetStatusMessage(true, message);
            SetProgressBar(100);

        }
        private void clearGasMode() {
            setGasModeFlag(false);
        }
        private void setGasMode() {
            setGasModeFlag(true);
        }
        private void btnSetGasSignMode(Object sender, EventArgs e) {
            startFenvedorConfigOperation(new void_parameter(this.setGasMode), new void_parameter(this.configGasStart), new void_parameter(this.configGasCleanup));
        }
        private void btnClearGasSignMode(Object sender, EventArgs e) {
            startFenvedorConfigOperation(new void_parameter(this.clearGasMode), new void_parameter(this.configGasStart), new void_parameter(this.configGasCleanup));
        }
        /// <summary>
        /// Turns automatic brightness on or off. Each of up to three attempts sends the set or
        /// clear command and then queries the state. Unlike setGasModeFlag, the final failure
        /// message is sent with the error flag false.
        /// </summary>
        private void setAutoBrightnessFlag(bool state) {
            if (!validDevice(new byte[] { (byte)DeviceIDs.Scoreboard, (byte)DeviceIDs.STScoreboard })) {
                return;
            }
            int attempts = 0;
            byte[] packet;
            byte[] buffer;
            // The query reply's byte 8 must equal ack: 1 for on, 0 for off.
            byte ack = (byte)(state ? 1 : 0);
            string state_str = state ? "On" : "Off";
            // The query then reads the state back, and byte 8 of the reply must match.
            byte parameter = (byte)(state ? ConfigSubCommands.CONFIG_SET_AUTO_BRIGHT : ConfigSubCommands.CONFIG_CLEAR_AUTO_BRIGHT);
            string message;
            while (attempts++ < 3) {
                packet = getConfigCommandPacket(parameter);
                connection.SendBytes(packet);
                message = string.Format("Setting auto brightness to {0}", state_str);
                SetStatusMessage(false, message);
                SetProgressBar(50);
                packet = getConfigCommandPacket((byte)ConfigSubCommands.CONFIG_QUERY_AUTO_BRIGHT);
                connection.SendBytes(packet);
                buffer = connection.ReceiveVariableLengthPacket();
                if (buffer.Length > 8) {
                    if (buffer[8] == ack) {
                        message = string.Format("Auto brightness set to {0}", state_str);
                        SetStatusMessage(false, message);
                        SetProgressBar(100);
                        return;
                    }
                }
            }
            message = string.Format("Failed to set auto brightness set to {0}", state_str); ;
            SetStatusMessage(false, message);
            SetProgressBar(100);
        }
        private void clearAutoBright() {
            setAutoBrightnessFlag(false);
        }
        private void btnClearAutoBrightness(Object sender, EventArgs e) {
            startFenvedorConfigOperation(new void_parameter(this.clearAutoBright), new void_parameter(this.configGasStart), new void_parameter(this.configGasCleanup));
        }
        private void setAutoBright() {
            setAutoBrightnessFlag(true);
        }
        private void btnSetAutoBrightness(Object sender, EventArgs e) {
            startFenvedorConfigOperation(new void_parameter(this.setAutoBright), new void_parameter(this.configGasStart), new void_parameter(this.configGasCleanup));
        }

        /// <summary>
        /// Fills the six page line type combo boxes from a dictionary of type names to numeric
        /// codes. It also hooks file_id_list so that the message file controls follow that list's
        /// contents.
        /// </summary>
        private void init_message_editor() {
            ComboBox[] dispBoxes = { cboPageLineType1, cboPageLineType2, cboPageLineType3, cboPageLineType4, cboPageLineType5, cboPageLineType6 };
            typeBoxes = dispBoxes;

            file_id_list.ListChanged += new ListChangedEventHandler(File_id_list_ListChanged);

            // Each display name maps to a code in steps of 100, from "Text" = 0 up to "Date L" =
            // 500.
            typeFlag = new Dictionary<string, uint>();
            typeFlag.Add("Text"     , 0);
            typeFlag.Add("Time"     , 100);
            typeFlag.Add("Temp C"   , 200);
            typeFlag.Add("Temp F"   , 300);
            typeFlag.Add("Date S"   , 400);
            typeFlag.Add("Date L"   , 500);

            // Each box gets its own BindingSource so that each keeps its own selection. Binding a
            // dictionary exposes KeyValuePair items, so Key is displayed and Value is returned as
            // SelectedValue.
            foreach (ComboBox box in typeBoxes) {
                box.DataSource = new BindingSource(typeFlag, null);
                box.DisplayMember = "Key";
                box.ValueMember = "Value";
            }
        }

        /// <summary>
        /// Rebinds both file controls on every change to file_id_list. A non-empty list enables
        /// them, and an empty one disables and unbinds them.
        /// </summary>
        private void File_id_list_ListChanged(object sender, ListChangedEventArgs e) {
            if (file_id_list.Count > 0) {
                // Separate BindingSource objects keep the combo box and the list box from sharing
                // a current position.
                cboMessageFile.DataSource = new BindingSource() { DataSource = file_id_list };
                cboMessageFile.DisplayMember = "name";
                cboMessageFile.ValueMember = "id";
                cboMessageFile.Enabled = true;
                lstRemoteFiles.Enabled = true;
                lstRemoteFiles.DataSource = new BindingSource() { DataSource = file_id_list };
                lstRemoteFiles.DisplayMember = "name";
                lstRemoteFiles.ValueMember = "name";
                // The first file is selected, so getMessageFileData always has a SelectedValue
                // once files exist.
                lstRemoteFiles.SelectedIndex = 0;
            }
            else {
                cboMessageFile.Enabled = false;
                cboMessageFile.DataSource = null;
                cboMessageFile.DisplayMember = null;
                cboMessageFile.ValueMember = null;
                lstRemoteFiles.Enabled = false;
                lstRemoteFiles.DataSource = null;
                lstRemoteFiles.DisplayMember = null;
                lstRemoteFiles.ValueMember = null;
            }
        }

        /// <summary>
        /// Builds the request that starts reading a named file from the device. The 39-byte body
        /// holds the command, five fixed bytes and up to 32 ASCII name bytes from offset 6, with
        /// the rest left zero. Longer names are cut to 32 bytes.
        /// </summary>
        private byte[] messageUploadStart(byte command, string name) {
            byte[] buffer = new byte[0x27];
            buffer[0] = command;
            buffer[1] = 0xfe;
            buffer[2] = 0xff;
            buffer[3] = 0xff;
            buffer[4] = 0xff;
            buffer[5] = 0xff;
            byte[] name_bytes = Encoding.ASCII.GetBytes(name);
            Array.Copy(name_bytes, 0, buffer, 6, (name_bytes.Length > 32 ? 32 : name_bytes.Length));
            return NetworkPackets.createMessagePacket(2, 7, buffer);
        }

        /// <summary>
        /// Builds the request for the next chunk of a file read. Only the command and the fixed
        /// bytes 1 to 5 are set. The rest of the 12-byte body stays zero.
        /// </summary>
        private byte[] messageUploadNext(byte command, uint byte_count) {
            byte[] buffer = new byte[12];
            buffer[0] = command;
            buffer[1] = 0xfe;
            buffer[2] = 0xff;
            buffer[3] = 0xff;
            buffer[4] = 0xff;
            buffer[5] = 0xff;
            buffer[6] = 0x00;
            buffer[7] = 0x00;
            return NetworkPackets.createMessagePacket(2, 7, buffer);
        }

        /// <summary>
        /// Sends two delete requests with no retry and no reply read: one for the "MESSAGES1"
        /// directory, then one for "SCHEDULES".
        /// </summary>
        private void clearMessageDirectory() {
            if (!validDevice(new byte[] { (byte)DeviceIDs.Scoreboard, (byte)DeviceIDs.STScoreboard })) {
                return;
            }
            byte[] buffer = new byte[33];
            byte[] name_bytes = System.Text.Encoding.ASCII.GetBytes("MESSAGES1");
            // The name is capped at 32 bytes, and byte 32 of the 33-byte buffer stays zero as a
            // terminator.
            int length = (32 > name_bytes.Length) ? name_bytes.Length : 32;
            buffer[32] = 0x0;
            System.Array.Copy(name_bytes, buffer, length);
            connection.SendBytes(NetworkPackets.createMessagePacket(9, 3, buffer));

            buffer = new byte[33];
            name_bytes = System.Text.Encoding.ASCII.GetBytes("SCHEDULES");
            length = (32 > name_bytes.Length) ? name_bytes.Length : 32;
            buffer[32] = 0x0;
            System.Array.Copy(name_bytes, buffer, length);
            connection.SendBytes(NetworkPackets.createMessagePacket(9, 3, buffer));

            // The status only reports that the commands were sent, because no reply is read.
            OnStatus(STATUS_FIELD.STATUS_MESSAGE, false, "Delete Command Message Directories Sent", 0, 0);
        }
       
        private void btnClearRemoteFiles_Click(object sender, EventArgs e) {
            startFenvedorConfigOperation(new void_parameter(this.clearMessageDirectory), new void_parameter(this.configGasStart), new void_parameter(this.configGasCleanup));
        }

        /// <summary>
        /// Reads the file selected in lstRemoteFiles from the device, chunk by chunk. It parses the
        /// file into messageFile and refreshes the editor through setFile.
        /// </summary>
        private void getMessageFileData() {
            if (!validDevice(new byte[] { (byte)DeviceIDs.Scoreboard, (byte)DeviceIDs.STScoreboard })) {
                return;
            }
            // Nothing is requested unless a file is listed and selected.
            if (lstRemoteFiles.Items.Count == 0) {
                return;
            }
            if (lstRemoteFiles.SelectedIndex < 0) {
                return;
            }
            List<byte> input_data = new List<byte>();
            MessageFile file = null;
            int y = 0;

            SetStatusMessage(false, string.Format("Readomg Message File {0}", messageFile.name));
            // The whole transfer is retried up to three times until the collected bytes parse as a
            // message file. The data from a failed try is cleared before the next one.
            while (file == null && (y++ < 0x3)) {
                input_data.Clear();
                connection.SendBytes(messageUploadStart(0x10, (string)lstRemoteFiles.SelectedValue));
                byte[] buffer = connection.ReceiveVariableLengthPacket();
                // Each reply must be longer than 0x11 (17) bytes to be processed. A null or
                // shorter reply ends this attempt with whatever data has arrived.
                while (buffer != null && buffer.Length > 0x11) {
                    // A chunk is appended only when its offset, at byte 13, equals the number of
                    // bytes already collected. For example, after 60 bytes only a chunk with
                    // offset 60 is accepted. Repeated or out-of-order chunks are skipped, but the
                    // next chunk is still requested.
                    if (buffer.Length >= 21 && input_data.Count == NetworkPackets.LittleEndianToUint(buffer, 13)) {
                        int length = (int)NetworkPackets.LittleEndianToUint(buffer, 17);
                        // The uint length at byte 17 is cast to int, so a value of 0xFFFFFFFF
                        // becomes -1. The bounds check rejects that, and any length larger than
                        // the data after offset 21.
                        if (length < 0 || length > buffer.Length - 21) {
                            break;
                        }
                        for (int x = 0; x < length; x++) {
                            input_data.Add(buffer[21 + x]);
                        }
                        // The progress bar uses a fixed total of 3692 bytes.
                        SetProgressBar(input_data.Count * 100 / 3692);
                    }
                    // A 1 in byte 12 marks the final chunk. No further request is sent after it.
                    if (buffer[12] == 1) {
                        break;
                    }
                    connection.SendBytes(messageUploadNext(0x11, (uint)input_data.Count));
                    buffer = connection.ReceiveVariableLengthPacket();
                }
                // A null result from MessageFile.fromBytes counts as a failed attempt and starts
                // the next try.
                file = MessageFile.fromBytes(input_data.ToArray());
                if (input_data != null && file != null) {
                    messageFile = file;
                    setFile();
                    OnStatus(STATUS_FIELD.STATUS_MESSAGE, false, "Message file read successfully", 0, 0);
                    return;
                }
            }
            OnStatus(STATUS_FIELD.STATUS_MESSAGE, true, "Error reading message file", 0, 0);
            return;
        }

        /// <summary>
        /// Builds the request that starts sending a named file to the device. The layout matches
        /// messageUploadStart with a 38-byte body: the command, five fixed bytes, then the name at
        /// offset 6, cut to 32 bytes.
        /// </summary>
        private byte[] createFileDownloadStart(byte command, string name) {
            byte[] buffer = new byte[38];
            buffer[0] = command;
            buffer[1] = 0xfe;
            buffer[2] = 0xff;
            buffer[3] = 0xff;
            buffer[4] = 0xff;
            buffer[5] = 0xff;
            byte[] name_bytes = Encoding.ASCII.GetBytes(name);
            // SET THE FILE NAME
            Array.Copy(name_bytes, 0, buffer, 6, (name_bytes.Length > 32 ? 32 : name_bytes.Length));
            return NetworkPackets.createMessagePacket(2, 7, buffer);
        }

        /// <summary>
        /// Builds one data segment of a file send. It has a 16-byte header: byte 7 is the
        /// last-segment flag, bytes 8 to 11 hold the little-endian offset and bytes 12 to 15 the
        /// length, and the data follows from byte 16. dataBytes must hold at least length bytes.
        /// </summary>
        private byte[] downloadDataPacket(byte command, uint index, uint length, bool last, byte[] dataBytes) {
            byte[] buffer = new byte[length + 16];
            buffer[0] = 0x13;
            buffer[1] = 0xfe;
            buffer[2] = 0xff;
            buffer[3] = 0xff;
            buffer[4] = 0xff;
            buffer[5] = 0xff;
            buffer[6] = 0x00;
            buffer[7] = (byte)(last ? 1 : 0);
            byte[] tmp = NetworkPackets.UintToLittleEndian(index);
            Array.Copy(tmp, 0, buffer, 8, 4);
            tmp = NetworkPackets.UintToLittleEndian(length);
            Array.Copy(tmp, 0, buffer, 12, 4);

            Array.Copy(dataBytes, 0, buffer, 16, length);
            return NetworkPackets.createMessagePacket(2, 7, buffer);
        }
        /// <summary>
        /// Serialises messageFile and sends it to the device in segments after a start request. It
        /// stops at the first segment that gets a missing, short or error reply.
        /// </summary>
        private void startScoreboardMessageDownload() {
            if (!validDevice(new byte[] { (byte)DeviceIDs.Scoreboard, (byte)DeviceIDs.STScoreboard })) {
                return;
            }
            byte[] data = messageFile.toBytes();
            byte[] output_data = new byte[60];
            UInt32 index = 0;

            SetStatusMessage(false, string.Format("Sending Message File {0}", messageFile.name));
            byte[] buffer = createFileDownloadStart(0x12, messageFile.name);
            connection.SendBytes(buffer);
            buffer = connection.ReceiveVariableLengthPacket();
            // Segments are sent only if the start request drew a reply longer than 5 bytes.
            // Otherwise index stays 0 and the error message is shown below.
            if (buffer != null && buffer.Length > 5) {
                while (index < data.Length) {
                    // Data goes out in 60-byte pieces while more than 60 bytes
                    // remain. The remainder is sent last. For example, 130 bytes go out as 60, 60
                    // and 10.
                    UInt32 seg_size = (UInt32)((data.Length - index) > 60 ? 60 : data.Length - (int)index);
                    SetProgressBar((int)(index * 100 / 3692));
                    Array.Clear(output_data, 0, 60);
                    Array.Copy(data, index, output_data, 0, seg_size);
                    // The segment that reaches the end of the data is flagged as the last one.
                    buffer = downloadDataPacket(19, index, seg_size, (index + seg_size == data.Length), output_data); ;
                    connection.SendBytes(buffer);
                    // Only segments before the last wait for an acknowledgement. A status above 1
                    // in byte 12 of the reply stops the transfer.
                    if(index + seg_size < data.Length) {
                        buffer = connection.ReceiveVariableLengthPacket();
                        if(buffer == null || buffer.Length < 13 || buffer[12] > 1) {
                            OnStatus(STATUS_FIELD.STATUS_MESSAGE, true, "Error sending message file", 0, 0);
                            return;
                        }
                        index += seg_size;
                    } else {
                        buffer = null;
                        index += seg_size;
                    }
                }
            }
            // This read collects the reply to the last segment, which is not otherwise waited for.
            // Its content is not checked.
            buffer = connection.ReceiveVariableLengthPacket();
            // Success is judged only by whether every byte was handed out. Empty file data
            // therefore reports success without a single segment being sent.
            if (index >= data.Length) {
                OnStatus(STATUS_FIELD.STATUS_MESSAGE, false, "Message file send complete", 0, 0);
            } else {
                string mess = string.Format("Error Sending Message File {0} Sent {1} bytes of {2}", messageFile.name, index, data.Length);
                SetStatusMessage(true, mess);
                // error occurred
            }
            SetProgressBar(100);
        }
        /// <summary>
        /// Reading and sending message files both run as config operations, like the other device
        /// actions.
        /// </summary>
        private void btnLoadRemote_Click(object sender, EventArgs e) {
            startFenvedorConfigOperation(new void_parameter(getMessageFileData), new void_parameter(configGasStart), new void_parameter(configGasCleanup));
        }
        
        private void btnSaveMessageRemote_Click(object sender, EventArgs e) {
            startFenvedorConfigOperation(new void_parameter(startScoreboardMessageDownload), new void_parameter(configGasStart), new void_parameter(configGasCleanup));
        }

    }
}
