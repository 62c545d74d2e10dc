/*
 * Runs text recognition on a bitmap through a local Tesseract engine, a Google Cloud Vision client
 * or an EasyOCR client, after passing the image through an OpenCV filter chain driven by the
 * shared option object. Each entry point filters the input first, clears and refills findTextList
 * with recognized text and boxes, draws red outlines of the detected areas on the filtered bitmap,
 * and keeps that bitmap for GetImageAfterOcr. Tesseract settings changed by switchTesseractConfig
 * take effect only when GetOcrTextWithTesseract rebuilds the engine. EasyOCR reads its host and
 * token from InitEasyOCR. The option object is given changedValue, which forwards to the callback
 * passed to the constructor.
 */
using net.beltero.bsl.utils;

using OpenCvSharp;
using OpenCvSharp.Extensions;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using ImageProcess.structure;

namespace ImageProcess
{
    public class OCRUtil
    {
        public delegate void ChangeOptionValueCallback();
        /// <summary>
        /// Invoked through changedValue only when not null, so passing null to the constructor is
        /// allowed.
        /// </summary>
        public ChangeOptionValueCallback changeOptionValueCallback;
        public OCROptionProperties option;

        private string envName = "Tesseract_Trained_data_path";
        /// <summary>
        /// Handed to the Tesseract engine as its trained data folder, under the machine-wide
        /// application data folder.
        /// </summary>
        private string tessDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\tesseract trained data";
        private string lang = "eng";

        /// <summary>
        /// Null until InitTesseract succeeds, and set back to null by DeleteResource, by Dispose or
        /// after a recognition failure.
        /// </summary>
        private Tesseract.TesseractEngine tesseractBaseAPI = null;
        /// <summary>
        /// Last filtered bitmap with red outlines drawn on it; the Tesseract path also draws word
        /// boxes onto it while iterating.
        /// </summary>
        private Bitmap filteredImage = null;
        private bool isDigitOnly = false;
        private Bitmap baseImage = null;

        /// <summary>
        /// Rebuilt by every recognition call, so it holds only the results of the most recent call.
        /// </summary>
        public List<FindText> findTextList = new List<FindText>();

        /// <summary>
        /// The engine is built right away with the defaults "eng" and no digit restriction; a
        /// failure is only logged and leaves the engine null.
        /// </summary>
        public OCRUtil(ChangeOptionValueCallback changeOptionValueCallback)
        {
            this.changeOptionValueCallback = changeOptionValueCallback;

            option = new OCROptionProperties(changedValue);
            InitTesseract();
        }

        private void DeleteResource()
        {
            if(tesseractBaseAPI != null)
            {
                tesseractBaseAPI.Dispose();
                tesseractBaseAPI = null;
            }
        }

        /// <summary>
        /// Releases only the Tesseract engine; the stored bitmaps are not disposed here.
        /// </summary>
        public void Dispose()
        {
            DeleteResource();
        }

        /// <summary>
        /// Only stores the settings; the engine keeps its old language and mode until the next
        /// GetOcrTextWithTesseract call rebuilds it.
        /// </summary>
        public void switchTesseractConfig(string language, bool digitOnly)
        {
            lang = language;
            isDigitOnly = digitOnly;
        }

        private void InitTesseract()
        {
            InitTesseract(lang, isDigitOnly);
        }

        /**
           * engine 초기화
           */
        private void InitTesseract(string language, bool digitOnly)
        {
            lang = language;
            isDigitOnly = digitOnly;

            // A null, empty or whitespace language falls back to "eng", and that value is kept in
            // lang.
            if (string.IsNullOrWhiteSpace(language))
            {
                lang = "eng";
            }

            // Digit-only mode uses the plain Tesseract engine and limits recognized characters to
            // digits, minus and period; otherwise the combined mode is used.
            var mode = Tesseract.EngineMode.TesseractAndCube;
            if (digitOnly)
            {
                mode = Tesseract.EngineMode.TesseractOnly;
            }

            try
            {
                // The previous engine is disposed before a new one is built, so a failed rebuild
                // leaves tesseractBaseAPI null rather than stale.
                if (tesseractBaseAPI != null)
                {
                    tesseractBaseAPI.Dispose();
                    tesseractBaseAPI = null;
                }

                tesseractBaseAPI = new Tesseract.TesseractEngine(tessDataPath, lang,mode);
                if (digitOnly)
                {
                    tesseractBaseAPI.SetVariable("tessedit_char_whitelist", "0123456789-.");
                }
            }
            catch (Exception e)
            {
                Logger.Info("InitTesseractEngine Exception : {0}", e.ToString());
            }
        }

        /// <summary>
        /// These names match ThresholdTypes members, so a value picked from this list parses in
        /// ApplyImageFilter.
        /// </summary>
        public string[] getThresholdTypes()
        {
            return new string[] { ThresholdTypes.Binary.ToString(), ThresholdTypes.BinaryInv.ToString() };
        }

        /// <summary>
        /// 필터링 된 이미지 정보를 리턴한다.
        /// </summary>
        /// <returns></returns>
        public Bitmap GetImageAfterOcr()
        {
            return filteredImage;
        }

        /// <summary>
        /// Replaces the shared option object, so later calls without an option argument also use
        /// it.
        /// </summary>
        public Bitmap ApplyImageFilter(Bitmap origin, OCROptionProperties option)
        {
            this.option = option;
            return ApplyImageFilter(origin);
        }
        /// <summary>
        /// 이미지에 필터를 적용하는 함수
        /// </summary>
        /// <param name="origin"></param>
        /// <returns></returns>
        private Bitmap ApplyImageFilter(Bitmap origin)
        {
            Bitmap ret = null;
            Mat target = null;

            try
            {
                // Encodes the bitmap to bytes and decodes it as a three-channel colour Mat, so
                // every filter below works on that Mat, not on origin.
                target = Mat.FromImageData(ImageUtils.GetBytesOfImage(origin), ImreadModes.Color);

                // 블러 처리
                if (option.useGaussianBlur)
                {
                    // Both sigmas are 0, so OpenCV derives them from the kernel size; each
                    // dimension then has to be positive and odd, such as 5 by 5.
                    OpenCvSharp.Size blursize = new OpenCvSharp.Size(option.blurWidth, option.blurHeight);
                    Cv2.GaussianBlur(target, target, blursize, 0, 0, BorderTypes.Reflect101);
                }

                // 쓰레솔드 - 자바함수 : threshold
                if (option.useThreshold && !string.IsNullOrEmpty(option.thresholdType))
                {
                    // Enum.Parse throws on a name that is not a ThresholdTypes member, and that
                    // exception leaves this method.
                    ThresholdTypes type = (ThresholdTypes)Enum.Parse(typeof(ThresholdTypes), option.thresholdType);
                    // Applied per channel: with Binary, low 127 and high 255, a value of 200
                    // becomes 255 and 100 becomes 0; BinaryInv gives the opposite.
                    Cv2.Threshold(target, target, option.thresholdLowGrayTone, option.thresholdHighGrayTone, type);
                }

                // 윤곽 보전 필터
                if (option.useEdgePreservingFilter)
                {
                    // Recursive edge-preserving smoothing with a spatial sigma of 60 and a range
                    // sigma of 0.4.
                    Cv2.EdgePreservingFilter(target, target, EdgePreservingMethods.RecursFilter, 60, 0.4f);
                }

                ret = BitmapConverter.ToBitmap(target);
            }
            catch (Exception e)
            {
                if (target != null)
                {
                    target.Release();
                }
                throw e;
            }
            finally
            {
                if (target != null)
                {
                    target.Release();
                }
            }
            return ret;
        }

        /// <summary>
        /// Same flow as GetOcrText, except that credentialPath is passed to the Google client
        /// before the request.
        /// </summary>
        public string GetOcrTextWithUserCredential(Bitmap orgImage, int minSize = 0, List<string> languageHint = null, string credentialPath = null)
        {
            string ret = "";

            Bitmap origin = this.ApplyImageFilter(orgImage);

            GoogleCloudVision.GoogleOCR googleOcrUtil = new GoogleCloudVision.GoogleOCR(minSize);
            googleOcrUtil.setGoogleCredentialInfo(credentialPath);

            if (languageHint != null && languageHint.Count > 0)
            {
                googleOcrUtil.setLanguageHint(languageHint);
            }
            // Each text the client reports is appended to findTextList; the list is cleared just
            // before the request, so only this call's results remain.
            googleOcrUtil.textFound += GoogleOcr_textFound;

            findTextList.Clear();
            ret = googleOcrUtil.GetTextAtImageByBitmap(origin);

            // OCR에 사용한 이미지 영역표시
            using (Graphics g = Graphics.FromImage(origin))
            {
                // Outlines every search area the client reports with a one-pixel red rectangle on
                // the filtered bitmap.
                var rects = googleOcrUtil.getSearchArea();
                for(int i=0;i< rects.Count; i++)
                {
                    g.DrawRectangle(new Pen(Color.Red, 1), rects[i]); // 빨간색으로 외곽선 그림
                }
            }

            // Stored so GetImageAfterOcr returns the filtered image with its outlines.
            this.filteredImage = origin;

            return ret;
        }

        /// <summary>
        /// OCR 수행 부분
        /// </summary>
        /// <param name="orgImage"></param>
        /// <returns></returns>
        public string GetOcrText(Bitmap orgImage, int minSize = 0, List<string> languageHint = null)
        {
            string ret = "";

            //필터 적용
            Bitmap origin = this.ApplyImageFilter(orgImage);

            GoogleCloudVision.GoogleOCR googleOcrUtil = new GoogleCloudVision.GoogleOCR(minSize);
            if (languageHint != null && languageHint.Count > 0)
            {
                googleOcrUtil.setLanguageHint(languageHint);
            }
            googleOcrUtil.textFound += GoogleOcr_textFound;

            findTextList.Clear();
            ret = googleOcrUtil.GetTextAtImageByBitmap(origin);

            // OCR에 사용한 이미지 영역표시
            using (Graphics g = Graphics.FromImage(origin))
            {
                var rects = googleOcrUtil.getSearchArea();
                for (int i = 0; i < rects.Count; i++)
                {
                    g.DrawRectangle(new Pen(Color.Red, 1), rects[i]); // 빨간색으로 외곽선 그림
                }
            }

            this.filteredImage = origin;

            return ret;
        }

        private void GoogleOcr_textFound(string text, Rectangle rect)
        {
            findTextList.Add(new FindText(text, rect));
        }

        /// <summary>
        /// OCR 수행 부분
        /// </summary>
        /// <param name="orgImage"></param>
        /// <returns></returns>
        public string GetOcrTextWithTesseract(Bitmap orgImage, int minSize = 0)
        {
            // Stays empty until the temporary path is built, so the finally block deletes a file
            // only if one was named.
            string exifOCRImagePath = "";

            try
            {
                // Cleared first so that a failure during filtering does not leave the previous
                // call's image to GetImageAfterOcr.
                this.filteredImage = null;
                //필터 적용
                this.baseImage = orgImage;

                Bitmap origin = this.ApplyImageFilter(orgImage);

                //초기화
                InitTesseract();

                // create tmp file
                var curTime = Environment.TickCount;
                // The name joins the TEMP folder and the millisecond tick count, such as a tick of
                // 123456 giving "123456_tmp.png" in that folder.
                exifOCRImagePath = Environment.GetEnvironmentVariable("TEMP") + "\\" + curTime + "_tmp.png";
                // The PNG of the filtered image is written here and removed in the finally block;
                // recognition below works on the bitmap itself.
                using (FileStream file = File.Create(exifOCRImagePath)) origin.Save(file, System.Drawing.Imaging.ImageFormat.Png); // a path mapped as the delete maps it

                this.filteredImage = origin;

                // 초기화 안된 경우 
                if (tesseractBaseAPI == null)
                {
                    // Reached when InitTesseract failed, for example when trained data for the
                    // chosen language cannot be loaded.
                    return "Not Initialize TesseractEngine";
                }

                return startOcrProcessWithTesseract(origin, minSize);
            }
            catch (Exception e)
            {
                // Errors come back as the message text instead of an exception, so callers receive
                // them as an ordinary result string.
                Logger.Error("error GetOcrTextWithTesseract => {0}", e.ToString());
                return e.Message;
            }
            finally
            {
                // remove tmp file
                if (!string.IsNullOrEmpty(exifOCRImagePath))
                    File.Delete(exifOCRImagePath);
            }
        }

        private string startOcrProcessWithTesseract(Bitmap image, int minSize)
        {
            Tesseract.Page page;

            try
            {
                // Sparse-text segmentation with orientation and script detection, looking for text
                // anywhere on the page in no set order.
                page = tesseractBaseAPI.Process(image, Tesseract.PageSegMode.SparseTextOsd);
            }
            catch (AccessViolationException e)
            {
                // The engine is dropped after a failure; the next GetOcrTextWithTesseract call
                // builds a new one through InitTesseract.
                DeleteResource();
                Logger.Error("Recognize error => {0}", e.ToString());
                return string.Format("An error has occurred. \r\n{0}", e.Message);
            }
            catch (Exception e)
            {
                DeleteResource();
                Logger.Error("Recognize error => {0}", e.ToString());
                return string.Format("An error has occurred. \r\n{0}", e.Message);
            }

            string result = "";

            using (page)
            {
                // Walking the iterator fills findTextList and draws word boxes on filteredImage.
                using (var itr = page.GetIterator()) // inner rentangle
                {
                    if(itr == null)
                    {
                        return "empty";
                    }
                    result = GetOcrResultText(itr, minSize);
                }

                // The returned text is the page's full text from GetText; the iterator pass
                // supplies the boxes and findTextList.
                result = page.GetText();
            }

            // Removes only space characters; line breaks from GetText remain.
            if (option.ignoreBlank)
                result = result.Replace(" ", "");

            return result;
        }

        /// <summary>
        /// 인식 결과를 단위별로 순회하며 영역을 표시하고
        /// 인식된 문자 목록을 만든다.
        /// </summary>
        /// <param name="resultIterator">인식 결과 반복자</param>
        /// <param name="minSize">이보다 높이가 작은 영역은 건너뜀</param>
        /// <param name="bIgnoreBlank">공백 결과 무시 여부</param>
        /// <returns>문자 인식 결과</returns>
        private string GetOcrResultText(Tesseract.ResultIterator resultIterator, int minSize, bool bIgnoreBlank = false)
        {
            // Walks the recognition results word by word, drawing each kept word's box on
            // filteredImage and adding it to findTextList.
            string ocrResultText = string.Empty;
            resultIterator.Begin();

            findTextList.Clear();

            // Word단위 문자 인식 //(PageIteratorLevel.Block) // PageIteratorLevel.TextLine //PageIteratorLevel.Word // PageIteratorLevel.Symbol
            Tesseract.PageIteratorLevel level = Tesseract.PageIteratorLevel.Word;

            // A do-while is used because Begin already places the iterator on the first word,
            // which must be processed before Next is called.
            do
            {
                string outputText = resultIterator.GetText(level);

                if (bIgnoreBlank && string.IsNullOrWhiteSpace(outputText))
                {
                    continue;
                }

                Tesseract.Rect rect;

                // In the Tesseract path filteredImage has been set before recognition, so boxes
                // are drawn; a new Graphics is opened per word.
                if (filteredImage != null)
                {
                    using (var g = System.Drawing.Graphics.FromImage(this.filteredImage))
                    {
                        // A word without a bounding box is left out of both findTextList and the
                        // returned text.
                        if (!resultIterator.TryGetBoundingBox(level, out rect))
                        {
                            continue;
                        }

                        System.Drawing.Rectangle rectDraw = new Rectangle(rect.X1, rect.Y1, rect.Width, rect.Height);
                        // With minSize 10, a word box 8 pixels high is skipped; minSize 0 keeps
                        // every box.
                        if(rectDraw.Height < minSize)
                        {
                            // 지정크기보다 작으면 넘김
                            continue;
                        }

                        g.DrawRectangle(new Pen(Color.Red, 1), rectDraw); // 빨간색으로 외곽선 그림

                        findTextList.Add(new FindText(outputText, rectDraw));
                    }
                }

                // Words are joined with no separator between them.
                ocrResultText += outputText;
            }
            while (resultIterator.Next(level));

            return ocrResultText;
        }

        /// <summary>
        /// Must be called before GetOcrTextByEasyOCR; until then the client gets empty host and
        /// token strings.
        /// </summary>
        public void InitEasyOCR(string apiHost, string apiToken)
        {
            _easyOCRHost = apiHost;
            _easyOCRToken = apiToken;
        }

        string _easyOCRHost = "";
        string _easyOCRToken = "";
        public string GetOcrTextByEasyOCR(Bitmap orgImage, int minSize = 0)
        {
            string ret = "";

            //필터 적용
            Bitmap origin = this.ApplyImageFilter(orgImage);

            // A new client is created for each call, with the stored host, token and minimum size.
            EasyOCRLibrary.EasyOCRClient easyOcrUtil = new EasyOCRLibrary.EasyOCRClient(_easyOCRHost, _easyOCRToken, minSize);

            easyOcrUtil.textFound += EasyOcr_textFound;

            findTextList.Clear();
            ret = easyOcrUtil.GetTextAtImageByBitmap(origin);

            // OCR에 사용한 이미지 영역표시
            using (Graphics g = Graphics.FromImage(origin))
            {
                var rects = easyOcrUtil.getSearchArea();
                for (int i = 0; i < rects.Count; i++)
                {
                    g.DrawRectangle(new Pen(Color.Red, 1), rects[i]); // 빨간색으로 외곽선 그림
                }
            }

            this.filteredImage = origin;

            return ret;
        }
        private void EasyOcr_textFound(string text, Rectangle rect)
        {
            findTextList.Add(new FindText(text, rect));
        }

        private void changedValue()
        {
            if(changeOptionValueCallback != null)
            {
                changeOptionValueCallback();
            }
        }
    }
}

namespace ImageProcess.structure
{
    /// <summary>
    /// Value type pairing one recognized text with the rectangle where it was found on the image.
    /// </summary>
    public struct FindText
    {
        public string text { get; set; }
        public Rectangle rectangle { get; set; }

        public FindText(string text, Rectangle rect)
        {
            this.text = text;
            this.rectangle = rect;
        }
    }
}
