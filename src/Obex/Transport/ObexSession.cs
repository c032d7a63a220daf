/*
 * Runs the server side of an OBEX exchange on a stream. It reads one PDU at a time into a buffer
 * sized by the factory, parses it, has the subclass build a response and writes that back. This
 * repeats until a Disconnect is handled or the stream ends. Any exception ends Run and is stored
 * in fLastException rather than thrown. Close marks the session disposed and closes the stream.
 */
namespace App.Obex.Transport
{
    using App.Obex.Connection;
    using Brecham.Obex.Pdus;
    using System;
    using System.IO;
    using System.Threading;

    public abstract partial class ObexSession
    {
        // Fields
        private Stream fStream;
        private LocalPduFactory fObexPduFactory;
        private bool fIsDisposed;
        private byte[] fReceiveBuffer;
        private int fReceivePduLength;
        private int fReceiveStartTick;
        private int fTimeNow;
        protected ObexOpCode lastReceivedRequestType;
        private bool fIsConnected;
        private Exception fLastException;
        private ManualResetEvent fConnectedEvent;

        protected abstract ObexCreatedPdu CreateResponsePdu(ObexParsedRequestPdu requestPdu);

        // Methods
        public ObexSession(Stream stream, int maxPayloadLength)
        {
            this.fReceiveStartTick = Environment.TickCount;
            this.fTimeNow = Environment.TickCount;
            this.fConnectedEvent = new ManualResetEvent(false);
            this.fStream = stream;
            this.fObexPduFactory = new LocalPduFactory(maxPayloadLength);
            this.fReceiveBuffer = this.ObexPduFactory.GetReceiveBuffer();
        }

        protected ObexPduFactory ObexPduFactory
        {
            get { return this.fObexPduFactory; }
        }

        public void Run()
        {
            try
            {
                do
                {
                    this.fReceivePduLength = 0;
                    // Receive keeps a running count, so the first call reads the 3-byte prefix and
                    // the second reads up to the big-endian total. For example, bytes 0x00 0x10
                    // give 16, so 13 more bytes are read. If the stream ends early, Run returns
                    // quietly.
                    if (!this.Receive(3) || !this.Receive((this.fReceiveBuffer[1] << 8) | this.fReceiveBuffer[2]))
                    {
                        return;
                    }
                    ObexParsedRequestPdu requestPdu = this.ObexPduFactory.ParseRequest(this.fReceiveBuffer, this.fReceivePduLength);
                    // The opcode's index in this table becomes the enum value, so 5 maps to
                    // SetPath and 0x7F to Abort; an unlisted opcode gives -1, which gets
                    // ObexServerSession's default reply.
                    this.lastReceivedRequestType = (ObexOpCode)Array.IndexOf(new int[] { 0, 1, 2, 3, 5, 7, 0x7F }, (int)requestPdu.OpCode);
                    if (this.lastReceivedRequestType == ObexOpCode.Connect)
                    {
                        this.fIsConnected = true;
                        this.fConnectedEvent.Set();
                    }
                    this.CreateResponsePdu(requestPdu).WriteTo(this.fStream);
                }
                while (this.lastReceivedRequestType != ObexOpCode.Disconnect);
            }
            catch (Exception e)
            {
                this.fLastException = e;
            }
        }

        private bool Receive(int length)
        {
            // Reads loop because Stream.Read may return fewer bytes than asked; a read of 0 means
            // the peer has closed.
            while (this.fReceivePduLength < length)
            {
                int count = this.fStream.Read(this.fReceiveBuffer, this.fReceivePduLength, length - this.fReceivePduLength);
                if (count == 0)
                {
                    return false;
                }
                this.fReceivePduLength += count;
            }
            return true;
        }

        public void Close()
        {
            this.fIsDisposed = true;
            this.fStream.Close();
        }

        private delegate void DataReceivedHandler(byte[] buffer, int size);
    }
}
