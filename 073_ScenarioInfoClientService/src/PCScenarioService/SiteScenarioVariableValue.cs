using System;
using System.Xml.Serialization;

namespace ScenarioInfoClientService.PCScenarioService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://scenario.argos.beltero.net/xsd")]
    public class SiteScenarioVariableValue {
                
        private equip_info[] equipInfos;

        private int equipCodeField;
        
        private bool equipCodeFieldSpecified;
        
        private int siteCodeField;
        
        private bool siteCodeFieldSpecified;
        
        private int variableCodeField;
        
        private bool variableCodeFieldSpecified;
        
        private string variableNameField;
        
        private string variableValueField;
        
        public void setEquipList(equip_info[] equipInfos) {
            this.equipInfos = equipInfos;
        }

        [Newtonsoft.Json.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public int equipCodeDS {
            get {
                return this.equipCode;
            }
            set {
                this.equipCode = value;
                this.equipCodeSpecified = true;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public string equipNameDS {
            get
            {
                if (this.equipInfos == null) return this.equipCode.ToString();
                foreach (equip_info equipInfo in equipInfos) {
                    if (equipInfo.equip_codeDS == this.equipCodeDS.ToString()) {
                        return equipInfo.equip_name;
                    }
                }
                return this.equipCode.ToString();
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public int siteCodeDS {
            get {
                return this.siteCode;
            }
            set {
                this.siteCode = value;
                this.siteCodeSpecified = true;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public int variableCodeDS {
            get {
                return this.variableCode;
            }
            set {
                this.variableCode = value;
                this.variableCodeSpecified = true;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public string variableValueDS {
            get {
                return this.variableValue;
            }
            set {
                this.variableValue = value;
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
        public int siteCode {
            get {
                return this.siteCodeField;
            }
            set {
                this.siteCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool siteCodeSpecified {
            get {
                return this.siteCodeFieldSpecified;
            }
            set {
                this.siteCodeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int variableCode {
            get {
                return this.variableCodeField;
            }
            set {
                this.variableCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool variableCodeSpecified {
            get {
                return this.variableCodeFieldSpecified;
            }
            set {
                this.variableCodeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string variableName {
            get {
                return this.variableNameField;
            }
            set {
                this.variableNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string variableValue {
            get {
                return this.variableValueField;
            }
            set {
                this.variableValueField = value;
            }
        }
    }
}
