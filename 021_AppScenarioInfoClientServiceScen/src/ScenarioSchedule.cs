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
    public class ScenarioSchedule {
        
        private Nullable<int> myAuthField;
        
        private bool myAuthFieldSpecified;
        
        private Nullable<int> pairCodeField;
        
        private bool pairCodeFieldSpecified;
        
        private string pairNameField;
        
        private string scenarioNameField;
        
        private string scheduleTypeField;
        
        private Nullable<int> siteCodeField;

        private bool siteCodeFieldSpecified;
        
        private string timeField;
        
        [XmlElementAttribute(IsNullable=true)]
        public Nullable<int> myAuth {
            get {
                return this.myAuthField;
            }
            set {
                this.myAuthField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool myAuthSpecified {
            get {
                return this.myAuthFieldSpecified;
            }
            set {
                this.myAuthFieldSpecified = value;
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
        public string scenarioName {
            get {
                return this.scenarioNameField;
            }
            set {
                this.scenarioNameField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public string scheduleType
        {
            get
            {
                return this.scheduleTypeField;
            }
            set
            {
                this.scheduleTypeField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public Nullable<int> siteCode {
            get {
                return this.siteCodeField;
            }
            set {
                this.siteCodeField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool siteCodeSpecified {
            get {
                return this.siteCodeFieldSpecified;
            }
            set {
                this.siteCodeFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public string time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }
    }
}
