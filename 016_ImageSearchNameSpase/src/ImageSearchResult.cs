/*
 * Holds one template-match outcome: its top-left position and size in base-image coordinates, the
 * best score, and an optional marked bitmap that Dispose releases.
 */
using System;
using System.Drawing;

namespace ImageSearchNameSpase
{
    public class ImageSearchResult : IDisposable
    {
        public int x;
        public int y;

        public int width;
        public int height;

        public Bitmap resultImage;

        public double matchingRatio;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The finalizer passes false, so only an explicit Dispose releases resultImage.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                resultImage?.Dispose();
            }
        }

        ~ImageSearchResult()
        {
            Dispose(false);
        }
    }
}
