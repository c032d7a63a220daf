/*
 * Exception that BluetoothConnection.Listen raises, carrying the text of the socket error.
 */
namespace App.Bluetooth
{
    using System;

    public class BluetoothException : Exception
    {
        // Methods
        public BluetoothException()
        {
        }

        public BluetoothException(string msg) : base(msg)
        {
        }

    }
}
