namespace net.beltero.bsl.collector.webclient.Argos {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://table.db.webservice.qms.beltero.net/xsd")]
    public partial class site_transaction_info {
        
        private string attrField;
        
        private System.Nullable<int> check_resultField;
        
        private bool check_resultFieldSpecified;
        
        private System.Nullable<int> cmdField;
        
        private bool cmdFieldSpecified;
        
        private string form_nameField;
        
        private string frame_nameField;
        
        private System.Nullable<int> job_idxField;
        
        private bool job_idxFieldSpecified;
        
        private System.Nullable<int> max_delay_timeField;
        
        private bool max_delay_timeFieldSpecified;
        
        private string next_page_start_urlField;
        
        private System.Nullable<int> page_idxField;
        
        private bool page_idxFieldSpecified;
        
        private string page_nameField;
        
        private System.Nullable<int> pointxField;
        
        private bool pointxFieldSpecified;
        
        private System.Nullable<int> pointyField;
        
        private bool pointyFieldSpecified;
        
        private string return_typeField;
        
        private string return_valueField;
        
        private System.Nullable<int> site_codeField;
        
        private bool site_codeFieldSpecified;
        
        private string tagField;
        
        private string valueField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public long startTickCount = 0;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string result = "OK";

        public site_transaction_info() {
        }
        public static site_transaction_info GetTransactionJob(int job_idx, int page_idx, int cmd,
            string frame_name, string form_name, string tag, string attr, string value,
            int pointx, int pointy, int check_result,
            string return_type, string return_value) {
            site_transaction_info job = new site_transaction_info();
            job.job_idx = job_idx;
            job.page_idx = page_idx;
            job.cmd = cmd;
            job.frame_name = frame_name;
            job.form_name = form_name;
            job.tag = tag;
            job.attr = attr;
            job.value = value;
            job.pointx = pointx;
            job.pointy = pointy;
            job.check_result = check_result;
            job.return_type = return_type;
            job.return_value = return_value;
            return job;
        }
        public override string ToString() {
            return this.job_idx + "|" + this.cmd + "| " + this.frame_name
                + "| " + this.form_name + "| " + this.tag + "| " + this.attr + "| " + this.value
                + "| " + this.pointx + "| " + this.pointy + "| " + this.check_result
                + "| " + this.return_type + "| " + this.return_value;
        }
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string attr {
            get {
                return this.attrField;
            }
            set {
                this.attrField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> check_result {
            get {
                return this.check_resultField;
            }
            set {
                this.check_resultField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool check_resultSpecified {
            get {
                return this.check_resultFieldSpecified;
            }
            set {
                this.check_resultFieldSpecified = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> cmd {
            get {
                return this.cmdField;
            }
            set {
                this.cmdField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cmdSpecified {
            get {
                return this.cmdFieldSpecified;
            }
            set {
                this.cmdFieldSpecified = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string form_name {
            get {
                return this.form_nameField;
            }
            set {
                this.form_nameField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string frame_name {
            get {
                return this.frame_nameField;
            }
            set {
                this.frame_nameField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> job_idx {
            get {
                return this.job_idxField;
            }
            set {
                this.job_idxField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool job_idxSpecified {
            get {
                return this.job_idxFieldSpecified;
            }
            set {
                this.job_idxFieldSpecified = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> max_delay_time {
            get {
                return this.max_delay_timeField;
            }
            set {
                this.max_delay_timeField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool max_delay_timeSpecified {
            get {
                return this.max_delay_timeFieldSpecified;
            }
            set {
                this.max_delay_timeFieldSpecified = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string next_page_start_url {
            get {
                return this.next_page_start_urlField;
            }
            set {
                this.next_page_start_urlField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> page_idx {
            get {
                return this.page_idxField;
            }
            set {
                this.page_idxField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool page_idxSpecified {
            get {
                return this.page_idxFieldSpecified;
            }
            set {
                this.page_idxFieldSpecified = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string page_name {
            get {
                return this.page_nameField;
            }
            set {
                this.page_nameField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> pointx {
            get {
                return this.pointxField;
            }
            set {
                this.pointxField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pointxSpecified {
            get {
                return this.pointxFieldSpecified;
            }
            set {
                this.pointxFieldSpecified = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> pointy {
            get {
                return this.pointyField;
            }
            set {
                this.pointyField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pointySpecified {
            get {
                return this.pointyFieldSpecified;
            }
            set {
                this.pointyFieldSpecified = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string return_type {
            get {
                return this.return_typeField;
            }
            set {
                this.return_typeField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string return_value {
            get {
                return this.return_valueField;
            }
            set {
                this.return_valueField = value;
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
        public string tag {
            get {
                return this.tagField;
            }
            set {
                this.tagField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
