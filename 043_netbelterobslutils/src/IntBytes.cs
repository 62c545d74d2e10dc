/*
 * Overlays a 32-bit integer and four single bytes on the same memory, so writing either side
 * changes the other. It converts between an Int32 and bytes in machine byte order: on a
 * little-endian machine Byte0 is the least significant byte.
 */
using System;
using System.Runtime.InteropServices;

namespace net.beltero.bsl.utils
{
    [StructLayout(LayoutKind.Explicit)]
    public struct IntBytes
    {
        [FieldOffset(0)]
        public Int32 Integer;
        [FieldOffset(0)]
        public byte Byte0;
        [FieldOffset(1)]
        public byte Byte1;
        [FieldOffset(2)]
        public byte Byte2;
        [FieldOffset(3)]
        public byte Byte3;
        public IntBytes(Int32 value)
        {
            this.Byte0 = this.Byte1 = this.Byte2 = this.Byte3 = 0;
            this.Integer = value;

        }

        /// <summary>
        /// Reads four bytes from values beginning at start, so start + 3 must be inside the array.
        /// </summary>
        public IntBytes(Byte[] values, int start)
        {
            this.Integer = 0;

            this.Byte0 = values[start];
            this.Byte1 = values[start + 1];
            this.Byte2 = values[start + 2];
            this.Byte3 = values[start + 3];
        }

        public Byte[] GetBytes()
        {
            return new Byte[] { Byte0, Byte1, Byte2, Byte3 };
        }
    }
}
