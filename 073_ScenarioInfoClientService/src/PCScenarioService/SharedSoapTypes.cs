// Generated SOAP types the PC scenario service shares with the app scenario service: copies of memo_group,
// site_threshold_set, ScenarioActor (002) and CompanyInfo, SiteScenarioVariable (021).
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace ScenarioInfoClientService.PCScenarioService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://table.db.webservice.qms.beltero.net/xsd")]
    public class memo_group {
        
        private string colorField;
        
        private string company_codeField;
        
        private System.Nullable<int> filterField;
        
        private bool filterFieldSpecified;
        
        private System.Nullable<int> memo_group_codeField;
        
        private bool memo_group_codeFieldSpecified;
        
        private string memo_group_nameField;
        
        private string memo_templetField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string company_code {
            get {
                return this.company_codeField;
            }
            set {
                this.company_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> filter {
            get {
                return this.filterField;
            }
            set {
                this.filterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool filterSpecified {
            get {
                return this.filterFieldSpecified;
            }
            set {
                this.filterFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> memo_group_code {
            get {
                return this.memo_group_codeField;
            }
            set {
                this.memo_group_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memo_group_codeSpecified {
            get {
                return this.memo_group_codeFieldSpecified;
            }
            set {
                this.memo_group_codeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string memo_group_name {
            get {
                return this.memo_group_nameField;
            }
            set {
                this.memo_group_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string memo_templet {
            get {
                return this.memo_templetField;
            }
            set {
                this.memo_templetField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://table.db.webservice.qms.beltero.net/xsd")]
    public class site_threshold_set {
        
        private string alarm_codeField;
        
        private string company_codeField;
        
        private System.Nullable<double> criticalField;
        
        private bool criticalFieldSpecified;
        
        private System.Nullable<double> max_valueField;
        
        private bool max_valueFieldSpecified;
        
        private System.Nullable<double> min_valueField;
        
        private bool min_valueFieldSpecified;
        
        private System.Nullable<double> noticeField;
        
        private bool noticeFieldSpecified;
        
        private System.Nullable<double> qualityField;
        
        private bool qualityFieldSpecified;
        
        private string site_codeField;
        
        private System.Nullable<int> step_numField;
        
        private bool step_numFieldSpecified;
        
        private System.Nullable<int> threshold_valueField;
        
        private bool threshold_valueFieldSpecified;
        
        private System.Nullable<double> warningField;
        
        private bool warningFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string alarm_code {
            get {
                return this.alarm_codeField;
            }
            set {
                this.alarm_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string company_code {
            get {
                return this.company_codeField;
            }
            set {
                this.company_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> critical {
            get {
                return this.criticalField;
            }
            set {
                this.criticalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool criticalSpecified {
            get {
                return this.criticalFieldSpecified;
            }
            set {
                this.criticalFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> max_value {
            get {
                return this.max_valueField;
            }
            set {
                this.max_valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool max_valueSpecified {
            get {
                return this.max_valueFieldSpecified;
            }
            set {
                this.max_valueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> min_value {
            get {
                return this.min_valueField;
            }
            set {
                this.min_valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool min_valueSpecified {
            get {
                return this.min_valueFieldSpecified;
            }
            set {
                this.min_valueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> notice {
            get {
                return this.noticeField;
            }
            set {
                this.noticeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noticeSpecified {
            get {
                return this.noticeFieldSpecified;
            }
            set {
                this.noticeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> quality {
            get {
                return this.qualityField;
            }
            set {
                this.qualityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool qualitySpecified {
            get {
                return this.qualityFieldSpecified;
            }
            set {
                this.qualityFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string site_code {
            get {
                return this.site_codeField;
            }
            set {
                this.site_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> step_num {
            get {
                return this.step_numField;
            }
            set {
                this.step_numField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool step_numSpecified {
            get {
                return this.step_numFieldSpecified;
            }
            set {
                this.step_numFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> threshold_value {
            get {
                return this.threshold_valueField;
            }
            set {
                this.threshold_valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool threshold_valueSpecified {
            get {
                return this.threshold_valueFieldSpecified;
            }
            set {
                this.threshold_valueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool warningSpecified {
            get {
                return this.warningFieldSpecified;
            }
            set {
                this.warningFieldSpecified = value;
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

    [GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://scenario.m.argos.beltero.net/xsd")]
    public class CompanyInfo {
        
        private string companyCodeField;
        
        private string companyNameField;
        
        [XmlElementAttribute(IsNullable=true)]
        public string companyCode {
            get {
                return this.companyCodeField;
            }
            set {
                this.companyCodeField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public string companyName {
            get {
                return this.companyNameField;
            }
            set {
                this.companyNameField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://scenario.argos.beltero.net/xsd")]
    public partial class SiteScenarioVariable {
        
        private string defaultValueField;
        
        private string descriptionField;
        
        private Nullable<bool> isEncryptedField;
        
        private bool isEncryptedFieldSpecified;
        
        private int siteCodeField;
        
        private bool siteCodeFieldSpecified;
        
        private Nullable<int> variableCodeField;
        
        private bool variableCodeFieldSpecified;
        
        private string variableNameField;
        
        [XmlElementAttribute(IsNullable=true)]
        public string defaultValue {
            get {
                return this.defaultValueField;
            }
            set {
                this.defaultValueField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public Nullable<bool> isEncrypted {
            get {
                return this.isEncryptedField;
            }
            set {
                this.isEncryptedField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool isEncryptedSpecified {
            get {
                return this.isEncryptedFieldSpecified;
            }
            set {
                this.isEncryptedFieldSpecified = value;
            }
        }
        
        public int siteCode {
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
        public Nullable<int> variableCode {
            get {
                return this.variableCodeField;
            }
            set {
                this.variableCodeField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool variableCodeSpecified {
            get {
                return this.variableCodeFieldSpecified;
            }
            set {
                this.variableCodeFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public string variableName {
            get {
                return this.variableNameField;
            }
            set {
                this.variableNameField = value;
            }
        }
    }
}
