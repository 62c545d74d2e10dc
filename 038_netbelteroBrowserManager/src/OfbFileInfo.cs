/*
 * Opens an ofb file the same way EbotFileInfo opens an ebot file, but with getPasswordKey2, a
 * temp.ofb scratch name and no shortcut check. The constructor resets the tempScenario folder,
 * decrypts the file there if AESUtil reports it encrypted, and unzips the decrypted archive. The
 * properties only report the results afterwards. Unencrypted files are never extracted, so
 * IsOpenSuccess is false for them. Because the scratch folder is shared, constructing this object
 * wipes anything an EbotFileInfo extracted, and vice versa.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Threading;
using net.beltero.bsl.utils;

namespace net.beltero.BrowserManager
{
    public class OfbFileInfo
    {
        #region MEMBER
        private const string K_Temp_File_Name = "Scenario.json";
        private bool bOpenResult = false;
        private bool bEncFile = false;
        private bool bOpenShortcut = false;
        private string ofbFilePath = string.Empty;
        /// <summary>
        /// Same scratch path as EbotFileInfo, cleared and recreated on every construction.
        /// </summary>
        private string tempScenarioPath = UserEnvironment.APP_DATA_BASE_DIR + "tempScenario";
        private string siteCode = "";
        private string jsonFIlePath = string.Empty;
        private string tempOfbFilePath = string.Empty;

        private string initialOfbPath = string.Empty;
        #endregion MEMBER

        #region INIT

        public OfbFileInfo(string ofbPath)
        {
            this.ofbFilePath = ofbPath;
            this.initialOfbPath = ofbPath;
            //temp 파일 init
            InitTempFolder();
            //Ofb파일 Encrypt check
            CheckEncrypt();
            // 암화 화 성공했으면 압축 풀기
            bOpenResult = ExtractOfb();
        }
        private void CheckEncrypt()
        {
            this.tempOfbFilePath = tempScenarioPath + "\\temp.ofb";
            // After decryption, ofbFilePath points at temp.ofb, so extraction reads the plaintext
            // copy. initialOfbPath keeps the caller's path for GetOfbDirectory.
            if (AESUtil.IsEncryptedFile(ofbFilePath))
            {
                AESUtil.fileDecrypt(ofbFilePath, tempOfbFilePath, AESUtil.getPasswordKey2, null);
                this.ofbFilePath = tempOfbFilePath;
                bEncFile = true;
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
                    Logger.Info("Ofb File InitTempFolder delete Exception :{0} / {1}", tempScenarioPath, e.ToString());
                }
            }
            // Two 100 ms waits make each construction block for at least 200 ms. Delete and create
            // errors are only logged.
            Thread.Sleep(100);
            try
            {
                Directory.CreateDirectory(tempScenarioPath);
            }
            catch (Exception e)
            {
                Logger.Info("Ofb File InitTempFolder create Exception :{0} / {1}", tempScenarioPath, e.ToString());
            }
            Thread.Sleep(100);
        }
        private bool ExtractOfb()
        {
            if (!bEncFile)
            {
                return false;
            }
            
            try
            {
                // Every encrypted file reaches the finally block, so temp.ofb is removed whether
                // unzipping succeeds or throws. The JSON path is set only on success, and the
                // file's presence is not checked.
                ZipFile.ExtractToDirectory(ofbFilePath, tempScenarioPath);
                jsonFIlePath = Path.Combine(tempScenarioPath, K_Temp_File_Name);
            }
            catch (Exception e)
            {
                Logger.Error("error while unzip.. ExtractOfb => {0}", e.ToString());
                return false;
            }
            finally
            {
                try
                {
                    if (File.Exists(tempOfbFilePath))
                    {
                        File.Delete(tempOfbFilePath);
                    }
                }
                catch (Exception e)
                {
                    Logger.Info("ExtractOfb tempOfbFile Delete Failed : {0} ", e.ToString());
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

        public string GetOfbDirectory
        {
            get
            {
                // An empty or invalid original path is logged and yields an empty string.
                try
                {
                    FileInfo fi = new FileInfo(initialOfbPath);
                    return fi.DirectoryName;
                }
                catch (Exception e)
                {
                    Logger.Info("GetOfbDirectory Exception : {0}", e.Message);
                }
                return "";
            }
        }
        #endregion PUBLIC METHOD

    }
}
