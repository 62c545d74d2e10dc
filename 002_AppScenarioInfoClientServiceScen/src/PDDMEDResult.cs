namespace AppScenarioInfoClientService.ScenarioEditorService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://polqa.m.argos.beltero.net/xsd")]
    public class PDDMEDResult {
        
        private string score_1Field;
        
        private string score_2Field;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string score_1 {
            get {
                return this.score_1Field;
            }
            set {
                this.score_1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string score_2 {
            get {
                return this.score_2Field;
            }
            set {
                this.score_2Field = value;
            }
        }
    }
}
