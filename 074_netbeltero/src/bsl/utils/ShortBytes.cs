/*
 * Overlays an int field with its two lowest-addressed bytes; only those two go through the buffer
 * constructor and GetBytes.
 */
using System.Runtime.InteropServices;

namespace net.beltero.bsl.utils
{
	[StructLayout(LayoutKind.Explicit)]
	public struct ShortBytes
	{
		[FieldOffset(0)]
		public int Short;
		[FieldOffset(0)]
		public byte Byte0;
		[FieldOffset(1)]
		public byte Byte1;

		public ShortBytes(int value)
		{
			Byte0 = Byte1 = 0;
			Short = value;
		}

		public ShortBytes(byte[] values, int start)
		{
			Short = 0;
			Byte0 = values[start];
			Byte1 = values[start + 1];
		}

		public byte[] GetBytes()
		{
			return new byte[] { Byte0, Byte1 };
		}
	}
}
