// Stand-in for OpenCvSharp.Extensions.BitmapConverter (not served for OpenCvSharp4 4.13): the Mat -> Bitmap
// conversion 016 and 066 call, done by encoding the Mat as PNG and reading it back as a Bitmap.
using System.Drawing;
using System.IO;

namespace OpenCvSharp.Extensions
{
    public static class BitmapConverter
    {
        public static Bitmap ToBitmap(this Mat src)
        {
            using (var stream = new MemoryStream(src.ToBytes(".png")))
            using (var decoded = new Bitmap(stream))
            {
                return new Bitmap(decoded);
            }
        }
    }
}
