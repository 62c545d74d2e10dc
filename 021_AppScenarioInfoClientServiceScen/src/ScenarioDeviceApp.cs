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
    [XmlIncludeAttribute(typeof(ScenarioDeviceApp))]
    [XmlTypeAttribute(Namespace="http://scenario.m.argos.beltero.net/xsd")]
    public class ScenarioDeviceModel {
        
        private int deviceModelField;
        
        private bool deviceModelFieldSpecified;
        
        private string deviceModelNameField;
        
        private string deviceOSField;
        
        private string deviceOSNameField;
        
        private Nullable<bool> hasSpecificField;
        
        private bool hasSpecificFieldSpecified;
        
        private int screenMaxXField;
        
        private bool screenMaxXFieldSpecified;
        
        private int screenMaxYField;
        
        private bool screenMaxYFieldSpecified;
        
        public int deviceModel {
            get {
                return this.deviceModelField;
            }
            set {
                this.deviceModelField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool deviceModelSpecified {
            get {
                return this.deviceModelFieldSpecified;
            }
            set {
                this.deviceModelFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public string deviceModelName {
            get {
                return this.deviceModelNameField;
            }
            set {
                this.deviceModelNameField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public string deviceOS {
            get {
                return this.deviceOSField;
            }
            set {
                this.deviceOSField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public string deviceOSName {
            get {
                return this.deviceOSNameField;
            }
            set {
                this.deviceOSNameField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public Nullable<bool> hasSpecific {
            get {
                return this.hasSpecificField;
            }
            set {
                this.hasSpecificField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool hasSpecificSpecified {
            get {
                return this.hasSpecificFieldSpecified;
            }
            set {
                this.hasSpecificFieldSpecified = value;
            }
        }
        
        public int screenMaxX {
            get {
                return this.screenMaxXField;
            }
            set {
                this.screenMaxXField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool screenMaxXSpecified {
            get {
                return this.screenMaxXFieldSpecified;
            }
            set {
                this.screenMaxXFieldSpecified = value;
            }
        }
        
        public int screenMaxY {
            get {
                return this.screenMaxYField;
            }
            set {
                this.screenMaxYField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool screenMaxYSpecified {
            get {
                return this.screenMaxYFieldSpecified;
            }
            set {
                this.screenMaxYFieldSpecified = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://scenario.m.argos.beltero.net/xsd")]
    public class ScenarioDeviceApp : ScenarioDeviceModel {
        
        private string packageNameField;
        
        private Nullable<int> site_codeField;
        
        private bool site_codeFieldSpecified;
        
        private string versionField;
        
        [XmlElementAttribute(IsNullable=true)]
        public string packageName {
            get {
                return this.packageNameField;
            }
            set {
                this.packageNameField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public Nullable<int> site_code {
            get {
                return this.site_codeField;
            }
            set {
                this.site_codeField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool site_codeSpecified {
            get {
                return this.site_codeFieldSpecified;
            }
            set {
                this.site_codeFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }
}
