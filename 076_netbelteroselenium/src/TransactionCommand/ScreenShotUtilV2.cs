using System.Drawing;

namespace net.beltero.selenium.TransactionCommand
{
    public static class ScreenShotUtilV2
    {
        /// <summary>The search area given relative to the window, on the screen.</summary>
        public static Rectangle GetImageSearchRect(Point basePos, Rectangle relative)
        {
            return new Rectangle(basePos.X + relative.X, basePos.Y + relative.Y, relative.Width, relative.Height);
        }

        /// <summary>A copy of the image with a red frame around rect.</summary>
        public static Bitmap DrawRectangle(Bitmap image, Rectangle rect)
        {
            Bitmap copy = new Bitmap(image);
            using (Graphics g = Graphics.FromImage(copy))
            using (Pen pen = new Pen(Color.Red, 2))
                g.DrawRectangle(pen, rect);
            return copy;
        }

        /// <summary>The text area given relative to the found image, cut out of the screen image; null when outside it.</summary>
        public static Bitmap GetTextAreaImage(Bitmap image, int matchX, int matchY, Rectangle ocrRelative)
        {
            Rectangle area = new Rectangle(matchX + ocrRelative.X, matchY + ocrRelative.Y, ocrRelative.Width, ocrRelative.Height);
            if (area.Width <= 0 || area.Height <= 0 || !new Rectangle(Point.Empty, image.Size).Contains(area))
                return null;
            return image.Clone(area, image.PixelFormat);
        }
    }
}
