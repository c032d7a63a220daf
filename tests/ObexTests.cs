/*
 * Runs BluetoothConnection.Serve on one end of a loopback TCP connection and plays OBEX requests
 * into the other, comparing every response's bytes as hex and the files left in the AppPaths
 * receive folder. Pdu builds both packets and headers, since both are an id byte, a two-byte
 * big-endian length and the data. Exchange sends one request and reads its whole response before
 * sending the next, so Serve must answer each in turn and return after the last.
 */
using App.Bluetooth;
using App.Obex.Connection;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

public class ObexTests
{
    static byte[] Pdu(int code, params byte[][] parts)
    {
        byte[] rest = parts.SelectMany(p => p).ToArray();
        // The length counts its own three header bytes, so Pdu(0x81) gives 81-00-03.
        return new byte[] { (byte)code, (byte)((rest.Length + 3) >> 8), (byte)(rest.Length + 3) }.Concat(rest).ToArray();
    }

    /// <summary>
    /// Name text is UTF-16 big-endian with a closing null, which the parser trims off.
    /// </summary>
    static byte[] Name(string name) => Pdu(0x01, Encoding.BigEndianUnicode.GetBytes(name + "\0"));
    static byte[] Body(int id, string text) => Pdu(id, Encoding.ASCII.GetBytes(text));

    // Sends the requests to BluetoothConnection.Serve over loopback TCP; returns the response bytes.
    static string Exchange(params byte[][] requests)
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        TcpClient client = new TcpClient();
        client.Connect((IPEndPoint)listener.LocalEndpoint);
        Socket sender = listener.AcceptSocket();
        // Port 0 lets the system pick a free port, and the listener is stopped once its single
        // connection is accepted.
        listener.Stop();
        Task server = Task.Run(() => new BluetoothConnection().Serve(sender));
        BinaryReader reader = new BinaryReader(client.GetStream());
        string responses = "";
        foreach (byte[] request in requests)
        {
            client.GetStream().Write(request, 0, request.Length);
            byte[] head = reader.ReadBytes(3);
            // The rest of the packet is its length minus the three bytes already read, so A0-00-07
            // reads four more.
            responses += BitConverter.ToString(head.Concat(reader.ReadBytes((head[1] << 8) + head[2] - 3)).ToArray()) + " ";
        }
        Assert.True(server.Wait(5000));
        client.Close();
        return responses;
    }

    string dir = new AppPaths().ReceiveFolder;

    [Fact]
    public void ReceivesFilesSentInPackets()
    {
        // OBEX codes: 90 is Continue for a non-final Put, A0 is Success; the connect response
        // carries version 1.0, flags, and the server's maximum packet length 0x2000.
        Assert.Equal("A0-00-07-10-00-20-00 90-00-03 A0-00-03 A0-00-03 A0-00-03 ", Exchange(
            new byte[] { 0x80, 0, 7, 0x10, 0, 0x20, 0 },
            Pdu(0x02, Name("a.txt"), Body(0x48, "Hel")),
            Pdu(0x82, Body(0x49, "lo")),
            Pdu(0x82, Name("b.txt"), Body(0x49, "second")),
            Pdu(0x81)));
        // The first file is joined from its two body packets, "Hel" and "lo".
        Assert.Equal("Hello", File.ReadAllText(this.dir + "a.txt"));
        Assert.Equal("second", File.ReadAllText(this.dir + "b.txt"));
    }

    [Fact]
    public void AnswersErrorsAndDropsAnAbortedPut()
    {
        // A Put with no name gets C0 (Bad Request), SetPath gets D1 (Not Implemented), and Abort
        // (FF) gets A0.
        Assert.Equal("C0-00-03 D1-00-03 90-00-03 A0-00-03 A0-00-03 A0-00-03 ", Exchange(
            Pdu(0x82, Body(0x49, "no name")),
            Pdu(0x83, Name("a.txt")),
            Pdu(0x02, Name("c.txt"), Body(0x48, "lost")),
            Pdu(0xFF),
            Pdu(0x82, Name("d.txt"), Body(0x49, "kept")),
            Pdu(0x81)));
        // The aborted Put leaves no file behind.
        Assert.False(File.Exists(this.dir + "c.txt"));
        Assert.Equal("kept", File.ReadAllText(this.dir + "d.txt"));
    }
}
