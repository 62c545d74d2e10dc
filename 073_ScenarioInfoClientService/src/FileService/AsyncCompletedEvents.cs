// Event handlers and event arguments of the asynchronous calls of the FileServerService SOAP proxy, in the form wsdl.exe generates them.
namespace ScenarioInfoClientService.FileService {
    public delegate void deleteDownloadFileCompletedEventHandler(object sender, deleteDownloadFileCompletedEventArgs e);
    public partial class deleteDownloadFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal deleteDownloadFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void listDownloadFileCompletedEventHandler(object sender, listDownloadFileCompletedEventArgs e);
    public partial class listDownloadFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal listDownloadFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string[] Result { get { this.RaiseExceptionIfNecessary(); return ((string[])(this.results[0])); } }
    }
    public delegate void uploadArgosDailyImageFileCompletedEventHandler(object sender, uploadArgosDailyImageFileCompletedEventArgs e);
    public partial class uploadArgosDailyImageFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosDailyImageFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosDownloadFileWithBase64CompletedEventHandler(object sender, uploadArgosDownloadFileWithBase64CompletedEventArgs e);
    public partial class uploadArgosDownloadFileWithBase64CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosDownloadFileWithBase64CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosDownloadFileWithImageCompletedEventHandler(object sender, uploadArgosDownloadFileWithImageCompletedEventArgs e);
    public partial class uploadArgosDownloadFileWithImageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosDownloadFileWithImageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosImageFileCompletedEventHandler(object sender, uploadArgosImageFileCompletedEventArgs e);
    public partial class uploadArgosImageFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosImageFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosImageFileWithImageCompletedEventHandler(object sender, uploadArgosImageFileWithImageCompletedEventArgs e);
    public partial class uploadArgosImageFileWithImageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosImageFileWithImageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosImageFileWithImageUsingBase64CompletedEventHandler(object sender, uploadArgosImageFileWithImageUsingBase64CompletedEventArgs e);
    public partial class uploadArgosImageFileWithImageUsingBase64CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosImageFileWithImageUsingBase64CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosMeasureDataFileCompletedEventHandler(object sender, uploadArgosMeasureDataFileCompletedEventArgs e);
    public partial class uploadArgosMeasureDataFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosMeasureDataFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosMeasureDataFileWithBase64CompletedEventHandler(object sender, uploadArgosMeasureDataFileWithBase64CompletedEventArgs e);
    public partial class uploadArgosMeasureDataFileWithBase64CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosMeasureDataFileWithBase64CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosMeasureDataFileWithDataCompletedEventHandler(object sender, uploadArgosMeasureDataFileWithDataCompletedEventArgs e);
    public partial class uploadArgosMeasureDataFileWithDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosMeasureDataFileWithDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosScenarioFileWithBase64CompletedEventHandler(object sender, uploadArgosScenarioFileWithBase64CompletedEventArgs e);
    public partial class uploadArgosScenarioFileWithBase64CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosScenarioFileWithBase64CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosScenarioFileWithDataCompletedEventHandler(object sender, uploadArgosScenarioFileWithDataCompletedEventArgs e);
    public partial class uploadArgosScenarioFileWithDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosScenarioFileWithDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosScreenshotImageFileWithBase64CompletedEventHandler(object sender, uploadArgosScreenshotImageFileWithBase64CompletedEventArgs e);
    public partial class uploadArgosScreenshotImageFileWithBase64CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosScreenshotImageFileWithBase64CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosScreenshotImageFileWithImageCompletedEventHandler(object sender, uploadArgosScreenshotImageFileWithImageCompletedEventArgs e);
    public partial class uploadArgosScreenshotImageFileWithImageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosScreenshotImageFileWithImageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosSoundFileCompletedEventHandler(object sender, uploadArgosSoundFileCompletedEventArgs e);
    public partial class uploadArgosSoundFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosSoundFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosSoundFileWithSoundDataCompletedEventHandler(object sender, uploadArgosSoundFileWithSoundDataCompletedEventArgs e);
    public partial class uploadArgosSoundFileWithSoundDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosSoundFileWithSoundDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosSoundFileWithSoundUsingBase64CompletedEventHandler(object sender, uploadArgosSoundFileWithSoundUsingBase64CompletedEventArgs e);
    public partial class uploadArgosSoundFileWithSoundUsingBase64CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosSoundFileWithSoundUsingBase64CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosTcpdumpFileCompletedEventHandler(object sender, uploadArgosTcpdumpFileCompletedEventArgs e);
    public partial class uploadArgosTcpdumpFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosTcpdumpFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosTcpdumpFileWithBase64CompletedEventHandler(object sender, uploadArgosTcpdumpFileWithBase64CompletedEventArgs e);
    public partial class uploadArgosTcpdumpFileWithBase64CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosTcpdumpFileWithBase64CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosTcpdumpFileWithDataCompletedEventHandler(object sender, uploadArgosTcpdumpFileWithDataCompletedEventArgs e);
    public partial class uploadArgosTcpdumpFileWithDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosTcpdumpFileWithDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosUserTcpdumpFileWithBase64CompletedEventHandler(object sender, uploadArgosUserTcpdumpFileWithBase64CompletedEventArgs e);
    public partial class uploadArgosUserTcpdumpFileWithBase64CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosUserTcpdumpFileWithBase64CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadArgosUserTcpdumpFileWithDataCompletedEventHandler(object sender, uploadArgosUserTcpdumpFileWithDataCompletedEventArgs e);
    public partial class uploadArgosUserTcpdumpFileWithDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadArgosUserTcpdumpFileWithDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadDailyImageFileUsingByteArrayCompletedEventHandler(object sender, uploadDailyImageFileUsingByteArrayCompletedEventArgs e);
    public partial class uploadDailyImageFileUsingByteArrayCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadDailyImageFileUsingByteArrayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void uploadImageFileCompletedEventHandler(object sender, uploadImageFileCompletedEventArgs e);
    public partial class uploadImageFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uploadImageFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
}
