namespace net.beltero.bsl.collector.webclient.Argos {
    using System.Xml.Serialization;
    using AppScenarioInfoClientService.ScenarioEditorService;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://scenario.m.argos.beltero.net/xsd")]
    public partial class Scenario {
        
        private string actorAliasesField;
        
        private string actorNamesField;
        
        private ScenarioActor[] actorsField;
        
        private site_additional_api_host[] additional_api_hostsField;
        
        private System.Nullable<int> apm_share_levelField;

        private bool apm_share_levelFieldSpecified;
        
        private string appVersionField;
        
        private int collect_periodField;

        private bool collect_periodFieldSpecified;
        
        private string companyCodeField;
        
        private int debugLevelField;

        private bool debugLevelFieldSpecified;
        
        private string descriptionField;
        
        private int equipAliasNoField;

        private bool equipAliasNoFieldSpecified;
        
        private string fake_hostField;
        
        private string fake_ipaddrField;
        
        private string fileServerInfoField;
        
        private System.Nullable<int> hasHttpResponseField;

        private bool hasHttpResponseFieldSpecified;
        
        private string hashKeyField;
        
        private int is_filter_errorField;

        private bool is_filter_errorFieldSpecified;
        
        private System.Nullable<int> max_actorField;

        private bool max_actorFieldSpecified;
        
        private System.Nullable<int> max_timeField;

        private bool max_timeFieldSpecified;
        
        private System.Nullable<int> measure_priority_lvField;

        private bool measure_priority_lvFieldSpecified;
        
        private ScenarioModelGroup[] modelGroupsField;
        
        private int myActorNumField;

        private bool myActorNumFieldSpecified;
        
        private int myEquipCodeField;

        private bool myEquipCodeFieldSpecified;
        
        private string myMobilityField;
        
        private string myPowertypeField;
        
        private string myStartGmtTimeField;
        
        private string myUploadGPSYNField;
        
        private string myUploadImageYNField;
        
        private string myUploadReportYNField;
        
        private string myUploadTcpdumpYNField;
        
        private string myUploadVoiceYNField;
        
        private int mydeviceModelField;

        private bool mydeviceModelFieldSpecified;
        
        private string nameField;
        
        private int noTcpdumpField;

        private bool noTcpdumpFieldSpecified;
        
        private int ondemandField;

        private bool ondemandFieldSpecified;
        
        private string ondemandServerInfoField;
        
        private string packageNameField;
        
        private int pairCodeField;

        private bool pairCodeFieldSpecified;
        
        private System.Nullable<bool> pauseField;

        private bool pauseFieldSpecified;
        
        private System.Nullable<int> pkt_data_intervalField;

        private bool pkt_data_intervalFieldSpecified;
        
        private int renderingIntervalField;

        private bool renderingIntervalFieldSpecified;
        
        private string scenarioGroupField;
        
        private int screenshotRatioField;

        private bool screenshotRatioFieldSpecified;
        
        private int site_codeField;

        private bool site_codeFieldSpecified;
        
        private string site_typeField;
        
        private ScenarioStep[] stepsField;
        
        private System.Nullable<int> timeoutField;

        private bool timeoutFieldSpecified;
        
        private System.Nullable<long> timestamp_versionField;

        private bool timestamp_versionFieldSpecified;
        
        private string actorNamesStrField;
        
        private string scenarioFileNameField;
        
        private object actorListField;
        
        private object modelGroupListField;
        
        private object stepListField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string actorAliases {
            get {
                return this.actorAliasesField;
            }
            set {
                this.actorAliasesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string actorNames {
            get {
                return this.actorNamesField;
            }
            set {
                this.actorNamesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("actors", IsNullable=true)]
        public ScenarioActor[] actors {
            get {
                return this.actorsField;
            }
            set {
                this.actorsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("additional_api_hosts", IsNullable=true)]
        public site_additional_api_host[] additional_api_hosts {
            get {
                return this.additional_api_hostsField;
            }
            set {
                this.additional_api_hostsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> apm_share_level {
            get {
                return this.apm_share_levelField;
            }
            set {
                this.apm_share_levelField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool apm_share_levelSpecified {
            get {
                return this.apm_share_levelFieldSpecified;
            }
            set {
                this.apm_share_levelFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string appVersion {
            get {
                return this.appVersionField;
            }
            set {
                this.appVersionField = value;
            }
        }
        
        public int collect_period {
            get {
                return this.collect_periodField;
            }
            set {
                this.collect_periodField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool collect_periodSpecified {
            get {
                return this.collect_periodFieldSpecified;
            }
            set {
                this.collect_periodFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string companyCode {
            get {
                return this.companyCodeField;
            }
            set {
                this.companyCodeField = value;
            }
        }
        
        public int debugLevel {
            get {
                return this.debugLevelField;
            }
            set {
                this.debugLevelField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool debugLevelSpecified {
            get {
                return this.debugLevelFieldSpecified;
            }
            set {
                this.debugLevelFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public int equipAliasNo {
            get {
                return this.equipAliasNoField;
            }
            set {
                this.equipAliasNoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool equipAliasNoSpecified {
            get {
                return this.equipAliasNoFieldSpecified;
            }
            set {
                this.equipAliasNoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fake_host {
            get {
                return this.fake_hostField;
            }
            set {
                this.fake_hostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fake_ipaddr {
            get {
                return this.fake_ipaddrField;
            }
            set {
                this.fake_ipaddrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fileServerInfo {
            get {
                return this.fileServerInfoField;
            }
            set {
                this.fileServerInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> hasHttpResponse {
            get {
                return this.hasHttpResponseField;
            }
            set {
                this.hasHttpResponseField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hasHttpResponseSpecified {
            get {
                return this.hasHttpResponseFieldSpecified;
            }
            set {
                this.hasHttpResponseFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string hashKey {
            get {
                return this.hashKeyField;
            }
            set {
                this.hashKeyField = value;
            }
        }
        
        public int is_filter_error {
            get {
                return this.is_filter_errorField;
            }
            set {
                this.is_filter_errorField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool is_filter_errorSpecified {
            get {
                return this.is_filter_errorFieldSpecified;
            }
            set {
                this.is_filter_errorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> max_actor {
            get {
                return this.max_actorField;
            }
            set {
                this.max_actorField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool max_actorSpecified {
            get {
                return this.max_actorFieldSpecified;
            }
            set {
                this.max_actorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> max_time {
            get {
                return this.max_timeField;
            }
            set {
                this.max_timeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool max_timeSpecified {
            get {
                return this.max_timeFieldSpecified;
            }
            set {
                this.max_timeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> measure_priority_lv {
            get {
                return this.measure_priority_lvField;
            }
            set {
                this.measure_priority_lvField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool measure_priority_lvSpecified {
            get {
                return this.measure_priority_lvFieldSpecified;
            }
            set {
                this.measure_priority_lvFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("modelGroups", IsNullable=true)]
        public ScenarioModelGroup[] modelGroups {
            get {
                return this.modelGroupsField;
            }
            set {
                this.modelGroupsField = value;
            }
        }
        
        public int myActorNum {
            get {
                return this.myActorNumField;
            }
            set {
                this.myActorNumField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool myActorNumSpecified {
            get {
                return this.myActorNumFieldSpecified;
            }
            set {
                this.myActorNumFieldSpecified = value;
            }
        }
        
        public int myEquipCode {
            get {
                return this.myEquipCodeField;
            }
            set {
                this.myEquipCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool myEquipCodeSpecified {
            get {
                return this.myEquipCodeFieldSpecified;
            }
            set {
                this.myEquipCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string myMobility {
            get {
                return this.myMobilityField;
            }
            set {
                this.myMobilityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string myPowertype {
            get {
                return this.myPowertypeField;
            }
            set {
                this.myPowertypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string myStartGmtTime {
            get {
                return this.myStartGmtTimeField;
            }
            set {
                this.myStartGmtTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string myUploadGPSYN {
            get {
                return this.myUploadGPSYNField;
            }
            set {
                this.myUploadGPSYNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string myUploadImageYN {
            get {
                return this.myUploadImageYNField;
            }
            set {
                this.myUploadImageYNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string myUploadReportYN {
            get {
                return this.myUploadReportYNField;
            }
            set {
                this.myUploadReportYNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string myUploadTcpdumpYN {
            get {
                return this.myUploadTcpdumpYNField;
            }
            set {
                this.myUploadTcpdumpYNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string myUploadVoiceYN {
            get {
                return this.myUploadVoiceYNField;
            }
            set {
                this.myUploadVoiceYNField = value;
            }
        }
        
        public int mydeviceModel {
            get {
                return this.mydeviceModelField;
            }
            set {
                this.mydeviceModelField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mydeviceModelSpecified {
            get {
                return this.mydeviceModelFieldSpecified;
            }
            set {
                this.mydeviceModelFieldSpecified = value;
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
        
        public int noTcpdump {
            get {
                return this.noTcpdumpField;
            }
            set {
                this.noTcpdumpField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noTcpdumpSpecified {
            get {
                return this.noTcpdumpFieldSpecified;
            }
            set {
                this.noTcpdumpFieldSpecified = value;
            }
        }
        
        public int ondemand {
            get {
                return this.ondemandField;
            }
            set {
                this.ondemandField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ondemandSpecified {
            get {
                return this.ondemandFieldSpecified;
            }
            set {
                this.ondemandFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ondemandServerInfo {
            get {
                return this.ondemandServerInfoField;
            }
            set {
                this.ondemandServerInfoField = value;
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
        
        public int pairCode {
            get {
                return this.pairCodeField;
            }
            set {
                this.pairCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pairCodeSpecified {
            get {
                return this.pairCodeFieldSpecified;
            }
            set {
                this.pairCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> pause {
            get {
                return this.pauseField;
            }
            set {
                this.pauseField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pauseSpecified {
            get {
                return this.pauseFieldSpecified;
            }
            set {
                this.pauseFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> pkt_data_interval {
            get {
                return this.pkt_data_intervalField;
            }
            set {
                this.pkt_data_intervalField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pkt_data_intervalSpecified {
            get {
                return this.pkt_data_intervalFieldSpecified;
            }
            set {
                this.pkt_data_intervalFieldSpecified = value;
            }
        }
        
        public int renderingInterval {
            get {
                return this.renderingIntervalField;
            }
            set {
                this.renderingIntervalField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool renderingIntervalSpecified {
            get {
                return this.renderingIntervalFieldSpecified;
            }
            set {
                this.renderingIntervalFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string scenarioGroup {
            get {
                return this.scenarioGroupField;
            }
            set {
                this.scenarioGroupField = value;
            }
        }
        
        public int screenshotRatio {
            get {
                return this.screenshotRatioField;
            }
            set {
                this.screenshotRatioField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool screenshotRatioSpecified {
            get {
                return this.screenshotRatioFieldSpecified;
            }
            set {
                this.screenshotRatioFieldSpecified = value;
            }
        }
        
        public int site_code {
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
        public string site_type {
            get {
                return this.site_typeField;
            }
            set {
                this.site_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("steps", IsNullable=true)]
        public ScenarioStep[] steps {
            get {
                return this.stepsField;
            }
            set {
                this.stepsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> timeout {
            get {
                return this.timeoutField;
            }
            set {
                this.timeoutField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timeoutSpecified {
            get {
                return this.timeoutFieldSpecified;
            }
            set {
                this.timeoutFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> timestamp_version {
            get {
                return this.timestamp_versionField;
            }
            set {
                this.timestamp_versionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timestamp_versionSpecified {
            get {
                return this.timestamp_versionFieldSpecified;
            }
            set {
                this.timestamp_versionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string actorNamesStr {
            get {
                return this.actorNamesStrField;
            }
            set {
                this.actorNamesStrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string scenarioFileName {
            get {
                return this.scenarioFileNameField;
            }
            set {
                this.scenarioFileNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public object actorList {
            get {
                return this.actorListField;
            }
            set {
                this.actorListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public object modelGroupList {
            get {
                return this.modelGroupListField;
            }
            set {
                this.modelGroupListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public object stepList {
            get {
                return this.stepListField;
            }
            set {
                this.stepListField = value;
            }
        }
    }
}
