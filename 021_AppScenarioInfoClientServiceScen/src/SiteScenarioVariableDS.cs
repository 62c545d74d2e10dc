// The PC editor's side of SiteScenarioVariable: a new variable takes a (temporary) code, and the site-variable
// form (010, through the PC scenario service 073) binds to the DS properties, which set the matching Specified flags for the SOAP calls.
namespace AppScenarioInfoClientService.ScenarioEditorService
{
    public partial class SiteScenarioVariable
    {
        public SiteScenarioVariable() { }

        public SiteScenarioVariable(int code)
        {
            variableCodeDS = code;
        }

        [Newtonsoft.Json.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public int variableCodeDS { get => variableCode.Value; set { variableCode = value; variableCodeSpecified = true; } }

        [Newtonsoft.Json.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public string variableNameDS { get => variableName; set => variableName = value; }

        [Newtonsoft.Json.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public string descriptionDS { get => description; set => description = value; }

        [Newtonsoft.Json.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public string defaultValueDS { get => defaultValue; set => defaultValue = value; }

        [Newtonsoft.Json.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public bool isEncryptedDS { get => isEncrypted == true; set { isEncrypted = value; isEncryptedSpecified = true; } }
    }
}
