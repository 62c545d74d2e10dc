namespace AppScenarioInfoClientService.ScenarioEditorService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://scenario.m.argos.beltero.net/xsd")]
    public class DevicePairInfo {
        
        private System.Nullable<int> fromActorNumField;
        
        private bool fromActorNumFieldSpecified;
        
        private string fromDeviceModelCodeField;
        
        private System.Nullable<int> fromEquipCodeField;
        
        private bool fromEquipCodeFieldSpecified;
        
        private string fromEquipNameField;
        
        private string fromOSCodeField;
        
        private string fromSerialNumField;
        
        private System.Nullable<int> pairCodeField;
        
        private bool pairCodeFieldSpecified;
        
        private string pairNameField;
        
        private System.Nullable<int> toActorNumField;
        
        private bool toActorNumFieldSpecified;
        
        private string toDeviceModelCodeField;
        
        private System.Nullable<int> toEquipCodeField;
        
        private bool toEquipCodeFieldSpecified;
        
        private string toEquipNameField;
        
        private string toOSCodeField;
        
        private string toSerialNumField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> fromActorNum {
            get {
                return this.fromActorNumField;
            }
            set {
                this.fromActorNumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fromActorNumSpecified {
            get {
                return this.fromActorNumFieldSpecified;
            }
            set {
                this.fromActorNumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fromDeviceModelCode {
            get {
                return this.fromDeviceModelCodeField;
            }
            set {
                this.fromDeviceModelCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> fromEquipCode {
            get {
                return this.fromEquipCodeField;
            }
            set {
                this.fromEquipCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fromEquipCodeSpecified {
            get {
                return this.fromEquipCodeFieldSpecified;
            }
            set {
                this.fromEquipCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fromEquipName {
            get {
                return this.fromEquipNameField;
            }
            set {
                this.fromEquipNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fromOSCode {
            get {
                return this.fromOSCodeField;
            }
            set {
                this.fromOSCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fromSerialNum {
            get {
                return this.fromSerialNumField;
            }
            set {
                this.fromSerialNumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> pairCode {
            get {
                return this.pairCodeField;
            }
            set {
                this.pairCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pairCodeSpecified {
            get {
                return this.pairCodeFieldSpecified;
            }
            set {
                this.pairCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pairName {
            get {
                return this.pairNameField;
            }
            set {
                this.pairNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> toActorNum {
            get {
                return this.toActorNumField;
            }
            set {
                this.toActorNumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toActorNumSpecified {
            get {
                return this.toActorNumFieldSpecified;
            }
            set {
                this.toActorNumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string toDeviceModelCode {
            get {
                return this.toDeviceModelCodeField;
            }
            set {
                this.toDeviceModelCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> toEquipCode {
            get {
                return this.toEquipCodeField;
            }
            set {
                this.toEquipCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toEquipCodeSpecified {
            get {
                return this.toEquipCodeFieldSpecified;
            }
            set {
                this.toEquipCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string toEquipName {
            get {
                return this.toEquipNameField;
            }
            set {
                this.toEquipNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string toOSCode {
            get {
                return this.toOSCodeField;
            }
            set {
                this.toOSCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string toSerialNum {
            get {
                return this.toSerialNumField;
            }
            set {
                this.toSerialNumField = value;
            }
        }
    }
}
