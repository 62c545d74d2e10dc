using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace ScenarioInfoClientService.ScheduleService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://measurementschedule.webservice.argos.beltero.net/xsd")]
    public class MeasurementStatus {
        
        private string companyCodeField;
        
        private int yearMonthField;
        
        private bool yearMonthFieldSpecified;
        
        private int nFailField;
        
        private bool nFailFieldSpecified;
        
        private int nMeasurementField;
        
        private bool nMeasurementFieldSpecified;
        
        private int nMeasurementSimpleURLField;
        
        private bool nMeasurementSimpleURLFieldSpecified;
        
        private int nMissingField;
        
        private bool nMissingFieldSpecified;
        
        private int nStepMeasurementField;
        
        private bool nStepMeasurementFieldSpecified;
        
        private int nTestRunField;
        
        private bool nTestRunFieldSpecified;
        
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
        public int yearMonth {
            get {
                return this.yearMonthField;
            }
            set {
                this.yearMonthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool yearMonthSpecified {
            get {
                return this.yearMonthFieldSpecified;
            }
            set {
                this.yearMonthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int nFail {
            get {
                return this.nFailField;
            }
            set {
                this.nFailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nFailSpecified {
            get {
                return this.nFailFieldSpecified;
            }
            set {
                this.nFailFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int nMeasurement {
            get {
                return this.nMeasurementField;
            }
            set {
                this.nMeasurementField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nMeasurementSpecified {
            get {
                return this.nMeasurementFieldSpecified;
            }
            set {
                this.nMeasurementFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int nMeasurementSimpleURL {
            get {
                return this.nMeasurementSimpleURLField;
            }
            set {
                this.nMeasurementSimpleURLField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nMeasurementSimpleURLSpecified {
            get {
                return this.nMeasurementSimpleURLFieldSpecified;
            }
            set {
                this.nMeasurementSimpleURLFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int nMissing {
            get {
                return this.nMissingField;
            }
            set {
                this.nMissingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nMissingSpecified {
            get {
                return this.nMissingFieldSpecified;
            }
            set {
                this.nMissingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int nStepMeasurement {
            get {
                return this.nStepMeasurementField;
            }
            set {
                this.nStepMeasurementField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nStepMeasurementSpecified {
            get {
                return this.nStepMeasurementFieldSpecified;
            }
            set {
                this.nStepMeasurementFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int nTestRun {
            get {
                return this.nTestRunField;
            }
            set {
                this.nTestRunField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nTestRunSpecified {
            get {
                return this.nTestRunFieldSpecified;
            }
            set {
                this.nTestRunFieldSpecified = value;
            }
        }
    }
}
