/*
 * Fetches scenario comparison images from a file server into a per-user folder,
 * ApplicationData\ProductName\Images, and reads them back as bitmaps. The constructor resolves the
 * screenshot host from user settings, rewrites 8080 to 8843 in both hosts when HTTPS is requested,
 * and then builds the FileServerService that LoadImage downloads through. LoadImage skips the
 * download only when a checksum is given and matches the local file's MD5. GetCompareImage
 * downloads and then reads from disk, while ReadCompareImage reads through an ImageCacheManager
 * held by this instance.
 */
using ScenarioEditorInfo.FileServerService;
using net.beltero.bsl.utils;
using System;
using System.Drawing;
using System.IO;
using Newtonsoft.Json;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Net;

namespace ScenarioEditorInfo
{
    public class LoadCompareImageFromServer : IDisposable
    {
        private ImageCacheManager imageCacheManager = new ImageCacheManager();
        public const string imgFolderPath = "Images";
        public FileServerService.FileServerService fileServerService;
        public string serverInfo = "https://manager.rpa-host.example/manager";

        public string screenshotServerHost = "https://data.rpa-host.example/data/file";

        public LoadCompareImageFromServer(bool isHttps=false)
        {
            InitFileServer(isHttps);
        }

        #region Implementation of IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing && fileServerService != null)
            {
                fileServerService.Dispose();
            }
        }

        ~LoadCompareImageFromServer()
        {
            Dispose(false);
        }

        #endregion


        public void InitFileServer(bool isHttps)
        {
            // Get Server Host
            LoadServerHost();

            // This is a plain substring replace: every "8080" becomes "8843", and a string without
            // "8080" is left unchanged.
            if (isHttps)
            {
                serverInfo = serverInfo.Replace("8080","8843");

                screenshotServerHost = screenshotServerHost.Replace("8080", "8843");

            }
            // This runs after LoadServerHost and the replace, so the service receives the resolved
            // hosts. Reassigning the host fields later does not change the strings this service
            // already holds.
            fileServerService = new FileServerService.FileServerService(serverInfo, imgFolderPath, screenshotServerHost, isHttps);
        }

        private void LoadServerHost()
        {
            // 기존 서버 인포
            string fileServerHost = UserEnvironment.GetServerInfo.ScenarioImageHost;
            // A whitespace-only value counts as unset and takes the reset branch.
            if (!string.IsNullOrWhiteSpace(fileServerHost))
            {
                screenshotServerHost = fileServerHost;

                return;

            }
            else
            {
                // ServerConfig에서 서버정보가 없다면 초기화해준다.
                ServerConfig serverConfig = new ServerConfig();
                serverConfig.WriteConfigFile("");
                screenshotServerHost = "https://data.rpa-host.example/data/file";
            }

        }

        /// <summary>
        /// With no checksum, or with no local file, the download always happens, so
        /// GetCompareImage, which passes no checksum, downloads on every call. ".png" is appended
        /// only when fileName does not already end in it, and that check is case-sensitive.
        /// </summary>
        public void LoadImage(string fileName, string checkSum = null, string serverFilePath = "")
        {
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productName = Application.ProductName;
            string dir = $@"{appData}\{productName}\{imgFolderPath}\{fileName}{(fileName.EndsWith(".png") ? "" : ".png")}";

            // 이미 파일이 있는경우, 체크섬을 비교한다.
            if (!String.IsNullOrEmpty(checkSum) && IsImageFileExist(dir))
            {
                string currentCheckSum = GetChecksum(dir);
                // Equals is ordinal and case-sensitive, and GetChecksum returns uppercase hex, so
                // a lowercase checksum never matches and forces a download.
                if (checkSum.Equals(currentCheckSum))
                {
                    return;
                }
                Logger.Info("LoadImage :: ImageFile changed! re download");
            }

            // 없거나 체크섬이 다른 경우, 다운로드 한다.
            fileServerService.downloadImageFromFileServer(fileName, serverFilePath);
        }

        public Bitmap GetCompareImage(string fileName)
        {
            
            if (String.IsNullOrEmpty(fileName))
            {
                Logger.Warning("GetCompareImage : fileName is Null");
                return null;
            }
            LoadImage(fileName);
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productName = Application.ProductName;
            string path = $@"{appData}\{productName}\{imgFolderPath}\{fileName}{(fileName.EndsWith(".png") ? "" : ".png")}";
            
            Logger.Info("Image File Path !! :{0}", path);
            
            var startTicks = DateTime.Now.Ticks;
            // Bitmap(string) keeps the file locked until the returned bitmap is disposed.
            var resunltBitmap = new Bitmap(path);
            var endTicks = DateTime.Now.Ticks;
            Logger.Info("GetCompareImage Image Read Time is {0}", TimeSpan.FromTicks(endTicks - startTicks).TotalMilliseconds);
            return resunltBitmap;
        }


        public Image GetImageFromUrl(string url)
        {
            using (HttpWebResponse webResponse = (HttpWebResponse)((HttpWebRequest)WebRequest.Create(url)).GetResponse())
            using (Stream stream = webResponse.GetResponseStream())
            using (Image srcImg = Image.FromStream(stream))
            {
                // The image is copied into a new Bitmap because one made by Image.FromStream needs
                // its stream open for its whole life, and these using blocks close the stream.
                return new Bitmap(srcImg);
            }
        }

        public Image InitImageDownload(string fileName)
        {
            string url = $"{screenshotServerHost}/ScenarioImage/{fileName}";
            return GetImageFromUrl(url);
            }


        public bool IsImageFileExist(string filePath)
        {
            return File.Exists(filePath);
        }


        public Bitmap ReadCompareImage(string filePath)

        {
            if (String.IsNullOrEmpty(filePath))
            {
                Logger.Warning("GetCompareImage : filePath is Null");
                return null;
            }
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productName = Application.ProductName;
            string dir = $@"{appData}\{productName}\{imgFolderPath}\{filePath}{(filePath.EndsWith(".png") ? "" : ".png")}";

			// In test or offline mode, unless TestRunScenarioPath is the text "none", the path
			// becomes TestRunScenarioPath followed directly by filePath, with no separator and no
			// ".png" added.
			if (MirelorRegistry.IsTestMode || GlobalVariables.bOfflineMode)
			{
				string testRunScenarioPath = GlobalVariables.TestRunScenarioPath;
				if (!testRunScenarioPath.Equals("none"))
				{
					dir = testRunScenarioPath;
					dir += filePath;
				}
			}

			return imageCacheManager.GetImage(dir);

		}


        /// <summary>
        ///  파일 체크섬 체크
        /// </summary>
        /// <param name="sPathFile"></param>
        /// <returns></returns>
        public string GetChecksum(string sPathFile)
        {
            if (!System.IO.File.Exists(sPathFile))
            {
                return null;
            }

            using (FileStream pFileStream = System.IO.File.OpenRead(sPathFile))
            {
                MD5CryptoServiceProvider pMD5Provider = new MD5CryptoServiceProvider();
                // BitConverter gives dash-separated uppercase byte pairs, and removing the dashes
                // leaves 32 hex characters for MD5.
                var checkSum = BitConverter.ToString(pMD5Provider.ComputeHash(pFileStream)).Replace("-", string.Empty);
                return checkSum;
            }
        }
    }
}
