using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ImageProcess;
using ImageSearchNameSpase;
using Xunit;

namespace Mirelor.Tests
{
    /// <summary>016 template match, 066 OCR (Tesseract 026, Google 056, EasyOCR 030 through the stand-in center) and filters.</summary>
    public sealed class ImageOcrTests
    {
        private static Bitmap Shapes(bool other)
        {
            var bmp = new Bitmap(320, 200);
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                if (other) { g.FillRectangle(Brushes.Green, 40, 120, 90, 30); g.DrawLine(new Pen(Color.Blue, 5), 0, 0, 320, 200); }
                else { g.FillEllipse(Brushes.Red, 120, 60, 50, 30); g.FillRectangle(Brushes.Black, 135, 70, 20, 10); g.FillEllipse(Brushes.Blue, 30, 130, 40, 40); }
            }
            return bmp;
        }

        private static Bitmap Text(string text)
        {
            var bmp = new Bitmap(480, 100);
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.DrawString(text, new Font(FontFamily.GenericSansSerif, 28), Brushes.Black, 20, 25);
            }
            return bmp;
        }

        [Fact]
        public void TemplateIsFoundWhereItIsAndNotInAnotherImage()
        {
            var search = new ImageSearch();
            using (var image = Shapes(false))
            using (var template = image.Clone(new Rectangle(115, 55, 60, 40), image.PixelFormat))
            {
                var hit = search.SearchMatchedLocationFromBaseImage(image, new Rectangle(100, 40, 200, 150), template);
                Assert.Equal((115, 55, 60, 40), (hit.x, hit.y, hit.width, hit.height));
                Assert.True(hit.matchingRatio > 0.99);
                using (var other = Shapes(true))
                    Assert.True(search.SearchMatchedLocationFromBaseImage(other, new Rectangle(0, 0, 320, 200), template).matchingRatio < 0.5);
                Assert.Null(search.SearchMatchedLocationFromBaseImage(image, new Rectangle(0, 0, 50, 50), template));
            }
        }

        [Fact]
        public void RenderedTextIsReadByEachEngine()
        {
            Bots.TrainedData();
            var ocr = new OCRUtil(null);
            using (var image = Text("HELLO 42 World"))
            {
                Assert.Contains("HELLO42World", ocr.GetOcrTextWithTesseract(image));
                Assert.Contains("HELLO", new Ocr.Tesseract4.Tesseract4("eng", false).GetTextAtImage(image, 0, null));

                string credential = Path.GetTempFileName();
                File.WriteAllText(credential, "{\"type\":\"service_account\",\"client_email\":\"ocr@localhost\"}");
                Assert.Equal("HELLO42World", ocr.GetOcrTextWithUserCredential(image, 0, null, credential));
                var hello = ocr.findTextList.First(t => t.text == "HELLO").rectangle;
                Assert.InRange(hello.X, 15, 35);
                File.Delete(credential);

                int port = Sandbox.FreePort();
                string data = Path.Combine(Path.GetTempPath(), "center-" + Guid.NewGuid().ToString("N"));
                using (var server = Sandbox.StartCenter(port, data))
                {
                    try
                    {
                        ocr.InitEasyOCR("http://127.0.0.1:" + port, "token1");
                        Assert.Equal("HELLO42World", ocr.GetOcrTextByEasyOCR(image));
                        Assert.Equal(3, ocr.findTextList.Count);
                    }
                    finally { server.Kill(); Directory.Delete(data, true); }
                }
            }
        }

        [Fact]
        public void FiltersFollowTheOptionsAndTheirSavedForm()
        {
            var option = new OCROptionProperties(false);
            option.setDefaultOption(2);
            var restored = new OCROptionProperties(false);
            restored.SetOptionStringToData(option.ToString());
            Assert.Equal("True,3,3,True,30,255,BinaryInv,True,0,True,False,True", restored.ToString());

            var ocr = new OCRUtil(null);
            using (var image = Text("HELLO"))
            using (var inverted = ocr.ApplyImageFilter(image, restored))
            {
                Assert.Equal(Color.Black.ToArgb(), inverted.GetPixel(2, 2).ToArgb());
                Assert.Equal(Color.White.ToArgb(), ocr.ApplyImageFilter(image, new OCROptionProperties(false)).GetPixel(2, 2).ToArgb());
                restored.thresholdType = "NoSuchType";
                Assert.Throws<ArgumentException>(() => ocr.ApplyImageFilter(image, restored));
            }
        }
    }
}
