/*
 * Server session that saves each completed Put as a file in the current receive folder, named by
 * its Name header.
 */
namespace App.Explorer
{
    using App.Bluetooth;
    using App.Obex.Transport;
    using Brecham.Obex;
    using Brecham.Obex.Pdus;
    using System.IO;

    internal partial class ExplorerSession : ObexServerSession
    {
        // Methods
        public ExplorerSession(Stream stream, int maxPayloadLength) : base(stream, maxPayloadLength)
        {
        }

        protected override Stream OpenResponseStream(ObexHeaderCollection headers, ref ObexCreatedPdu responsePdu)
        {
            // Without a name there is nowhere to write, so the response becomes 0xC0 and null
            // tells the caller to skip writing.
            if (headers.Name == null)
            {
                responsePdu = this.ObexPduFactory.CreateResponse(0xC0);
                return null;
            }
            return File.Create(new AppPaths().ReceiveFolder + @"\" + headers.Name);
        }
    }
}
