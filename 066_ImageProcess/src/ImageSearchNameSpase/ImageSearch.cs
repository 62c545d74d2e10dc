/*
 * Holds the result of an image match: the matched rectangle, a result bitmap, a matching ratio and
 * a log.
 */
using System.Text;
using System.Drawing;

namespace ImageSearchNameSpase
{
    public class ImageSearch
    {
        
    }

    public class ImageSearchResult
    {
        public int x = 0;
        public int y = 0;
        public int width = 0;
        public int height = 0;

        public Bitmap resultImage;
        public double matchingRatio = 0.0;

        public StringBuilder Log;
    }

}
