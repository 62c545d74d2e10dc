namespace ScenarioEditorInfo.FileServerService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Drawing;
    using net.beltero.bsl.utils;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="FileServerServiceSoap11Binding", Namespace="http://webservice.m.argos.beltero.net")]
    public class FileServerService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        private System.Threading.SendOrPostCallback uploadArgosScreenshotImageFileWithBase64OperationCompleted;
        
        private System.Threading.SendOrPostCallback uploadArgosSoundFileWithSoundDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback uploadArgosUserTcpdumpFileWithBase64OperationCompleted;
        
        private System.Threading.SendOrPostCallback uploadArgosImageFileWithImageOperationCompleted;
        
        private System.Threading.SendOrPostCallback listDownloadFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback uploadArgosTcpdumpFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback uploadArgosDownloadFileWithImageOperationCompleted;
        
        private System.Threading.SendOrPostCallback uploadArgosScenarioFileWithDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback uploadArgosScenarioFileWithBase64OperationCompleted;
        
        private System.Threading.SendOrPostCallback uploadArgosScreenshotImageFileWithImageOperationCompleted;
        
        private System.Threading.SendOrPostCallback uploadArgosSoundFileWithSoundUsingBase64OperationCompleted;
        
        private System.Threading.SendOrPostCallback uploadArgosSoundFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback uploadArgosTcpdumpFileWithDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback uploadImageFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback uploadArgosDownloadFileWithBase64OperationCompleted;
        
        private System.Threading.SendOrPostCallback uploadArgosImageFileWithImageUsingBase64OperationCompleted;
        
        private System.Threading.SendOrPostCallback uploadArgosTcpdumpFileWithBase64OperationCompleted;
        
        private System.Threading.SendOrPostCallback uploadDailyImageFileUsingByteArrayOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteDownloadFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback uploadArgosDailyImageFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback uploadArgosImageFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback uploadArgosUserTcpdumpFileWithDataOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        private static System.Collections.Generic.Dictionary<string, FileServerService> gClientMap = new System.Collections.Generic.Dictionary<string, FileServerService>();

        public static FileServerService GetFileServer(string serverID)
        {
            if (!gClientMap.ContainsKey(serverID))
            {
                gClientMap.Add(serverID, new FileServerService());
            }

            return gClientMap[serverID];
        }
        
        public FileServerService(string serverUri, bool https)
        {
            SetFileServerServiceUri(serverUri, https);
        }

        public FileServerService(string fileServiceServerUri, string localScreenshotPath, string screenShotServerHost, bool https = false) : this (fileServiceServerUri, https)
        {
            SetScreenShotLocalPath(localScreenshotPath);
            SetScreenShotServerUri(screenShotServerHost, https);
        }

        public void SetFileServerServiceUri(string server, bool https)
        {
            if (server.StartsWith("http"))
            {
                this.Url = server;
            }
            else
            {
                if ( https)
                {
                    this.Url = string.Format("https://{0}/services/FileServerService.FileServerServiceHttpSoap11Endpoint/", server);
                }
                else
                {
                    this.Url = string.Format("http://{0}/services/FileServerService.FileServerServiceHttpSoap11Endpoint/", server);
                }
            }

            if (this.IsLocalFileSystemWebService(this.Url))
            {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else
            {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        private string localScreenshotPath;
        private string screenShotServerUri;

        public void SetScreenShotLocalPath(string path)
        {
            string uploadPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" +
                System.Windows.Forms.Application.ProductName + "\\" + path;

            if (!System.IO.Directory.Exists(uploadPath))
            {
                System.IO.Directory.CreateDirectory(uploadPath);
            }

            localScreenshotPath = uploadPath;
        }

        public void SetScreenShotServerUri(string host, bool https)
        {
            if ( host.StartsWith( "http"))
            {
                this.screenShotServerUri = string.Format("{0}ScenarioImage/", host + (
                host.EndsWith("/") ? "": "/")) ;
            }
            else
            {
                if ( https)
                {
                    this.screenShotServerUri = string.Format("https://{0}/ScenarioImage/", host);
                }
                else
                {
                    this.screenShotServerUri = string.Format("http://{0}/ScenarioImage/", host);
                }
            }
        }

        public string imgToWrite(Bitmap img)
        {
            if (img == null)
                return null;

            int tick = Environment.TickCount;

            if (!System.IO.Directory.Exists(Environment.GetEnvironmentVariable("TEMP")))
                System.IO.Directory.CreateDirectory(Environment.GetEnvironmentVariable("TEMP"));

            string tmpPngFilePath = Environment.GetEnvironmentVariable("TEMP") + "\\" + tick + "_tmp.png";
            img.Save(tmpPngFilePath, System.Drawing.Imaging.ImageFormat.Png);

            return tmpPngFilePath;
        }

        public string uploadMVoipSoundFile(string filePath)
        {
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(filePath);
            return uploadArgosDownloadFileWithImage(fileInfo.Name, System.IO.File.ReadAllBytes(filePath));
        }


        public string GetMD5(string path)
        {
            using (var md5 = new System.Security.Cryptography.MD5CryptoServiceProvider())
            {
                using (var stream = System.IO.File.OpenRead(path))
                {
                    byte[] hash = md5.ComputeHash(stream);
                    System.Text.StringBuilder hashStrBuilder = new System.Text.StringBuilder();
                    
                    for (var i = 0; i < hash.Length; i++)
                    {
                        hashStrBuilder.Append(hash[i].ToString("X2"));
                    }

                    return hashStrBuilder.ToString();
                }
            }
        }

        public Bitmap downloadBitMapFromFileServer(string imgFileName, string md5, bool overwrite = false)
        {
            System.IO.FileStream reader = null;

            try
            {
                string localImgFilePath;
                if (imgFileName.EndsWith(".png"))
                {
                    localImgFilePath = localScreenshotPath + "/" + imgFileName;
                }
                else
                {
                    localImgFilePath = localScreenshotPath + "/" + imgFileName + ".png";
                }

                if ((!System.IO.File.Exists(localImgFilePath) ||
                    (md5 != null && md5.Length > 0 && md5 != GetMD5(localImgFilePath)) || overwrite) &&
                    downloadImageFromFileServer(imgFileName) != "Success")
                {
                    return null;
                }

                reader = new System.IO.FileStream(localImgFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                Bitmap img;
                using (Bitmap srcImg = new Bitmap(reader))
                {
                    img = new Bitmap(srcImg);
                }
                

                downloadImageList.Add( img);

                return img;

            }
            catch (Exception)
            {
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }
            }

            return null;
        }

        private static System.Collections.Generic.List<Bitmap> downloadImageList = new System.Collections.Generic.List<Bitmap>();

        public static void ClearDownloadImageList()
        {
            foreach( Bitmap img in downloadImageList)
            {
                try
                {
                    if (img != null && img != null)
                        img.Dispose();
                }
                catch
                {
                }
            }

            downloadImageList.Clear();
        }

        public string downloadImageFromFileServer(string imgFileName, string serverFIlePath = "")
        {
            System.Net.WebClient webClient = new System.Net.WebClient();
            string localImgFilePath = string.Empty;
            string imgUrl = string.Empty;
            try
            {
                imgUrl = string.Format("{0}{1}{2}", this.screenShotServerUri,
                    string.IsNullOrWhiteSpace( serverFIlePath) ? "" :  serverFIlePath + "/", imgFileName);

                if (imgFileName.EndsWith(".png"))
                {
                    localImgFilePath = localScreenshotPath + "/" + imgFileName;
                }
                else
                {
                    localImgFilePath = localScreenshotPath + "/" + imgFileName + ".png";
                    imgUrl = imgUrl + ".png";
                }

                if (System.IO.File.Exists(localImgFilePath))
                    System.IO.File.Delete(localImgFilePath);
                webClient.DownloadFile(imgUrl, localImgFilePath);

                if (!System.IO.File.Exists(localImgFilePath))
                {
                    Logger.Warning("Download Image Fail");
                    return "Fail";
                }
            }
            catch ( Exception ex)
            {
                ex.HelpLink = imgUrl;
                throw ex;
            }
            finally
            {
                webClient.Dispose();
            }
            return "Success";
        }

        public string copyScreenShotImage(string orgFileName, string dstFileName, bool isCropImage)
        {
            string localImgFilePath;
            if (orgFileName.EndsWith(".png"))
            {
                localImgFilePath = localScreenshotPath + "/" + orgFileName;
            }
            else
            {
                localImgFilePath = localScreenshotPath + "/" + orgFileName + ".png";
            }

            if (!System.IO.File.Exists(localImgFilePath))
            {
                return "Fail";
            }

            if( isCropImage)
            {
                return uploadArgosScenarioFileWithData(dstFileName, System.IO.File.ReadAllBytes(localImgFilePath));
            }
            else
            {
                return uploadArgosScreenshotImageFileWithImage(dstFileName, System.IO.File.ReadAllBytes(localImgFilePath));
            }
        }

        public string uploadScreenShotImage(string srcFilePath, string dstFileName, bool isCropImage)
        {
            string result = "Fail";

            try
            {
                if (isCropImage)
                {
                    result = uploadArgosScenarioFileWithData(dstFileName, System.IO.File.ReadAllBytes(srcFilePath));
                }
                else
                {
                    result = uploadArgosScreenshotImageFileWithImage(dstFileName, System.IO.File.ReadAllBytes(srcFilePath));
                }

                if ("Success" == result)
                {
                    if (dstFileName.EndsWith(".png"))
                    {
                        System.IO.File.Copy(srcFilePath, localScreenshotPath + "/" + dstFileName, true);
                    }
                    else
                    {
                        System.IO.File.Copy(srcFilePath, localScreenshotPath + "/" + dstFileName + ".png", true);
                    }
                }
            }
            catch (Exception e)
            {
                result = e.Message;
            }
            return result;
        }
        

        public FileServerService() {
            this.Url = global::ScenarioEditorInfo.Properties.Settings.Default.ScenarioEditorInfo_FileServerService_FileServerService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event uploadArgosScreenshotImageFileWithBase64CompletedEventHandler uploadArgosScreenshotImageFileWithBase64Completed;
        
        public event uploadArgosSoundFileWithSoundDataCompletedEventHandler uploadArgosSoundFileWithSoundDataCompleted;
        
        public event uploadArgosUserTcpdumpFileWithBase64CompletedEventHandler uploadArgosUserTcpdumpFileWithBase64Completed;
        
        public event uploadArgosImageFileWithImageCompletedEventHandler uploadArgosImageFileWithImageCompleted;
        
        public event listDownloadFileCompletedEventHandler listDownloadFileCompleted;
        
        public event uploadArgosTcpdumpFileCompletedEventHandler uploadArgosTcpdumpFileCompleted;
        
        public event uploadArgosDownloadFileWithImageCompletedEventHandler uploadArgosDownloadFileWithImageCompleted;
        
        public event uploadArgosScenarioFileWithDataCompletedEventHandler uploadArgosScenarioFileWithDataCompleted;
        
        public event uploadArgosScenarioFileWithBase64CompletedEventHandler uploadArgosScenarioFileWithBase64Completed;
        
        public event uploadArgosScreenshotImageFileWithImageCompletedEventHandler uploadArgosScreenshotImageFileWithImageCompleted;
        
        public event uploadArgosSoundFileWithSoundUsingBase64CompletedEventHandler uploadArgosSoundFileWithSoundUsingBase64Completed;
        
        public event uploadArgosSoundFileCompletedEventHandler uploadArgosSoundFileCompleted;
        
        public event uploadArgosTcpdumpFileWithDataCompletedEventHandler uploadArgosTcpdumpFileWithDataCompleted;
        
        public event uploadImageFileCompletedEventHandler uploadImageFileCompleted;
        
        public event uploadArgosDownloadFileWithBase64CompletedEventHandler uploadArgosDownloadFileWithBase64Completed;
        
        public event uploadArgosImageFileWithImageUsingBase64CompletedEventHandler uploadArgosImageFileWithImageUsingBase64Completed;
        
        public event uploadArgosTcpdumpFileWithBase64CompletedEventHandler uploadArgosTcpdumpFileWithBase64Completed;
        
        public event uploadDailyImageFileUsingByteArrayCompletedEventHandler uploadDailyImageFileUsingByteArrayCompleted;
        
        public event deleteDownloadFileCompletedEventHandler deleteDownloadFileCompleted;
        
        public event uploadArgosDailyImageFileCompletedEventHandler uploadArgosDailyImageFileCompleted;
        
        public event uploadArgosImageFileCompletedEventHandler uploadArgosImageFileCompleted;
        
        public event uploadArgosUserTcpdumpFileWithDataCompletedEventHandler uploadArgosUserTcpdumpFileWithDataCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:uploadArgosScreenshotImageFileWithBase64", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string uploadArgosScreenshotImageFileWithBase64([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string fileName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string base64ImgData) {
            object[] results = this.Invoke("uploadArgosScreenshotImageFileWithBase64", new object[] {
                        fileName,
                        base64ImgData});
            return ((string)(results[0]));
        }
        
        public void uploadArgosScreenshotImageFileWithBase64Async(string fileName, string base64ImgData) {
            this.uploadArgosScreenshotImageFileWithBase64Async(fileName, base64ImgData, null);
        }
        
        public void uploadArgosScreenshotImageFileWithBase64Async(string fileName, string base64ImgData, object userState) {
            if ((this.uploadArgosScreenshotImageFileWithBase64OperationCompleted == null)) {
                this.uploadArgosScreenshotImageFileWithBase64OperationCompleted = new System.Threading.SendOrPostCallback(this.OnuploadArgosScreenshotImageFileWithBase64OperationCompleted);
            }
            this.InvokeAsync("uploadArgosScreenshotImageFileWithBase64", new object[] {
                        fileName,
                        base64ImgData}, this.uploadArgosScreenshotImageFileWithBase64OperationCompleted, userState);
        }
        
        private void OnuploadArgosScreenshotImageFileWithBase64OperationCompleted(object arg) {
            if ((this.uploadArgosScreenshotImageFileWithBase64Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.uploadArgosScreenshotImageFileWithBase64Completed(this, new uploadArgosScreenshotImageFileWithBase64CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:uploadArgosSoundFileWithSoundData", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string uploadArgosSoundFileWithSoundData([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string equipMac, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string collectDate, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string site, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string soundIdx, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string soundFileName, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true)] byte[] soundData) {
            object[] results = this.Invoke("uploadArgosSoundFileWithSoundData", new object[] {
                        equipMac,
                        collectDate,
                        site,
                        soundIdx,
                        soundFileName,
                        soundData});
            return ((string)(results[0]));
        }
        
        public void uploadArgosSoundFileWithSoundDataAsync(string equipMac, string collectDate, string site, string soundIdx, string soundFileName, byte[] soundData) {
            this.uploadArgosSoundFileWithSoundDataAsync(equipMac, collectDate, site, soundIdx, soundFileName, soundData, null);
        }
        
        public void uploadArgosSoundFileWithSoundDataAsync(string equipMac, string collectDate, string site, string soundIdx, string soundFileName, byte[] soundData, object userState) {
            if ((this.uploadArgosSoundFileWithSoundDataOperationCompleted == null)) {
                this.uploadArgosSoundFileWithSoundDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuploadArgosSoundFileWithSoundDataOperationCompleted);
            }
            this.InvokeAsync("uploadArgosSoundFileWithSoundData", new object[] {
                        equipMac,
                        collectDate,
                        site,
                        soundIdx,
                        soundFileName,
                        soundData}, this.uploadArgosSoundFileWithSoundDataOperationCompleted, userState);
        }
        
        private void OnuploadArgosSoundFileWithSoundDataOperationCompleted(object arg) {
            if ((this.uploadArgosSoundFileWithSoundDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.uploadArgosSoundFileWithSoundDataCompleted(this, new uploadArgosSoundFileWithSoundDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:uploadArgosUserTcpdumpFileWithBase64", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string uploadArgosUserTcpdumpFileWithBase64([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string equipMac, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string collectDate, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string requestID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string base64PcapData) {
            object[] results = this.Invoke("uploadArgosUserTcpdumpFileWithBase64", new object[] {
                        equipMac,
                        collectDate,
                        requestID,
                        base64PcapData});
            return ((string)(results[0]));
        }
        
        public void uploadArgosUserTcpdumpFileWithBase64Async(string equipMac, string collectDate, string requestID, string base64PcapData) {
            this.uploadArgosUserTcpdumpFileWithBase64Async(equipMac, collectDate, requestID, base64PcapData, null);
        }
        
        public void uploadArgosUserTcpdumpFileWithBase64Async(string equipMac, string collectDate, string requestID, string base64PcapData, object userState) {
            if ((this.uploadArgosUserTcpdumpFileWithBase64OperationCompleted == null)) {
                this.uploadArgosUserTcpdumpFileWithBase64OperationCompleted = new System.Threading.SendOrPostCallback(this.OnuploadArgosUserTcpdumpFileWithBase64OperationCompleted);
            }
            this.InvokeAsync("uploadArgosUserTcpdumpFileWithBase64", new object[] {
                        equipMac,
                        collectDate,
                        requestID,
                        base64PcapData}, this.uploadArgosUserTcpdumpFileWithBase64OperationCompleted, userState);
        }
        
        private void OnuploadArgosUserTcpdumpFileWithBase64OperationCompleted(object arg) {
            if ((this.uploadArgosUserTcpdumpFileWithBase64Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.uploadArgosUserTcpdumpFileWithBase64Completed(this, new uploadArgosUserTcpdumpFileWithBase64CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:uploadArgosImageFileWithImage", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string uploadArgosImageFileWithImage([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string equipMac, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string collectDate, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string site, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string imageIdx, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true)] byte[] imageData) {
            object[] results = this.Invoke("uploadArgosImageFileWithImage", new object[] {
                        equipMac,
                        collectDate,
                        site,
                        imageIdx,
                        imageData});
            return ((string)(results[0]));
        }
        
        public void uploadArgosImageFileWithImageAsync(string equipMac, string collectDate, string site, string imageIdx, byte[] imageData) {
            this.uploadArgosImageFileWithImageAsync(equipMac, collectDate, site, imageIdx, imageData, null);
        }
        
        public void uploadArgosImageFileWithImageAsync(string equipMac, string collectDate, string site, string imageIdx, byte[] imageData, object userState) {
            if ((this.uploadArgosImageFileWithImageOperationCompleted == null)) {
                this.uploadArgosImageFileWithImageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuploadArgosImageFileWithImageOperationCompleted);
            }
            this.InvokeAsync("uploadArgosImageFileWithImage", new object[] {
                        equipMac,
                        collectDate,
                        site,
                        imageIdx,
                        imageData}, this.uploadArgosImageFileWithImageOperationCompleted, userState);
        }
        
        private void OnuploadArgosImageFileWithImageOperationCompleted(object arg) {
            if ((this.uploadArgosImageFileWithImageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.uploadArgosImageFileWithImageCompleted(this, new uploadArgosImageFileWithImageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:listDownloadFile", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string[] listDownloadFile([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string filPath) {
            object[] results = this.Invoke("listDownloadFile", new object[] {
                        filPath});
            return ((string[])(results[0]));
        }
        
        public void listDownloadFileAsync(string filPath) {
            this.listDownloadFileAsync(filPath, null);
        }
        
        public void listDownloadFileAsync(string filPath, object userState) {
            if ((this.listDownloadFileOperationCompleted == null)) {
                this.listDownloadFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistDownloadFileOperationCompleted);
            }
            this.InvokeAsync("listDownloadFile", new object[] {
                        filPath}, this.listDownloadFileOperationCompleted, userState);
        }
        
        private void OnlistDownloadFileOperationCompleted(object arg) {
            if ((this.listDownloadFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.listDownloadFileCompleted(this, new listDownloadFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:uploadArgosTcpdumpFile", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string uploadArgosTcpdumpFile([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string equipMac, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string collectDate, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string site) {
            object[] results = this.Invoke("uploadArgosTcpdumpFile", new object[] {
                        equipMac,
                        collectDate,
                        site});
            return ((string)(results[0]));
        }
        
        public void uploadArgosTcpdumpFileAsync(string equipMac, string collectDate, string site) {
            this.uploadArgosTcpdumpFileAsync(equipMac, collectDate, site, null);
        }
        
        public void uploadArgosTcpdumpFileAsync(string equipMac, string collectDate, string site, object userState) {
            if ((this.uploadArgosTcpdumpFileOperationCompleted == null)) {
                this.uploadArgosTcpdumpFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuploadArgosTcpdumpFileOperationCompleted);
            }
            this.InvokeAsync("uploadArgosTcpdumpFile", new object[] {
                        equipMac,
                        collectDate,
                        site}, this.uploadArgosTcpdumpFileOperationCompleted, userState);
        }
        
        private void OnuploadArgosTcpdumpFileOperationCompleted(object arg) {
            if ((this.uploadArgosTcpdumpFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.uploadArgosTcpdumpFileCompleted(this, new uploadArgosTcpdumpFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:uploadArgosDownloadFileWithImage", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string uploadArgosDownloadFileWithImage([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string fileName, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true)] byte[] fileData) {
            object[] results = this.Invoke("uploadArgosDownloadFileWithImage", new object[] {
                        fileName,
                        fileData});
            return ((string)(results[0]));
        }
        
        public void uploadArgosDownloadFileWithImageAsync(string fileName, byte[] fileData) {
            this.uploadArgosDownloadFileWithImageAsync(fileName, fileData, null);
        }
        
        public void uploadArgosDownloadFileWithImageAsync(string fileName, byte[] fileData, object userState) {
            if ((this.uploadArgosDownloadFileWithImageOperationCompleted == null)) {
                this.uploadArgosDownloadFileWithImageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuploadArgosDownloadFileWithImageOperationCompleted);
            }
            this.InvokeAsync("uploadArgosDownloadFileWithImage", new object[] {
                        fileName,
                        fileData}, this.uploadArgosDownloadFileWithImageOperationCompleted, userState);
        }
        
        private void OnuploadArgosDownloadFileWithImageOperationCompleted(object arg) {
            if ((this.uploadArgosDownloadFileWithImageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.uploadArgosDownloadFileWithImageCompleted(this, new uploadArgosDownloadFileWithImageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:uploadArgosScenarioFileWithData", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string uploadArgosScenarioFileWithData([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string fileName, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true)] byte[] imageData) {
            object[] results = this.Invoke("uploadArgosScenarioFileWithData", new object[] {
                        fileName,
                        imageData});
            return ((string)(results[0]));
        }
        
        public void uploadArgosScenarioFileWithDataAsync(string fileName, byte[] imageData) {
            this.uploadArgosScenarioFileWithDataAsync(fileName, imageData, null);
        }
        
        public void uploadArgosScenarioFileWithDataAsync(string fileName, byte[] imageData, object userState) {
            if ((this.uploadArgosScenarioFileWithDataOperationCompleted == null)) {
                this.uploadArgosScenarioFileWithDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuploadArgosScenarioFileWithDataOperationCompleted);
            }
            this.InvokeAsync("uploadArgosScenarioFileWithData", new object[] {
                        fileName,
                        imageData}, this.uploadArgosScenarioFileWithDataOperationCompleted, userState);
        }
        
        private void OnuploadArgosScenarioFileWithDataOperationCompleted(object arg) {
            if ((this.uploadArgosScenarioFileWithDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.uploadArgosScenarioFileWithDataCompleted(this, new uploadArgosScenarioFileWithDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:uploadArgosScenarioFileWithBase64", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string uploadArgosScenarioFileWithBase64([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string fileName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string base64ImgData) {
            object[] results = this.Invoke("uploadArgosScenarioFileWithBase64", new object[] {
                        fileName,
                        base64ImgData});
            return ((string)(results[0]));
        }
        
        public void uploadArgosScenarioFileWithBase64Async(string fileName, string base64ImgData) {
            this.uploadArgosScenarioFileWithBase64Async(fileName, base64ImgData, null);
        }
        
        public void uploadArgosScenarioFileWithBase64Async(string fileName, string base64ImgData, object userState) {
            if ((this.uploadArgosScenarioFileWithBase64OperationCompleted == null)) {
                this.uploadArgosScenarioFileWithBase64OperationCompleted = new System.Threading.SendOrPostCallback(this.OnuploadArgosScenarioFileWithBase64OperationCompleted);
            }
            this.InvokeAsync("uploadArgosScenarioFileWithBase64", new object[] {
                        fileName,
                        base64ImgData}, this.uploadArgosScenarioFileWithBase64OperationCompleted, userState);
        }
        
        private void OnuploadArgosScenarioFileWithBase64OperationCompleted(object arg) {
            if ((this.uploadArgosScenarioFileWithBase64Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.uploadArgosScenarioFileWithBase64Completed(this, new uploadArgosScenarioFileWithBase64CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:uploadArgosScreenshotImageFileWithImage", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string uploadArgosScreenshotImageFileWithImage([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string fileName, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true)] byte[] imageData) {
            object[] results = this.Invoke("uploadArgosScreenshotImageFileWithImage", new object[] {
                        fileName,
                        imageData});
            return ((string)(results[0]));
        }
        
        public void uploadArgosScreenshotImageFileWithImageAsync(string fileName, byte[] imageData) {
            this.uploadArgosScreenshotImageFileWithImageAsync(fileName, imageData, null);
        }
        
        public void uploadArgosScreenshotImageFileWithImageAsync(string fileName, byte[] imageData, object userState) {
            if ((this.uploadArgosScreenshotImageFileWithImageOperationCompleted == null)) {
                this.uploadArgosScreenshotImageFileWithImageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuploadArgosScreenshotImageFileWithImageOperationCompleted);
            }
            this.InvokeAsync("uploadArgosScreenshotImageFileWithImage", new object[] {
                        fileName,
                        imageData}, this.uploadArgosScreenshotImageFileWithImageOperationCompleted, userState);
        }
        
        private void OnuploadArgosScreenshotImageFileWithImageOperationCompleted(object arg) {
            if ((this.uploadArgosScreenshotImageFileWithImageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.uploadArgosScreenshotImageFileWithImageCompleted(this, new uploadArgosScreenshotImageFileWithImageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:uploadArgosSoundFileWithSoundUsingBase64", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string uploadArgosSoundFileWithSoundUsingBase64([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string equipMac, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string collectDate, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string site, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string soundIdx, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string soundFileName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string base64SoundData) {
            object[] results = this.Invoke("uploadArgosSoundFileWithSoundUsingBase64", new object[] {
                        equipMac,
                        collectDate,
                        site,
                        soundIdx,
                        soundFileName,
                        base64SoundData});
            return ((string)(results[0]));
        }
        
        public void uploadArgosSoundFileWithSoundUsingBase64Async(string equipMac, string collectDate, string site, string soundIdx, string soundFileName, string base64SoundData) {
            this.uploadArgosSoundFileWithSoundUsingBase64Async(equipMac, collectDate, site, soundIdx, soundFileName, base64SoundData, null);
        }
        
        public void uploadArgosSoundFileWithSoundUsingBase64Async(string equipMac, string collectDate, string site, string soundIdx, string soundFileName, string base64SoundData, object userState) {
            if ((this.uploadArgosSoundFileWithSoundUsingBase64OperationCompleted == null)) {
                this.uploadArgosSoundFileWithSoundUsingBase64OperationCompleted = new System.Threading.SendOrPostCallback(this.OnuploadArgosSoundFileWithSoundUsingBase64OperationCompleted);
            }
            this.InvokeAsync("uploadArgosSoundFileWithSoundUsingBase64", new object[] {
                        equipMac,
                        collectDate,
                        site,
                        soundIdx,
                        soundFileName,
                        base64SoundData}, this.uploadArgosSoundFileWithSoundUsingBase64OperationCompleted, userState);
        }
        
        private void OnuploadArgosSoundFileWithSoundUsingBase64OperationCompleted(object arg) {
            if ((this.uploadArgosSoundFileWithSoundUsingBase64Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.uploadArgosSoundFileWithSoundUsingBase64Completed(this, new uploadArgosSoundFileWithSoundUsingBase64CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:uploadArgosSoundFile", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string uploadArgosSoundFile([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string equipMac, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string collectDate, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string site, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string soundIdx, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string soundFileName) {
            object[] results = this.Invoke("uploadArgosSoundFile", new object[] {
                        equipMac,
                        collectDate,
                        site,
                        soundIdx,
                        soundFileName});
            return ((string)(results[0]));
        }
        
        public void uploadArgosSoundFileAsync(string equipMac, string collectDate, string site, string soundIdx, string soundFileName) {
            this.uploadArgosSoundFileAsync(equipMac, collectDate, site, soundIdx, soundFileName, null);
        }
        
        public void uploadArgosSoundFileAsync(string equipMac, string collectDate, string site, string soundIdx, string soundFileName, object userState) {
            if ((this.uploadArgosSoundFileOperationCompleted == null)) {
                this.uploadArgosSoundFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuploadArgosSoundFileOperationCompleted);
            }
            this.InvokeAsync("uploadArgosSoundFile", new object[] {
                        equipMac,
                        collectDate,
                        site,
                        soundIdx,
                        soundFileName}, this.uploadArgosSoundFileOperationCompleted, userState);
        }
        
        private void OnuploadArgosSoundFileOperationCompleted(object arg) {
            if ((this.uploadArgosSoundFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.uploadArgosSoundFileCompleted(this, new uploadArgosSoundFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:uploadArgosTcpdumpFileWithData", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string uploadArgosTcpdumpFileWithData([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string equipMac, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string collectDate, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string site, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true)] byte[] pcapData) {
            object[] results = this.Invoke("uploadArgosTcpdumpFileWithData", new object[] {
                        equipMac,
                        collectDate,
                        site,
                        pcapData});
            return ((string)(results[0]));
        }
        
        public void uploadArgosTcpdumpFileWithDataAsync(string equipMac, string collectDate, string site, byte[] pcapData) {
            this.uploadArgosTcpdumpFileWithDataAsync(equipMac, collectDate, site, pcapData, null);
        }
        
        public void uploadArgosTcpdumpFileWithDataAsync(string equipMac, string collectDate, string site, byte[] pcapData, object userState) {
            if ((this.uploadArgosTcpdumpFileWithDataOperationCompleted == null)) {
                this.uploadArgosTcpdumpFileWithDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuploadArgosTcpdumpFileWithDataOperationCompleted);
            }
            this.InvokeAsync("uploadArgosTcpdumpFileWithData", new object[] {
                        equipMac,
                        collectDate,
                        site,
                        pcapData}, this.uploadArgosTcpdumpFileWithDataOperationCompleted, userState);
        }
        
        private void OnuploadArgosTcpdumpFileWithDataOperationCompleted(object arg) {
            if ((this.uploadArgosTcpdumpFileWithDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.uploadArgosTcpdumpFileWithDataCompleted(this, new uploadArgosTcpdumpFileWithDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:uploadImageFile", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string uploadImageFile([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string fileContentType, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string fileName) {
            object[] results = this.Invoke("uploadImageFile", new object[] {
                        fileContentType,
                        fileName});
            return ((string)(results[0]));
        }
        
        public void uploadImageFileAsync(string fileContentType, string fileName) {
            this.uploadImageFileAsync(fileContentType, fileName, null);
        }
        
        public void uploadImageFileAsync(string fileContentType, string fileName, object userState) {
            if ((this.uploadImageFileOperationCompleted == null)) {
                this.uploadImageFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuploadImageFileOperationCompleted);
            }
            this.InvokeAsync("uploadImageFile", new object[] {
                        fileContentType,
                        fileName}, this.uploadImageFileOperationCompleted, userState);
        }
        
        private void OnuploadImageFileOperationCompleted(object arg) {
            if ((this.uploadImageFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.uploadImageFileCompleted(this, new uploadImageFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:uploadArgosDownloadFileWithBase64", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string uploadArgosDownloadFileWithBase64([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string fileName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string base64ImgData) {
            object[] results = this.Invoke("uploadArgosDownloadFileWithBase64", new object[] {
                        fileName,
                        base64ImgData});
            return ((string)(results[0]));
        }
        
        public void uploadArgosDownloadFileWithBase64Async(string fileName, string base64ImgData) {
            this.uploadArgosDownloadFileWithBase64Async(fileName, base64ImgData, null);
        }
        
        public void uploadArgosDownloadFileWithBase64Async(string fileName, string base64ImgData, object userState) {
            if ((this.uploadArgosDownloadFileWithBase64OperationCompleted == null)) {
                this.uploadArgosDownloadFileWithBase64OperationCompleted = new System.Threading.SendOrPostCallback(this.OnuploadArgosDownloadFileWithBase64OperationCompleted);
            }
            this.InvokeAsync("uploadArgosDownloadFileWithBase64", new object[] {
                        fileName,
                        base64ImgData}, this.uploadArgosDownloadFileWithBase64OperationCompleted, userState);
        }
        
        private void OnuploadArgosDownloadFileWithBase64OperationCompleted(object arg) {
            if ((this.uploadArgosDownloadFileWithBase64Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.uploadArgosDownloadFileWithBase64Completed(this, new uploadArgosDownloadFileWithBase64CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:uploadArgosImageFileWithImageUsingBase64", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string uploadArgosImageFileWithImageUsingBase64([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string equipMac, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string collectDate, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string site, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string imageIdx, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string base64ImgData) {
            object[] results = this.Invoke("uploadArgosImageFileWithImageUsingBase64", new object[] {
                        equipMac,
                        collectDate,
                        site,
                        imageIdx,
                        base64ImgData});
            return ((string)(results[0]));
        }
        
        public void uploadArgosImageFileWithImageUsingBase64Async(string equipMac, string collectDate, string site, string imageIdx, string base64ImgData) {
            this.uploadArgosImageFileWithImageUsingBase64Async(equipMac, collectDate, site, imageIdx, base64ImgData, null);
        }
        
        public void uploadArgosImageFileWithImageUsingBase64Async(string equipMac, string collectDate, string site, string imageIdx, string base64ImgData, object userState) {
            if ((this.uploadArgosImageFileWithImageUsingBase64OperationCompleted == null)) {
                this.uploadArgosImageFileWithImageUsingBase64OperationCompleted = new System.Threading.SendOrPostCallback(this.OnuploadArgosImageFileWithImageUsingBase64OperationCompleted);
            }
            this.InvokeAsync("uploadArgosImageFileWithImageUsingBase64", new object[] {
                        equipMac,
                        collectDate,
                        site,
                        imageIdx,
                        base64ImgData}, this.uploadArgosImageFileWithImageUsingBase64OperationCompleted, userState);
        }
        
        private void OnuploadArgosImageFileWithImageUsingBase64OperationCompleted(object arg) {
            if ((this.uploadArgosImageFileWithImageUsingBase64Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.uploadArgosImageFileWithImageUsingBase64Completed(this, new uploadArgosImageFileWithImageUsingBase64CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:uploadArgosTcpdumpFileWithBase64", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string uploadArgosTcpdumpFileWithBase64([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string equipMac, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string collectDate, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string site, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string base64PcapData) {
            object[] results = this.Invoke("uploadArgosTcpdumpFileWithBase64", new object[] {
                        equipMac,
                        collectDate,
                        site,
                        base64PcapData});
            return ((string)(results[0]));
        }
        
        public void uploadArgosTcpdumpFileWithBase64Async(string equipMac, string collectDate, string site, string base64PcapData) {
            this.uploadArgosTcpdumpFileWithBase64Async(equipMac, collectDate, site, base64PcapData, null);
        }
        
        public void uploadArgosTcpdumpFileWithBase64Async(string equipMac, string collectDate, string site, string base64PcapData, object userState) {
            if ((this.uploadArgosTcpdumpFileWithBase64OperationCompleted == null)) {
                this.uploadArgosTcpdumpFileWithBase64OperationCompleted = new System.Threading.SendOrPostCallback(this.OnuploadArgosTcpdumpFileWithBase64OperationCompleted);
            }
            this.InvokeAsync("uploadArgosTcpdumpFileWithBase64", new object[] {
                        equipMac,
                        collectDate,
                        site,
                        base64PcapData}, this.uploadArgosTcpdumpFileWithBase64OperationCompleted, userState);
        }
        
        private void OnuploadArgosTcpdumpFileWithBase64OperationCompleted(object arg) {
            if ((this.uploadArgosTcpdumpFileWithBase64Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.uploadArgosTcpdumpFileWithBase64Completed(this, new uploadArgosTcpdumpFileWithBase64CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:uploadDailyImageFileUsingByteArray", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string uploadDailyImageFileUsingByteArray([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string browserCode, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string collectDate, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string site, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string imageIdx, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true)] byte[] imageData) {
            object[] results = this.Invoke("uploadDailyImageFileUsingByteArray", new object[] {
                        browserCode,
                        collectDate,
                        site,
                        imageIdx,
                        imageData});
            return ((string)(results[0]));
        }
        
        public void uploadDailyImageFileUsingByteArrayAsync(string browserCode, string collectDate, string site, string imageIdx, byte[] imageData) {
            this.uploadDailyImageFileUsingByteArrayAsync(browserCode, collectDate, site, imageIdx, imageData, null);
        }
        
        public void uploadDailyImageFileUsingByteArrayAsync(string browserCode, string collectDate, string site, string imageIdx, byte[] imageData, object userState) {
            if ((this.uploadDailyImageFileUsingByteArrayOperationCompleted == null)) {
                this.uploadDailyImageFileUsingByteArrayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuploadDailyImageFileUsingByteArrayOperationCompleted);
            }
            this.InvokeAsync("uploadDailyImageFileUsingByteArray", new object[] {
                        browserCode,
                        collectDate,
                        site,
                        imageIdx,
                        imageData}, this.uploadDailyImageFileUsingByteArrayOperationCompleted, userState);
        }
        
        private void OnuploadDailyImageFileUsingByteArrayOperationCompleted(object arg) {
            if ((this.uploadDailyImageFileUsingByteArrayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.uploadDailyImageFileUsingByteArrayCompleted(this, new uploadDailyImageFileUsingByteArrayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:deleteDownloadFile", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string deleteDownloadFile([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string fileName) {
            object[] results = this.Invoke("deleteDownloadFile", new object[] {
                        fileName});
            return ((string)(results[0]));
        }
        
        public void deleteDownloadFileAsync(string fileName) {
            this.deleteDownloadFileAsync(fileName, null);
        }
        
        public void deleteDownloadFileAsync(string fileName, object userState) {
            if ((this.deleteDownloadFileOperationCompleted == null)) {
                this.deleteDownloadFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteDownloadFileOperationCompleted);
            }
            this.InvokeAsync("deleteDownloadFile", new object[] {
                        fileName}, this.deleteDownloadFileOperationCompleted, userState);
        }
        
        private void OndeleteDownloadFileOperationCompleted(object arg) {
            if ((this.deleteDownloadFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteDownloadFileCompleted(this, new deleteDownloadFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:uploadArgosDailyImageFile", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string uploadArgosDailyImageFile([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string browserCode, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string collectDate, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string site, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string imageIdx) {
            object[] results = this.Invoke("uploadArgosDailyImageFile", new object[] {
                        browserCode,
                        collectDate,
                        site,
                        imageIdx});
            return ((string)(results[0]));
        }
        
        public void uploadArgosDailyImageFileAsync(string browserCode, string collectDate, string site, string imageIdx) {
            this.uploadArgosDailyImageFileAsync(browserCode, collectDate, site, imageIdx, null);
        }
        
        public void uploadArgosDailyImageFileAsync(string browserCode, string collectDate, string site, string imageIdx, object userState) {
            if ((this.uploadArgosDailyImageFileOperationCompleted == null)) {
                this.uploadArgosDailyImageFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuploadArgosDailyImageFileOperationCompleted);
            }
            this.InvokeAsync("uploadArgosDailyImageFile", new object[] {
                        browserCode,
                        collectDate,
                        site,
                        imageIdx}, this.uploadArgosDailyImageFileOperationCompleted, userState);
        }
        
        private void OnuploadArgosDailyImageFileOperationCompleted(object arg) {
            if ((this.uploadArgosDailyImageFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.uploadArgosDailyImageFileCompleted(this, new uploadArgosDailyImageFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:uploadArgosImageFile", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string uploadArgosImageFile([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string equipMac, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string collectDate, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string site, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string imageIdx) {
            object[] results = this.Invoke("uploadArgosImageFile", new object[] {
                        equipMac,
                        collectDate,
                        site,
                        imageIdx});
            return ((string)(results[0]));
        }
        
        public void uploadArgosImageFileAsync(string equipMac, string collectDate, string site, string imageIdx) {
            this.uploadArgosImageFileAsync(equipMac, collectDate, site, imageIdx, null);
        }
        
        public void uploadArgosImageFileAsync(string equipMac, string collectDate, string site, string imageIdx, object userState) {
            if ((this.uploadArgosImageFileOperationCompleted == null)) {
                this.uploadArgosImageFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuploadArgosImageFileOperationCompleted);
            }
            this.InvokeAsync("uploadArgosImageFile", new object[] {
                        equipMac,
                        collectDate,
                        site,
                        imageIdx}, this.uploadArgosImageFileOperationCompleted, userState);
        }
        
        private void OnuploadArgosImageFileOperationCompleted(object arg) {
            if ((this.uploadArgosImageFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.uploadArgosImageFileCompleted(this, new uploadArgosImageFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:uploadArgosUserTcpdumpFileWithData", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string uploadArgosUserTcpdumpFileWithData([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string equipMac, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string collectDate, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string requestID, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true)] byte[] pcapData) {
            object[] results = this.Invoke("uploadArgosUserTcpdumpFileWithData", new object[] {
                        equipMac,
                        collectDate,
                        requestID,
                        pcapData});
            return ((string)(results[0]));
        }
        
        public void uploadArgosUserTcpdumpFileWithDataAsync(string equipMac, string collectDate, string requestID, byte[] pcapData) {
            this.uploadArgosUserTcpdumpFileWithDataAsync(equipMac, collectDate, requestID, pcapData, null);
        }
        
        public void uploadArgosUserTcpdumpFileWithDataAsync(string equipMac, string collectDate, string requestID, byte[] pcapData, object userState) {
            if ((this.uploadArgosUserTcpdumpFileWithDataOperationCompleted == null)) {
                this.uploadArgosUserTcpdumpFileWithDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuploadArgosUserTcpdumpFileWithDataOperationCompleted);
            }
            this.InvokeAsync("uploadArgosUserTcpdumpFileWithData", new object[] {
                        equipMac,
                        collectDate,
                        requestID,
                        pcapData}, this.uploadArgosUserTcpdumpFileWithDataOperationCompleted, userState);
        }
        
        private void OnuploadArgosUserTcpdumpFileWithDataOperationCompleted(object arg) {
            if ((this.uploadArgosUserTcpdumpFileWithDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.uploadArgosUserTcpdumpFileWithDataCompleted(this, new uploadArgosUserTcpdumpFileWithDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
