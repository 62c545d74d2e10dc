namespace net.beltero.bsl.collector.webclient.Argos {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StreamingResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(collect_main_result))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(video_call_result))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://table.db.webservice.qms.beltero.net/xsd")]
    public partial class result_base_key {
        
        private System.Nullable<System.DateTime> collect_timeField;
        
        private bool collect_timeFieldSpecified;
        
        private string equip_codeField;
        
        private System.Nullable<long> main_seqField;
        
        private bool main_seqFieldSpecified;
        

        private string site_codeField;
        
        public result_base_key() {
        }
        
        public result_base_key(string site_code, string equip_code, System.DateTime collect_time) {
            this.site_code = site_code;
            this.equip_code = equip_code;
            this.collect_time = collect_time;
            this.collect_timeSpecified = true;
        }
        public override string ToString() {
            return string.Format("S[{0}][{1}]", this.site_code, (collect_time.HasValue? collect_time.Value.ToLocalTime().ToString("yyyyMMddHHmm"): "noTime"));
        }
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> collect_time {
            get {
                return this.collect_timeField;
            }
            set {
                this.collect_timeField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool collect_timeSpecified {
            get {
                return this.collect_timeFieldSpecified;
            }
            set {
                this.collect_timeFieldSpecified = value;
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
        public System.Nullable<long> main_seq {
            get {
                return this.main_seqField;
            }
            set {
                this.main_seqField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool main_seqSpecified {
            get {
                return this.main_seqFieldSpecified;
            }
            set {
                this.main_seqFieldSpecified = value;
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
    }
}
