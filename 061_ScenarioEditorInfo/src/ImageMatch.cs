/*
 * Holds the JSON-serialized settings of an image match, OCR or click action. Json.NET skips the
 * in-memory cropImage through JsonIgnore and writes everything else, including the rectangles and
 * points. The dispose pattern lets an explicit Dispose release cropImage and suppress
 * finalization.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ScenarioEditorInfo
{
    public class ImageMatch : IDisposable
    {
        [JsonIgnore]
        public Bitmap cropImage { get; set; }
        public string clickType { get; set; }
        public string clickMotionType { get; set; }
        public bool useBaseImage { get; set; }
        public Rectangle cropImageLocation { get; set; }
        public Rectangle searchLocation { get; set; }
        public Rectangle ocrLocation { get; set; }
        public Rectangle changeImageLocation { get; set; }

        public Point clickPoint { get; set; }
        public Point ocrRelativeClickPoint { get; set; }

        public int FixTime { get; set; }
        public double FixTimeDouble { get; set; }
        public string cropImageFileName { get; set; }
        public string cropImageFileChecksum { get; set; }
        public string ocrImageFileName { get; set; }
        public string ocrImageFileChecksum { get; set; }
        public string similarity { get; set; }
        public string highLow { get; set; }
        public string title { get; set; }
        public string processName { get; set; }


        public string ocrOptionName { get; set; }
        public string ocrFilterOptionToString { get; set; }
        public string ocrReadTextFormat { get; set; }
        public string ocrLib { get; set; }
        public bool isNewGoogleOcr { get; set; }
        public string ocrLang { get; set; }
        public string text { get; set; }
        public string imageIndex { get; set; }
        public string googleOcrLanguageHintJson { get; set; }
        public List<String[]> classPath { get; set; }
        public bool isCaptcha { get; set; }
        public bool isSkipOCRFailure { get; set; }
        public UserStructer variable { get; set; }

        public bool setNumberOfCharacters { get; set; }
        public string numberOfCharacters { get; set; }

        public string captchaEngine { get; set; }

        public bool isWaitChangeArea { get; set; }

        public int magnificationRatio { get; set; } = 0;

        public string ocrActionType { get; set; }

        public string textToClick { get; set; }

        public string pathToSave { get; set; }
        public string googleVisionApiKeyFilePath { get; set; }
        public string imageIndexScanDirection { get; set; }
        public bool isDTI { get; set; }
        public bool isDPIRequired { get; set; }
        public bool isNewVerifyVersion { get; set; }
        public bool isNewOcrVersion { get; set; }
        public bool isUseWindowOCR { get; set; }
        public int uixRobotOcrModelUpdate { get; set; }
        public string uixRobotOcrModelPath { get; set; }
        public enum K_CaptchaEngine
        {
            Supreme_Court_Module,
            Anticaptcha,
        }
        #region Implementation of IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing path touches cropImage, because during finalization the Bitmap may
        /// already have been finalized. cropImage is not cleared, so reading it after Dispose gives
        /// a disposed Bitmap.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing && cropImage != null)
            {
                this.cropImage.Dispose();
            }
        }

        ~ImageMatch()
        {
            // Passes false, so finalization releases nothing, and an ImageMatch that is never
            // disposed leaves cropImage to its own finalizer.
            Dispose(false);
        }

        #endregion
    }
}
