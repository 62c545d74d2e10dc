using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
namespace AppScenarioInfoClientService.ScenarioEditorService {
    [GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://scenario.m.argos.beltero.net/xsd")]
    public class DevicePairInfo {
        
        private Nullable<int> fromActorNumField;
        
        private bool fromActorNumFieldSpecified;
        
        private string fromDeviceModelCodeField;
        
        private Nullable<int> fromEquipCodeField;
        
        private bool fromEquipCodeFieldSpecified;
        
        private string fromEquipNameField;
        
        private string fromOSCodeField;
        
        private string fromSerialNumField;
        
        private Nullable<int> pairCodeField;
        
        private bool pairCodeFieldSpecified;
        
        private string pairNameField;
        
        private Nullable<int> toActorNumField;
        
        private bool toActorNumFieldSpecified;
        
        private string toDeviceModelCodeField;
        
        private Nullable<int> toEquipCodeField;
        
        private bool toEquipCodeFieldSpecified;
        
        private string toEquipNameField;
        
        private string toOSCodeField;
        
        private string toSerialNumField;
        
        [XmlElementAttribute(IsNullable=true)]
        public Nullable<int> fromActorNum {
            get {
                return this.fromActorNumField;
            }
            set {
                this.fromActorNumField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool fromActorNumSpecified {
            get {
                return this.fromActorNumFieldSpecified;
            }
            set {
                this.fromActorNumFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public string fromDeviceModelCode {
            get {
                return this.fromDeviceModelCodeField;
            }
            set {
                this.fromDeviceModelCodeField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public Nullable<int> fromEquipCode {
            get {
                return this.fromEquipCodeField;
            }
            set {
                this.fromEquipCodeField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool fromEquipCodeSpecified {
            get {
                return this.fromEquipCodeFieldSpecified;
            }
            set {
                this.fromEquipCodeFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public string fromEquipName {
            get {
                return this.fromEquipNameField;
            }
            set {
                this.fromEquipNameField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public string fromOSCode {
            get {
                return this.fromOSCodeField;
            }
            set {
                this.fromOSCodeField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public string fromSerialNum {
            get {
                return this.fromSerialNumField;
            }
            set {
                this.fromSerialNumField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public Nullable<int> pairCode {
            get {
                return this.pairCodeField;
            }
            set {
                this.pairCodeField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool pairCodeSpecified {
            get {
                return this.pairCodeFieldSpecified;
            }
            set {
                this.pairCodeFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public string pairName {
            get {
                return this.pairNameField;
            }
            set {
                this.pairNameField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public Nullable<int> toActorNum {
            get {
                return this.toActorNumField;
            }
            set {
                this.toActorNumField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool toActorNumSpecified {
            get {
                return this.toActorNumFieldSpecified;
            }
            set {
                this.toActorNumFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public string toDeviceModelCode {
            get {
                return this.toDeviceModelCodeField;
            }
            set {
                this.toDeviceModelCodeField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public Nullable<int> toEquipCode {
            get {
                return this.toEquipCodeField;
            }
            set {
                this.toEquipCodeField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool toEquipCodeSpecified {
            get {
                return this.toEquipCodeFieldSpecified;
            }
            set {
                this.toEquipCodeFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public string toEquipName {
            get {
                return this.toEquipNameField;
            }
            set {
                this.toEquipNameField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public string toOSCode {
            get {
                return this.toOSCodeField;
            }
            set {
                this.toOSCodeField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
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
