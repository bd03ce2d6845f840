/*
 * Base class for protocols that talk over a serial connection. A derived class passes a connection
 * that is already connected to the protected constructor and then uses it through Connection.
 */
namespace IxreNo
{
    internal class SerialProtocol
    {
        private SerialPortConnection connection;

        // disable default construction
        private SerialProtocol()
        { }

        protected SerialProtocol(SerialPortConnection connection)
        {
            // a 'connected' serial connection is required
            if ((connection == null) || (connection.IsConnected == false))
            {
                throw new SerialPortConnection.SerialPortConnectionException("Connection not 'connected'");
            }

            this.connection = connection;
        }

        protected SerialPortConnection Connection
        {
            get { return connection; }
        }
    }
}
