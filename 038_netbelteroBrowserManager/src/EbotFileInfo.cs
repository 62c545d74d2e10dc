/*
 * Opens an ebot file entirely inside the constructor, in a fixed order. It resets a scratch folder
 * under the app data directory, then decrypts the file into that folder when AESUtil reports it
 * encrypted. It then either reads the file as a one-line site-code shortcut or unzips it as a
 * scenario archive. The properties only report the results afterwards. Unencrypted files are never
 * extracted, so IsOpenSuccess stays false for them. The scratch path is the same one OfbFileInfo
 * uses, so constructing either object wipes what the other extracted.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Threading;
using net.beltero.bsl.utils;

namespace net.beltero.BrowserManager
{
    public class EbotFileInfo
    {
        #region MEMBER
        private const string K_Temp_File_Name = "Scenario.json";
        private bool bOpenResult = false;
        private bool bEncFile = false;
        private bool bOpenShortcut = false;
        private string ebotFilePath = string.Empty;
        /// <summary>
        /// The scratch folder, wiped and recreated by every construction. It holds temp.ebot and
        /// the extracted archive contents.
        /// </summary>
        private string tempScenarioPath = UserEnvironment.APP_DATA_BASE_DIR + "tempScenario";
        private string siteCode = "";
        private string jsonFIlePath = string.Empty;
        private string tempEbotFilePath = string.Empty;

        private string initialEbotPath = string.Empty;
        #endregion MEMBER

        #region INIT

        public EbotFileInfo(string ebotPath)
        {
            this.ebotFilePath = ebotPath;
            this.initialEbotPath = ebotPath;
            //temp 파일 init
            InitTempFolder();
            //ebot파일 Encrypt check
            CheckEncrypt();
            // 암화 화 성공했으면 압축 풀기
            bOpenResult = ExtractEbot();
        }
        private void CheckEncrypt()
        {
            this.tempEbotFilePath = tempScenarioPath + "\\temp.ebot";
            // Decrypts to temp.ebot inside the scratch folder and repoints ebotFilePath there, so
            // later steps read the plaintext copy. initialEbotPath keeps the caller's original
            // path.
            if (AESUtil.IsEncryptedFile(ebotFilePath))
            {
                AESUtil.fileDecrypt(ebotFilePath, tempEbotFilePath, AESUtil.getPasswordKey, null);
                this.ebotFilePath = tempEbotFilePath;
                CheckShortcut();
                bEncFile = true;
            }
        }

        private void CheckShortcut()
        {
            try
            {
                String siteCodeText = "code:";
                string text = System.IO.File.ReadAllText(ebotFilePath);
                // A shortcut is decrypted text starting with "code:". For example, "code: AB12 "
                // gives siteCode "AB12". Replace strips every occurrence of the marker, not only
                // the leading one. Read failures are swallowed, and the file is then treated as an
                // archive.
                if (!String.IsNullOrWhiteSpace(text) && text.StartsWith(siteCodeText))
                {
                    siteCode = text.Replace(siteCodeText, "").Trim();
                    bOpenShortcut = true;
                }
            }
            catch (Exception)
            {
            }
        }

        private void InitTempFolder()
        {
            if (Directory.Exists(tempScenarioPath))
            {
                try
                {
                    Directory.Delete(tempScenarioPath, true);
                }
                catch (Exception e)
                {
                    Logger.Info("Ebot File InitTempFolder delete Exception :{0} / {1}", tempScenarioPath, e.ToString());
                }
            }
            // Each construction waits 100 ms here and another 100 ms after creating the folder, so
            // it blocks the calling thread for at least 200 ms. Delete and create failures are
            // only logged.
            Thread.Sleep(100);
            try
            {
                Directory.CreateDirectory(tempScenarioPath);
            }
            catch (Exception e)
            {
                Logger.Info("Ebot File InitTempFolder create Exception :{0} / {1}", tempScenarioPath, e.ToString());
            }
            Thread.Sleep(100);
        }
        private bool ExtractEbot()
        {
            if (!bEncFile)
            {
                return false;
            }

            // A shortcut returns false before the try block, so IsOpenSuccess is false for it.
            // temp.ebot stays in the scratch folder until the next construction clears it.
            if (bOpenShortcut)
            {
                return false;
            }
            try
            {
                // GetScenarioJsonPath is set only after the unzip succeeds. Whether Scenario.json
                // is actually among the extracted entries is not checked.
                ZipFile.ExtractToDirectory(ebotFilePath, tempScenarioPath);
                jsonFIlePath = Path.Combine(tempScenarioPath, K_Temp_File_Name);
            }
            catch (Exception e)
            {
                Logger.Error("error while unzip.. ExtractEbot => {0}", e.ToString());
                return false;
            }
            finally
            {
                // Runs on both success and failure, removing the decrypted archive once unzipping
                // has been tried.
                try
                {
                    if (File.Exists(tempEbotFilePath))
                    {
                        File.Delete(tempEbotFilePath);
                    }
                }
                catch (Exception e)
                {
                    Logger.Info("ExtractEbot tempEbotFile Delete Failed : {0} ", e.ToString());
                }
            }
             
            return true;
        }
#endregion INIT 

#region PUBLIC METHOD

        public bool IsOpenSuccess
        {
            get
            {
                return bOpenResult;
            }
        }

        public string GetScenarioJsonPath
        {
            get
            {
                return jsonFIlePath;
            }
        }

        public bool IsOpenShortcut
        {
            get
            {
                return bOpenShortcut;
            }
        }

        public string SiteCode
        {
            get
            {
                return siteCode;
            }
        }

        /// <summary>
        /// Derived from the path given to the constructor, not from the decrypted copy. An unusable
        /// path is logged and yields an empty string.
        /// </summary>
        public string GetEbotDirectory
        {
            get
            {
                try
                {
                    FileInfo fi = new FileInfo(initialEbotPath);
                    return fi.DirectoryName;
                }
                catch(Exception e)
                {
                    Logger.Info("GetEbotDirectory Exception : {0}", e.Message);
                }
                return "";
            }
        }
        #endregion PUBLIC METHOD

    }
}
