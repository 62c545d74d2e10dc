namespace AppScenarioInfoClientService.ScenarioEditorService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://scenario.m.argos.example/xsd")]
    public partial class ScenarioStep {
        
        private int? actorNumField;
        
        private bool actorNumFieldSpecified;
        
        private string descriptionField;
        
        private int? maxTimeField;
        
        private bool maxTimeFieldSpecified;
        
        private int? minTimeField;
        
        private bool minTimeFieldSpecified;
        
        private int? relationStepFromField;
        
        private bool relationStepFromFieldSpecified;
        
        private string relationStepFromNameField;
        
        private string relationStepFromTimeField;
        
        private int? relationStepToField;
        
        private bool relationStepToFieldSpecified;
        
        private string relationStepToNameField;
        
        private string relationStepToTimeField;
        
        private object scenarioItemListField;
        
        private ScenarioItem[] scenarioItemsField;
        
        private string siteStepKeyField;
        
        private int? site_codeField;
        
        private bool site_codeFieldSpecified;
        
        private string statisticsYnField;
        
        private string stepGroupField;
        
        private string stepNameField;
        
        private int? stepNumField;
        
        private bool stepNumFieldSpecified;
        
        private int? stepOrderField;
        
        private bool stepOrderFieldSpecified;
        
        private string stepTypeField;
        
        private string updatetsField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? actorNum {
            get {
                return this.actorNumField;
            }
            set {
                this.actorNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool actorNumSpecified {
            get {
                return this.actorNumFieldSpecified;
            }
            set {
                this.actorNumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? maxTime {
            get {
                return this.maxTimeField;
            }
            set {
                this.maxTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxTimeSpecified {
            get {
                return this.maxTimeFieldSpecified;
            }
            set {
                this.maxTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? minTime {
            get {
                return this.minTimeField;
            }
            set {
                this.minTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minTimeSpecified {
            get {
                return this.minTimeFieldSpecified;
            }
            set {
                this.minTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? relationStepFrom {
            get {
                return this.relationStepFromField;
            }
            set {
                this.relationStepFromField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool relationStepFromSpecified {
            get {
                return this.relationStepFromFieldSpecified;
            }
            set {
                this.relationStepFromFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string relationStepFromName {
            get {
                return this.relationStepFromNameField;
            }
            set {
                this.relationStepFromNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string relationStepFromTime {
            get {
                return this.relationStepFromTimeField;
            }
            set {
                this.relationStepFromTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? relationStepTo {
            get {
                return this.relationStepToField;
            }
            set {
                this.relationStepToField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool relationStepToSpecified {
            get {
                return this.relationStepToFieldSpecified;
            }
            set {
                this.relationStepToFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string relationStepToName {
            get {
                return this.relationStepToNameField;
            }
            set {
                this.relationStepToNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string relationStepToTime {
            get {
                return this.relationStepToTimeField;
            }
            set {
                this.relationStepToTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public object scenarioItemList {
            get {
                return this.scenarioItemListField;
            }
            set {
                this.scenarioItemListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("scenarioItems", IsNullable=true)]
        public ScenarioItem[] scenarioItems {
            get {
                return this.scenarioItemsField;
            }
            set {
                this.scenarioItemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string siteStepKey {
            get {
                return this.siteStepKeyField;
            }
            set {
                this.siteStepKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? site_code {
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
        public string statisticsYn {
            get {
                return this.statisticsYnField;
            }
            set {
                this.statisticsYnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string stepGroup {
            get {
                return this.stepGroupField;
            }
            set {
                this.stepGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string stepName {
            get {
                return this.stepNameField;
            }
            set {
                this.stepNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? stepNum {
            get {
                return this.stepNumField;
            }
            set {
                this.stepNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stepNumSpecified {
            get {
                return this.stepNumFieldSpecified;
            }
            set {
                this.stepNumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? stepOrder {
            get {
                return this.stepOrderField;
            }
            set {
                this.stepOrderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stepOrderSpecified {
            get {
                return this.stepOrderFieldSpecified;
            }
            set {
                this.stepOrderFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string stepType {
            get {
                return this.stepTypeField;
            }
            set {
                this.stepTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string updatets {
            get {
                return this.updatetsField;
            }
            set {
                this.updatetsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://scenario.m.argos.example/xsd")]
    public partial class ScenarioActor {
        
        private int? actorNumField;
        
        private bool actorNumFieldSpecified;
        
        private string actorTypeField;
        
        private string descriptionField;
        
        private int? site_codeField;
        
        private bool site_codeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? actorNum {
            get {
                return this.actorNumField;
            }
            set {
                this.actorNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool actorNumSpecified {
            get {
                return this.actorNumFieldSpecified;
            }
            set {
                this.actorNumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string actorType {
            get {
                return this.actorTypeField;
            }
            set {
                this.actorTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? site_code {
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
