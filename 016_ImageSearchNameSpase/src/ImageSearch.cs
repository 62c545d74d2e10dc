/*
 * Finds where a template bitmap best matches inside a rectangular region of a larger bitmap, using
 * OpenCV normalized correlation-coefficient template matching. SearchMatchedLocationFromBaseImage
 * checks the template against the region and crops the region out with CropImage. It then encodes
 * both bitmaps to bytes with GetBytesOfImage, decodes them into Mats and hands them to
 * MyMatchImage. MyMatchImage scores every template position, takes the highest score and maps its
 * location back into base-image coordinates.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using net.beltero.bsl.utils;
using OpenCvSharp;
using OpenCvSharp.Extensions;

namespace ImageSearchNameSpase
{
    public class NullImageException : Exception
    {
        public NullImageException(string msg) : base(msg)
        {
        }
    }

    public class ImageSearch
    {
        public ImageSearchResult SearchMatchedLocationFromBaseImage(Bitmap baseImage,
            Rectangle searchLocationOfBaseImage, Bitmap searchImage, double leastCorrelationCoefficient = 0.5)
        {
            try
            {
                if (searchImage.PixelFormat == PixelFormat.Undefined)
                {
                    throw new NullImageException("searchImage PixelFormat is Undefined");
                }

                // MatchTemplate needs the template to fit inside the searched region, so a smaller
                // region gives the caller null instead of a result.
                if (searchLocationOfBaseImage.Width < searchImage.Width ||
                    searchLocationOfBaseImage.Height < searchImage.Height)
                {
                    return null;
                }
            }
            catch (ArgumentException)
            {
                // An ArgumentException from reading the bitmaps' properties is only logged, and
                // execution falls through to the cropping and matching below.
                Logger.Error("ImageSearch return null!!!  searchLocationOfBaseImage : {0},searchImage : {1} ",
                    false, searchImage == null);
            }

            using (var croppedBaseImage = CropImage(baseImage, searchLocationOfBaseImage))
            using (var mmBaseImage = Mat.FromImageData(GetBytesOfImage(croppedBaseImage), ImreadModes.AnyColor))
            using (var mmSearchImage = Mat.FromImageData(GetBytesOfImage(searchImage), ImreadModes.AnyColor))
            {
                return MyMatchImage(mmBaseImage, mmSearchImage, searchLocationOfBaseImage,
                    leastCorrelationCoefficient);
            }
        }

        private Bitmap CropImage(Bitmap source, Rectangle section)
        {
            var bmp = new Bitmap(section.Width, section.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.DrawImage(source, 0, 0, section, GraphicsUnit.Pixel);
            }

            return bmp;
        }


        private static byte[] GetBytesOfImage(Image img)
        {
            var converter = new ImageConverter();
            return (byte[]) converter.ConvertTo(img, typeof(byte[]));
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        [System.Security.SecurityCritical]
        private ImageSearchResult MyMatchImage(Mat baseImage, Mat searchImage, Rectangle searchLoationOfOriginalImage, double leastCorrelationCoefficient)
        {
            // MatchTemplate gives one score per template position, so a 100x80 region and a 20x10
            // template give an 81x71 single-channel float result.
            using (var result = new Mat(
                new OpenCvSharp.Size(baseImage.Width - searchImage.Width + 1, baseImage.Height - searchImage.Height + 1),
                MatType.CV_32FC1, new Scalar(1.0)))
            {
                Cv2.MatchTemplate(baseImage, searchImage, result, TemplateMatchModes.CCoeffNormed, null);


                double minVal, maxVal;
                OpenCvSharp.Point minPt, maxPt;
                // With CCoeffNormed the highest score, at most 1, marks the best match, and maxPt
                // is its top-left inside the cropped region.
                Cv2.MinMaxLoc(result, out minVal, out maxVal, out minPt, out maxPt, null);

                var ret = new ImageSearchResult();
                // Adding the region origin maps the match back to the base image, so maxPt (12,5)
                // in a region at (100,200) gives x 112, y 205.
                ret.x = maxPt.X + searchLoationOfOriginalImage.X;
                ret.y = maxPt.Y + searchLoationOfOriginalImage.Y;
                ret.width = searchImage.Width;
                ret.height = searchImage.Height;
                ret.matchingRatio = maxVal;


                // Marks the best match on the cropped Mat in red (BGR order) with a 3-pixel line,
                // and this marked Mat is what becomes resultImage.
                Cv2.Rectangle(baseImage, maxPt, new OpenCvSharp.Point(maxPt.X + searchImage.Width, maxPt.Y + searchImage.Height), new Scalar(0, 0, 250),
                    3);

                // Image Match 결과 이미지를 보여준다.
                try
                {
                    // resultImage is filled only in test mode with image saving enabled, and
                    // otherwise stays null.
                    if (ArgosRegistry.IsTestMode && ArgosRegistry.IsNotSaveImage == false)
                    {
                        ret.resultImage = baseImage.ToBitmap();
                    }
                }
                catch (AccessViolationException ex)
                {
                    Logger.Error("MyMatchImage AccessViolationException =================== > {0}", ex.ToString());
                }
                catch (Exception ex)
                {
                    Logger.Info("MyMatchImage Exception =================== > {0}", ex.ToString());
                }

                return ret;
            }
        }
    }
}
