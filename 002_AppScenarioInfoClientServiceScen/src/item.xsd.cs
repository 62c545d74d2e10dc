namespace AppScenarioInfoClientService.ScenarioEditorService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://item.scenario.m.argos.example/xsd")]
    public partial class EventData {
        
        private string clearDataPathField;
        
        private string clearDataTypeField;
        
        private string compareColorLowHighField;
        
        private int? compareColorPercentField;
        
        private bool compareColorPercentFieldSpecified;
        
        private ControlStatement controlStatementEventField;
        
        private DownloadFile downloadFileField;
        
        private int? durationField;
        
        private bool durationFieldSpecified;
        
        private ExcuteBrowser excuteBrowserField;
        
        private string fromBaseColorField;
        
        private HTMLAction htmlActionField;
        
        private ImageMatchTouch imageMatchTouchField;
        
        private string keyCodeInputTypeField;
        
        private string[] keyCodeInputsField;
        
        private string keyCodeInputsStrField;
        
        private LocationXY locationXYField;
        
        private OCRReadText ocrReadTextEventField;
        
        private OCRTypeText ocrTypeTextEventField;
        
        private string[] packageOrComponentNamesField;
        
        private string packageOrComponentNamesStrField;
        
        private int? pushActorNumField;
        
        private bool pushActorNumFieldSpecified;
        
        private string pushTagField;
        
        private Script scriptField;
        
        private SecurityCard securityCardEventField;
        
        private int? stepsField;
        
        private bool stepsFieldSpecified;
        
        private string toBaseColorField;
        
        private string touchPointToolTypeField;
        
        private string touchTypeField;
        
        private int? typeActorNumField;
        
        private bool typeActorNumFieldSpecified;
        
        private string typeMessageField;
        
        private string typeVariableCodeField;
        
        private WifiConnect wifiConnectField;
        
        private MVoipEvent mVoipEventField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string clearDataPath {
            get {
                return this.clearDataPathField;
            }
            set {
                this.clearDataPathField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string clearDataType {
            get {
                return this.clearDataTypeField;
            }
            set {
                this.clearDataTypeField = value;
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
        public int? compareColorPercent {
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
        public ControlStatement controlStatementEvent {
            get {
                return this.controlStatementEventField;
            }
            set {
                this.controlStatementEventField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DownloadFile downloadFile {
            get {
                return this.downloadFileField;
            }
            set {
                this.downloadFileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? duration {
            get {
                return this.durationField;
            }
            set {
                this.durationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool durationSpecified {
            get {
                return this.durationFieldSpecified;
            }
            set {
                this.durationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ExcuteBrowser excuteBrowser {
            get {
                return this.excuteBrowserField;
            }
            set {
                this.excuteBrowserField = value;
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
        public HTMLAction htmlAction {
            get {
                return this.htmlActionField;
            }
            set {
                this.htmlActionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ImageMatchTouch imageMatchTouch {
            get {
                return this.imageMatchTouchField;
            }
            set {
                this.imageMatchTouchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string keyCodeInputType {
            get {
                return this.keyCodeInputTypeField;
            }
            set {
                this.keyCodeInputTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("keyCodeInputs", IsNullable=true)]
        public string[] keyCodeInputs {
            get {
                return this.keyCodeInputsField;
            }
            set {
                this.keyCodeInputsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string keyCodeInputsStr {
            get {
                return this.keyCodeInputsStrField;
            }
            set {
                this.keyCodeInputsStrField = value;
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
        public OCRReadText ocrReadTextEvent {
            get {
                return this.ocrReadTextEventField;
            }
            set {
                this.ocrReadTextEventField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public OCRTypeText ocrTypeTextEvent {
            get {
                return this.ocrTypeTextEventField;
            }
            set {
                this.ocrTypeTextEventField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("packageOrComponentNames", IsNullable=true)]
        public string[] packageOrComponentNames {
            get {
                return this.packageOrComponentNamesField;
            }
            set {
                this.packageOrComponentNamesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string packageOrComponentNamesStr {
            get {
                return this.packageOrComponentNamesStrField;
            }
            set {
                this.packageOrComponentNamesStrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? pushActorNum {
            get {
                return this.pushActorNumField;
            }
            set {
                this.pushActorNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pushActorNumSpecified {
            get {
                return this.pushActorNumFieldSpecified;
            }
            set {
                this.pushActorNumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pushTag {
            get {
                return this.pushTagField;
            }
            set {
                this.pushTagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Script script {
            get {
                return this.scriptField;
            }
            set {
                this.scriptField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SecurityCard securityCardEvent {
            get {
                return this.securityCardEventField;
            }
            set {
                this.securityCardEventField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? steps {
            get {
                return this.stepsField;
            }
            set {
                this.stepsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stepsSpecified {
            get {
                return this.stepsFieldSpecified;
            }
            set {
                this.stepsFieldSpecified = value;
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
        public string touchPointToolType {
            get {
                return this.touchPointToolTypeField;
            }
            set {
                this.touchPointToolTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string touchType {
            get {
                return this.touchTypeField;
            }
            set {
                this.touchTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? typeActorNum {
            get {
                return this.typeActorNumField;
            }
            set {
                this.typeActorNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeActorNumSpecified {
            get {
                return this.typeActorNumFieldSpecified;
            }
            set {
                this.typeActorNumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string typeMessage {
            get {
                return this.typeMessageField;
            }
            set {
                this.typeMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string typeVariableCode {
            get {
                return this.typeVariableCodeField;
            }
            set {
                this.typeVariableCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public WifiConnect wifiConnect {
            get {
                return this.wifiConnectField;
            }
            set {
                this.wifiConnectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public MVoipEvent mVoipEvent {
            get {
                return this.mVoipEventField;
            }
            set {
                this.mVoipEventField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://item.scenario.m.argos.example/xsd")]
    public partial class ControlStatement {
        
        private int endItemNumField;
        
        private bool endItemNumFieldSpecified;
        
        private int forMillisecondsField;
        
        private bool forMillisecondsFieldSpecified;
        
        private int repeatTimesField;
        
        private bool repeatTimesFieldSpecified;
        
        private int startItemNumField;
        
        private bool startItemNumFieldSpecified;
        
        private string statementTypeField;
        
        public int endItemNum {
            get {
                return this.endItemNumField;
            }
            set {
                this.endItemNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endItemNumSpecified {
            get {
                return this.endItemNumFieldSpecified;
            }
            set {
                this.endItemNumFieldSpecified = value;
            }
        }
        
        public int forMilliseconds {
            get {
                return this.forMillisecondsField;
            }
            set {
                this.forMillisecondsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forMillisecondsSpecified {
            get {
                return this.forMillisecondsFieldSpecified;
            }
            set {
                this.forMillisecondsFieldSpecified = value;
            }
        }
        
        public int repeatTimes {
            get {
                return this.repeatTimesField;
            }
            set {
                this.repeatTimesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool repeatTimesSpecified {
            get {
                return this.repeatTimesFieldSpecified;
            }
            set {
                this.repeatTimesFieldSpecified = value;
            }
        }
        
        public int startItemNum {
            get {
                return this.startItemNumField;
            }
            set {
                this.startItemNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startItemNumSpecified {
            get {
                return this.startItemNumFieldSpecified;
            }
            set {
                this.startItemNumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string statementType {
            get {
                return this.statementTypeField;
            }
            set {
                this.statementTypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://item.scenario.m.argos.example/xsd")]
    public partial class DownloadFile {
        
        private string destPathField;
        
        private string downloadUrlField;
        
        private string fileNameField;
        
        private string hashValueField;
        
        private string packageNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string destPath {
            get {
                return this.destPathField;
            }
            set {
                this.destPathField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string downloadUrl {
            get {
                return this.downloadUrlField;
            }
            set {
                this.downloadUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string hashValue {
            get {
                return this.hashValueField;
            }
            set {
                this.hashValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string packageName {
            get {
                return this.packageNameField;
            }
            set {
                this.packageNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://item.scenario.m.argos.example/xsd")]
    public partial class ExcuteBrowser {
        
        private string urlField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://item.scenario.m.argos.example/xsd")]
    public partial class HTMLAction {
        
        private string actionTypeField;
        
        private string attNameField;
        
        private string attValueField;
        
        private string sendValueField;
        
        private string tagNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string actionType {
            get {
                return this.actionTypeField;
            }
            set {
                this.actionTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string attName {
            get {
                return this.attNameField;
            }
            set {
                this.attNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string attValue {
            get {
                return this.attValueField;
            }
            set {
                this.attValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sendValue {
            get {
                return this.sendValueField;
            }
            set {
                this.sendValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tagName {
            get {
                return this.tagNameField;
            }
            set {
                this.tagNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://item.scenario.m.argos.example/xsd")]
    public partial class OCRTypeText {
        
        private LocationXY areaKeyPadField;
        
        private OCROption ocrOptKeyPadField;
        
        private string textTypeField;
        
        private string typeTextField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public LocationXY areaKeyPad {
            get {
                return this.areaKeyPadField;
            }
            set {
                this.areaKeyPadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public OCROption ocrOptKeyPad {
            get {
                return this.ocrOptKeyPadField;
            }
            set {
                this.ocrOptKeyPadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string textType {
            get {
                return this.textTypeField;
            }
            set {
                this.textTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string typeText {
            get {
                return this.typeTextField;
            }
            set {
                this.typeTextField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://item.scenario.m.argos.example/xsd")]
    public partial class Script {
        
        private string scriptField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string script {
            get {
                return this.scriptField;
            }
            set {
                this.scriptField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://item.scenario.m.argos.example/xsd")]
    public partial class SecurityCard {
        
        private LocationXY areaKeyPadField;
        
        private LocationXY areaSecurityNumField;
        
        private string commonLocationDataTypeField;
        
        private OCROption ocrOptKeyPadField;
        
        private OCROption ocrOptSecurityNumField;
        
        private string securityNumFormatField;
        
        private string securityValuePosField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public LocationXY areaKeyPad {
            get {
                return this.areaKeyPadField;
            }
            set {
                this.areaKeyPadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public LocationXY areaSecurityNum {
            get {
                return this.areaSecurityNumField;
            }
            set {
                this.areaSecurityNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string commonLocationDataType {
            get {
                return this.commonLocationDataTypeField;
            }
            set {
                this.commonLocationDataTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public OCROption ocrOptKeyPad {
            get {
                return this.ocrOptKeyPadField;
            }
            set {
                this.ocrOptKeyPadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public OCROption ocrOptSecurityNum {
            get {
                return this.ocrOptSecurityNumField;
            }
            set {
                this.ocrOptSecurityNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string securityNumFormat {
            get {
                return this.securityNumFormatField;
            }
            set {
                this.securityNumFormatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string securityValuePos {
            get {
                return this.securityValuePosField;
            }
            set {
                this.securityValuePosField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://item.scenario.m.argos.example/xsd")]
    public partial class WifiConnect {
        
        private string bssidField;
        
        private string passwordField;
        
        private string ssidField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string bssid {
            get {
                return this.bssidField;
            }
            set {
                this.bssidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ssid {
            get {
                return this.ssidField;
            }
            set {
                this.ssidField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://item.scenario.m.argos.example/xsd")]
    public partial class MVoipEvent {
        
        private string fileNameField;
        
        private int? fileNoField;
        
        private bool fileNoFieldSpecified;
        
        private string fileTypeField;
        
        private int? playRecordSecondsField;
        
        private bool playRecordSecondsFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? fileNo {
            get {
                return this.fileNoField;
            }
            set {
                this.fileNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fileNoSpecified {
            get {
                return this.fileNoFieldSpecified;
            }
            set {
                this.fileNoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fileType {
            get {
                return this.fileTypeField;
            }
            set {
                this.fileTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? playRecordSeconds {
            get {
                return this.playRecordSecondsField;
            }
            set {
                this.playRecordSecondsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool playRecordSecondsSpecified {
            get {
                return this.playRecordSecondsFieldSpecified;
            }
            set {
                this.playRecordSecondsFieldSpecified = value;
            }
        }
    }
}
