using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace ScenarioInfoClientService.ScheduleService
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://measurementschedule.webservice.argos.beltero.net/xsd")]
    public class UXRobotPair {
        
        private int deviceModelCodeField;
        
        private bool deviceModelCodeFieldSpecified;
        
        private string deviceModelNameField;
        
        private string deviceOSField;
        
        private int equipCodeField;
        
        private bool equipCodeFieldSpecified;
        
        private string equipMacField;
        
        private string equipNameField;
        
        private int pairCodeField;
        
        private bool pairCodeFieldSpecified;
        
        private string pairNameField;
        
        private string sceenMaxXField;
        
        private string sceenMaxYField;
        
        public override string ToString()
        {
            return pairName;
        }

        /// <remarks/>
        public int deviceModelCode {
            get {
                return this.deviceModelCodeField;
            }
            set {
                this.deviceModelCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceModelCodeSpecified {
            get {
                return this.deviceModelCodeFieldSpecified;
            }
            set {
                this.deviceModelCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string deviceModelName {
            get {
                return this.deviceModelNameField;
            }
            set {
                this.deviceModelNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string deviceOS {
            get {
                return this.deviceOSField;
            }
            set {
                this.deviceOSField = value;
            }
        }
        
        /// <remarks/>
        public int equipCode {
            get {
                return this.equipCodeField;
            }
            set {
                this.equipCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool equipCodeSpecified {
            get {
                return this.equipCodeFieldSpecified;
            }
            set {
                this.equipCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string equipMac {
            get {
                return this.equipMacField;
            }
            set {
                this.equipMacField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string equipName {
            get {
                return this.equipNameField;
            }
            set {
                this.equipNameField = value;
            }
        }
        
        /// <remarks/>
        public int pairCode {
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
        public string sceenMaxX {
            get {
                return this.sceenMaxXField;
            }
            set {
                this.sceenMaxXField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sceenMaxY {
            get {
                return this.sceenMaxYField;
            }
            set {
                this.sceenMaxYField = value;
            }
        }
    }
}
