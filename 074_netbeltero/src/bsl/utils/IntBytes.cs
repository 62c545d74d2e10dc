/*
 * Overlays an int on its four bytes so a value can be split into bytes or rebuilt from a buffer;
 * Byte0 sits at the lowest address.
 */
using System.Runtime.InteropServices;

namespace net.beltero.bsl.utils
{
	[StructLayout(LayoutKind.Explicit)]
	public struct IntBytes
	{
		[FieldOffset(0)]
		public int Integer;
		[FieldOffset(0)]
		public byte Byte0;
		[FieldOffset(1)]
		public byte Byte1;
		[FieldOffset(2)]
		public byte Byte2;
		[FieldOffset(3)]
		public byte Byte3;

		public IntBytes(int value)
		{
			Byte0 = Byte1 = Byte2 = Byte3 = 0;
			Integer = value;
		}

		/// <summary>
		/// Reads values[start] through values[start + 3], so four bytes must remain from start.
		/// </summary>
		public IntBytes(byte[] values, int start)
		{
			Integer = 0;
			Byte0 = values[start];
			Byte1 = values[start + 1];
			Byte2 = values[start + 2];
			Byte3 = values[start + 3];
		}

		public byte[] GetBytes()
		{
			return new byte[] { Byte0, Byte1, Byte2, Byte3 };
		}
	}
}
