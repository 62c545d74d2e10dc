namespace net.beltero.bsl.collector.webclient.Argos {
    using System.Xml.Serialization;
    using AppScenarioInfoClientService.ScenarioEditorService;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://scenario.m.argos.beltero.net/xsd")]
    public partial class ScenarioItem {
        
        private string actorDescriptionField;
        
        private System.Nullable<int> actorNumField;
        
        private bool actorNumFieldSpecified;
        
        private string actorTypeField;
        
        private CompletedVerify completedVerifyField;
        
        private string completedVerifyTypeField;
        
        private System.Nullable<int> deviceModelField;
        
        private bool deviceModelFieldSpecified;
        
        private string deviceModelNameField;
        
        private System.Nullable<bool> enabledField;
        
        private bool enabledFieldSpecified;
        
        private System.Nullable<bool> errorCheckField;
        
        private bool errorCheckFieldSpecified;
        
        private EventData eventDataField;
        
        private string eventSubTypeField;
        
        private string eventTypeField;
        
        private string failActionTypeField;
        
        private string failActionValueField;
        
        private System.Nullable<int> failFilterMemoGroupField;
        
        private bool failFilterMemoGroupFieldSpecified;
        
        private System.Nullable<int> fixedStartTimeField;
        
        private bool fixedStartTimeFieldSpecified;
        
        private string itemJsonField;
        
        private string itemNameField;
        
        private System.Nullable<int> itemNumField;
        
        private bool itemNumFieldSpecified;
        
        private System.Nullable<int> itemOrderField;
        
        private bool itemOrderFieldSpecified;
        
        private System.Nullable<int> maxWaitingTimeField;
        
        private bool maxWaitingTimeFieldSpecified;
        
        private System.Nullable<int> modelGroupCodeField;
        
        private bool modelGroupCodeFieldSpecified;
        
        private System.Nullable<int> retryTimeOutField;
        
        private bool retryTimeOutFieldSpecified;
        
        private System.Nullable<int> screenShotAfterIndexField;
        
        private bool screenShotAfterIndexFieldSpecified;
        
        private string screenShotAfterMD5Field;
        
        private string screenShotAfterNameField;
        
        private System.Nullable<int> screenShotBeforeIndexField;
        
        private bool screenShotBeforeIndexFieldSpecified;
        
        private string screenShotBeforeMD5Field;
        
        private string screenShotBeforeNameField;
        
        private System.Nullable<int> site_codeField;
        
        private bool site_codeFieldSpecified;
        
        private System.Nullable<int> startIntervalField;
        
        private bool startIntervalFieldSpecified;
        
        private System.Nullable<int> stepNumField;
        
        private bool stepNumFieldSpecified;
        
        private string successActionTypeField;
        
        private string successActionValueField;
        
        private System.Nullable<int> successFilterMemoGroupField;
        
        private bool successFilterMemoGroupFieldSpecified;
        
        private System.Nullable<int> virtualDeviceModelField;
        
        private bool virtualDeviceModelFieldSpecified;
        
        private string completedVerifySubTypeField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string actorDescription {
            get {
                return this.actorDescriptionField;
            }
            set {
                this.actorDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> actorNum {
            get {
                return this.actorNumField;
            }
            set {
                this.actorNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool actorNumSpecified {
            get {
                return this.actorNumFieldSpecified;
            }
            set {
                this.actorNumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string actorType {
            get {
                return this.actorTypeField;
            }
            set {
                this.actorTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public CompletedVerify completedVerify {
            get {
                return this.completedVerifyField;
            }
            set {
                this.completedVerifyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string completedVerifyType {
            get {
                return this.completedVerifyTypeField;
            }
            set {
                this.completedVerifyTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> deviceModel {
            get {
                return this.deviceModelField;
            }
            set {
                this.deviceModelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceModelSpecified {
            get {
                return this.deviceModelFieldSpecified;
            }
            set {
                this.deviceModelFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string deviceModelName {
            get {
                return this.deviceModelNameField;
            }
            set {
                this.deviceModelNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enabledSpecified {
            get {
                return this.enabledFieldSpecified;
            }
            set {
                this.enabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> errorCheck {
            get {
                return this.errorCheckField;
            }
            set {
                this.errorCheckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool errorCheckSpecified {
            get {
                return this.errorCheckFieldSpecified;
            }
            set {
                this.errorCheckFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public EventData eventData {
            get {
                return this.eventDataField;
            }
            set {
                this.eventDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string eventSubType {
            get {
                return this.eventSubTypeField;
            }
            set {
                this.eventSubTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string eventType {
            get {
                return this.eventTypeField;
            }
            set {
                this.eventTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string failActionType {
            get {
                return this.failActionTypeField;
            }
            set {
                this.failActionTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string failActionValue {
            get {
                return this.failActionValueField;
            }
            set {
                this.failActionValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> failFilterMemoGroup {
            get {
                return this.failFilterMemoGroupField;
            }
            set {
                this.failFilterMemoGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool failFilterMemoGroupSpecified {
            get {
                return this.failFilterMemoGroupFieldSpecified;
            }
            set {
                this.failFilterMemoGroupFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> fixedStartTime {
            get {
                return this.fixedStartTimeField;
            }
            set {
                this.fixedStartTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fixedStartTimeSpecified {
            get {
                return this.fixedStartTimeFieldSpecified;
            }
            set {
                this.fixedStartTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string itemJson {
            get {
                return this.itemJsonField;
            }
            set {
                this.itemJsonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string itemName {
            get {
                return this.itemNameField;
            }
            set {
                this.itemNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> itemNum {
            get {
                return this.itemNumField;
            }
            set {
                this.itemNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool itemNumSpecified {
            get {
                return this.itemNumFieldSpecified;
            }
            set {
                this.itemNumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> itemOrder {
            get {
                return this.itemOrderField;
            }
            set {
                this.itemOrderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool itemOrderSpecified {
            get {
                return this.itemOrderFieldSpecified;
            }
            set {
                this.itemOrderFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> maxWaitingTime {
            get {
                return this.maxWaitingTimeField;
            }
            set {
                this.maxWaitingTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxWaitingTimeSpecified {
            get {
                return this.maxWaitingTimeFieldSpecified;
            }
            set {
                this.maxWaitingTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> modelGroupCode {
            get {
                return this.modelGroupCodeField;
            }
            set {
                this.modelGroupCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modelGroupCodeSpecified {
            get {
                return this.modelGroupCodeFieldSpecified;
            }
            set {
                this.modelGroupCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> retryTimeOut {
            get {
                return this.retryTimeOutField;
            }
            set {
                this.retryTimeOutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool retryTimeOutSpecified {
            get {
                return this.retryTimeOutFieldSpecified;
            }
            set {
                this.retryTimeOutFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> screenShotAfterIndex {
            get {
                return this.screenShotAfterIndexField;
            }
            set {
                this.screenShotAfterIndexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool screenShotAfterIndexSpecified {
            get {
                return this.screenShotAfterIndexFieldSpecified;
            }
            set {
                this.screenShotAfterIndexFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string screenShotAfterMD5 {
            get {
                return this.screenShotAfterMD5Field;
            }
            set {
                this.screenShotAfterMD5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string screenShotAfterName {
            get {
                return this.screenShotAfterNameField;
            }
            set {
                this.screenShotAfterNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> screenShotBeforeIndex {
            get {
                return this.screenShotBeforeIndexField;
            }
            set {
                this.screenShotBeforeIndexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool screenShotBeforeIndexSpecified {
            get {
                return this.screenShotBeforeIndexFieldSpecified;
            }
            set {
                this.screenShotBeforeIndexFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string screenShotBeforeMD5 {
            get {
                return this.screenShotBeforeMD5Field;
            }
            set {
                this.screenShotBeforeMD5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string screenShotBeforeName {
            get {
                return this.screenShotBeforeNameField;
            }
            set {
                this.screenShotBeforeNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> site_code {
            get {
                return this.site_codeField;
            }
            set {
                this.site_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool site_codeSpecified {
            get {
                return this.site_codeFieldSpecified;
            }
            set {
                this.site_codeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> startInterval {
            get {
                return this.startIntervalField;
            }
            set {
                this.startIntervalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startIntervalSpecified {
            get {
                return this.startIntervalFieldSpecified;
            }
            set {
                this.startIntervalFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> stepNum {
            get {
                return this.stepNumField;
            }
            set {
                this.stepNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stepNumSpecified {
            get {
                return this.stepNumFieldSpecified;
            }
            set {
                this.stepNumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string successActionType {
            get {
                return this.successActionTypeField;
            }
            set {
                this.successActionTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string successActionValue {
            get {
                return this.successActionValueField;
            }
            set {
                this.successActionValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> successFilterMemoGroup {
            get {
                return this.successFilterMemoGroupField;
            }
            set {
                this.successFilterMemoGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool successFilterMemoGroupSpecified {
            get {
                return this.successFilterMemoGroupFieldSpecified;
            }
            set {
                this.successFilterMemoGroupFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> virtualDeviceModel {
            get {
                return this.virtualDeviceModelField;
            }
            set {
                this.virtualDeviceModelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool virtualDeviceModelSpecified {
            get {
                return this.virtualDeviceModelFieldSpecified;
            }
            set {
                this.virtualDeviceModelFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string completedVerifySubType {
            get {
                return this.completedVerifySubTypeField;
            }
            set {
                this.completedVerifySubTypeField = value;
            }
        }
    }
}
