/*
 * Exception carrying the created PDU passed to its constructor.
 */
namespace App.Licensing
{
    using Brecham.Obex.Pdus;
    using System;

    public class ObexPduException : Exception
    {
        // Fields
        private ObexCreatedPdu fRequestPdu;

        // Methods
        public ObexPduException(ObexCreatedPdu responseToThisRequestPdu)
        {
            this.fRequestPdu = responseToThisRequestPdu;
        }
    }
}
