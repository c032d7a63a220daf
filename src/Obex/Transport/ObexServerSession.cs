/*
 * Turns request PDUs into responses for a receiving server and joins a Put that spans several
 * packets. The first Put packet starts new header and body buffers, and later packets append to
 * them. On the final packet, the subclass's OpenResponseStream picks the destination and may
 * replace the response. Disconnect and Abort drop a partial transfer.
 */
namespace App.Obex.Transport
{
    using Brecham.Obex;
    using Brecham.Obex.Pdus;
    using System.Collections.Generic;
    using System.IO;

    public abstract class ObexServerSession : ObexSession
    {
        // Fields
        private bool fMustSpecifyBodyLength;
        private Stream fRequestBodyStream;
        private ObexHeaderCollection fAllHeaders;
        private MemoryStream fTheRestBodyBuffer = null;
        private byte[] fFirstPartOfBody = new byte[0];

        protected abstract Stream OpenResponseStream(ObexHeaderCollection headers, ref ObexCreatedPdu responsePdu);

        public ObexServerSession(Stream stream, int maxPayloadLength) : base(stream, maxPayloadLength)
        {
        }

        protected override ObexCreatedPdu CreateResponsePdu(ObexParsedRequestPdu requestPdu)
        {
            switch (this.lastReceivedRequestType)
            {
                case ObexOpCode.Connect:
                    return this.ObexPduFactory.CreateConnectResponse();
                case ObexOpCode.Put:
                    // A null buffer means no Put is in progress; it is reset after each final
                    // packet, Disconnect or Abort, so the next Put starts over.
                    if (this.fTheRestBodyBuffer == null)
                    {
                        this.fAllHeaders = new ObexHeaderCollection();
                        // The first packet's body is kept by reference and written ahead of the
                        // buffered rest.
                        this.fFirstPartOfBody = requestPdu.Body;
                        this.fTheRestBodyBuffer = new MemoryStream();
                    }
                    else
                    {
                        this.fTheRestBodyBuffer.Write(requestPdu.Body, 0, requestPdu.Body.Length);
                    }
                    foreach (KeyValuePair<byte, object> header in requestPdu.Headers)
                    {
                        // A later packet's header with the same id overwrites the earlier value,
                        // so the last one seen wins.
                        this.fAllHeaders[header.Key] = header.Value;
                    }
                    if (!requestPdu.IsFinal)
                    {
                        // Non-final packets get 0x90 so the peer sends the next one; nothing is
                        // written yet.
                        return this.ObexPduFactory.CreateResponse(0x90);
                    }
                    ObexCreatedPdu responsePdu = this.ObexPduFactory.CreateResponse(0xA0);
                    // The subclass receives all the merged headers and may swap in its own
                    // response. When it returns null nothing is written, but the buffer is still
                    // cleared.
                    this.fRequestBodyStream = this.OpenResponseStream(this.fAllHeaders, ref responsePdu);
                    if (this.fRequestBodyStream != null)
                    {
                        this.fRequestBodyStream.Write(this.fFirstPartOfBody, 0, this.fFirstPartOfBody.Length);
                        this.fTheRestBodyBuffer.WriteTo(this.fRequestBodyStream);
                        this.fRequestBodyStream.Close();
                    }
                    this.fTheRestBodyBuffer = null;
                    return responsePdu;
                case ObexOpCode.Disconnect:
                case ObexOpCode.Abort:
                    this.fTheRestBodyBuffer = null;
                    return this.ObexPduFactory.CreateResponse(0xA0);
                default:
                    // Get, SetPath, Session and unmapped opcodes all get 0xD1.
                    return this.ObexPduFactory.CreateResponse(0xD1);
            }
        }
    }
}
