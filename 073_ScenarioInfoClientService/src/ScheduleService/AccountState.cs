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
    public class AccountState {
        
        private string companyCodeField;
        
        private int contractField;
        
        private bool contractFieldSpecified;
        
        private System.Nullable<System.DateTime> lastExpiredDateField;
        
        private bool lastExpiredDateFieldSpecified;
        
        private int measuredField;
        
        private bool measuredFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string companyCode {
            get {
                return this.companyCodeField;
            }
            set {
                this.companyCodeField = value;
            }
        }
        
        /// <remarks/>
        public int contract {
            get {
                return this.contractField;
            }
            set {
                this.contractField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool contractSpecified {
            get {
                return this.contractFieldSpecified;
            }
            set {
                this.contractFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> lastExpiredDate {
            get {
                return this.lastExpiredDateField;
            }
            set {
                this.lastExpiredDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastExpiredDateSpecified {
            get {
                return this.lastExpiredDateFieldSpecified;
            }
            set {
                this.lastExpiredDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int measured {
            get {
                return this.measuredField;
            }
            set {
                this.measuredField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool measuredSpecified {
            get {
                return this.measuredFieldSpecified;
            }
            set {
                this.measuredFieldSpecified = value;
            }
        }
    }
}
