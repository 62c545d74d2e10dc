/*
 * Blurs a System.Drawing image by encoding it to bytes with ImageConverter, decoding them into an
 * OpenCV Mat, blurring that Mat in place and converting it back to a Bitmap.
 */
using System.Drawing;
using OpenCvSharp;
using OpenCvSharp.Extensions;

namespace ImageProcess
{
    public class ImageUtils
    {
        public static byte[] GetBytesOfImage(Image img)
        {
            ImageConverter imgCon = new ImageConverter();
            return (System.Byte[])imgCon.ConvertTo(img, typeof(System.Byte[]));
        }

        public static Image AddBlur(Image img)
        {
            Mat matImg = Mat.FromImageData(GetBytesOfImage(img), ImreadModes.AnyColor);

            // The kernel is fixed at 11x11 with sigma 3.0, and source and destination are the same
            // Mat.
            Cv2.GaussianBlur(matImg, matImg, new OpenCvSharp.Size(11, 11), 3.0);
            Bitmap result = matImg.ToBitmap();
            matImg.Release();

            return result;
        }
    }
}
