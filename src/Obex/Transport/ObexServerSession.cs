namespace App.Obex.Transport
{
    using Brecham.Obex;
    using Brecham.Obex.Pdus;
    using System.IO;

    public abstract class ObexServerSession : ObexSession
    {
        // Fields
        private bool fMustSpecifyBodyLength;
        private Stream fRequestBodyStream;
        private ObexHeaderCollection fAllHeaders;
        private MemoryStream fTheRestBodyBuffer = null;
        /// <summary>
        /// This is empty rather than null, so its length can be read without a null test.
        /// </summary>
        private byte[] fFirstPartOfBody = new byte[0];

        protected abstract Stream OpenResponseStream(ObexHeaderCollection headers, ref ObexCreatedPdu responsePdu);

        /// <summary>
        /// The stream given here becomes the base session's stream.
        /// </summary>
        public ObexServerSession(Stream requestBodyStream, int maxPayloadLength) : base(requestBodyStream, maxPayloadLength)
        {
        }
    }
}
