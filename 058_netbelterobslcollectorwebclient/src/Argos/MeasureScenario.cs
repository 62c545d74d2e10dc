namespace net.beltero.bsl.collector.webclient.Argos {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://scenario.v3.pc.argos.beltero.net/xsd")]
    public class MeasureScenario : site_info {
        
        private bool send_sms_one_probe_alarmField;
        
        private bool send_sms_one_probe_alarmFieldSpecified;
        
        private int cache_enabledField;
        
        private bool cache_enabledFieldSpecified;
        
        private int count_continuous_alarmField;
        
        private bool count_continuous_alarmFieldSpecified;
        
        private int is_filter_errorField;
        
        private bool is_filter_errorFieldSpecified;
        
        private int time_out_rateField;
        
        private bool time_out_rateFieldSpecified;
        
        private System.Nullable<bool> is_error_set_max_timeField;
        
        private bool is_error_set_max_timeFieldSpecified;
        
        private string equip_codeField;
        
        private string equip_macField;
        
        private System.Nullable<System.DateTime> input_timeField;
        
        private bool input_timeFieldSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime createTime = System.DateTime.Now;

        public bool send_sms_one_probe_alarm {
            get {
                return this.send_sms_one_probe_alarmField;
            }
            set {
                this.send_sms_one_probe_alarmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool send_sms_one_probe_alarmSpecified {
            get {
                return this.send_sms_one_probe_alarmFieldSpecified;
            }
            set {
                this.send_sms_one_probe_alarmFieldSpecified = value;
            }
        }
        
        public int cache_enabled {
            get {
                return this.cache_enabledField;
            }
            set {
                this.cache_enabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cache_enabledSpecified {
            get {
                return this.cache_enabledFieldSpecified;
            }
            set {
                this.cache_enabledFieldSpecified = value;
            }
        }
        
        public int count_continuous_alarm {
            get {
                return this.count_continuous_alarmField;
            }
            set {
                this.count_continuous_alarmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool count_continuous_alarmSpecified {
            get {
                return this.count_continuous_alarmFieldSpecified;
            }
            set {
                this.count_continuous_alarmFieldSpecified = value;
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
        
        public int time_out_rate {
            get {
                return this.time_out_rateField;
            }
            set {
                this.time_out_rateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool time_out_rateSpecified {
            get {
                return this.time_out_rateFieldSpecified;
            }
            set {
                this.time_out_rateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> is_error_set_max_time {
            get {
                return this.is_error_set_max_timeField;
            }
            set {
                this.is_error_set_max_timeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool is_error_set_max_timeSpecified {
            get {
                return this.is_error_set_max_timeFieldSpecified;
            }
            set {
                this.is_error_set_max_timeFieldSpecified = value;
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
        public System.Nullable<System.DateTime> input_time {
            get {
                return this.input_timeField;
            }
            set {
                this.input_timeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool input_timeSpecified {
            get {
                return this.input_timeFieldSpecified;
            }
            set {
                this.input_timeFieldSpecified = value;
            }
        }
    }
}
