namespace AppScenarioInfoClientService.ScenarioEditorService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://polqa.m.argos.beltero.net/xsd")]
    public class MVoipResult {
        
        private System.Nullable<System.DateTime> collectDateField;
        
        private bool collectDateFieldSpecified;
        
        private string equipMacField;
        
        private string fildIdxField;
        
        private string fileNameField;
        
        private System.Nullable<int> fileSizeField;
        
        private bool fileSizeFieldSpecified;
        
        private PDDMEDResult pddmedResultField;
        
        private PolqaResultForPRIVILIX polqaResultField;
        
        private System.Nullable<float> recordTimeField;
        
        private bool recordTimeFieldSpecified;
        
        private string siteCodeField;
        
        private string fileTypeField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> collectDate {
            get {
                return this.collectDateField;
            }
            set {
                this.collectDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool collectDateSpecified {
            get {
                return this.collectDateFieldSpecified;
            }
            set {
                this.collectDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string equipMac {
            get {
                return this.equipMacField;
            }
            set {
                this.equipMacField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fildIdx {
            get {
                return this.fildIdxField;
            }
            set {
                this.fildIdxField = value;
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
        public System.Nullable<int> fileSize {
            get {
                return this.fileSizeField;
            }
            set {
                this.fileSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fileSizeSpecified {
            get {
                return this.fileSizeFieldSpecified;
            }
            set {
                this.fileSizeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PDDMEDResult pddmedResult {
            get {
                return this.pddmedResultField;
            }
            set {
                this.pddmedResultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PolqaResultForPRIVILIX polqaResult {
            get {
                return this.polqaResultField;
            }
            set {
                this.polqaResultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> recordTime {
            get {
                return this.recordTimeField;
            }
            set {
                this.recordTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recordTimeSpecified {
            get {
                return this.recordTimeFieldSpecified;
            }
            set {
                this.recordTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string siteCode {
            get {
                return this.siteCodeField;
            }
            set {
                this.siteCodeField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://table.db.webservice.qms.beltero.net/xsd")]
    public class site_threshold_set {
        
        private string alarm_codeField;
        
        private string company_codeField;
        
        private System.Nullable<double> criticalField;
        
        private bool criticalFieldSpecified;
        
        private System.Nullable<double> max_valueField;
        
        private bool max_valueFieldSpecified;
        
        private System.Nullable<double> min_valueField;
        
        private bool min_valueFieldSpecified;
        
        private System.Nullable<double> noticeField;
        
        private bool noticeFieldSpecified;
        
        private System.Nullable<double> qualityField;
        
        private bool qualityFieldSpecified;
        
        private string site_codeField;
        
        private System.Nullable<int> step_numField;
        
        private bool step_numFieldSpecified;
        
        private System.Nullable<int> threshold_valueField;
        
        private bool threshold_valueFieldSpecified;
        
        private System.Nullable<double> warningField;
        
        private bool warningFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string alarm_code {
            get {
                return this.alarm_codeField;
            }
            set {
                this.alarm_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string company_code {
            get {
                return this.company_codeField;
            }
            set {
                this.company_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> critical {
            get {
                return this.criticalField;
            }
            set {
                this.criticalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool criticalSpecified {
            get {
                return this.criticalFieldSpecified;
            }
            set {
                this.criticalFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> max_value {
            get {
                return this.max_valueField;
            }
            set {
                this.max_valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool max_valueSpecified {
            get {
                return this.max_valueFieldSpecified;
            }
            set {
                this.max_valueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> min_value {
            get {
                return this.min_valueField;
            }
            set {
                this.min_valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool min_valueSpecified {
            get {
                return this.min_valueFieldSpecified;
            }
            set {
                this.min_valueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> notice {
            get {
                return this.noticeField;
            }
            set {
                this.noticeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noticeSpecified {
            get {
                return this.noticeFieldSpecified;
            }
            set {
                this.noticeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> quality {
            get {
                return this.qualityField;
            }
            set {
                this.qualityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool qualitySpecified {
            get {
                return this.qualityFieldSpecified;
            }
            set {
                this.qualityFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string site_code {
            get {
                return this.site_codeField;
            }
            set {
                this.site_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> step_num {
            get {
                return this.step_numField;
            }
            set {
                this.step_numField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool step_numSpecified {
            get {
                return this.step_numFieldSpecified;
            }
            set {
                this.step_numFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> threshold_value {
            get {
                return this.threshold_valueField;
            }
            set {
                this.threshold_valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool threshold_valueSpecified {
            get {
                return this.threshold_valueFieldSpecified;
            }
            set {
                this.threshold_valueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool warningSpecified {
            get {
                return this.warningFieldSpecified;
            }
            set {
                this.warningFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://table.db.webservice.qms.beltero.net/xsd")]
    public class memo_group {
        
        private string colorField;
        
        private string company_codeField;
        
        private System.Nullable<int> filterField;
        
        private bool filterFieldSpecified;
        
        private System.Nullable<int> memo_group_codeField;
        
        private bool memo_group_codeFieldSpecified;
        
        private string memo_group_nameField;
        
        private string memo_templetField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string company_code {
            get {
                return this.company_codeField;
            }
            set {
                this.company_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> filter {
            get {
                return this.filterField;
            }
            set {
                this.filterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool filterSpecified {
            get {
                return this.filterFieldSpecified;
            }
            set {
                this.filterFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> memo_group_code {
            get {
                return this.memo_group_codeField;
            }
            set {
                this.memo_group_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memo_group_codeSpecified {
            get {
                return this.memo_group_codeFieldSpecified;
            }
            set {
                this.memo_group_codeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string memo_group_name {
            get {
                return this.memo_group_nameField;
            }
            set {
                this.memo_group_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string memo_templet {
            get {
                return this.memo_templetField;
            }
            set {
                this.memo_templetField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://table.db.webservice.qms.beltero.net/xsd")]
    public class equip_info {
        
        private string app_phone_nunField;
        
        private string cache_enabledField;
        
        private string device_modelField;
        
        private string device_model_codeField;
        
        private string equip_codeField;
        
        private string equip_ipField;
        
        private string equip_macField;
        
        private string equip_nameField;
        
        private string equip_typeField;
        
        private string imeiField;
        
        private string internal_ipField;
        
        private string line_company_nameField;
        
        private string mobilityField;
        
        private string os_codeField;
        
        private string os_nameField;
        
        private string phone_numField;
        
        private string power_typeField;
        
        private string serial_numField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string app_phone_nun {
            get {
                return this.app_phone_nunField;
            }
            set {
                this.app_phone_nunField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cache_enabled {
            get {
                return this.cache_enabledField;
            }
            set {
                this.cache_enabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string device_model {
            get {
                return this.device_modelField;
            }
            set {
                this.device_modelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string device_model_code {
            get {
                return this.device_model_codeField;
            }
            set {
                this.device_model_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string equip_code {
            get {
                return this.equip_codeField;
            }
            set {
                this.equip_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string equip_ip {
            get {
                return this.equip_ipField;
            }
            set {
                this.equip_ipField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string equip_mac {
            get {
                return this.equip_macField;
            }
            set {
                this.equip_macField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string equip_name {
            get {
                return this.equip_nameField;
            }
            set {
                this.equip_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string equip_type {
            get {
                return this.equip_typeField;
            }
            set {
                this.equip_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string imei {
            get {
                return this.imeiField;
            }
            set {
                this.imeiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string internal_ip {
            get {
                return this.internal_ipField;
            }
            set {
                this.internal_ipField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string line_company_name {
            get {
                return this.line_company_nameField;
            }
            set {
                this.line_company_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string mobility {
            get {
                return this.mobilityField;
            }
            set {
                this.mobilityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string os_code {
            get {
                return this.os_codeField;
            }
            set {
                this.os_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string os_name {
            get {
                return this.os_nameField;
            }
            set {
                this.os_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string phone_num {
            get {
                return this.phone_numField;
            }
            set {
                this.phone_numField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string power_type {
            get {
                return this.power_typeField;
            }
            set {
                this.power_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string serial_num {
            get {
                return this.serial_numField;
            }
            set {
                this.serial_numField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://table.db.webservice.qms.beltero.net/xsd")]
    public class bundle_info {
        
        private string browser_codeField;
        
        private string bundle_autoupdate_ynField;
        
        private string bundle_nameField;
        
        private string bundle_versionField;
        
        private string equip_codeField;
        
        private string equip_macField;
        
        private string equip_typeField;
        
        private string forced_updateField;
        
        private string handle_timeField;
        
        private string update_urlField;
        
        private string update_versionField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string browser_code {
            get {
                return this.browser_codeField;
            }
            set {
                this.browser_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string bundle_autoupdate_yn {
            get {
                return this.bundle_autoupdate_ynField;
            }
            set {
                this.bundle_autoupdate_ynField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string bundle_name {
            get {
                return this.bundle_nameField;
            }
            set {
                this.bundle_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string bundle_version {
            get {
                return this.bundle_versionField;
            }
            set {
                this.bundle_versionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string equip_code {
            get {
                return this.equip_codeField;
            }
            set {
                this.equip_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string equip_mac {
            get {
                return this.equip_macField;
            }
            set {
                this.equip_macField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string equip_type {
            get {
                return this.equip_typeField;
            }
            set {
                this.equip_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string forced_update {
            get {
                return this.forced_updateField;
            }
            set {
                this.forced_updateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string handle_time {
            get {
                return this.handle_timeField;
            }
            set {
                this.handle_timeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string update_url {
            get {
                return this.update_urlField;
            }
            set {
                this.update_urlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string update_version {
            get {
                return this.update_versionField;
            }
            set {
                this.update_versionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://scenario.m.argos.beltero.net/xsd")]
    public class ScenarioRefSoundFile {
        
        private System.Nullable<double> activeSpeechLevelField;
        
        private bool activeSpeechLevelFieldSpecified;
        
        private System.Nullable<double> activeSpeechRatioField;
        
        private bool activeSpeechRatioFieldSpecified;
        
        private string fileMD5Field;
        
        private string fileNameField;
        
        private System.Nullable<int> fileNoField;
        
        private bool fileNoFieldSpecified;
        
        private System.Nullable<double> fileSizeField;
        
        private bool fileSizeFieldSpecified;
        
        private string fileUrlField;
        
        private System.Nullable<double> pauseLevelField;
        
        private bool pauseLevelFieldSpecified;
        
        private System.Nullable<double> playTimeField;
        
        private bool playTimeFieldSpecified;
        
        private System.Nullable<double> sampleRateField;
        
        private bool sampleRateFieldSpecified;
        
        private System.Nullable<double> signalLevelField;
        
        private bool signalLevelFieldSpecified;
        
        private System.Nullable<double> snrField;
        
        private bool snrFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> activeSpeechLevel {
            get {
                return this.activeSpeechLevelField;
            }
            set {
                this.activeSpeechLevelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool activeSpeechLevelSpecified {
            get {
                return this.activeSpeechLevelFieldSpecified;
            }
            set {
                this.activeSpeechLevelFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> activeSpeechRatio {
            get {
                return this.activeSpeechRatioField;
            }
            set {
                this.activeSpeechRatioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool activeSpeechRatioSpecified {
            get {
                return this.activeSpeechRatioFieldSpecified;
            }
            set {
                this.activeSpeechRatioFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fileMD5 {
            get {
                return this.fileMD5Field;
            }
            set {
                this.fileMD5Field = value;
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
        public System.Nullable<int> fileNo {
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
        public System.Nullable<double> fileSize {
            get {
                return this.fileSizeField;
            }
            set {
                this.fileSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fileSizeSpecified {
            get {
                return this.fileSizeFieldSpecified;
            }
            set {
                this.fileSizeFieldSpecified = value;
            }
        }
        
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
        public System.Nullable<double> pauseLevel {
            get {
                return this.pauseLevelField;
            }
            set {
                this.pauseLevelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pauseLevelSpecified {
            get {
                return this.pauseLevelFieldSpecified;
            }
            set {
                this.pauseLevelFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> playTime {
            get {
                return this.playTimeField;
            }
            set {
                this.playTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool playTimeSpecified {
            get {
                return this.playTimeFieldSpecified;
            }
            set {
                this.playTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> sampleRate {
            get {
                return this.sampleRateField;
            }
            set {
                this.sampleRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sampleRateSpecified {
            get {
                return this.sampleRateFieldSpecified;
            }
            set {
                this.sampleRateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> signalLevel {
            get {
                return this.signalLevelField;
            }
            set {
                this.signalLevelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool signalLevelSpecified {
            get {
                return this.signalLevelFieldSpecified;
            }
            set {
                this.signalLevelFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> snr {
            get {
                return this.snrField;
            }
            set {
                this.snrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool snrSpecified {
            get {
                return this.snrFieldSpecified;
            }
            set {
                this.snrFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://component.scenario.m.argos.beltero.net/xsd")]
    public class ScenarioComponent {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://scenario.argos.beltero.net/xsd")]
    public class SiteScenarioVariableValue {
        
        private int equipCodeField;
        
        private bool equipCodeFieldSpecified;
        
        private int siteCodeField;
        
        private bool siteCodeFieldSpecified;
        
        private int variableCodeField;
        
        private bool variableCodeFieldSpecified;
        
        private string variableNameField;
        
        private string variableValueField;
        
        public int equipCode {
            get {
                return this.equipCodeField;
            }
            set {
                this.equipCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool equipCodeSpecified {
            get {
                return this.equipCodeFieldSpecified;
            }
            set {
                this.equipCodeFieldSpecified = value;
            }
        }
        
        public int siteCode {
            get {
                return this.siteCodeField;
            }
            set {
                this.siteCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool siteCodeSpecified {
            get {
                return this.siteCodeFieldSpecified;
            }
            set {
                this.siteCodeFieldSpecified = value;
            }
        }
        
        public int variableCode {
            get {
                return this.variableCodeField;
            }
            set {
                this.variableCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool variableCodeSpecified {
            get {
                return this.variableCodeFieldSpecified;
            }
            set {
                this.variableCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string variableName {
            get {
                return this.variableNameField;
            }
            set {
                this.variableNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string variableValue {
            get {
                return this.variableValueField;
            }
            set {
                this.variableValueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservice.m.argos.beltero.net")]
    public class aliveTestResponse {
        
        private int returnField;
        
        private bool returnFieldSpecified;
        
        public int @return {
            get {
                return this.returnField;
            }
            set {
                this.returnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool returnSpecified {
            get {
                return this.returnFieldSpecified;
            }
            set {
                this.returnFieldSpecified = value;
            }
        }
    }
}
