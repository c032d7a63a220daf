namespace App.Obex.Connection
{
    using App.Obex.Transport;
    using System.Net.Sockets;

    public class BluetoothConnection
    {
        // Fields
        public const ProtocolFamily ProtocolFamilyBluetooth = ((ProtocolFamily)0x20);
        /// <summary>
        /// The constructor sets neither field, so both are null until assigned.
        /// </summary>
        private ObexSession session;
        private NetworkStream networkStream;

        public BluetoothConnection()
        {
        }
    }
}
