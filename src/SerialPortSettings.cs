/*
 * Holds the settings for one serial link: port name, baud rate, 8 data bits, one stop bit, no
 * parity and a 1000 ms read timeout, plus a port type and an optional device GUID. The port name
 * starts from the application setting CommPort, and Save writes it back and persists it.
 */
using System;
using System.IO.Ports;

namespace IxreNo
{
    internal class SerialPortSettings
    {
        public SerialPortSettings()
        {
            PortType = PortType.COM_PORT;

            portName = Properties.Settings.Default.CommPort;
        }

        /// <summary>
        /// Sets no PortType, so it keeps its default enum value, as in the constructor below.
        /// </summary>
        public SerialPortSettings(string portName)
        {
            this.portName = portName;
        }

        public SerialPortSettings(string portName, DeviceBaudRates baudRate)
        {
            this.portName = portName;
            this.baudRate = baudRate;
        }

        public SerialPortSettings(Guid guid)
        {
            PortType = PortType.USB_PORT;

            portName = Properties.Settings.Default.CommPort;

            deviceGUID = guid;
        }

        public enum DeviceBaudRates
        {
            /// <summary>
            /// Each value is the baud rate itself in bits per second, so a cast to int gives the
            /// rate.
            /// </summary>
            REGULAR_DEVICE = 9600,
            DIGIT_DEVICE = 115200
        }

        private PortType portType;

        private Guid deviceGUID;

        /// <summary>
        /// Field initializers run before every constructor body, so each instance starts with the
        /// stored CommPort and 115200 baud unless a constructor replaces them.
        /// </summary>
        public string portName = Properties.Settings.Default.CommPort;

        public DeviceBaudRates baudRate = DeviceBaudRates.DIGIT_DEVICE;

        public int dataBits = 8;

        public StopBits stopBits = StopBits.One;

        public Parity parity = Parity.None;

        private int readTimeout = 1000;

        public PortType PortType
        {
            get { return portType; }
            set { portType = value; }
        }

        public Guid DeviceGUID
        {
            get { return deviceGUID; }
            set { deviceGUID = value; }
        }

        public int ReadTimeout
        {
            get { return readTimeout; }
        }

        /// <summary>
        /// Only the port name is persisted; baud rate, port type and GUID are lost.
        /// </summary>
        public void Save()
        {
            Properties.Settings.Default.CommPort = portName;

            Properties.Settings.Default.Save();
        }
    }
}
