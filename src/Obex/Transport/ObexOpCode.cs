/*
 * Request kinds as ObexSession numbers them: each value is the position of the wire opcode in its
 * lookup table, not the opcode itself.
 */
namespace App.Obex.Transport
{
	public enum ObexOpCode
	{
		Connect = 0,
		Disconnect = 1,
		Put = 2,
		Get = 3,
		SetPath = 4,
		Session = 5,
		Abort = 6,
		Authenticate = 7,
		Delete = 8,
		ContinueResponse = 0x40,
		SuccessResponse = 0x41,
		ConnectResponse = 0x80,
		DisconnectResponse = 0x81
	}
}
