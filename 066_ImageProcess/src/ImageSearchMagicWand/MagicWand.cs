/*
 * Keeps a screenshot as an OpenCV Mat and, for a clicked point, flood-fills three separate copies
 * of it from that point with zero colour tolerance, returning the bounding rectangle of each
 * filled region. One of the setScreenshot overloads must run before search, or search throws.
 */
using OpenCvSharp;
using System;
using System.Drawing;

namespace ImageSearchMagicWand
{
    /*
        C++ 소스를 https://www.backyardbrains.com/tutorials/magic_wand_opencv 로 찾아냄.
    */
    public class MagicWand
    {
        private Mat image = null;

        /// <summary>
        /// Each fill gets its own clone because FloodFill paints its target in place, which keeps
        /// image unchanged and the three fills independent.
        /// </summary>
        private MagicWandResult[] getSearchedRect(System.Drawing.Point clickPoint, Mat screenshot)
        {
            Rect rect;

            OpenCvSharp.Point seedPoint = new OpenCvSharp.Point(clickPoint.X, clickPoint.Y);
            Mat clonedImg1 = screenshot.Clone();
            Mat clonedImg2 = screenshot.Clone();
            Mat clonedImg3 = screenshot.Clone();

            // FixedRange compares pixels with the seed, while Link4 and Link8 use 4- and
            // 8-connectivity; the results are returned in the order fixedRange, link4, link8.
            Cv2.FloodFill(clonedImg3, seedPoint, Scalar.FromRgb(255, 0, 0), out rect, Scalar.All(0), Scalar.All(0), FloodFillFlags.FixedRange);
            MagicWandResult fixedRange = new MagicWandResult(new Rectangle(rect.X, rect.Y, rect.Width, rect.Height));

            Cv2.FloodFill(clonedImg1, seedPoint, Scalar.FromRgb(255, 0, 0), out rect, Scalar.All(0), Scalar.All(0), FloodFillFlags.Link4);
            MagicWandResult link4 = new MagicWandResult(new Rectangle(rect.X, rect.Y, rect.Width, rect.Height));

            Cv2.FloodFill(clonedImg2, seedPoint, Scalar.FromRgb(255, 0, 0), out rect, Scalar.All(0), Scalar.All(0), FloodFillFlags.Link8);
            MagicWandResult link8 = new MagicWandResult(new Rectangle(rect.X, rect.Y, rect.Width, rect.Height));

            clonedImg1.Release();
            clonedImg2.Release();
            clonedImg3.Release();

            return new MagicWandResult[] { fixedRange, link4, link8 };
        }

        public MagicWandResult[] search(System.Drawing.Point seedPoint)
        {
            // The object cast makes this a plain reference check.
            if ((object)image == null)
            {
                throw new Exception("screenshot is null");
            }

            return getSearchedRect(seedPoint, image);
        }

        public void setScreenshot(string screenshotPath)
        {
            image = new Mat(screenshotPath, ImreadModes.Color);
        }

        public void setScreenshot(System.Drawing.Bitmap screenshot)
        {
            image = Mat.FromImageData(ImageProcess.ImageUtils.GetBytesOfImage(screenshot), ImreadModes.AnyColor);
        }
    }
}
