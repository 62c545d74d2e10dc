namespace net.beltero.bsl.collector.webclient.Argos {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://table.db.webservice.qms.beltero.net/xsd")]
    public partial class site_additional_api_host {
        
        private string host_typeField;
        
        private string host_urlField;
        
        private System.Nullable<int> site_codeField;

        private bool site_codeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string host_type {
            get {
                return this.host_typeField;
            }
            set {
                this.host_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string host_url {
            get {
                return this.host_urlField;
            }
            set {
                this.host_urlField = value;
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
    }
}
