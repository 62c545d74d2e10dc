namespace net.beltero.bsl.collector.webclient.Argos {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Errors.web.webservice.qms.beltero.net/xsd")]
    public partial class MinContentError : ErrorBase {
        
        private int min_avg_total_resourceField;
        
        private bool min_avg_total_resourceFieldSpecified;
        
        private int value_total_resourceField;
        
        private bool value_total_resourceFieldSpecified;
        
        /// <remarks/>
        public int min_avg_total_resource {
            get {
                return this.min_avg_total_resourceField;
            }
            set {
                this.min_avg_total_resourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool min_avg_total_resourceSpecified {
            get {
                return this.min_avg_total_resourceFieldSpecified;
            }
            set {
                this.min_avg_total_resourceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int value_total_resource {
            get {
                return this.value_total_resourceField;
            }
            set {
                this.value_total_resourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool value_total_resourceSpecified {
            get {
                return this.value_total_resourceFieldSpecified;
            }
            set {
                this.value_total_resourceFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Errors.web.webservice.qms.beltero.net/xsd")]
    public partial class HtmlError : ErrorBase {
        private string extractedUrlField;
        private string frameField;
        private string frameExtractedField;
        private string htmlTextField;
        private string urlField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string extractedUrl {
            get {
                return this.extractedUrlField;
            }
            set {
                this.extractedUrlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string frame {
            get {
                return this.frameField;
            }
            set {
                this.frameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string frameExtracted {
            get {
                return this.frameExtractedField;
            }
            set {
                this.frameExtractedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string htmlText {
            get {
                return this.htmlTextField;
            }
            set {
                this.htmlTextField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Errors.web.webservice.qms.beltero.net/xsd")]
    public partial class ExceptionError : ErrorBase {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://table.db.webservice.qms.beltero.net/xsd")]
    public partial class collect_debug_log {
        
        private string debug_logField;
        
        private System.Nullable<long> main_seqField;
        
        private bool main_seqFieldSpecified;
        
        private string system_logField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string debug_log {
            get {
                return this.debug_logField;
            }
            set {
                this.debug_logField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> main_seq {
            get {
                return this.main_seqField;
            }
            set {
                this.main_seqField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool main_seqSpecified {
            get {
                return this.main_seqFieldSpecified;
            }
            set {
                this.main_seqFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string system_log {
            get {
                return this.system_logField;
            }
            set {
                this.system_logField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://table.db.webservice.qms.beltero.net/xsd")]
    public partial class collect_main_perf_raw_result {
        
        private string cpuUsageField;
        
        private string diskReadField;
        
        private string diskWriteField;
        
        private string memAvailableField;
        
        private string memUsageField;
        
        private string networkInField;
        
        private string networkOutField;
        
        private System.Nullable<int> perfIdxField;
        
        private bool perfIdxFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cpuUsage {
            get {
                return this.cpuUsageField;
            }
            set {
                this.cpuUsageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string diskRead {
            get {
                return this.diskReadField;
            }
            set {
                this.diskReadField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string diskWrite {
            get {
                return this.diskWriteField;
            }
            set {
                this.diskWriteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string memAvailable {
            get {
                return this.memAvailableField;
            }
            set {
                this.memAvailableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string memUsage {
            get {
                return this.memUsageField;
            }
            set {
                this.memUsageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string networkIn {
            get {
                return this.networkInField;
            }
            set {
                this.networkInField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string networkOut {
            get {
                return this.networkOutField;
            }
            set {
                this.networkOutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> perfIdx {
            get {
                return this.perfIdxField;
            }
            set {
                this.perfIdxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool perfIdxSpecified {
            get {
                return this.perfIdxFieldSpecified;
            }
            set {
                this.perfIdxFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://table.db.webservice.qms.beltero.net/xsd")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(collect_step_perf_result))]
    public partial class collect_main_perf_result {
        
        private System.Nullable<int> avg_cpu_usageField;
        
        private bool avg_cpu_usageFieldSpecified;
        
        private System.Nullable<int> avg_memory_availableField;
        
        private bool avg_memory_availableFieldSpecified;
        
        private System.Nullable<int> avg_memory_usageField;
        
        private bool avg_memory_usageFieldSpecified;
        
        private long main_seqField;
        
        private bool main_seqFieldSpecified;
        
        private System.Nullable<int> max_cpu_usageField;
        
        private bool max_cpu_usageFieldSpecified;
        
        private System.Nullable<int> max_memory_availableField;
        
        private bool max_memory_availableFieldSpecified;
        
        private System.Nullable<int> max_memory_usageField;
        
        private bool max_memory_usageFieldSpecified;
        
        private System.Nullable<int> perfIdxField;
        
        private bool perfIdxFieldSpecified;
        
        private System.Nullable<int> total_disk_readField;
        
        private bool total_disk_readFieldSpecified;
        
        private System.Nullable<int> total_disk_writeField;
        
        private bool total_disk_writeFieldSpecified;
        
        private System.Nullable<int> total_network_inField;
        
        private bool total_network_inFieldSpecified;
        
        private System.Nullable<int> total_network_outField;
        
        private bool total_network_outFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> avg_cpu_usage {
            get {
                return this.avg_cpu_usageField;
            }
            set {
                this.avg_cpu_usageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool avg_cpu_usageSpecified {
            get {
                return this.avg_cpu_usageFieldSpecified;
            }
            set {
                this.avg_cpu_usageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> avg_memory_available {
            get {
                return this.avg_memory_availableField;
            }
            set {
                this.avg_memory_availableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool avg_memory_availableSpecified {
            get {
                return this.avg_memory_availableFieldSpecified;
            }
            set {
                this.avg_memory_availableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> avg_memory_usage {
            get {
                return this.avg_memory_usageField;
            }
            set {
                this.avg_memory_usageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool avg_memory_usageSpecified {
            get {
                return this.avg_memory_usageFieldSpecified;
            }
            set {
                this.avg_memory_usageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long main_seq {
            get {
                return this.main_seqField;
            }
            set {
                this.main_seqField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool main_seqSpecified {
            get {
                return this.main_seqFieldSpecified;
            }
            set {
                this.main_seqFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> max_cpu_usage {
            get {
                return this.max_cpu_usageField;
            }
            set {
                this.max_cpu_usageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool max_cpu_usageSpecified {
            get {
                return this.max_cpu_usageFieldSpecified;
            }
            set {
                this.max_cpu_usageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> max_memory_available {
            get {
                return this.max_memory_availableField;
            }
            set {
                this.max_memory_availableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool max_memory_availableSpecified {
            get {
                return this.max_memory_availableFieldSpecified;
            }
            set {
                this.max_memory_availableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> max_memory_usage {
            get {
                return this.max_memory_usageField;
            }
            set {
                this.max_memory_usageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool max_memory_usageSpecified {
            get {
                return this.max_memory_usageFieldSpecified;
            }
            set {
                this.max_memory_usageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> perfIdx {
            get {
                return this.perfIdxField;
            }
            set {
                this.perfIdxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool perfIdxSpecified {
            get {
                return this.perfIdxFieldSpecified;
            }
            set {
                this.perfIdxFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> total_disk_read {
            get {
                return this.total_disk_readField;
            }
            set {
                this.total_disk_readField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool total_disk_readSpecified {
            get {
                return this.total_disk_readFieldSpecified;
            }
            set {
                this.total_disk_readFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> total_disk_write {
            get {
                return this.total_disk_writeField;
            }
            set {
                this.total_disk_writeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool total_disk_writeSpecified {
            get {
                return this.total_disk_writeFieldSpecified;
            }
            set {
                this.total_disk_writeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> total_network_in {
            get {
                return this.total_network_inField;
            }
            set {
                this.total_network_inField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool total_network_inSpecified {
            get {
                return this.total_network_inFieldSpecified;
            }
            set {
                this.total_network_inFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> total_network_out {
            get {
                return this.total_network_outField;
            }
            set {
                this.total_network_outField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool total_network_outSpecified {
            get {
                return this.total_network_outFieldSpecified;
            }
            set {
                this.total_network_outFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://table.db.webservice.qms.beltero.net/xsd")]
    public partial class collect_step_perf_result : collect_main_perf_result {
        
        private int step_numField;
        
        private bool step_numFieldSpecified;
        
        /// <remarks/>
        public int step_num {
            get {
                return this.step_numField;
            }
            set {
                this.step_numField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool step_numSpecified {
            get {
                return this.step_numFieldSpecified;
            }
            set {
                this.step_numFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://table.db.webservice.qms.beltero.net/xsd")]
    public partial class collect_main_rssi_raw_result {
        private string gps_latField;
        private string gps_lonField;
        private string networkTypeField;
        private string rssiField;
        private string telcoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string gps_lat {
            get {
                return this.gps_latField;
            }
            set {
                this.gps_latField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string gps_lon {
            get {
                return this.gps_lonField;
            }
            set {
                this.gps_lonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string networkType {
            get {
                return this.networkTypeField;
            }
            set {
                this.networkTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string rssi {
            get {
                return this.rssiField;
            }
            set {
                this.rssiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string telco {
            get {
                return this.telcoField;
            }
            set {
                this.telcoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://streaming.webservice.qms.beltero.net/xsd")]
    public partial class StreamingResult : result_base_key {
        
        private stream_event_result[] event_resultsField;
        
        private System.Nullable<int> is_filter_errorField;
        
        private bool is_filter_errorFieldSpecified;
        
        private stream_main_result mainField;
        
        private stream_meta_data[] metasField;
        
        private string result_statusField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("event_results", IsNullable=true)]
        public stream_event_result[] event_results {
            get {
                return this.event_resultsField;
            }
            set {
                this.event_resultsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> is_filter_error {
            get {
                return this.is_filter_errorField;
            }
            set {
                this.is_filter_errorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool is_filter_errorSpecified {
            get {
                return this.is_filter_errorFieldSpecified;
            }
            set {
                this.is_filter_errorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public stream_main_result main {
            get {
                return this.mainField;
            }
            set {
                this.mainField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("metas", IsNullable=true)]
        public stream_meta_data[] metas {
            get {
                return this.metasField;
            }
            set {
                this.metasField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string result_status {
            get {
                return this.result_statusField;
            }
            set {
                this.result_statusField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://table.db.webservice.qms.beltero.net/xsd")]
    public partial class stream_event_result {
        
        private System.Nullable<int> durationField;
        
        private bool durationFieldSpecified;
        
        private System.Nullable<long> endTimeField;
        
        private bool endTimeFieldSpecified;
        
        private string eventTypeField;
        
        private int idxField;
        
        private bool idxFieldSpecified;
        
        private System.Nullable<long> mainSeqField;
        
        private bool mainSeqFieldSpecified;
        
        private string screenshotFileNameField;
        
        private System.Nullable<long> startTimeField;
        
        private bool startTimeFieldSpecified;
        
        private string stateField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> duration {
            get {
                return this.durationField;
            }
            set {
                this.durationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool durationSpecified {
            get {
                return this.durationFieldSpecified;
            }
            set {
                this.durationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> endTime {
            get {
                return this.endTimeField;
            }
            set {
                this.endTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endTimeSpecified {
            get {
                return this.endTimeFieldSpecified;
            }
            set {
                this.endTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string eventType {
            get {
                return this.eventTypeField;
            }
            set {
                this.eventTypeField = value;
            }
        }
        /// <remarks/>
        public int idx {
            get {
                return this.idxField;
            }
            set {
                this.idxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idxSpecified {
            get {
                return this.idxFieldSpecified;
            }
            set {
                this.idxFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> mainSeq {
            get {
                return this.mainSeqField;
            }
            set {
                this.mainSeqField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mainSeqSpecified {
            get {
                return this.mainSeqFieldSpecified;
            }
            set {
                this.mainSeqFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string screenshotFileName {
            get {
                return this.screenshotFileNameField;
            }
            set {
                this.screenshotFileNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> startTime {
            get {
                return this.startTimeField;
            }
            set {
                this.startTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startTimeSpecified {
            get {
                return this.startTimeFieldSpecified;
            }
            set {
                this.startTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
    }
}
