/*
 * Accepts one Bluetooth peer at a time on the OBEX Object Push service and runs an ExplorerSession
 * over it. Listen opens a listening socket, accepts one client, closes the listener and then
 * serves synchronously until the session ends. Socket errors surface as BluetoothException. Close
 * closes the current session's stream; MainForm calls it on exit.
 */
namespace App.Obex.Connection
{
    using App.Bluetooth;
    using App.Explorer;
    using App.Obex.Transport;
    using System;
    using System.Net;
    using System.Net.Sockets;

    public class BluetoothConnection
    {
        // Fields
        public const ProtocolFamily ProtocolFamilyBluetooth = ((ProtocolFamily)0x20);
        private ObexSession session;
        private NetworkStream networkStream;

        public BluetoothConnection()
        {
        }

        public void Listen()
        {
            try
            {
                Socket listener = new Socket((AddressFamily)ProtocolFamilyBluetooth, SocketType.Stream, (ProtocolType)3);
                listener.Bind(new ObexPushEndPoint());
                // Backlog is 1, and the listener closes right after Accept, so no other peer can
                // connect until the next Listen.
                listener.Listen(1);
                Socket sender = listener.Accept();
                listener.Close();
                this.Serve(sender);
            }
            catch (SocketException e)
            {
                throw new BluetoothException(e.Message);
            }
        }

        public void Serve(Socket socket)
        {
            // The stream owns the socket, so closing the session's stream also closes the socket.
            this.networkStream = new NetworkStream(socket, true);
            this.session = new ExplorerSession(this.networkStream, 0x2000);
            this.session.Run();
            this.Close();
        }

        public void Close()
        {
            if (this.session != null)
            {
                this.session.Close();
            }
        }

        // SOCKADDR_BTH: family, device address 0 (this device), the OBEX Object Push service class, any RFCOMM port.
        private class ObexPushEndPoint : EndPoint
        {
            public override AddressFamily AddressFamily
            {
                get { return (AddressFamily)ProtocolFamilyBluetooth; }
            }

            public override SocketAddress Serialize()
            {
                // A 30-byte address; bytes 10 to 25 take the service GUID's 16 bytes in
                // ToByteArray order, where the first three fields are little-endian, and all other
                // bytes stay zero.
                SocketAddress address = new SocketAddress(this.AddressFamily, 30);
                byte[] service = new Guid("00001105-0000-1000-8000-00805F9B34FB").ToByteArray();
                for (int i = 0; i < 16; i++)
                {
                    address[10 + i] = service[i];
                }
                return address;
            }

            public override EndPoint Create(SocketAddress address)
            {
                return this;
            }
        }
    }
}
