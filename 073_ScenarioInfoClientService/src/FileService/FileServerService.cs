namespace ScenarioInfoClientService.FileService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using net.beltero.pc.scenarioeditorUtils;
    using net.beltero.bsl.utils;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Net;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="FileServerServiceSoap11Binding", Namespace="http://webservice.m.argos.beltero.net")]
    public class FileServerService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private string localScreenshotPath;
        
        private string screenShotServerUri;
        
        private System.Threading.SendOrPostCallback uploadArgosScreenshotImageFileWithBase64OperationCompleted;
        
        private System.Threading.SendOrPostCallback uploadArgosSoundFileWithSoundDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback uploadArgosUserTcpdumpFileWithBase64OperationCompleted;
        
        private System.Threading.SendOrPostCallback uploadArgosMeasureDataFileWithBase64OperationCompleted;
        
        private System.Threading.SendOrPostCallback uploadArgosImageFileWithImageOperationCompleted;
        
        private System.Threading.SendOrPostCallback listDownloadFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback uploadArgosTcpdumpFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback uploadArgosDownloadFileWithImageOperationCompleted;
        
        private System.Threading.SendOrPostCallback uploadArgosScenarioFileWithDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback uploadArgosMeasureDataFileWithDataOperationCompleted;
        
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
        
        private System.Threading.SendOrPostCallback uploadArgosMeasureDataFileOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        private static Dictionary<string, FileServerService> gClientMap = new Dictionary<string, FileServerService>();

        private static List<Bitmap> downloadImageList = new List<Bitmap>();

        public static FileServerService GetFileServer(string serverID)
        {
            if(!gClientMap.ContainsKey(serverID))
            {
                gClientMap.Add(serverID, new FileServerService());
            }
            return gClientMap[serverID];
        }

        public FileServerService(string serverUri)
        {
            this.Url = serverUri;
        }

        public FileServerService(string fileServiceServerUri, string localScreenshotPath, string screenShotServerHost) : this(fileServiceServerUri)
        {
            //setting local path (스크린샷 이미지가 저장되는 경로: 보통 EMETER 경로)
            SetScreenShotLocalPath(localScreenshotPath);

            //setting server uri (스크린샷 이미지가 다운로드 되어지는 서버의 경로: host만 입력할 것)
            SetScreenShotServerUri(screenShotServerHost);
        }

        public void SetScreenShotLocalPath(string path)
        {
            string localPath = Options.imagePath;
            if (!Directory.Exists(localPath))
            {
                Directory.CreateDirectory(localPath); //결과 경로가 존재하지 않를 경우 동적 생성
            }
            this.localScreenshotPath = localPath;
        }

        public void SetScreenShotServerUri(string host)
        {
            this.screenShotServerUri = string.Format("{0}/ScenarioImage/", host);
        }

        public string imgToWrite(Bitmap img)
        {
            if (img != null)
            {
                int id = Environment.TickCount;
                if (!Directory.Exists(Environment.GetEnvironmentVariable("TEMP")))
                {
                    Directory.CreateDirectory(Environment.GetEnvironmentVariable("TEMP"));
                }

                string imgPath = Environment.GetEnvironmentVariable("TEMP") + "\\" + id + "_tmp.png";
                img.Save(imgPath, System.Drawing.Imaging.ImageFormat.Png);

                return imgPath;
            }
            return null;
        }

        public string uploadMVoipSoundFile(string filePath)
        {
            FileInfo fileInfo = new FileInfo(filePath);
            return uploadArgosDownloadFileWithImage(fileInfo.Name, File.ReadAllBytes(filePath));
        }

        /// <summary>
        /// md5file 생성
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetMD5(string path)
        {
            using (var fs = File.OpenRead(path))
            {
                using (var md5 = new System.Security.Cryptography.MD5CryptoServiceProvider())
                {
                    byte[] fileData = md5.ComputeHash(fs);
                    var sb = new System.Text.StringBuilder();
                    for (int i = 0; i < fileData.Length; i++)
                    {
                        sb.Append(fileData[i].ToString("X2"));
                    }
                    return sb.ToString();
                }
            }
        }

        public static void ClearDownloadImageList()
        {
            foreach (Bitmap map in downloadImageList)
            {
                try
                {
                    if (map != null && map != null)
                    {
                        map.Dispose();
                    }
                }
                catch
                {
                }
            }
            downloadImageList.Clear();
        }


        /// <summary>
        /// 이미지 전용 다운로드
        /// </summary>
        /// <param name="path"></param>
        /// <param name="imgFileName"></param>
        /// <returns></returns>
        public string downloadImageFromFileServer(string path, string imgFileName)
        {
            WebClient wc = new WebClient();
            string fullPathUri = "";
            string localFilePath = "";
            try
            {
                if (imgFileName.EndsWith(".png"))
                {
                    localFilePath = localScreenshotPath + "/" + imgFileName;
                    fullPathUri = screenShotServerUri + path + "/" + imgFileName;
                }
                else
                {
                    localFilePath = localScreenshotPath + "/" + imgFileName + ".png";
                    fullPathUri = screenShotServerUri + path + "/" + imgFileName + ".png";
                }
                if (File.Exists(localFilePath))
                {
                    File.Delete(localFilePath);
                }
                wc.DownloadFile(fullPathUri, localFilePath);
                if (!File.Exists(localFilePath))
                {
                    Logger.Warning("Download Image Fail");
                    return "Fail Download Image => " + localFilePath;
                }
            }
            catch (Exception e)
            {
                Logger.Error("{0} => {1}", e.Message, fullPathUri);
                return e.Message + " => " + fullPathUri;
            }
            finally
            {
                wc.Dispose();
            }
            return "Success";
        }

        /// <summary>
        /// 기 생성된 에이전트 screenshot 폴더를 통해 screencapture 이미지를 원격 이미지 서버에 업로드, 확장자: .png
        /// </summary>
        /// <param name="orgFileName">기 생성 확장자: .png</param>
        /// <param name="dstFileName">원격 업로드 명</param>
        /// <returns></returns>
        public string copyScreenShotImage(string orgFileName, string dstFileName, bool isCropImage)
        {
            //.png 확장자를 붙인 테스트 용도
            string localFilePath;
            if (orgFileName.EndsWith(".png"))
            {
                localFilePath = localScreenshotPath + "/" + orgFileName;
            }
            else
            {
                localFilePath = localScreenshotPath + "/" + orgFileName + ".png";
            }
            if (File.Exists(localFilePath))
            {
                if (isCropImage)
                {
                    return uploadArgosScenarioFileWithData(dstFileName, File.ReadAllBytes(localFilePath));
                }
                else
                {
                    return uploadArgosScreenshotImageFileWithImage(dstFileName, File.ReadAllBytes(localFilePath));
                }
            }
            else
            {
                return "Fail";
            }
        }

        /// <summary>
        /// 지정된 디렉토리의 파일을 지정된 확장자로 원격서버에 업로드, 확장자: .png
        /// </summary>
        /// <param name="srcFilePath"></param>
        /// <param name="dstFileName">.png 확장자명을 제외한 파일명. 자동으로 .png 확장자를 붙일 것</param>
        public string uploadScreenShotImage(string srcFilePath, string dstFileName, bool isCropImage)
        {
            string result = "Fail";
            try
            {
                if (isCropImage)
                {
                    result = uploadArgosScenarioFileWithData(dstFileName, File.ReadAllBytes(srcFilePath));
                }
                else
                {
                    result = uploadArgosScreenshotImageFileWithImage(dstFileName, File.ReadAllBytes(srcFilePath));
                }

                if ("Success" == result)
                {
                    if (dstFileName.EndsWith(".png"))
                    {
                        File.Copy(srcFilePath, localScreenshotPath + "/" + dstFileName, true);
                    }
                    else
                    {
                        File.Copy(srcFilePath, localScreenshotPath + "/" + dstFileName + ".png", true);
                    }
                }
            }
            catch (Exception e)
            {
                result = e.Message;
            }
            return result;
        }



        /// <remarks/>
        public FileServerService() {

            this.Url = global::ScenarioInfoClientService.Properties.Settings.Default.ScenarioInfoClientService_FileService_FileServerService;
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
        
        /// <remarks/>
        public event uploadArgosScreenshotImageFileWithBase64CompletedEventHandler uploadArgosScreenshotImageFileWithBase64Completed;
        
        /// <remarks/>
        public event uploadArgosSoundFileWithSoundDataCompletedEventHandler uploadArgosSoundFileWithSoundDataCompleted;
        
        /// <remarks/>
        public event uploadArgosUserTcpdumpFileWithBase64CompletedEventHandler uploadArgosUserTcpdumpFileWithBase64Completed;
        
        /// <remarks/>
        public event uploadArgosMeasureDataFileWithBase64CompletedEventHandler uploadArgosMeasureDataFileWithBase64Completed;
        
        /// <remarks/>
        public event uploadArgosImageFileWithImageCompletedEventHandler uploadArgosImageFileWithImageCompleted;
        
        /// <remarks/>
        public event listDownloadFileCompletedEventHandler listDownloadFileCompleted;
        
        /// <remarks/>
        public event uploadArgosTcpdumpFileCompletedEventHandler uploadArgosTcpdumpFileCompleted;
        
        /// <remarks/>
        public event uploadArgosDownloadFileWithImageCompletedEventHandler uploadArgosDownloadFileWithImageCompleted;
        
        /// <remarks/>
        public event uploadArgosScenarioFileWithDataCompletedEventHandler uploadArgosScenarioFileWithDataCompleted;
        
        /// <remarks/>
        public event uploadArgosMeasureDataFileWithDataCompletedEventHandler uploadArgosMeasureDataFileWithDataCompleted;
        
        /// <remarks/>
        public event uploadArgosScenarioFileWithBase64CompletedEventHandler uploadArgosScenarioFileWithBase64Completed;
        
        /// <remarks/>
        public event uploadArgosScreenshotImageFileWithImageCompletedEventHandler uploadArgosScreenshotImageFileWithImageCompleted;
        
        /// <remarks/>
        public event uploadArgosSoundFileWithSoundUsingBase64CompletedEventHandler uploadArgosSoundFileWithSoundUsingBase64Completed;
        
        /// <remarks/>
        public event uploadArgosSoundFileCompletedEventHandler uploadArgosSoundFileCompleted;
        
        /// <remarks/>
        public event uploadArgosTcpdumpFileWithDataCompletedEventHandler uploadArgosTcpdumpFileWithDataCompleted;
        
        /// <remarks/>
        public event uploadImageFileCompletedEventHandler uploadImageFileCompleted;
        
        /// <remarks/>
        public event uploadArgosDownloadFileWithBase64CompletedEventHandler uploadArgosDownloadFileWithBase64Completed;
        
        /// <remarks/>
        public event uploadArgosImageFileWithImageUsingBase64CompletedEventHandler uploadArgosImageFileWithImageUsingBase64Completed;
        
        /// <remarks/>
        public event uploadArgosTcpdumpFileWithBase64CompletedEventHandler uploadArgosTcpdumpFileWithBase64Completed;
        
        /// <remarks/>
        public event uploadDailyImageFileUsingByteArrayCompletedEventHandler uploadDailyImageFileUsingByteArrayCompleted;
        
        /// <remarks/>
        public event deleteDownloadFileCompletedEventHandler deleteDownloadFileCompleted;
        
        /// <remarks/>
        public event uploadArgosDailyImageFileCompletedEventHandler uploadArgosDailyImageFileCompleted;
        
        /// <remarks/>
        public event uploadArgosImageFileCompletedEventHandler uploadArgosImageFileCompleted;
        
        /// <remarks/>
        public event uploadArgosUserTcpdumpFileWithDataCompletedEventHandler uploadArgosUserTcpdumpFileWithDataCompleted;
        
        /// <remarks/>
        public event uploadArgosMeasureDataFileCompletedEventHandler uploadArgosMeasureDataFileCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:uploadArgosScreenshotImageFileWithBase64", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string uploadArgosScreenshotImageFileWithBase64([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string fileName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string base64ImgData) {
            object[] results = this.Invoke("uploadArgosScreenshotImageFileWithBase64", new object[] {
                        fileName,
                        base64ImgData});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void uploadArgosScreenshotImageFileWithBase64Async(string fileName, string base64ImgData) {
            this.uploadArgosScreenshotImageFileWithBase64Async(fileName, base64ImgData, null);
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        public void uploadArgosSoundFileWithSoundDataAsync(string equipMac, string collectDate, string site, string soundIdx, string soundFileName, byte[] soundData) {
            this.uploadArgosSoundFileWithSoundDataAsync(equipMac, collectDate, site, soundIdx, soundFileName, soundData, null);
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        public void uploadArgosUserTcpdumpFileWithBase64Async(string equipMac, string collectDate, string requestID, string base64PcapData) {
            this.uploadArgosUserTcpdumpFileWithBase64Async(equipMac, collectDate, requestID, base64PcapData, null);
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:uploadArgosMeasureDataFileWithBase64", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string uploadArgosMeasureDataFileWithBase64([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string equipMac, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string collectDate, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string site, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string fileType, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string base64PcapData) {
            object[] results = this.Invoke("uploadArgosMeasureDataFileWithBase64", new object[] {
                        equipMac,
                        collectDate,
                        site,
                        fileType,
                        base64PcapData});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void uploadArgosMeasureDataFileWithBase64Async(string equipMac, string collectDate, string site, string fileType, string base64PcapData) {
            this.uploadArgosMeasureDataFileWithBase64Async(equipMac, collectDate, site, fileType, base64PcapData, null);
        }
        
        /// <remarks/>
        public void uploadArgosMeasureDataFileWithBase64Async(string equipMac, string collectDate, string site, string fileType, string base64PcapData, object userState) {
            if ((this.uploadArgosMeasureDataFileWithBase64OperationCompleted == null)) {
                this.uploadArgosMeasureDataFileWithBase64OperationCompleted = new System.Threading.SendOrPostCallback(this.OnuploadArgosMeasureDataFileWithBase64OperationCompleted);
            }
            this.InvokeAsync("uploadArgosMeasureDataFileWithBase64", new object[] {
                        equipMac,
                        collectDate,
                        site,
                        fileType,
                        base64PcapData}, this.uploadArgosMeasureDataFileWithBase64OperationCompleted, userState);
        }
        
        private void OnuploadArgosMeasureDataFileWithBase64OperationCompleted(object arg) {
            if ((this.uploadArgosMeasureDataFileWithBase64Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.uploadArgosMeasureDataFileWithBase64Completed(this, new uploadArgosMeasureDataFileWithBase64CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        public void uploadArgosImageFileWithImageAsync(string equipMac, string collectDate, string site, string imageIdx, byte[] imageData) {
            this.uploadArgosImageFileWithImageAsync(equipMac, collectDate, site, imageIdx, imageData, null);
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:listDownloadFile", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string[] listDownloadFile([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string filPath) {
            object[] results = this.Invoke("listDownloadFile", new object[] {
                        filPath});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void listDownloadFileAsync(string filPath) {
            this.listDownloadFileAsync(filPath, null);
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:uploadArgosTcpdumpFile", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string uploadArgosTcpdumpFile([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string equipMac, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string collectDate, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string site) {
            object[] results = this.Invoke("uploadArgosTcpdumpFile", new object[] {
                        equipMac,
                        collectDate,
                        site});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void uploadArgosTcpdumpFileAsync(string equipMac, string collectDate, string site) {
            this.uploadArgosTcpdumpFileAsync(equipMac, collectDate, site, null);
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:uploadArgosDownloadFileWithImage", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string uploadArgosDownloadFileWithImage([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string fileName, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true)] byte[] fileData) {
            object[] results = this.Invoke("uploadArgosDownloadFileWithImage", new object[] {
                        fileName,
                        fileData});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void uploadArgosDownloadFileWithImageAsync(string fileName, byte[] fileData) {
            this.uploadArgosDownloadFileWithImageAsync(fileName, fileData, null);
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:uploadArgosScenarioFileWithData", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string uploadArgosScenarioFileWithData([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string fileName, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true)] byte[] imageData) {
            object[] results = this.Invoke("uploadArgosScenarioFileWithData", new object[] {
                        fileName,
                        imageData});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void uploadArgosScenarioFileWithDataAsync(string fileName, byte[] imageData) {
            this.uploadArgosScenarioFileWithDataAsync(fileName, imageData, null);
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:uploadArgosMeasureDataFileWithData", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string uploadArgosMeasureDataFileWithData([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string equipMac, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string collectDate, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string site, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string fileType, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true)] byte[] pcapData) {
            object[] results = this.Invoke("uploadArgosMeasureDataFileWithData", new object[] {
                        equipMac,
                        collectDate,
                        site,
                        fileType,
                        pcapData});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void uploadArgosMeasureDataFileWithDataAsync(string equipMac, string collectDate, string site, string fileType, byte[] pcapData) {
            this.uploadArgosMeasureDataFileWithDataAsync(equipMac, collectDate, site, fileType, pcapData, null);
        }
        
        /// <remarks/>
        public void uploadArgosMeasureDataFileWithDataAsync(string equipMac, string collectDate, string site, string fileType, byte[] pcapData, object userState) {
            if ((this.uploadArgosMeasureDataFileWithDataOperationCompleted == null)) {
                this.uploadArgosMeasureDataFileWithDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuploadArgosMeasureDataFileWithDataOperationCompleted);
            }
            this.InvokeAsync("uploadArgosMeasureDataFileWithData", new object[] {
                        equipMac,
                        collectDate,
                        site,
                        fileType,
                        pcapData}, this.uploadArgosMeasureDataFileWithDataOperationCompleted, userState);
        }
        
        private void OnuploadArgosMeasureDataFileWithDataOperationCompleted(object arg) {
            if ((this.uploadArgosMeasureDataFileWithDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.uploadArgosMeasureDataFileWithDataCompleted(this, new uploadArgosMeasureDataFileWithDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:uploadArgosScenarioFileWithBase64", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string uploadArgosScenarioFileWithBase64([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string fileName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string base64ImgData) {
            object[] results = this.Invoke("uploadArgosScenarioFileWithBase64", new object[] {
                        fileName,
                        base64ImgData});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void uploadArgosScenarioFileWithBase64Async(string fileName, string base64ImgData) {
            this.uploadArgosScenarioFileWithBase64Async(fileName, base64ImgData, null);
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:uploadArgosScreenshotImageFileWithImage", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string uploadArgosScreenshotImageFileWithImage([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string fileName, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true)] byte[] imageData) {
            object[] results = this.Invoke("uploadArgosScreenshotImageFileWithImage", new object[] {
                        fileName,
                        imageData});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void uploadArgosScreenshotImageFileWithImageAsync(string fileName, byte[] imageData) {
            this.uploadArgosScreenshotImageFileWithImageAsync(fileName, imageData, null);
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        public void uploadArgosSoundFileWithSoundUsingBase64Async(string equipMac, string collectDate, string site, string soundIdx, string soundFileName, string base64SoundData) {
            this.uploadArgosSoundFileWithSoundUsingBase64Async(equipMac, collectDate, site, soundIdx, soundFileName, base64SoundData, null);
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        public void uploadArgosSoundFileAsync(string equipMac, string collectDate, string site, string soundIdx, string soundFileName) {
            this.uploadArgosSoundFileAsync(equipMac, collectDate, site, soundIdx, soundFileName, null);
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        public void uploadArgosTcpdumpFileWithDataAsync(string equipMac, string collectDate, string site, byte[] pcapData) {
            this.uploadArgosTcpdumpFileWithDataAsync(equipMac, collectDate, site, pcapData, null);
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:uploadImageFile", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string uploadImageFile([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string fileContentType, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string fileName) {
            object[] results = this.Invoke("uploadImageFile", new object[] {
                        fileContentType,
                        fileName});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void uploadImageFileAsync(string fileContentType, string fileName) {
            this.uploadImageFileAsync(fileContentType, fileName, null);
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:uploadArgosDownloadFileWithBase64", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string uploadArgosDownloadFileWithBase64([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string fileName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string base64ImgData) {
            object[] results = this.Invoke("uploadArgosDownloadFileWithBase64", new object[] {
                        fileName,
                        base64ImgData});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void uploadArgosDownloadFileWithBase64Async(string fileName, string base64ImgData) {
            this.uploadArgosDownloadFileWithBase64Async(fileName, base64ImgData, null);
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        public void uploadArgosImageFileWithImageUsingBase64Async(string equipMac, string collectDate, string site, string imageIdx, string base64ImgData) {
            this.uploadArgosImageFileWithImageUsingBase64Async(equipMac, collectDate, site, imageIdx, base64ImgData, null);
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        public void uploadArgosTcpdumpFileWithBase64Async(string equipMac, string collectDate, string site, string base64PcapData) {
            this.uploadArgosTcpdumpFileWithBase64Async(equipMac, collectDate, site, base64PcapData, null);
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        public void uploadDailyImageFileUsingByteArrayAsync(string browserCode, string collectDate, string site, string imageIdx, byte[] imageData) {
            this.uploadDailyImageFileUsingByteArrayAsync(browserCode, collectDate, site, imageIdx, imageData, null);
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:deleteDownloadFile", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string deleteDownloadFile([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string fileName) {
            object[] results = this.Invoke("deleteDownloadFile", new object[] {
                        fileName});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void deleteDownloadFileAsync(string fileName) {
            this.deleteDownloadFileAsync(fileName, null);
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        public void uploadArgosDailyImageFileAsync(string browserCode, string collectDate, string site, string imageIdx) {
            this.uploadArgosDailyImageFileAsync(browserCode, collectDate, site, imageIdx, null);
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        public void uploadArgosImageFileAsync(string equipMac, string collectDate, string site, string imageIdx) {
            this.uploadArgosImageFileAsync(equipMac, collectDate, site, imageIdx, null);
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        public void uploadArgosUserTcpdumpFileWithDataAsync(string equipMac, string collectDate, string requestID, byte[] pcapData) {
            this.uploadArgosUserTcpdumpFileWithDataAsync(equipMac, collectDate, requestID, pcapData, null);
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:uploadArgosMeasureDataFile", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string uploadArgosMeasureDataFile([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string equipMac, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string collectDate, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string site, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string fileType) {
            object[] results = this.Invoke("uploadArgosMeasureDataFile", new object[] {
                        equipMac,
                        collectDate,
                        site,
                        fileType});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void uploadArgosMeasureDataFileAsync(string equipMac, string collectDate, string site, string fileType) {
            this.uploadArgosMeasureDataFileAsync(equipMac, collectDate, site, fileType, null);
        }
        
        /// <remarks/>
        public void uploadArgosMeasureDataFileAsync(string equipMac, string collectDate, string site, string fileType, object userState) {
            if ((this.uploadArgosMeasureDataFileOperationCompleted == null)) {
                this.uploadArgosMeasureDataFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuploadArgosMeasureDataFileOperationCompleted);
            }
            this.InvokeAsync("uploadArgosMeasureDataFile", new object[] {
                        equipMac,
                        collectDate,
                        site,
                        fileType}, this.uploadArgosMeasureDataFileOperationCompleted, userState);
        }
        
        private void OnuploadArgosMeasureDataFileOperationCompleted(object arg) {
            if ((this.uploadArgosMeasureDataFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.uploadArgosMeasureDataFileCompleted(this, new uploadArgosMeasureDataFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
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
