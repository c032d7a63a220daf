namespace App.Explorer
{
    using App.Obex.Transport;
    using System.IO;

    internal partial class ExplorerSession : ObexServerSession
    {
        // Methods
        public ExplorerSession(Stream requestBodyStream, int maxPayloadLength) : base(requestBodyStream, maxPayloadLength)
        {
        }
    }
}
