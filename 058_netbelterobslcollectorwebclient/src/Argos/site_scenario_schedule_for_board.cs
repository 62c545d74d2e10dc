namespace net.beltero.bsl.collector.webclient.Argos {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://table.db.webservice.qms.beltero.net/xsd")]
    public partial class site_scenario_schedule_for_board {
        
        private System.Nullable<System.DateTime> createtsField;

        private bool createtsFieldSpecified;
        
        private string cron_textField;
        
        private System.Nullable<System.DateTime> end_timeField;

        private bool end_timeFieldSpecified;
        
        private System.Nullable<bool> isActiveField;

        private bool isActiveFieldSpecified;
        
        private string schedule_typeField;
        
        private System.Nullable<int> site_codeField;

        private bool site_codeFieldSpecified;
        
        private System.Nullable<System.DateTime> start_timeField;

        private bool start_timeFieldSpecified;
        
        private System.Nullable<System.DateTime> updatetsField;

        private bool updatetsFieldSpecified;
        
        private System.Nullable<bool> isActive1Field;

        private bool isActive1FieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<System.DateTime> createts {
            get {
                return this.createtsField;
            }
            set {
                this.createtsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool createtsSpecified {
            get {
                return this.createtsFieldSpecified;
            }
            set {
                this.createtsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string cron_text {
            get {
                return this.cron_textField;
            }
            set {
                this.cron_textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<System.DateTime> end_time {
            get {
                return this.end_timeField;
            }
            set {
                this.end_timeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool end_timeSpecified {
            get {
                return this.end_timeFieldSpecified;
            }
            set {
                this.end_timeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<bool> isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActiveSpecified {
            get {
                return this.isActiveFieldSpecified;
            }
            set {
                this.isActiveFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string schedule_type {
            get {
                return this.schedule_typeField;
            }
            set {
                this.schedule_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<System.DateTime> start_time {
            get {
                return this.start_timeField;
            }
            set {
                this.start_timeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool start_timeSpecified {
            get {
                return this.start_timeFieldSpecified;
            }
            set {
                this.start_timeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<System.DateTime> updatets {
            get {
                return this.updatetsField;
            }
            set {
                this.updatetsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool updatetsSpecified {
            get {
                return this.updatetsFieldSpecified;
            }
            set {
                this.updatetsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("isActive", IsNullable=true, Order=8)]
        public System.Nullable<bool> isActive1 {
            get {
                return this.isActive1Field;
            }
            set {
                this.isActive1Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActive1Specified {
            get {
                return this.isActive1FieldSpecified;
            }
            set {
                this.isActive1FieldSpecified = value;
            }
        }
    }
}
