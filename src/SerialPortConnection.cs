/*
 * Maintains one link to a device, over either a COM serial port or a WinUSB bulk pipe as chosen by
 * settings.PortType, and exchanges framed packets over it. Connect opens the link and probes it
 * with a version query. The parsed reply fills availableCodeBlocks, which the Platform queries
 * then read, so they need a successful Connect first. Received frames start with SYNCH and a
 * length byte L and span L + 1 bytes. They carry a type, 255 and a command at offsets 4 to 6, and
 * are checked by NetworkPackets.CheckSumOK. Serial receives poll BytesToRead while pumping
 * Application.DoEvents, bounded by a shared Forms timer that sets readTimeout; that timer's Tick
 * is raised through the message loop, so the DoEvents calls are what let a timeout fire.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Text;
using System.Management;

namespace IxreNo
{
    class SerialPortConnection
    {
        /// <summary>
        /// Milliseconds; used both as the receive timer interval and as the serial write timeout.
        /// </summary>
        public const int DEFAULT_CONNECTION_WAIT_TIME = 1000;

        /// <summary>
        /// Exception type for this connection; the parameterless constructor is private, so any
        /// instance made outside this class carries a message.
        /// </summary>
        public class SerialPortConnectionException : System.ApplicationException
        {
            private SerialPortConnectionException()
            {

            }

            public SerialPortConnectionException(String message)
                : base(message)
            {
            }

            public SerialPortConnectionException(String message, System.Exception innerException)
                : base(message, innerException)
            {
            }
        }


        internal DeviceManagement TheDeviceManagement
        {
            get { return theDeviceManagement; }
            set { theDeviceManagement = value; }
        }
        internal WinUsbDevice TheWinUsbDevice
        {
            get { return theWinUsbDevice; }
            set { theWinUsbDevice = value; }
        }
        /// <summary>
        /// Set by ConnectToUSB only after a successful USB connection; RegisterForUSBEvents looks
        /// up its own path and leaves this field unchanged.
        /// </summary>
        public String DevicePathName
        {
            get { return devicePathName; }
            set { devicePathName = value; }
        }
        internal SerialPortSettings Settings
        {
            get { return settings; }
            set { settings = value; }
        }
        public IStatusListener StatusListener
        {
            get { return statusListener; }
        }
        public SerialPort Port
        {
            get { return port; }
        }
        /// <summary>
        /// Selects which entry PlatformVersionInfo and PlatformVersionValid look up in
        /// availableCodeBlocks.
        /// </summary>
        public byte DeviceID
        {
            get { return deviceID; }
            set { this.deviceID = value; }
        }
        /// <summary>
        /// Stored for callers; defaults to NetworkPackets.MAX_DATA_SIZE.
        /// </summary>
        public byte BlockSize
        {
            get { return blockSize; }
            set { this.blockSize = value; }
        }
        /// <summary>
        /// Null until the first valid version-query reply, and replaced with a new instance on
        /// every later one.
        /// </summary>
        internal CodeBlocksSupported AvailableCodeBlocks
        {
            get { return availableCodeBlocks; }
        }
        /// <summary>
        /// Set by ReceiveDeviceQueryResponsePacket or by a successful sp_exp connect.
        /// </summary>
        internal CodeBlockInfo ConnectedCodeBlock
        {
            get { return connectedCodeBlock; }
            set { this.connectedCodeBlock = value; }
        }

        //==============================================================================
        private DeviceManagement theDeviceManagement = new DeviceManagement();
        private WinUsbDevice theWinUsbDevice = new WinUsbDevice();

        private String devicePathName = "";
        private SerialPortSettings settings;
        private IStatusListener statusListener;
        private SerialPort port;
        private bool connected;
        private byte deviceID;
        private byte blockSize = NetworkPackets.MAX_DATA_SIZE;
        private CodeBlocksSupported availableCodeBlocks;
        private CodeBlockInfo connectedCodeBlock;
        //==============================================================================
        ///////////////////Constructors///////////////////////////
        SerialPortConnection()
        {

        }

        /// <summary>
        /// Receive deadline shared by every serial receive: each receive clears readTimeout and
        /// enables it, and the Tick handler sets readTimeout and disables it, giving one window per
        /// receive.
        /// </summary>
        private System.Windows.Forms.Timer timerRead;
        /// <summary>
        /// Neither the port nor the WinUSB handle is opened here, so Connect must succeed before
        /// any send or receive.
        /// </summary>
        public SerialPortConnection(IStatusListener statusListener, SerialPortSettings settings)
        {
            this.statusListener = statusListener;
            this.settings = settings;
            timerRead = new System.Windows.Forms.Timer();
            // Stays disabled until a receive starts its wait.
            timerRead.Enabled = false;
            timerRead.Interval = DEFAULT_CONNECTION_WAIT_TIME;
            timerRead.Tick += new System.EventHandler(this.timerRead_Tick);
            readTimeout = false;
        }

        //======================================================
        void Connect()
        {
        }

        /// <summary>
        /// Copy of the most recent buffer passed to SendBytes, taken before it is written.
        /// </summary>
        public byte[] last_send;
        //======================================================
        public bool Connect(int maxWaitInMilliseconds, bool showStatus, bool sp_exp = false)
        {
            // Dispatches on the configured transport; maxWaitInMilliseconds and sp_exp are passed
            // only to the COM path, and any other PortType gives false without touching hardware.
            switch (settings.PortType)
            {
                case PortType.COM_PORT:
                    return ConnectToAsynchronousSerial(maxWaitInMilliseconds, showStatus,sp_exp);

                case PortType.USB_PORT:
                    return ConnectToUSB(showStatus);

                default:
                    return false;
            }
        }
        /// <summary>
        /// Sends a version query and returns the checked reply. An empty array means a timeout or a
        /// reply that failed its checks; on success availableCodeBlocks has been rebuilt as a side
        /// effect.
        /// </summary>
        public byte[] GetVersionInfo()
        {
            byte[] response;
            SendBytes(NetworkPackets.VersionQueryPacket());
            response = ReceiveVersionQueryResponsePacket();

            return response;
        }
        //======================================================
        public void RegisterForUSBEvents(IntPtr formHandle, ref IntPtr deviceNotificationHandle)
        {
            // A local path shadows the field, so DevicePathName is not updated by registering.
            String devicePathName = "";
            // Finds the first device with a matching GUID that's currently plugged in.
            // Stores the device pathname, which is used when opening handles to the device.
            theDeviceManagement.FindDeviceFromGuid(settings.DeviceGUID, ref devicePathName);
            // Requests to receive messages when a device in the GUID class is attached or removed.

            theDeviceManagement.RegisterForDeviceNotifications(devicePathName, formHandle,
                                        settings.DeviceGUID, ref deviceNotificationHandle);

        }
        //======================================================
        private bool ConnectToUSB(bool showStatus)
        {
            // If already connected it returns true without probing again. Otherwise it needs a
            // matching device, an open handle and a valid version reply before it sets connected.
            // Any exception, including the one thrown for a bad reply, closes the handle and
            // yields false.
            String devicePathName = "";
            bool foundDevice;
            try
            {
                if (!connected)
                {
                    // Finds the first device with a matching GUID that's currently plugged in.
                    foundDevice = theDeviceManagement.FindDeviceFromGuid(settings.DeviceGUID, ref devicePathName);
                    if (foundDevice)
                    {
                        bool success = theWinUsbDevice.GetDeviceHandle(devicePathName);
                        if (!success)
                        {
                            // A device whose handle cannot be opened is treated as not found, so
                            // the version probe below is skipped.
                            foundDevice = false;
                            theWinUsbDevice.CloseDeviceHandle();
                        }

                    }
                    if (foundDevice)//get version of device
                    {

                        theWinUsbDevice.InitializeDevice();
                        byte[] reply = GetVersionInfo();
                        // An empty reply or a missing block list means the device did not answer
                        // correctly, so the catch closes the handle and reports failure.
                        if ((reply.Length == 0) || (availableCodeBlocks == null)) { throw new Exception(); }
                        if (showStatus)
                        {
                            statusListener.OnStatus(STATUS_FIELD.STATUS_MESSAGE, false, "Fenvedor device found on USB port", 0, 0);
                        }
                        connected = true;
                        // The field is written only on success; the local of the same name shadows
                        // it above.
                        this.devicePathName = devicePathName;
                    }

                }
                return connected;
            }
            catch
            {
                theWinUsbDevice.CloseDeviceHandle();
                return false;
            }
        }

        //======================================================
        public bool is_pico = false;

        /// <summary>
        /// Opens the named port at a fixed 115200 baud, with parity, data bits and stop bits from
        /// settings, then probes it. Normal mode sends VersionQueryPacket and needs a valid version
        /// reply. sp_exp mode raises RTS and DTR, sends VersionQueryPico and looks for an expansion
        /// record. Any failure returns false, and an error status is reported only if the port had
        /// been opened.
        /// </summary>
        private bool ConnectToAsynchronousSerial(int maxWaitInMilliseconds, bool showStatus,bool sp_exp)
        {
            bool version_not_resp = true;
            try
            {
                // Cleared first so a failed reconnect leaves IsConnected false.
                connected = false;
                port = new SerialPort(settings.portName, 115200, settings.parity, settings.dataBits, settings.stopBits);

                port.Open();
                if (sp_exp)
                {
                    port.RtsEnable = true;
                    port.DtrEnable = true;
                }
                byte[] sendData;
                if (!sp_exp)
                {
                    sendData = NetworkPackets.VersionQueryPacket();
                }
                else
                {
                    sendData = NetworkPackets.VersionQueryPico();
                }
                SendBytes(sendData);

                byte[] reply;
                if (!sp_exp)
                {
                    reply = ReceiveVersionQueryResponsePacket();

                    if ((reply.Length == 0) || (availableCodeBlocks == null)) 
                    { 
                        // Chooses between the two error messages in the catch: an empty reply
                        // means nothing valid arrived, otherwise the reply was rejected.
                        version_not_resp = reply.Length == 0;
                        throw new Exception(); 
                    }

                    if (showStatus)
                    {
                        statusListener.OnStatus(STATUS_FIELD.STATUS_MESSAGE, false, "Fenvedor device found on " + settings.portName, 0, 0);
                    }
                    connected = true;
                    // Applied for blocking reads made after connecting, such as ReadByte and
                    // ReadBytes.
                    port.ReadTimeout = settings.ReadTimeout;
                }
                else
                {
                    reply = ReceiveSpExpPacket();
                    // A timed-out receive is empty, so reading its first byte throws and the catch closes the port.
                    if (reply[0] == 0) return false;

                    // The reply holds 6-byte records starting at offset 5. The first record whose
                    // platform is the RP2040 expansion becomes the connected code block.
                    for (int i = 5; i < reply.Length - 5; i += 6)
                    {
                        // Only the bits selected by PlatformNibbleMask are compared. Example: an
                        // 18-byte reply has records at 5 and 11; at i = 17 the test 17 < 13 fails
                        // and the loop stops.
                        if ((reply[i] & (byte)PlatformBits.PlatformNibbleMask) == (byte)PlatformNibbles.RP2040_EXPANSION)
                        {
                            // Within a record, i + 4 is major, i + 5 minor, i + 2 build and i + 3
                            // protocol, matching the argument order used for the version records.
                            ConnectedCodeBlock = new CodeBlockInfo(reply[i], true, reply[i + 4], reply[i+5],reply[i+2],reply[i+3]);
                            connected = true;
                            return true;
                        }
                    }
                    // No expansion record matched, so the port is closed and connected stays
                    // false.
                    port.Close();
                }
                return connected;
            }
            catch (Exception )
            {
                // If Open itself threw, the port is not open, so nothing is closed and no status
                // message is sent.
                if (port.IsOpen)
                {
                    port.Close();
                    if (version_not_resp)
                    {
                        statusListener.OnStatus(STATUS_FIELD.STATUS_MESSAGE, true, "No Version Reply from " + settings.portName, 0, 0);
                    }
                    else
                    {
                        statusListener.OnStatus(STATUS_FIELD.STATUS_MESSAGE, true, "Invalid Version Reply from " + settings.portName, 0, 0);
                    }
                }
                return false;
            }
        }

        //============================================================
        public bool IsConnected
        {
            get { return connected; }
        }
        //==============================================================================
        public bool PlatformSupported(byte platformID)
        {
            // These three delegate to availableCodeBlocks, which is null until a version query
            // succeeds; the last two look up the current DeviceID.
            return availableCodeBlocks.PlatformSupported(platformID);
        }
        //============================================================
        public FirmwareVersion PlatformVersionInfo()
        {
            return availableCodeBlocks.PlatformVersionInfo(deviceID);
        }
        //============================================================
        public bool PlatformVersionValid()
        {
            return availableCodeBlocks.PlatformVersionValid(deviceID);
        }
        //============================================================
        public void Close()
        {
            // For COM, exceptions from closing are swallowed; for USB, the handle is closed only
            // when connected. Either way connected ends false.
            switch (settings.PortType)
            {
                case PortType.COM_PORT:
                    if (port != null)
                    {
                        try { port.Close(); }
                        catch { connected = false; }
                    }
                    break;

                case PortType.USB_PORT:
                    if (connected)
                    {
                        theWinUsbDevice.CloseDeviceHandle();
                    }
                    break;
            }
            connected = false;
        }

        /// <summary>
        /// Blocking single-byte read bounded by port.ReadTimeout; SerialPort throws
        /// TimeoutException when that expires.
        /// </summary>
        public byte ReadByte()
        {
            return (byte)port.ReadByte();
        }
        /// <summary>
        /// Repeats Read until count bytes have landed at data starting at offset, since each Read
        /// may return fewer bytes than asked; it returns the same array it was given.
        /// </summary>
        public byte[] ReadBytes(byte[] data, int offset, int count)
        {
            int bytes_read = 0;
            while (bytes_read < count)
            {
                bytes_read += port.Read(data, offset + bytes_read, count - bytes_read);
            }
            return data;
        }
        /// <summary>
        /// Disabling here means one receive window raises the flag once.
        /// </summary>
        void timerRead_Tick(object sender, System.EventArgs e)
        {
            this.readTimeout = true;
            timerRead.Enabled = false;
        }
        /// <summary>
        /// Shared by the timer and every receive. Each serial receive resets it before waiting, and
        /// the USB branches reuse it to report a failed transfer.
        /// </summary>
        public bool readTimeout;
        //============================================================
        public byte[] ReceivePacket(int packetSize)
        {
            // USB returns the next bulk packet regardless of packetSize, while COM expects exactly
            // packetSize bytes; any other port type gives an empty array.
            if (settings.PortType == PortType.USB_PORT)
            {
                return ReceiveUSBPacket();
            }
            else if (settings.PortType == PortType.COM_PORT)
            {
                return ReceiveAsynchPacket(packetSize);
            }
            else
            {
                return new byte[0];
            }
        }
        //============================================================
        public byte[] ReceivePassThrough()
        {
            // Returns SYNCH followed by the frame's bytes from offset 6 up to, but not including,
            // the last byte. Example: a 10-byte frame gives 4 bytes, SYNCH then bytes 6, 7 and 8.
            // Frames of 6 bytes or fewer, including an empty timeout result, give an empty array.
            var buffer = this.ReceiveVariableLengthPacket();
            if (buffer.Length > 6)
            {
                byte[] ret = new byte[buffer.Length - 6];
                Array.Copy(buffer, 6, ret, 1, buffer.Length - 7);
                ret[0] = (byte)ControlChars.SYNCH;
                return ret;
            }
            return new byte[0];
        }
        //============================================================
        byte[] ReceiveUSBPacket()
        {
            
            // Reads one bulk transfer of up to 64 bytes and trims it to the length in byte 1 plus
            // one; for example, byte 1 = 9 keeps 10 bytes. A failed transfer gives an empty array.
            byte[] reply = new byte[0];
            byte[] bytes = new byte[64];
            uint bytesRead = 0;
            uint packetSize = 64;
            bool success = false;
            theWinUsbDevice.ReadViaBulkTransfer(theWinUsbDevice.myDevInfo.bulkInPipe, packetSize, ref bytes, ref bytesRead, ref success);
            if (success)
            {
                int replyLength = bytes[1] + 1;
                reply = new byte[replyLength];
                System.Buffer.BlockCopy(bytes, 0, reply, 0, replyLength);
            }
            return reply;
        }
        //============================================================
        byte[] ReceiveAsynchPacket(int packetSize)
        {
            // Hunts for a two-byte header of SYNCH then packetSize - 1, then waits for the
            // remaining packetSize - 2 bytes, all within one timer window. Example: packetSize 8
            // needs SYNCH, 7 followed by 6 more bytes. A timeout at any stage throws, and a header
            // mismatch after the body read throws Bad Packet.
            bool reset = false;
            int state = 0;
            byte[] header = new byte[2];
            // The timer bounds the waiting, while port.ReadTimeout bounds each blocking read
            // itself.
            port.ReadTimeout = settings.ReadTimeout;
            byte[] buffer = new byte[packetSize];
            readTimeout = false;
            timerRead.Enabled = true;
            while (!reset)
            {
                if (!readTimeout)
                {
                    if (this.port.BytesToRead > 0)
                    {
                        header[state] = (byte)port.ReadByte();
                        if (state == 1)
                        {
                            // We have both, now check them
                            if (header[0] == (byte)ControlChars.SYNCH
                                && header[1] == (byte)(packetSize - 1))
                            {
                                // Now receive full packet and process
                                reset = true;
                                buffer[0] = header[0];
                                buffer[1] = header[1];
                            }
                            else
                            {
                                // Slides the window by one byte: the second byte becomes the first
                                // and state stays 1, so a SYNCH arriving as the second byte is
                                // still matched.
                                header[0] = header[1];
                            }
                        }
                        else
                        {
                            state++;
                        }
                    }
                    // Pumps messages so the timer's Tick can run and end the wait.
                    Application.DoEvents();
                }
                else
                {
                    // A timeout during the header hunt skips the body wait below and reaches the
                    // throw.
                    break;
                }
            }
            // Waits until the whole body is buffered, so it can be read in the one call below.
            while (port.BytesToRead < packetSize - 2 && !readTimeout)
            {
                Application.DoEvents();
            }
            timerRead.Enabled = false;
            if (readTimeout)
            {
                readTimeout = false;
                throw new Exception("Read Timeout #4");
            }
            // The body lands behind the two header bytes, starting at offset 2.
            port.Read(buffer, 2, packetSize - 2);
            if (buffer[0] != (byte)ControlChars.SYNCH || buffer[1] != (byte)(packetSize - 1))
            {
                throw new Exception("Bad Packet");
            }
            return buffer;
        }

        /// <summary>
        /// Reads a sp_exp frame: it skips bytes until the SYNCH byte, reads the length byte, then
        /// reads the body. The result is length + 1 bytes, or empty on timeout.
        /// </summary>
        public byte[] ReceiveSpExpPacket()
        {
            byte[] buffer = new byte[0];
            port.ReadTimeout = settings.ReadTimeout;
            readTimeout = false;
            timerRead.Enabled = true;
            int len;
            byte[] checkbyte = new byte[len = 2];
            // Each pass waits until two bytes are buffered before reading one, so the SYNCH byte
            // and the length byte after it are both present when the scan ends.
            while (checkbyte[0] != (byte)ControlChars.SYNCH && !readTimeout)
            {
                while (port.BytesToRead < len && !readTimeout)
                {
                    Application.DoEvents();
                }
                if (!readTimeout)
                {
                    checkbyte[0] = (Byte)port.ReadByte();
                }
                Application.DoEvents();
            }
            if (!readTimeout)
            {
                for (int i = 1; i < len; i++)
                {
                    checkbyte[i] = (Byte)port.ReadByte();
                }
                // A length of 0 or 1 ends the frame at the two header bytes. Otherwise the array
                // grows to length + 1 and waits for length - 1 more bytes; for example, length 13
                // gives 14 bytes, 12 of them read below.
                if (checkbyte[len - 1] > 1)
                {
                    Array.Resize(ref checkbyte, checkbyte[len - 1]+1);
                    while (port.BytesToRead < checkbyte[len - 1] - 1 && !readTimeout)
                    {
                        Application.DoEvents();
                    }
                    if (!readTimeout)
                    {
                        for (int i = len; i < (checkbyte[len - 1] + 1); i++)
                        {
                            checkbyte[i] = (Byte)port.ReadByte();
                        }
                    }
                }
            }
            timerRead.Enabled = false;
            if (!readTimeout)
            {
                // A timeout at any point discards the partial data, and the empty array is
                // returned.
                buffer = checkbyte;
            }
            return buffer;
        }

        //============================================================
        //============================================================
        //============================================================
        public byte[] ReceiveVariableLengthPacket()
        {
            // Reads one frame without checking its contents. USB reads one bulk transfer of up to
            // 255 bytes and treats a failed transfer as a timeout. COM waits for the two header
            // bytes, then for length - 1 more, giving length + 1 bytes in all; for example, length
            // 9 yields 10 bytes. Lengths 0 and 1 give just the header, and a timeout gives an
            // empty array.
            byte[] reply = new byte[0];
            byte[] checkbyte;
            if (settings.PortType == PortType.USB_PORT)
            {
                checkbyte = new byte[255];
                uint bytesRead = 0;
                uint packetSize = 255;
                bool success = false;
                theWinUsbDevice.ReadViaBulkTransfer(theWinUsbDevice.myDevInfo.bulkInPipe, packetSize, ref checkbyte, ref bytesRead, ref success);
                readTimeout = !success;
            }
            else
            {
                port.ReadTimeout = settings.ReadTimeout;
                readTimeout = false;
                timerRead.Enabled = true;
                int len;
                checkbyte = new byte[len = 2];
                while(port.BytesToRead < len && !readTimeout)
                {
                    Application.DoEvents();
                }
                if (!readTimeout)
                {
                    for (int i = 0; i < len; i++)
                    {
                        checkbyte[i] = (Byte)port.ReadByte();
                    }
                    if (checkbyte[len - 1] > 1)
                    {
                        // The new size is 2 + length - 1, which is length + 1.
                        Array.Resize(ref checkbyte, checkbyte.Length + checkbyte[len - 1] - 1);
                        while (port.BytesToRead < checkbyte[len - 1] - 1 && !readTimeout)
                        {
                            Application.DoEvents();
                        }
                        if (!readTimeout)
                        {
                            for (int i = len; i < (len + checkbyte[len - 1] - 1); i++)
                            {
                                checkbyte[i] = (Byte)port.ReadByte();
                            }
                        }
                    }
                }
                timerRead.Enabled = false;
            }
            if (!readTimeout)
            {
                reply = checkbyte;
            }
            return reply;
        }
        //=============FUNCTION TO RECEIVE AND PROCESS VERSION FROM DEVICE=============
        public byte[] ReceiveVersionQueryResponsePacket()
        {
            // Reads like ReceiveVariableLengthPacket, except that USB reads up to 100 bytes into a
            // 500-byte buffer. A frame is accepted only if it has SYNCH, FIRMWARE, 255 and
            // VERSION_QUERY at their offsets and passes its checksum; then availableCodeBlocks is
            // rebuilt and the frame returned. Otherwise an empty array comes back and
            // availableCodeBlocks is left as it was.
            byte[] reply = new byte[0];
            byte[] checkbyte;
            if (settings.PortType == PortType.USB_PORT)
            {
                checkbyte = new byte[500];
                uint bytesRead = 0;
                uint packetSize = 100;
                bool success = false;
                theWinUsbDevice.ReadViaBulkTransfer(theWinUsbDevice.myDevInfo.bulkInPipe, packetSize, ref checkbyte, ref bytesRead, ref success);
                readTimeout = !success;
            }
            else
            {

                port.ReadTimeout = settings.ReadTimeout;
                readTimeout = false;
                timerRead.Enabled = true;
                int len;
                checkbyte = new byte[len = 2];
                while (port.BytesToRead < len && !readTimeout)
                {
                    Application.DoEvents();
                }
                if (!readTimeout)
                {
                    for (int i = 0; i < len; i++)
                    {
                        checkbyte[i] = (Byte)port.ReadByte();
                    }
                    if (checkbyte[len - 1] > 1)
                    {
                        Array.Resize(ref checkbyte, checkbyte.Length + checkbyte[len - 1] - 1);
                        while (port.BytesToRead < checkbyte[len - 1] - 1 && !readTimeout)
                        {
                            Application.DoEvents();
                        }
                        if (!readTimeout)
                        {
                            for (int i = len; i < (len + checkbyte[len - 1] - 1); i++)
                            {
                                checkbyte[i] = (Byte)port.ReadByte();
                            }
                        }
                    }
                }
                timerRead.Enabled = false;
            }
            if (!readTimeout &&
               (checkbyte[0] == (byte)ControlChars.SYNCH) &&
               (checkbyte[4] == (byte)TypeChars.FIRMWARE) &&
               (checkbyte[5] == 255) &&
               (checkbyte[6] == (byte)FirmwareCommands.VERSION_QUERY) &&
               NetworkPackets.CheckSumOK(checkbyte))// calc checkinfo
            {
                int byteInfoStart = 7;
                availableCodeBlocks = new CodeBlocksSupported();
                // Six-byte records start at offset 7: id, block flag, build, protocol, major,
                // minor. Example: a 20-byte frame gives records at 7 and 13; at i = 19 the test
                // against 14 fails, leaving byte 19 outside any record. Ids not defined in
                // DeviceIDs are skipped.
                for (int i = byteInfoStart; i <= checkbyte.Length - 6; i += 6)
                {
                    if (Enum.IsDefined(typeof(DeviceIDs), checkbyte[i]))
                    {
                        availableCodeBlocks.AddCodeBlockInfo(checkbyte[i],
                            checkbyte[i + 1] == 1, // blk
                            checkbyte[i + 4],      // major
                            checkbyte[i + 5],      // minor
                            checkbyte[i + 2], //build
                            checkbyte[i + 3] //protocol
                            );
                    }
                }
                reply = checkbyte;
            }
            return reply;
        }
        //============================================================
        //============================================================
        public byte[] ReceiveDeviceQueryResponsePacket()
        {
            // Same read as the version query, but it accepts only a NETWORK, 255, DEVICE_QUERY
            // frame with a good checksum. On success it replaces connectedCodeBlock from fixed
            // offsets (id 11, build 12, protocol 13, major 14, minor 15) and returns the frame;
            // otherwise it returns an empty array and leaves connectedCodeBlock unchanged.
            byte[] reply = new byte[0];
            byte[] checkbyte;
            if (settings.PortType == PortType.USB_PORT)
            {
                checkbyte = new byte[500];
                uint bytesRead = 0;
                uint packetSize = 100;
                bool success = false;
                theWinUsbDevice.ReadViaBulkTransfer(theWinUsbDevice.myDevInfo.bulkInPipe, packetSize, ref checkbyte, ref bytesRead, ref success);
                readTimeout = !success;
            }
            else
            {

                port.ReadTimeout = settings.ReadTimeout;
                readTimeout = false;
                timerRead.Enabled = true;
                int len;
                checkbyte = new byte[len = 2];
                while (port.BytesToRead < len && !readTimeout)
                {
                    Application.DoEvents();
                }
                if (!readTimeout)
                {
                    for (int i = 0; i < len; i++)
                    {
                        checkbyte[i] = (Byte)port.ReadByte();
                    }
                    if (checkbyte[len - 1] > 1)
                    {
                        Array.Resize(ref checkbyte, checkbyte.Length + checkbyte[len - 1] - 1);
                        while (port.BytesToRead < checkbyte[len - 1] - 1 && !readTimeout)
                        {
                            Application.DoEvents();
                        }
                        if (!readTimeout)
                        {
                            for (int i = len; i < (len + checkbyte[len - 1] - 1); i++)
                            {
                                checkbyte[i] = (Byte)port.ReadByte();
                            }
                        }
                    }
                }
                timerRead.Enabled = false;
            }
            if (!readTimeout &&
                (checkbyte[0] == (byte)ControlChars.SYNCH) &&
                (checkbyte[4] == (byte)TypeChars.NETWORK) &&
                (checkbyte[5] == 255) &&
                (checkbyte[6] == (byte)NetworkCommands.DEVICE_QUERY) &&
                NetworkPackets.CheckSumOK(checkbyte))// calc checkinfo
            {
                {
                    int byteInfoStart = 11;
                    int byteToStart = byteInfoStart + 1;// SKIP over model_id
                    connectedCodeBlock = new CodeBlockInfo(checkbyte[byteInfoStart], true,
                        checkbyte[byteToStart+2],      // major
                        checkbyte[byteToStart+3],      // minor
                        checkbyte[byteToStart], //build
                        checkbyte[byteToStart+1]);//protocol
                    reply = checkbyte;
                }
            }
            return reply;
        }
        //============================================================
        public bool GetFileReply(byte lastCommand, out string fileName)
        {
            // Discards frames until one is SYSTEM_HEALTH, 255 and lastCommand with a good
            // checksum, or until a receive times out. The name is UTF-8 text from offset 7 up to
            // byte 1; with byte 1 = 12, bytes 7 to 11 give 5 name bytes. Exceptions are shown to
            // the user and give false.
            fileName = "";
            bool success = false;
            try
            {
                byte[] reply = ReceiveVariableLengthPacket();
                while (reply.Length != 0 &&
                    (reply[4] != (byte)TypeChars.SYSTEM_HEALTH ||
                    reply[5] != 255 ||
                    reply[6] != lastCommand ||
                     !NetworkPackets.CheckSumOK(reply)))
                {
                    reply = ReceiveVariableLengthPacket();
                }
                // The length test ensures every name byte, up to offset reply[1] - 1, lies inside
                // the array.
                if (reply.Length != 0 && NetworkPackets.CheckSumOK(reply) && reply[0] == (byte)ControlChars.SYNCH && reply[4] == (byte)TypeChars.SYSTEM_HEALTH && reply[5] == 255 && reply[6] == lastCommand && reply.Length >= reply[1] + 1)
                {
                    int nameLength = reply[1] - 7;
                    byte[] nameBytes = new byte[nameLength];
                    for (int i = 0; i < nameLength; i++) { nameBytes[i] = reply[i + 7]; }
                    UTF8Encoding encoding = new UTF8Encoding();
                    fileName = encoding.GetString(nameBytes);
                    success = true;
                }
            }
            catch (Exception e)
            {
                LoaderApplication.ShowExceptionMessage(e);
            }
            return success;
        }
        //===FUNCTION TO RECEIVE REPLY PACKET AND RETURN THE ERROR IF ANY======
        public byte GetOpenFileReply()
        {
            // Drops non-matching frames until a SYSTEM_HEALTH, 255, OPEN_FILE_QUERY frame with a
            // good checksum arrives or a receive times out. The result is its status byte at
            // offset 7, or 16 on timeout or any exception.
            byte result = 16;
            try
            {
                byte[] reply = ReceiveVariableLengthPacket();
                while (reply.Length != 0
                        && (reply[4] != (byte)TypeChars.SYSTEM_HEALTH ||
                           reply[5] != 255 ||
                           reply[6] != (byte)SystemHealthCommands.OPEN_FILE_QUERY ||
                           !NetworkPackets.CheckSumOK(reply)))
                {
                    reply = ReceiveVariableLengthPacket();
                }
                if (reply.Length != 0 && NetworkPackets.CheckSumOK(reply) && reply[0] == (byte)ControlChars.SYNCH 
                    && reply[4] == (byte)TypeChars.SYSTEM_HEALTH 
                    && reply[5] == 255 
                    && reply[6] == (byte)SystemHealthCommands.OPEN_FILE_QUERY)
                {
                    result = reply[7];
                }
            }
            catch (Exception ) { }
            return result;
        }
        //===FUNCTION TO RECEIVE REPLY PACKET AND RETURN THE DATA IF ANY======
        public string GetFileReadReply()
        {
            // Uses the same matching as GetOpenFileReply for READ_FILE_QUERY. The payload from
            // offset 7 up to byte 1 is decoded as UTF-8, and any failure returns an empty string.
            string fileData = "";
            try
            {
                byte[] reply = ReceiveVariableLengthPacket();
                while (reply.Length != 0
                        && (reply[4] != (byte)TypeChars.SYSTEM_HEALTH ||
                           reply[5] != 255 ||
                           reply[6] != (byte)SystemHealthCommands.READ_FILE_QUERY ||
                           !NetworkPackets.CheckSumOK(reply)))
                {
                    reply = ReceiveVariableLengthPacket();
                }
                if (reply.Length != 0 && NetworkPackets.CheckSumOK(reply) && reply[0] == (byte)ControlChars.SYNCH
                    && reply[4] == (byte)TypeChars.SYSTEM_HEALTH
                    && reply[5] == 255
                    && reply[6] == (byte)SystemHealthCommands.READ_FILE_QUERY
                    && reply.Length >= reply[1] + 1)
                {
                    int dataLength = reply[1] - 7;
                    byte[] dataBytes = new byte[dataLength];
                    for (int i = 0; i < dataLength; i++) { dataBytes[i] = reply[i + 7]; }
                    UTF8Encoding encoding = new UTF8Encoding();
                    fileData = encoding.GetString(dataBytes);
                }
            }
            catch (Exception ) { }
            return fileData;
        }
        //===FUNCTION TO RECEIVE REPLY PACKET AND RETURN THE ERROR IF ANY======
        public byte GetCloseFileReply()
        {
            // Same as GetOpenFileReply, but for CLOSE_FILE_QUERY; it gives 16 on timeout or any
            // exception.
            byte result = 16;
            try
            {
                byte[] reply = ReceiveVariableLengthPacket();
                while (reply.Length != 0
                        && (reply[4] != (byte)TypeChars.SYSTEM_HEALTH ||
                           reply[5] != 255 ||
                           reply[6] != (byte)SystemHealthCommands.CLOSE_FILE_QUERY ||
                           !NetworkPackets.CheckSumOK(reply)))
                {
                    reply = ReceiveVariableLengthPacket();
                }
                if( reply.Length != 0  && NetworkPackets.CheckSumOK(reply) && reply[0] == (byte)ControlChars.SYNCH
                    && reply[4] == (byte)TypeChars.SYSTEM_HEALTH 
                    && reply[5] == 255 
                    && reply[6] == (byte)SystemHealthCommands.CLOSE_FILE_QUERY)
                {
                    result = reply[7];
                }
            }
            catch (Exception ) { }
            return result;
        }
        //==============================================================================
        public byte GetWriteFileReply()
        {
            // Same as GetOpenFileReply, but for WRITE_FILE_QUERY; it gives 16 on timeout or any
            // exception.
            byte result = 16;
            try
            {
                byte[] reply = ReceiveVariableLengthPacket();
                while (reply.Length != 0
                        && (reply[4] != (byte)TypeChars.SYSTEM_HEALTH ||
                           reply[5] != 255 ||
                           reply[6] != (byte)SystemHealthCommands.WRITE_FILE_QUERY ||
                           !NetworkPackets.CheckSumOK(reply)))
                {
                    reply = ReceiveVariableLengthPacket();
                }
                if (reply.Length != 0 && NetworkPackets.CheckSumOK(reply) && reply[0] == (byte)ControlChars.SYNCH
                    && reply[4] == (byte)TypeChars.SYSTEM_HEALTH
                    && reply[5] == 255
                    && reply[6] == (byte)SystemHealthCommands.WRITE_FILE_QUERY)
                {
                    result = reply[7];
                }
            }
            catch (Exception ) { }
            return result;
        }
        //============================================================
        public byte[] ReceiveGetConfigResponsePacket()
        {
            // Same read as the version query. It returns the frame, unparsed, only if it is
            // MINI_HANDHELD, 255, GET_CONFIG with a good checksum, and otherwise an empty array.
            byte[] reply = new byte[0];
            byte[] checkbyte;
            if (settings.PortType == PortType.USB_PORT)
            {
                checkbyte = new byte[500];
                uint bytesRead = 0;
                uint packetSize = 100;
                bool success = false;
                theWinUsbDevice.ReadViaBulkTransfer(theWinUsbDevice.myDevInfo.bulkInPipe, packetSize, ref checkbyte, ref bytesRead, ref success);
                readTimeout = !success;
            }
            else
            {

                port.ReadTimeout = settings.ReadTimeout;
                readTimeout = false;
                timerRead.Enabled = true;
                int len;
                checkbyte = new byte[len = 2];
                while (port.BytesToRead < len && !readTimeout)
                {
                    Application.DoEvents();
                }
                if (!readTimeout)
                {
                    for (int i = 0; i < len; i++)
                    {
                        checkbyte[i] = (Byte)port.ReadByte();
                    }
                    if (checkbyte[len - 1] > 1)
                    {
                        Array.Resize(ref checkbyte, checkbyte.Length + checkbyte[len - 1] - 1);
                        while (port.BytesToRead < checkbyte[len - 1] - 1 && !readTimeout)
                        {
                            Application.DoEvents();
                        }
                        if (!readTimeout)
                        {
                            for (int i = len; i < (len + checkbyte[len - 1] - 1); i++)
                            {
                                checkbyte[i] = (Byte)port.ReadByte();
                            }
                        }
                    }
                }
                timerRead.Enabled = false;
            }
            if (!readTimeout &&
               (checkbyte[0] == (byte)ControlChars.SYNCH) &&
               (checkbyte[4] == (byte)TypeChars.MINI_HANDHELD) &&
               (checkbyte[5] == 255) &&
               (checkbyte[6] == (byte)MHHCommands.GET_CONFIG) &&
               NetworkPackets.CheckSumOK(checkbyte))// calc checkinfo
            {
                reply = checkbyte;
            }
            return reply;
        }
        //==============================================================================
        public void SendBytes(byte[] sendData)
        {
            this.SendBytes(sendData, sendData.Length);
        }
        /// <summary>
        /// Records a copy in last_send first. USB sends the first length bytes by bulk transfer;
        /// COM writes the whole array with a write timeout of DEFAULT_CONNECTION_WAIT_TIME
        /// milliseconds.
        /// </summary>
        public void SendBytes(byte[] sendData, int length)
        {
            last_send = (byte[])sendData.Clone();
            if (settings.PortType == PortType.USB_PORT)
            {
                theWinUsbDevice.SendViaBulkTransfer(ref sendData, (uint)length);
            }
            else
            {
                port.WriteTimeout = DEFAULT_CONNECTION_WAIT_TIME;
                port.Write(sendData, 0, sendData.Length);
            }
        }
    }
}
