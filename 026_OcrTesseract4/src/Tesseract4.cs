/*
 * Wraps a Tesseract engine to read text from bitmaps and to find where a given word sits.
 * Construction picks a language (blank becomes "eng") and checks the trained data files against
 * checksums, downloading them if the check fails. It then creates the engine, recording any
 * failure in a flag instead of throwing. Each public call clones the input into the shared
 * resultImage field, runs recognition and walks the result with an iterator, drawing red boxes on
 * the copy and saving it when registry flags allow. Concurrent calls on one instance would
 * overwrite each other's resultImage.
 */
using System;
using System.Drawing;
using System.Threading;
using Tesseract;
using net.beltero.bsl.utils;

namespace Ocr.Tesseract4
{
    public class Tesseract4
    {
        /// <summary>
        /// True once engine creation threw; the constructor does not throw, so callers check this,
        /// since with no engine later calls return an error string or false.
        /// </summary>
        public bool IsTessInitFaild { get { return bInitFailed; } }
        /// <summary>
        /// Supplies the tessdata folder that the constructor passes on to the engine.
        /// </summary>
        OCRTrainedDataUtil ocrTrainedDataUtil = new OCRTrainedDataUtil();
        TesseractEngine tessBaseAPI;
        private bool bInitFailed = false;

        /// <summary>
        /// With bDigitOnly the engine runs in TesseractOnly mode and is limited to the characters
        /// set as the whitelist during initialisation.
        /// </summary>
        public Tesseract4(string language, bool bDigitOnly)
        {
            InitTesseract(ocrTrainedDataUtil.tesseractPath, language, bDigitOnly);
        }

        /// <summary>
        /// The class has no Dispose, so the native engine is released only when this object is
        /// finalized.
        /// </summary>
        ~Tesseract4()
        {
            if (tessBaseAPI != null)
            {
                tessBaseAPI.Dispose();
                tessBaseAPI = null;
            }
        }

        /// <summary>
        /// The language must exactly match a LangCode name or Enum.Parse throws, which
        /// InitTesseract catches and turns into bInitFailed. File names and MD5 checksums come as
        /// comma-separated lists from the enum's attributes and are passed on together.
        /// </summary>
        private void PrepareTesseractData(string lang)
        {
            if (string.IsNullOrWhiteSpace(lang))
            {
                lang = "eng";
            }

            OCRTrainedDataUtil.LangCode langCode = (OCRTrainedDataUtil.LangCode)Enum.Parse(typeof(OCRTrainedDataUtil.LangCode), lang);
            var filenames = CustomEnumUtility.FileNameValue(langCode);
            string[] files = filenames.Split(',');
            var md5Checksums = CustomEnumUtility.MD5Value(langCode);
            string[] checksums = md5Checksums.Split(',');

            OCRTrainedDataUtil ocrTrainedData = new OCRTrainedDataUtil();

            // traineddata is already exists, do nothing
            if (ocrTrainedData.CheckTrainedDataFile(files, checksums))
            {
                return;
            }

            Logger.Info("Tesseract language file is not exist. start download data");
            // The download runs on its own thread, but Join blocks until it ends, so the caller
            // sees it as synchronous. A download exception is only logged, and initialisation goes
            // on to create the engine.
            Thread FindOCR = new Thread(() =>
            {
                try
                {
                    ocrTrainedData.DownloadTrainedDataFile(files, checksums);
                }
                catch (Exception trd)
                {
                    Logger.Info("Tesseract language download Trd Exception: {0}", trd.ToString());
                }
            });

            FindOCR.Start();
            FindOCR.Join();
        }

        /// <summary>
        /// Called only from the constructor, so both the language default and the engine mode are
        /// fixed for the object's lifetime.
        /// </summary>
        private void InitTesseract(string tessData, string language, bool bDigitOnly)
        {
            // Tesseract Class 초기화
            string strLang = language;
            if (string.IsNullOrWhiteSpace(language))
            {
                strLang = "eng";
            }

            EngineMode engineMode;
            if (bDigitOnly)
            {
                engineMode = EngineMode.TesseractOnly;
            }
            else
            {
                engineMode = EngineMode.TesseractAndLstm;
            }

            try
            {
                // Releases any earlier engine first so a repeated initialisation does not leave
                // the old native instance alive.
                if (tessBaseAPI != null)
                {
                    tessBaseAPI.Dispose();
                    tessBaseAPI = null;
                }

                try
                {
                    Logger.Info("ocr value check {0} / {1} / {2}", tessData, strLang, engineMode);
                    PrepareTesseractData(strLang);
                    tessBaseAPI = new TesseractEngine(tessData, strLang, engineMode);
                }
                catch (ThreadAbortException tre)
                {
                    bInitFailed = true;
                    Logger.Info("InitTesseract ThreadAbortException: {0}", tre.ToString());
                }
                catch (Exception ex)
                {
                    Logger.Info("InitTesseract Exception: {0}", ex.ToString());
                    bInitFailed = true;
                    return;
                }

                // Restricts recognised output to digits, minus and dot.
                if (bDigitOnly)
                {
                    tessBaseAPI.SetVariable("tessedit_char_whitelist", "0123456789-.");
                }
            }
            catch (Exception e)
            {
                Logger.Info("InitTesseractEngine Exception : {0}", e.ToString());
            }
        }

        /// <summary>
        /// Annotated copy of the latest input. Recognition reads the caller's bitmap while boxes
        /// are drawn on this clone, so the caller's image stays unmarked.
        /// </summary>
        Bitmap resultImage = null;
        /// <summary>
        /// Returns the page text from Tesseract itself; minSize only decides which boxes are drawn,
        /// and resultFIleName is where the annotated copy may be saved.
        /// </summary>
        public string GetTextAtImage(Bitmap image, int minSize, string resultFIleName, bool bSingelChar = false)
        {
            resultImage = (Bitmap)image.Clone();
            return StartOcrProcess(image, minSize, resultFIleName, bSingelChar);
        }

        public string GetTextAtImageSingleChar(Bitmap image, int minSize, string resultFIleName)
        {
            return GetTextAtImage(image, minSize, resultFIleName,true);
        }

        private string StartOcrProcess(Bitmap ocrImage, int minSize, string resultFIleName, bool bSingleChar = false)
        {
            Page resultPage;
            try
            {
                // SingleChar treats the whole image as one character; SparseTextOsd searches for
                // scattered text with orientation detection.
                if (bSingleChar)
                {
                    resultPage = tessBaseAPI.Process(ocrImage, PageSegMode.SingleChar);
                }
                else
                {
                    resultPage = tessBaseAPI.Process(ocrImage, PageSegMode.SparseTextOsd);
                }
            }
            catch (Exception)
            {
                // Engine errors, including a missing engine after failed initialisation, come back
                // as this message string rather than an exception.
                return "An error has occurred.";
            }

            using (resultPage)
            {
                try
                {
                    using (var resultIterator = resultPage.GetIterator()) // 결과값 저장
                    {
                        if (resultIterator == null)
                        {
                            return "resultIterator is null";
                        }

                        GetOcrResultText(resultIterator, minSize); // 인식한 텍스트 Draw

                        // The annotated image is written only in test mode, when saving is not
                        // switched off and a file name is given.
                        if (!string.IsNullOrWhiteSpace(resultFIleName) && resultImage != null && ArgosRegistry.IsTestMode && !ArgosRegistry.IsNotSaveImage)
                        {
                            resultImage.Save(resultFIleName);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Info("StartOcrProcess Exxception ,when Draw Line : {0}", ex.ToString());
                }

                // Reached even if drawing failed, since that catch only logs, so text is still
                // returned.
                return resultPage.GetText();
            }
        }

        /// <summary>
        /// Walks the result symbol by symbol. A continue inside do-while jumps to the Next
        /// condition, so skipped symbols still advance the iterator. A symbol with no box, or whose
        /// box is shorter than minSize, is neither drawn nor appended; e.g. minSize 10 and a box 8
        /// high is dropped. The returned string is not used by StartOcrProcess.
        /// </summary>
        private string GetOcrResultText(ResultIterator resultIterator, int minSize, bool bIgnoreBlank = false)
        {
            string GetOcrResultTextString = string.Empty;

            resultIterator.Begin();

            PageIteratorLevel pageIteratorLevel = PageIteratorLevel.Symbol;
            do
            {
                string strText = resultIterator.GetText(pageIteratorLevel);

                if (bIgnoreBlank && string.IsNullOrWhiteSpace(strText))
                {
                    continue;
                }

                if (resultImage != null)
                {
                    using (Graphics graphics = Graphics.FromImage(resultImage))
                    {
                        Rect rect;
                        if (!resultIterator.TryGetBoundingBox(pageIteratorLevel, out rect))
                        {
                            continue;
                        }
                        Rectangle drawRect = new Rectangle(rect.X1, rect.Y1, rect.Width, rect.Height);

                        if (drawRect.Height < minSize)
                        {
                            continue;
                        }

                        using (Pen pen = new Pen(Color.Red, 1f))
                        {
                            graphics.DrawRectangle(pen, drawRect);
                        }
                    }
                }

                GetOcrResultTextString += strText;
            } while (resultIterator.Next(pageIteratorLevel));

            return GetOcrResultTextString;
        }

        #region OCR_LOCATION
        /// <summary>
        /// Returns true and the centre of the first recognised word equal to findText; resultString
        /// lists the words compared before stopping.
        /// </summary>
        public bool GetTextLocationAtImage(Bitmap image, string findText, out Point location, int minSize, string resultFIleName, out string resultString)
        {
            location = new Point();
            resultString = string.Empty;
            resultImage = (Bitmap)image.Clone();
            return StartOcrLocationProcess(image, minSize, resultFIleName, findText, out location, out resultString);
        }

        private bool StartOcrLocationProcess(Bitmap ocrImage, int minSize, string resultFIleName, string findText, out Point location, out string resultString)
        {
            location = new Point();
            resultString = string.Empty;

            Page resultPage;
            try
            {
                // Location search always uses sparse text mode, even for single characters.
                resultPage = tessBaseAPI.Process(ocrImage, PageSegMode.SparseTextOsd);
            }
            catch (Exception ex)
            {
                Logger.Error("StartOcrLocationProcess error => {0}", ex.ToString());
                return false;
            }

            bool bResultBool = false;
            using (resultPage)
            using (var resultIterator = resultPage.GetIterator()) // 결과값 저장
            {
                if (resultIterator == null)
                {
                    return false;
                }

                bResultBool = GetOcrResultTextLocation(resultIterator, findText, out location, minSize, out resultString); // 인식한 텍스트 Draw

                if (!string.IsNullOrWhiteSpace(resultFIleName) && resultImage != null && ArgosRegistry.IsTestMode && !ArgosRegistry.IsNotSaveImage)
                {
                    resultImage.Save(resultFIleName);
                }
            }

            return bResultBool;
        }

        /// <summary>
        /// Steps through words. Only words with a bounding box at least minSize tall are drawn and
        /// compared, and the comparison is exact and case-sensitive.
        /// </summary>
        private bool GetOcrResultTextLocation(ResultIterator resultIterator, string findText, out Point resultLocation, int minSize, out string resultString, bool bIgnoreBlank = false)
        {
            resultString = string.Empty;

            resultIterator.Begin();

            PageIteratorLevel pageIteratorLevel = PageIteratorLevel.Word;
            do
            {
                string strText = resultIterator.GetText(pageIteratorLevel);
                if (bIgnoreBlank && string.IsNullOrWhiteSpace(strText))
                {
                    continue;
                }

                if (resultImage != null)
                {
                    using (Graphics graphics = Graphics.FromImage(resultImage))
                    {
                        Rect rect;
                        if (!resultIterator.TryGetBoundingBox(pageIteratorLevel, out rect))
                        {
                            continue;
                        }
                        Rectangle drawRect = new Rectangle(rect.X1, rect.Y1, rect.Width, rect.Height);

                        if (drawRect.Height < minSize)
                        {
                            continue;
                        }

                        using (Pen pen = new Pen(Color.Red, 1f))
                        {
                            graphics.DrawRectangle(pen, drawRect);
                        }

                        // Each compared word is appended with a trailing ", ", e.g. "ABC, OK, " if
                        // "OK" was the match.
                        resultString += strText + ", ";
                        if (findText.Equals(strText))
                        {
                            // Centre of the word's box with integer halves; a box at X1=100,
                            // Y1=40, 30 wide and 12 high gives (115, 46).
                            resultLocation = new Point(rect.X1 + (drawRect.Width / 2), rect.Y1 + (drawRect.Height / 2));
                            return true;
                        }
                        else
                        {
                            Logger.Info("GetOcrResultTextLocation FInd Failed : read Text is ({0})", strText);
                        }
                    }
                }
            } while (resultIterator.Next(pageIteratorLevel));

            // No word matched, so the location is (0,0) with false.
            resultLocation = new Point(0,0);
            return false;
        }
        #endregion
    }
}
