namespace net.beltero.bsl.collector.webclient.Argos {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservice.qms.beltero.net/xsd")]
    public partial class MeasureList {
        
        private Scenario[] appScenarioListField;
        
        private equip_command[] commandListField;
        
        private equip_config equipConfigField;
        
        private string updateBuldleField;
        
        private string updateBundleField;
        
        private CollectSiteWithTransactionV2[] webSiteListField;
        
        [System.Xml.Serialization.XmlElementAttribute("appScenarioList", IsNullable=true)]
        public Scenario[] appScenarioList {
            get {
                return this.appScenarioListField;
            }
            set {
                this.appScenarioListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("commandList", IsNullable=true)]
        public equip_command[] commandList {
            get {
                return this.commandListField;
            }
            set {
                this.commandListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public equip_config equipConfig {
            get {
                return this.equipConfigField;
            }
            set {
                this.equipConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string updateBuldle {
            get {
                return this.updateBuldleField;
            }
            set {
                this.updateBuldleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string updateBundle {
            get {
                return this.updateBundleField;
            }
            set {
                this.updateBundleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("webSiteList", IsNullable=true)]
        public CollectSiteWithTransactionV2[] webSiteList {
            get {
                return this.webSiteListField;
            }
            set {
                this.webSiteListField = value;
            }
        }
    }
}
