/*
 * Derives a number from the bytes that a kernel I/O control call returns; the licensing code uses
 * it as this device's code.
 */
namespace App.Licensing
{
	using System;
	using System.Runtime.InteropServices;

	#pragma warning disable 1591
	#pragma warning restore 1591

    internal class DeviceIoNative
    {
        private const int ShortBufferLength = 50;
        private const int LongBufferLength = 122;

        [DllImport("coredll.dll", EntryPoint = "KernelIoControl", SetLastError=true)]
        private static extern bool KernelIoControl(int code, IntPtr input, int inputSize, byte[] output, int outputSize, ref int outputCount);

        public DeviceIoNative()
        {
        }

        public int GetDeviceCode()
        {
            // A 50-byte buffer is tried first; if the call fails, it is retried with 122 bytes and
            // the retry's count is used as returned.
            byte[] id = new byte[ShortBufferLength];
            int count = 0;
            if (!KernelIoControl(IOCTL_HAL_GET_BT_PARAMS_CACH, IntPtr.Zero, 0, id, id.Length, ref count))
            {
                id = new byte[LongBufferLength];
                KernelIoControl(IOCTL_HAL_GET_BT_PARAMS_CACH, IntPtr.Zero, 0, id, id.Length, ref count);
            }
            int code = 0;
            // Bytes from index 20 up to the returned count are folded as code*31+byte: with count
            // 22 and bytes 1 and 2, this gives 1 and then 33.
            for (int i = 20; i < count; i++)
            {
                code = (code * 31) + id[i];
            }
            // Masking clears the sign bit, so an overflowed fold still returns a non-negative
            // value.
            return code & 0x7FFFFFFF;
        }

        // Fields
        private static int METHOD_BUFFERED = 0;
        private static int FILE_ANY_ACCESS = 0;
        private static int FILE_DEVICE_HAL = 0x101;
        private static int IOCTL_HAL_GET_BT_PARAMS_CACH = ((FILE_DEVICE_HAL << 0x10) | (FILE_ANY_ACCESS << 14) | 0x54 | METHOD_BUFFERED);
    }
}
