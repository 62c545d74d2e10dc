/*
 * Overlays two bytes on the lowest addresses of an Int32 field, so a value can be split into two
 * bytes or rebuilt from them in machine byte order.
 */
using System;
using System.Runtime.InteropServices;

namespace net.beltero.bsl.utils
{    
    [StructLayout(LayoutKind.Explicit)]
    public struct ShortBytes
    {
        [FieldOffset(0)]
        public Int32 Short;
        [FieldOffset(0)]
        public byte Byte0;
        [FieldOffset(1)]
        public byte Byte1;

        public ShortBytes(Int32 value)
        {
            this.Byte0 = this.Byte1 = 0;
            this.Short = value;

        }

        /// <summary>
        /// Clearing Short first zeroes its two upper bytes, which the two byte writes below leave
        /// untouched.
        /// </summary>
        public ShortBytes(Byte[] values, int start)
        {
            this.Short = 0;

            this.Byte0 = values[start];
            this.Byte1 = values[start + 1];
        }

        public Byte[] GetBytes()
        {
            return new Byte[] { Byte0, Byte1 };
        }
    }
}
