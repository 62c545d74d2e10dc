namespace net.beltero.bsl.collector.webclient.Argos {
    using System.Xml.Serialization;
    using AppScenarioInfoClientService.ScenarioEditorService;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://item.scenario.m.argos.beltero.net/xsd")]
    public partial class CompletedVerify {
        
        private string activeActivityNameField;
        
        private System.Nullable<int> changedBitmapNumField;
        
        private bool changedBitmapNumFieldSpecified;
        
        private string compareColorLowHighField;
        
        private System.Nullable<int> compareColorPercentField;
        
        private bool compareColorPercentFieldSpecified;
        
        private string compareImageFileNameField;
        
        private System.Nullable<int> compareImageLowHighField;
        
        private bool compareImageLowHighFieldSpecified;
        
        private System.Nullable<int> compareImagePercentField;
        
        private bool compareImagePercentFieldSpecified;
        
        private OCRReadText compareOCRVerifyField;
        
        private string componentUriField;
        
        private System.Nullable<int> fixedBitmapNumField;
        
        private bool fixedBitmapNumFieldSpecified;
        
        private string fromBaseColorField;
        
        private ImageMatchVerify imageMatchVerifyField;
        
        private LocationXY locationXYField;
        
        private string toBaseColorField;
        
        private WebBrowserVerify webBrowseVerifyField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string activeActivityName {
            get {
                return this.activeActivityNameField;
            }
            set {
                this.activeActivityNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> changedBitmapNum {
            get {
                return this.changedBitmapNumField;
            }
            set {
                this.changedBitmapNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool changedBitmapNumSpecified {
            get {
                return this.changedBitmapNumFieldSpecified;
            }
            set {
                this.changedBitmapNumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string compareColorLowHigh {
            get {
                return this.compareColorLowHighField;
            }
            set {
                this.compareColorLowHighField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> compareColorPercent {
            get {
                return this.compareColorPercentField;
            }
            set {
                this.compareColorPercentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool compareColorPercentSpecified {
            get {
                return this.compareColorPercentFieldSpecified;
            }
            set {
                this.compareColorPercentFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string compareImageFileName {
            get {
                return this.compareImageFileNameField;
            }
            set {
                this.compareImageFileNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> compareImageLowHigh {
            get {
                return this.compareImageLowHighField;
            }
            set {
                this.compareImageLowHighField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool compareImageLowHighSpecified {
            get {
                return this.compareImageLowHighFieldSpecified;
            }
            set {
                this.compareImageLowHighFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> compareImagePercent {
            get {
                return this.compareImagePercentField;
            }
            set {
                this.compareImagePercentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool compareImagePercentSpecified {
            get {
                return this.compareImagePercentFieldSpecified;
            }
            set {
                this.compareImagePercentFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public OCRReadText compareOCRVerify {
            get {
                return this.compareOCRVerifyField;
            }
            set {
                this.compareOCRVerifyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string componentUri {
            get {
                return this.componentUriField;
            }
            set {
                this.componentUriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> fixedBitmapNum {
            get {
                return this.fixedBitmapNumField;
            }
            set {
                this.fixedBitmapNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fixedBitmapNumSpecified {
            get {
                return this.fixedBitmapNumFieldSpecified;
            }
            set {
                this.fixedBitmapNumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fromBaseColor {
            get {
                return this.fromBaseColorField;
            }
            set {
                this.fromBaseColorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ImageMatchVerify imageMatchVerify {
            get {
                return this.imageMatchVerifyField;
            }
            set {
                this.imageMatchVerifyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public LocationXY locationXY {
            get {
                return this.locationXYField;
            }
            set {
                this.locationXYField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string toBaseColor {
            get {
                return this.toBaseColorField;
            }
            set {
                this.toBaseColorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public WebBrowserVerify webBrowseVerify {
            get {
                return this.webBrowseVerifyField;
            }
            set {
                this.webBrowseVerifyField = value;
            }
        }
    }
}
