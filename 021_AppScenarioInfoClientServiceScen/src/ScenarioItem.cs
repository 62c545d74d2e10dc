using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
namespace AppScenarioInfoClientService.ScenarioEditorService {

    [GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://scenario.m.argos.beltero.net/xsd")]
    public class ScenarioItem {
        
        private string actorDescriptionField;
        
        private Nullable<int> actorNumField;
        
        private bool actorNumFieldSpecified;
        
        private string actorTypeField;
        
        private CompletedVerify completedVerifyField;
        
        private string completedVerifyTypeField;
        
        private Nullable<int> deviceModelField;
        
        private bool deviceModelFieldSpecified;
        
        private string deviceModelNameField;
        
        private Nullable<bool> enabledField;
        
        private bool enabledFieldSpecified;
        
        private Nullable<bool> errorCheckField;
        
        private bool errorCheckFieldSpecified;
        
        private EventData eventDataField;
        
        private string eventSubTypeField;
        
        private string eventTypeField;
        
        private string failActionTypeField;
        
        private string failActionValueField;
        
        private Nullable<int> failFilterMemoGroupField;
        
        private bool failFilterMemoGroupFieldSpecified;
        
        private Nullable<int> fixedStartTimeField;
        
        private bool fixedStartTimeFieldSpecified;
        
        private string itemJsonField;
        
        private string itemNameField;
        
        private Nullable<int> itemNumField;
        
        private bool itemNumFieldSpecified;
        
        private Nullable<int> itemOrderField;
        
        private bool itemOrderFieldSpecified;
        
        private Nullable<int> maxWaitingTimeField;
        
        private bool maxWaitingTimeFieldSpecified;
        
        private Nullable<int> modelGroupCodeField;
        
        private bool modelGroupCodeFieldSpecified;
        
        private Nullable<int> retryTimeOutField;
        
        private bool retryTimeOutFieldSpecified;
        
        private Nullable<int> screenShotAfterIndexField;
        
        private bool screenShotAfterIndexFieldSpecified;
        
        private string screenShotAfterMD5Field;
        
        private string screenShotAfterNameField;
        
        private Nullable<int> screenShotBeforeIndexField;
        
        private bool screenShotBeforeIndexFieldSpecified;
        
        private string screenShotBeforeMD5Field;
        
        private string screenShotBeforeNameField;
        
        private Nullable<int> site_codeField;
        
        private bool site_codeFieldSpecified;
        
        private Nullable<int> startIntervalField;
        
        private bool startIntervalFieldSpecified;
        
        private Nullable<int> stepNumField;
        
        private bool stepNumFieldSpecified;
        
        private string successActionTypeField;
        
        private string successActionValueField;
        
        private Nullable<int> successFilterMemoGroupField;
        
        private bool successFilterMemoGroupFieldSpecified;
        
        private Nullable<int> virtualDeviceModelField;
        
        private bool virtualDeviceModelFieldSpecified;
        
        private string completedVerifySubTypeField;
        
        [XmlElementAttribute(IsNullable=true)]
        public string actorDescription {
            get {
                return this.actorDescriptionField;
            }
            set {
                this.actorDescriptionField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public Nullable<int> actorNum {
            get {
                return this.actorNumField;
            }
            set {
                this.actorNumField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool actorNumSpecified {
            get {
                return this.actorNumFieldSpecified;
            }
            set {
                this.actorNumFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public string actorType {
            get {
                return this.actorTypeField;
            }
            set {
                this.actorTypeField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public CompletedVerify completedVerify {
            get {
                return this.completedVerifyField;
            }
            set {
                this.completedVerifyField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public string completedVerifyType {
            get {
                return this.completedVerifyTypeField;
            }
            set {
                this.completedVerifyTypeField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public Nullable<int> deviceModel {
            get {
                return this.deviceModelField;
            }
            set {
                this.deviceModelField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool deviceModelSpecified {
            get {
                return this.deviceModelFieldSpecified;
            }
            set {
                this.deviceModelFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public string deviceModelName {
            get {
                return this.deviceModelNameField;
            }
            set {
                this.deviceModelNameField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public Nullable<bool> enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool enabledSpecified {
            get {
                return this.enabledFieldSpecified;
            }
            set {
                this.enabledFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public Nullable<bool> errorCheck {
            get {
                return this.errorCheckField;
            }
            set {
                this.errorCheckField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool errorCheckSpecified {
            get {
                return this.errorCheckFieldSpecified;
            }
            set {
                this.errorCheckFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public EventData eventData {
            get {
                return this.eventDataField;
            }
            set {
                this.eventDataField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public string eventSubType {
            get {
                return this.eventSubTypeField;
            }
            set {
                this.eventSubTypeField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public string eventType {
            get {
                return this.eventTypeField;
            }
            set {
                this.eventTypeField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public string failActionType {
            get {
                return this.failActionTypeField;
            }
            set {
                this.failActionTypeField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public string failActionValue {
            get {
                return this.failActionValueField;
            }
            set {
                this.failActionValueField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public Nullable<int> failFilterMemoGroup {
            get {
                return this.failFilterMemoGroupField;
            }
            set {
                this.failFilterMemoGroupField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool failFilterMemoGroupSpecified {
            get {
                return this.failFilterMemoGroupFieldSpecified;
            }
            set {
                this.failFilterMemoGroupFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public Nullable<int> fixedStartTime {
            get {
                return this.fixedStartTimeField;
            }
            set {
                this.fixedStartTimeField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool fixedStartTimeSpecified {
            get {
                return this.fixedStartTimeFieldSpecified;
            }
            set {
                this.fixedStartTimeFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public string itemJson {
            get {
                return this.itemJsonField;
            }
            set {
                this.itemJsonField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public string itemName {
            get {
                return this.itemNameField;
            }
            set {
                this.itemNameField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public Nullable<int> itemNum {
            get {
                return this.itemNumField;
            }
            set {
                this.itemNumField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool itemNumSpecified {
            get {
                return this.itemNumFieldSpecified;
            }
            set {
                this.itemNumFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public Nullable<int> itemOrder {
            get {
                return this.itemOrderField;
            }
            set {
                this.itemOrderField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool itemOrderSpecified {
            get {
                return this.itemOrderFieldSpecified;
            }
            set {
                this.itemOrderFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public Nullable<int> maxWaitingTime {
            get {
                return this.maxWaitingTimeField;
            }
            set {
                this.maxWaitingTimeField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool maxWaitingTimeSpecified {
            get {
                return this.maxWaitingTimeFieldSpecified;
            }
            set {
                this.maxWaitingTimeFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public Nullable<int> modelGroupCode {
            get {
                return this.modelGroupCodeField;
            }
            set {
                this.modelGroupCodeField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool modelGroupCodeSpecified {
            get {
                return this.modelGroupCodeFieldSpecified;
            }
            set {
                this.modelGroupCodeFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public Nullable<int> retryTimeOut {
            get {
                return this.retryTimeOutField;
            }
            set {
                this.retryTimeOutField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool retryTimeOutSpecified {
            get {
                return this.retryTimeOutFieldSpecified;
            }
            set {
                this.retryTimeOutFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public Nullable<int> screenShotAfterIndex {
            get {
                return this.screenShotAfterIndexField;
            }
            set {
                this.screenShotAfterIndexField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool screenShotAfterIndexSpecified {
            get {
                return this.screenShotAfterIndexFieldSpecified;
            }
            set {
                this.screenShotAfterIndexFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public string screenShotAfterMD5 {
            get {
                return this.screenShotAfterMD5Field;
            }
            set {
                this.screenShotAfterMD5Field = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public string screenShotAfterName {
            get {
                return this.screenShotAfterNameField;
            }
            set {
                this.screenShotAfterNameField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public Nullable<int> screenShotBeforeIndex {
            get {
                return this.screenShotBeforeIndexField;
            }
            set {
                this.screenShotBeforeIndexField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool screenShotBeforeIndexSpecified {
            get {
                return this.screenShotBeforeIndexFieldSpecified;
            }
            set {
                this.screenShotBeforeIndexFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public string screenShotBeforeMD5 {
            get {
                return this.screenShotBeforeMD5Field;
            }
            set {
                this.screenShotBeforeMD5Field = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public string screenShotBeforeName {
            get {
                return this.screenShotBeforeNameField;
            }
            set {
                this.screenShotBeforeNameField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public Nullable<int> site_code {
            get {
                return this.site_codeField;
            }
            set {
                this.site_codeField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool site_codeSpecified {
            get {
                return this.site_codeFieldSpecified;
            }
            set {
                this.site_codeFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public Nullable<int> startInterval {
            get {
                return this.startIntervalField;
            }
            set {
                this.startIntervalField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool startIntervalSpecified {
            get {
                return this.startIntervalFieldSpecified;
            }
            set {
                this.startIntervalFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public Nullable<int> stepNum {
            get {
                return this.stepNumField;
            }
            set {
                this.stepNumField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool stepNumSpecified {
            get {
                return this.stepNumFieldSpecified;
            }
            set {
                this.stepNumFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public string successActionType {
            get {
                return this.successActionTypeField;
            }
            set {
                this.successActionTypeField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public string successActionValue {
            get {
                return this.successActionValueField;
            }
            set {
                this.successActionValueField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public Nullable<int> successFilterMemoGroup {
            get {
                return this.successFilterMemoGroupField;
            }
            set {
                this.successFilterMemoGroupField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool successFilterMemoGroupSpecified {
            get {
                return this.successFilterMemoGroupFieldSpecified;
            }
            set {
                this.successFilterMemoGroupFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public Nullable<int> virtualDeviceModel {
            get {
                return this.virtualDeviceModelField;
            }
            set {
                this.virtualDeviceModelField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool virtualDeviceModelSpecified {
            get {
                return this.virtualDeviceModelFieldSpecified;
            }
            set {
                this.virtualDeviceModelFieldSpecified = value;
            }
        }

        [XmlElementAttribute(IsNullable=true)]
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
