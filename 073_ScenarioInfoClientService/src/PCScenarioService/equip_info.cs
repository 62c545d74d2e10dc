using System;
using System.Xml.Serialization;

namespace ScenarioInfoClientService.PCScenarioService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://table.db.webservice.qms.beltero.net/xsd")]
    public class equip_info
    {
        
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string app_phone_nun
        {
            get
            {
                return this.app_phone_nunField;
            }
            set
            {
                this.app_phone_nunField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cache_enabled
        {
            get
            {
                return this.cache_enabledField;
            }
            set
            {
                this.cache_enabledField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string device_model
        {
            get
            {
                return this.device_modelField;
            }
            set
            {
                this.device_modelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string device_model_code
        {
            get
            {
                return this.device_model_codeField;
            }
            set
            {
                this.device_model_codeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string equip_code
        {
            get
            {
                return this.equip_codeField;
            }
            set
            {
                this.equip_codeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string equip_ip
        {
            get
            {
                return this.equip_ipField;
            }
            set
            {
                this.equip_ipField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string equip_mac
        {
            get
            {
                return this.equip_macField;
            }
            set
            {
                this.equip_macField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string equip_name
        {
            get
            {
                return this.equip_nameField;
            }
            set
            {
                this.equip_nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string equip_type
        {
            get
            {
                return this.equip_typeField;
            }
            set
            {
                this.equip_typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string imei
        {
            get
            {
                return this.imeiField;
            }
            set
            {
                this.imeiField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string internal_ip
        {
            get
            {
                return this.internal_ipField;
            }
            set
            {
                this.internal_ipField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string line_company_name
        {
            get
            {
                return this.line_company_nameField;
            }
            set
            {
                this.line_company_nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string mobility
        {
            get
            {
                return this.mobilityField;
            }
            set
            {
                this.mobilityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string os_code
        {
            get
            {
                return this.os_codeField;
            }
            set
            {
                this.os_codeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string os_name
        {
            get
            {
                return this.os_nameField;
            }
            set
            {
                this.os_nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string phone_num
        {
            get
            {
                return this.phone_numField;
            }
            set
            {
                this.phone_numField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string power_type
        {
            get
            {
                return this.power_typeField;
            }
            set
            {
                this.power_typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string serial_num
        {
            get
            {
                return this.serial_numField;
            }
            set
            {
                this.serial_numField = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore] public int actor_num;

        public object Clone() {
            return MemberwiseClone();
        }
                
        [Newtonsoft.Json.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public string cache_enabledDS {
            get {
                return this.cache_enabled;
            }
            set {
                this.cache_enabled = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public string device_model_codeDS {
            get {
                return this.device_model_code;
            }
            set {
                this.device_model_code = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public string serial_numDS {
            get {
                return this.serial_num;
            }
            set {
                this.serial_num = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public string power_typeDS {
            get {
                return this.power_type;
            }
            set {
                this.power_type = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public string mobilityDS {
            get {
                return this.mobility;
            }
            set {
                this.mobility = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public string imeiDS {
            get {
                return this.imei;
            }
            set {
                this.imei = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public string line_company_nameDS {
            get {
                return this.line_company_name;
            }
            set {
                this.line_company_name = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public string phone_numDS {
            get {
                return this.phone_num;
            }
            set {
                this.phone_num = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public string device_modelDS {
            get {
                return this.device_model;
            }
            set {
                this.device_model = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public string os_nameDS {
            get {
                return this.os_name;
            }
            set {
                this.os_name = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public string app_phone_nunDS {
            get {
                return this.app_phone_nun;
            }
            set {
                this.app_phone_nun = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public string equip_typeDS {
            get {
                return this.equip_type;
            }
            set {
                this.equip_type = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public string equip_ipDS {
            get {
                return this.equip_ip;
            }
            set {
                this.equip_ip = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public string internal_ipDS {
            get {
                return this.internal_ip;
            }
            set {
                this.internal_ip = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public string equip_macDS {
            get {
                return this.equip_mac;
            }
            set {
                this.equip_mac = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public string equip_codeDS {
            get {
                return this.equip_code;
            }
            set {
                this.equip_code = value;
            }
        }
    }
}
