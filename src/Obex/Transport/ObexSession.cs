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
        private ObexOpCode lastReceivedRequestType;
        private bool fIsConnected;
        private Exception fLastException;
        private ManualResetEvent fConnectedEvent;

        protected abstract ObexCreatedPdu CreateResponsePdu(ObexParsedRequestPdu requestPdu);

        // Methods
        public ObexSession(Stream stream, int maxPayloadLength)
        {
            // Both tick values start equal, so the elapsed time is zero at construction.
            // Environment.TickCount wraps, so compare differences, not absolute values.
            this.fReceiveStartTick = Environment.TickCount;
            this.fTimeNow = Environment.TickCount;
            // The event starts unsignaled.
            this.fConnectedEvent = new ManualResetEvent(false);
            this.fStream = stream;
            this.fObexPduFactory = new LocalPduFactory(maxPayloadLength);
            // This must follow the factory's creation, since the buffer is taken from it.
            this.fReceiveBuffer = this.ObexPduFactory.GetReceiveBuffer();
        }

        private delegate void DataReceivedHandler(byte[] buffer, int size);
    }
}
