namespace net.beltero.bsl.collector.webclient.Argos {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://table.db.webservice.qms.beltero.net/xsd")]
    public partial class equip_state {
        
        private System.Nullable<System.DateTime> agentTimeField;
        
        private bool agentTimeFieldSpecified;
        
        private System.Nullable<long> bootup_timeField;
        
        private bool bootup_timeFieldSpecified;
        
        private string browser_codeField;
        
        private string bundle_nameField;
        
        private string bundle_versionField;
        
        private System.Nullable<int> charge_ratioField;
        
        private bool charge_ratioFieldSpecified;
        
        private System.Nullable<bool> charger_stateField;
        
        private bool charger_stateFieldSpecified;
        
        private System.Nullable<int> completed_sitesField;
        
        private bool completed_sitesFieldSpecified;
        
        private System.Nullable<int> cost_timeField;
        
        private bool cost_timeFieldSpecified;
        
        private System.Nullable<int> cpu_usageField;
        
        private bool cpu_usageFieldSpecified;
        
        private System.Nullable<float> downspeedField;
        
        private bool downspeedFieldSpecified;
        
        private string equip_typeField;
        
        private System.Nullable<int> free_diskField;
        
        private bool free_diskFieldSpecified;
        
        private System.Nullable<int> free_memoryField;
        
        private bool free_memoryFieldSpecified;
        
        private string has_speed_checkField;
        
        private string ipAddressField;
        
        private System.Nullable<System.DateTime> last_main_insert_timeField;
        
        private bool last_main_insert_timeFieldSpecified;
        
        private string macAddressField;
        
        private string maxSiteSizeField;
        
        private string networkField;
        
        private System.Nullable<int> processesField;
        
        private bool processesFieldSpecified;
        
        private long serialversionuidField;
        
        private bool serialversionuidFieldSpecified;
        
        private System.Nullable<long> service_start_timeField;
        
        private bool service_start_timeFieldSpecified;
        
        private System.Nullable<int> sitesField;
        
        private bool sitesFieldSpecified;
        
        private System.Nullable<float> upspeedField;
        
        private bool upspeedFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> agentTime {
            get {
                return this.agentTimeField;
            }
            set {
                this.agentTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agentTimeSpecified {
            get {
                return this.agentTimeFieldSpecified;
            }
            set {
                this.agentTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> bootup_time {
            get {
                return this.bootup_timeField;
            }
            set {
                this.bootup_timeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bootup_timeSpecified {
            get {
                return this.bootup_timeFieldSpecified;
            }
            set {
                this.bootup_timeFieldSpecified = value;
            }
        }
        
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
        public System.Nullable<int> charge_ratio {
            get {
                return this.charge_ratioField;
            }
            set {
                this.charge_ratioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool charge_ratioSpecified {
            get {
                return this.charge_ratioFieldSpecified;
            }
            set {
                this.charge_ratioFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> charger_state {
            get {
                return this.charger_stateField;
            }
            set {
                this.charger_stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool charger_stateSpecified {
            get {
                return this.charger_stateFieldSpecified;
            }
            set {
                this.charger_stateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> completed_sites {
            get {
                return this.completed_sitesField;
            }
            set {
                this.completed_sitesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool completed_sitesSpecified {
            get {
                return this.completed_sitesFieldSpecified;
            }
            set {
                this.completed_sitesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> cost_time {
            get {
                return this.cost_timeField;
            }
            set {
                this.cost_timeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cost_timeSpecified {
            get {
                return this.cost_timeFieldSpecified;
            }
            set {
                this.cost_timeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> cpu_usage {
            get {
                return this.cpu_usageField;
            }
            set {
                this.cpu_usageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cpu_usageSpecified {
            get {
                return this.cpu_usageFieldSpecified;
            }
            set {
                this.cpu_usageFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> downspeed {
            get {
                return this.downspeedField;
            }
            set {
                this.downspeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool downspeedSpecified {
            get {
                return this.downspeedFieldSpecified;
            }
            set {
                this.downspeedFieldSpecified = value;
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
        public System.Nullable<int> free_disk {
            get {
                return this.free_diskField;
            }
            set {
                this.free_diskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool free_diskSpecified {
            get {
                return this.free_diskFieldSpecified;
            }
            set {
                this.free_diskFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> free_memory {
            get {
                return this.free_memoryField;
            }
            set {
                this.free_memoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool free_memorySpecified {
            get {
                return this.free_memoryFieldSpecified;
            }
            set {
                this.free_memoryFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string has_speed_check {
            get {
                return this.has_speed_checkField;
            }
            set {
                this.has_speed_checkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ipAddress {
            get {
                return this.ipAddressField;
            }
            set {
                this.ipAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> last_main_insert_time {
            get {
                return this.last_main_insert_timeField;
            }
            set {
                this.last_main_insert_timeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool last_main_insert_timeSpecified {
            get {
                return this.last_main_insert_timeFieldSpecified;
            }
            set {
                this.last_main_insert_timeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string macAddress {
            get {
                return this.macAddressField;
            }
            set {
                this.macAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string maxSiteSize {
            get {
                return this.maxSiteSizeField;
            }
            set {
                this.maxSiteSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string network {
            get {
                return this.networkField;
            }
            set {
                this.networkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> processes {
            get {
                return this.processesField;
            }
            set {
                this.processesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool processesSpecified {
            get {
                return this.processesFieldSpecified;
            }
            set {
                this.processesFieldSpecified = value;
            }
        }
        
        public long serialversionuid {
            get {
                return this.serialversionuidField;
            }
            set {
                this.serialversionuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serialversionuidSpecified {
            get {
                return this.serialversionuidFieldSpecified;
            }
            set {
                this.serialversionuidFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> service_start_time {
            get {
                return this.service_start_timeField;
            }
            set {
                this.service_start_timeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool service_start_timeSpecified {
            get {
                return this.service_start_timeFieldSpecified;
            }
            set {
                this.service_start_timeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> sites {
            get {
                return this.sitesField;
            }
            set {
                this.sitesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sitesSpecified {
            get {
                return this.sitesFieldSpecified;
            }
            set {
                this.sitesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> upspeed {
            get {
                return this.upspeedField;
            }
            set {
                this.upspeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool upspeedSpecified {
            get {
                return this.upspeedFieldSpecified;
            }
            set {
                this.upspeedFieldSpecified = value;
            }
        }
    }
}
