/*
 * PDU factory subclass that only passes the maximum payload length to its base.
 */
namespace App.Obex.Connection
{

    internal class LocalPduFactory : Brecham.Obex.Pdus.ObexPduFactory
    {
        // Methods
        public LocalPduFactory(int maxPayloadLength) : base(maxPayloadLength)
        {
        }
    }
}
