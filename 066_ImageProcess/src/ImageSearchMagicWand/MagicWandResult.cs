/*
 * Wraps the bounding rectangle of a filled region and reports its area.
 */
using System.Drawing;

namespace ImageSearchMagicWand
{
    public class MagicWandResult
    {
        public Rectangle rectangle;

        /// <summary>
        /// Width times height, so a 20x10 rectangle gives 200.
        /// </summary>
        public long areaSize => rectangle.Width * rectangle.Height;

        public MagicWandResult()
        {
            rectangle = new Rectangle();
        }

        public MagicWandResult(Rectangle rect)
        {
            rectangle = rect;
        }

    }
}
