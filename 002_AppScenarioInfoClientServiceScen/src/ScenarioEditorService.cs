#pragma warning disable 1591

namespace AppScenarioInfoClientService.ScenarioEditorService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://item.scenario.m.argos.vendor.example/xsd")]
    public class CompletedVerify {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://item.scenario.m.argos.vendor.example/xsd")]
    public class OCRReadText {
        
        private LocationXY areaReadTextField;
        
        private string compareTextField;
        
        private System.Nullable<int> matchRateField;

        private bool matchRateFieldSpecified;
        
        private OCROption ocrOptReadTextField;
        
        private string textFormatField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public LocationXY areaReadText {
            get {
                return this.areaReadTextField;
            }
            set {
                this.areaReadTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string compareText {
            get {
                return this.compareTextField;
            }
            set {
                this.compareTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> matchRate {
            get {
                return this.matchRateField;
            }
            set {
                this.matchRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matchRateSpecified {
            get {
                return this.matchRateFieldSpecified;
            }
            set {
                this.matchRateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public OCROption ocrOptReadText {
            get {
                return this.ocrOptReadTextField;
            }
            set {
                this.ocrOptReadTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string textFormat {
            get {
                return this.textFormatField;
            }
            set {
                this.textFormatField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://item.scenario.m.argos.vendor.example/xsd")]
    public class LocationXY {
        
        private string locationDataTypeField;
        
        private System.Nullable<int> toXField;

        private bool toXFieldSpecified;
        
        private System.Nullable<float> toXProField;

        private bool toXProFieldSpecified;
        
        private System.Nullable<int> toYField;

        private bool toYFieldSpecified;
        
        private System.Nullable<float> toYProField;

        private bool toYProFieldSpecified;
        
        private System.Nullable<int> xField;

        private bool xFieldSpecified;
        
        private System.Nullable<int> yField;

        private bool yFieldSpecified;
        
        private System.Nullable<float> xProField;

        private bool xProFieldSpecified;
        
        private System.Nullable<float> yProField;

        private bool yProFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string locationDataType {
            get {
                return this.locationDataTypeField;
            }
            set {
                this.locationDataTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> toX {
            get {
                return this.toXField;
            }
            set {
                this.toXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toXSpecified {
            get {
                return this.toXFieldSpecified;
            }
            set {
                this.toXFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> toXPro {
            get {
                return this.toXProField;
            }
            set {
                this.toXProField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toXProSpecified {
            get {
                return this.toXProFieldSpecified;
            }
            set {
                this.toXProFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> toY {
            get {
                return this.toYField;
            }
            set {
                this.toYField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toYSpecified {
            get {
                return this.toYFieldSpecified;
            }
            set {
                this.toYFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> toYPro {
            get {
                return this.toYProField;
            }
            set {
                this.toYProField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toYProSpecified {
            get {
                return this.toYProFieldSpecified;
            }
            set {
                this.toYProFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> x {
            get {
                return this.xField;
            }
            set {
                this.xField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool xSpecified {
            get {
                return this.xFieldSpecified;
            }
            set {
                this.xFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> y {
            get {
                return this.yField;
            }
            set {
                this.yField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ySpecified {
            get {
                return this.yFieldSpecified;
            }
            set {
                this.yFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> xPro {
            get {
                return this.xProField;
            }
            set {
                this.xProField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool xProSpecified {
            get {
                return this.xProFieldSpecified;
            }
            set {
                this.xProFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> yPro {
            get {
                return this.yProField;
            }
            set {
                this.yProField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool yProSpecified {
            get {
                return this.yProFieldSpecified;
            }
            set {
                this.yProFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://item.scenario.m.argos.vendor.example/xsd")]
    public class OCROption {
        
        private System.Nullable<int> blurHeightField;

        private bool blurHeightFieldSpecified;
        
        private System.Nullable<int> blurWidthField;

        private bool blurWidthFieldSpecified;
        
        private System.Nullable<int> minimumFontSizeField;

        private bool minimumFontSizeFieldSpecified;
        
        private string nameField;
        
        private System.Nullable<int> thresholdHighGrayToneField;

        private bool thresholdHighGrayToneFieldSpecified;
        
        private System.Nullable<int> thresholdLowGrayToneField;

        private bool thresholdLowGrayToneFieldSpecified;
        
        private string thresholdTypeField;
        
        private System.Nullable<bool> useEdgePreservingFilterField;

        private bool useEdgePreservingFilterFieldSpecified;
        
        private System.Nullable<bool> useGaussianBlurField;

        private bool useGaussianBlurFieldSpecified;
        
        private System.Nullable<bool> useThresholdField;

        private bool useThresholdFieldSpecified;
        
        private System.Nullable<bool> withAlphabetField;

        private bool withAlphabetFieldSpecified;
        
        private System.Nullable<bool> withDigitField;

        private bool withDigitFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> blurHeight {
            get {
                return this.blurHeightField;
            }
            set {
                this.blurHeightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool blurHeightSpecified {
            get {
                return this.blurHeightFieldSpecified;
            }
            set {
                this.blurHeightFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> blurWidth {
            get {
                return this.blurWidthField;
            }
            set {
                this.blurWidthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool blurWidthSpecified {
            get {
                return this.blurWidthFieldSpecified;
            }
            set {
                this.blurWidthFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> minimumFontSize {
            get {
                return this.minimumFontSizeField;
            }
            set {
                this.minimumFontSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minimumFontSizeSpecified {
            get {
                return this.minimumFontSizeFieldSpecified;
            }
            set {
                this.minimumFontSizeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> thresholdHighGrayTone {
            get {
                return this.thresholdHighGrayToneField;
            }
            set {
                this.thresholdHighGrayToneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thresholdHighGrayToneSpecified {
            get {
                return this.thresholdHighGrayToneFieldSpecified;
            }
            set {
                this.thresholdHighGrayToneFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> thresholdLowGrayTone {
            get {
                return this.thresholdLowGrayToneField;
            }
            set {
                this.thresholdLowGrayToneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thresholdLowGrayToneSpecified {
            get {
                return this.thresholdLowGrayToneFieldSpecified;
            }
            set {
                this.thresholdLowGrayToneFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string thresholdType {
            get {
                return this.thresholdTypeField;
            }
            set {
                this.thresholdTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> useEdgePreservingFilter {
            get {
                return this.useEdgePreservingFilterField;
            }
            set {
                this.useEdgePreservingFilterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useEdgePreservingFilterSpecified {
            get {
                return this.useEdgePreservingFilterFieldSpecified;
            }
            set {
                this.useEdgePreservingFilterFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> useGaussianBlur {
            get {
                return this.useGaussianBlurField;
            }
            set {
                this.useGaussianBlurField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useGaussianBlurSpecified {
            get {
                return this.useGaussianBlurFieldSpecified;
            }
            set {
                this.useGaussianBlurFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> useThreshold {
            get {
                return this.useThresholdField;
            }
            set {
                this.useThresholdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useThresholdSpecified {
            get {
                return this.useThresholdFieldSpecified;
            }
            set {
                this.useThresholdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> withAlphabet {
            get {
                return this.withAlphabetField;
            }
            set {
                this.withAlphabetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool withAlphabetSpecified {
            get {
                return this.withAlphabetFieldSpecified;
            }
            set {
                this.withAlphabetFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> withDigit {
            get {
                return this.withDigitField;
            }
            set {
                this.withDigitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool withDigitSpecified {
            get {
                return this.withDigitFieldSpecified;
            }
            set {
                this.withDigitFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://item.scenario.m.argos.vendor.example/xsd")]
    public class ImageMatchVerify : ImageMatch {
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImageMatchTouch))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImageMatchVerify))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://item.scenario.m.argos.vendor.example/xsd")]
    public class ImageMatch {
        
        private System.Nullable<float> correlValueField;

        private bool correlValueFieldSpecified;
        
        private string correlValueLowHighField;
        
        private Loc cropImgField;
        
        private ItemFile cropImgFileField;
        
        private string locationDataTypeField;
        
        private Loc searchAreaField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> correlValue {
            get {
                return this.correlValueField;
            }
            set {
                this.correlValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool correlValueSpecified {
            get {
                return this.correlValueFieldSpecified;
            }
            set {
                this.correlValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string correlValueLowHigh {
            get {
                return this.correlValueLowHighField;
            }
            set {
                this.correlValueLowHighField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Loc cropImg {
            get {
                return this.cropImgField;
            }
            set {
                this.cropImgField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ItemFile cropImgFile {
            get {
                return this.cropImgFileField;
            }
            set {
                this.cropImgFileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string locationDataType {
            get {
                return this.locationDataTypeField;
            }
            set {
                this.locationDataTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Loc searchArea {
            get {
                return this.searchAreaField;
            }
            set {
                this.searchAreaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://item.scenario.m.argos.vendor.example/xsd")]
    public class Loc {
        
        private System.Nullable<float> x1ProField;

        private bool x1ProFieldSpecified;
        
        private System.Nullable<int> x1PxField;

        private bool x1PxFieldSpecified;
        
        private System.Nullable<float> x2ProField;

        private bool x2ProFieldSpecified;
        
        private System.Nullable<int> x2PxField;

        private bool x2PxFieldSpecified;
        
        private System.Nullable<float> y1ProField;

        private bool y1ProFieldSpecified;
        
        private System.Nullable<int> y1PxField;

        private bool y1PxFieldSpecified;
        
        private System.Nullable<float> y2ProField;

        private bool y2ProFieldSpecified;
        
        private System.Nullable<int> y2PxField;

        private bool y2PxFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> x1Pro {
            get {
                return this.x1ProField;
            }
            set {
                this.x1ProField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool x1ProSpecified {
            get {
                return this.x1ProFieldSpecified;
            }
            set {
                this.x1ProFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> x1Px {
            get {
                return this.x1PxField;
            }
            set {
                this.x1PxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool x1PxSpecified {
            get {
                return this.x1PxFieldSpecified;
            }
            set {
                this.x1PxFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> x2Pro {
            get {
                return this.x2ProField;
            }
            set {
                this.x2ProField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool x2ProSpecified {
            get {
                return this.x2ProFieldSpecified;
            }
            set {
                this.x2ProFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> x2Px {
            get {
                return this.x2PxField;
            }
            set {
                this.x2PxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool x2PxSpecified {
            get {
                return this.x2PxFieldSpecified;
            }
            set {
                this.x2PxFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> y1Pro {
            get {
                return this.y1ProField;
            }
            set {
                this.y1ProField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool y1ProSpecified {
            get {
                return this.y1ProFieldSpecified;
            }
            set {
                this.y1ProFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> y1Px {
            get {
                return this.y1PxField;
            }
            set {
                this.y1PxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool y1PxSpecified {
            get {
                return this.y1PxFieldSpecified;
            }
            set {
                this.y1PxFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> y2Pro {
            get {
                return this.y2ProField;
            }
            set {
                this.y2ProField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool y2ProSpecified {
            get {
                return this.y2ProFieldSpecified;
            }
            set {
                this.y2ProFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> y2Px {
            get {
                return this.y2PxField;
            }
            set {
                this.y2PxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool y2PxSpecified {
            get {
                return this.y2PxFieldSpecified;
            }
            set {
                this.y2PxFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://item.scenario.m.argos.vendor.example/xsd")]
    public class ItemFile {
        
        private string fileUrlField;
        
        private string indexField;
        
        private string md5Field;
        
        private string nameField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fileUrl {
            get {
                return this.fileUrlField;
            }
            set {
                this.fileUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string md5 {
            get {
                return this.md5Field;
            }
            set {
                this.md5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://item.scenario.m.argos.vendor.example/xsd")]
    public class ImageMatchTouch : ImageMatch {
        
        private Loc touchPosField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Loc touchPos {
            get {
                return this.touchPosField;
            }
            set {
                this.touchPosField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://item.scenario.m.argos.vendor.example/xsd")]
    public class WebBrowserVerify {
        
        private string url_patternField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string url_pattern {
            get {
                return this.url_patternField;
            }
            set {
                this.url_patternField = value;
            }
        }
    }
}
#pragma warning restore 1591
