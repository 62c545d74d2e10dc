using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using ImageProcess;
using net.beltero.bsl.utils;
using Newtonsoft.Json;
using RestApiClient;

namespace net.beltero.selenium.util
{
    public static class OcrUtils
    {
        /// <summary>
        /// The text in the image: the filter (OCROptionProperties text) applied, enlarged magnification times, read
        /// with Google Vision when ocrLib names Google, with the center's EasyOCR (its URL in the server info, the PAM's
        /// token) when it names EasyOCR, else with Tesseract. Special results: "NOT_FOUND_LANGUAGE"
        /// when Tesseract has no data for the language, "Google Credential is not available…" without a credential.
        /// </summary>
        public static string OcrTextProcoss(Bitmap image, string ocrLib, string lang, string filter, int stepIndex, int itemIndex,
            int magnificationRatio, string languageHintJson, string testrunFolder, bool isNewGoogleOcr, string googleCredentialPath)
        {
            OCRUtil ocr = new OCRUtil(null);
            try
            {
                if (!string.IsNullOrWhiteSpace(filter)) ocr.option.SetOptionStringToData(filter, true);

                using (Bitmap source = magnificationRatio > 1 ? new Bitmap(image, image.Width * magnificationRatio, image.Height * magnificationRatio) : new Bitmap(image))
                {
                    string text;
                    if (!string.IsNullOrEmpty(ocrLib) && ocrLib.IndexOf("Google", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        if (string.IsNullOrWhiteSpace(googleCredentialPath) || !File.Exists(googleCredentialPath))
                            return "Google Credential is not available : " + googleCredentialPath;
                        List<string> hints = string.IsNullOrWhiteSpace(languageHintJson) ? null : JsonConvert.DeserializeObject<List<string>>(languageHintJson);
                        text = ocr.GetOcrTextWithUserCredential(source, 0, hints, googleCredentialPath);
                    }
                    else if (!string.IsNullOrEmpty(ocrLib) && ocrLib.IndexOf("EasyOCR", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        string account = (string)MirelorRegistry.ReadMirelorReg("deviceAccount", "", UserEnvironment.SAM_SAVE_LOCATION);
                        ocr.InitEasyOCR(UserEnvironment.GetServerInfo.EasyOCRUrl, ManagerApi.GetInstance.GetOauthToken(account, PamKeyManager.GetPamKey, false, false));
                        text = ocr.GetOcrTextByEasyOCR(source);
                    }
                    else
                    {
                        ocr.switchTesseractConfig(lang, false);
                        text = ocr.GetOcrTextWithTesseract(source);
                        if (text == "Not Initialize TesseractEngine") text = "NOT_FOUND_LANGUAGE";
                    }
                    Logger.Info("OcrTextProcoss {0} step({1}) item({2}) {3} : {4}", ocrLib, stepIndex, itemIndex, testrunFolder, text);
                    return text;
                }
            }
            finally
            {
                ocr.Dispose();
            }
        }
    }
}
