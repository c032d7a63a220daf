// Own small replacement for the Brecham.Obex library, which no registry serves:
// only the members this project calls, reading and writing OBEX 1.0 packets.
namespace Brecham.Obex
{
    using System.Collections.Generic;

    public class ObexHeaderCollection : Dictionary<byte, object>
    {
        public string Name
        {
            get { object name; return this.TryGetValue(0x01, out name) ? (string)name : null; }
        }
    }
}

namespace Brecham.Obex.Pdus
{
    using System.IO;
    using System.Text;

    public class ObexCreatedPdu
    {
        public byte Code;
        public byte[] ConnectParameters = new byte[0];

        public ObexCreatedPdu(byte code)
        {
            this.Code = code;
        }

        public void WriteTo(Stream stream)
        {
            int length = 3 + this.ConnectParameters.Length;
            byte[] pdu = new byte[length];
            pdu[0] = this.Code;
            pdu[1] = (byte)(length >> 8);
            pdu[2] = (byte)length;
            this.ConnectParameters.CopyTo(pdu, 3);
            stream.Write(pdu, 0, length);
        }
    }

    public class ObexParsedRequestPdu
    {
        public byte OpCode;
        public bool IsFinal;
        public ObexHeaderCollection Headers = new ObexHeaderCollection();
        public byte[] Body;
    }

    public class ObexPduFactory
    {
        private int fMaxPayloadLength;

        public ObexPduFactory(int maxPayloadLength)
        {
            this.fMaxPayloadLength = maxPayloadLength;
        }

        public byte[] GetReceiveBuffer()
        {
            return new byte[this.fMaxPayloadLength];
        }

        public ObexCreatedPdu CreateResponse(byte code)
        {
            return new ObexCreatedPdu(code);
        }

        public ObexCreatedPdu CreateConnectResponse()
        {
            ObexCreatedPdu pdu = new ObexCreatedPdu(0xA0);
            pdu.ConnectParameters = new byte[] { 0x10, 0, (byte)(this.fMaxPayloadLength >> 8), (byte)this.fMaxPayloadLength };
            return pdu;
        }

        // Headers by the kind in the id's top bits: Unicode text, bytes (both with a 2-byte length), one byte, four bytes.
        public ObexParsedRequestPdu ParseRequest(byte[] buffer, int length)
        {
            ObexParsedRequestPdu pdu = new ObexParsedRequestPdu();
            pdu.OpCode = (byte)(buffer[0] & 0x7F);
            pdu.IsFinal = buffer[0] >= 0x80;
            // Connect carries version, flags and maximum packet length, SetPath flags and constants before its headers.
            int i = (buffer[0] == 0x80) ? 7 : ((buffer[0] == 0x85) ? 5 : 3);
            MemoryStream body = new MemoryStream();
            while (i < length)
            {
                byte id = buffer[i];
                int size = (id >= 0xC0) ? 5 : ((id >= 0x80) ? 2 : ((buffer[i + 1] << 8) | buffer[i + 2]));
                if (size < 2 || i + size > length)
                {
                    throw new InvalidDataException();
                }
                if (id == 0x48 || id == 0x49)
                {
                    body.Write(buffer, i + 3, size - 3);
                }
                else if (id < 0x40)
                {
                    pdu.Headers[id] = Encoding.BigEndianUnicode.GetString(buffer, i + 3, size - 3).TrimEnd('\0');
                }
                i += size;
            }
            pdu.Body = body.ToArray();
            return pdu;
        }
    }
}
