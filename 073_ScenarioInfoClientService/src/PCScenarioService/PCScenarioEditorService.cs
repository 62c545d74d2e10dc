// The SOAP proxy of the PC scenario editor service (site variables and devices), in the form wsdl.exe generates
// it, with the operations the editor calls; modelled on AppScenarioEditorService (002). The variable-value
// operations hand back the result code and its flag through ref parameters, as the editor passes them.
namespace ScenarioInfoClientService.PCScenarioService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PCScenarioEditorServiceSoap11Binding", Namespace="http://webservice.m.argos.beltero.net")]
    public class PCScenarioEditorService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public string hostInfo;

        public PCScenarioEditorService(string serverUri) {
            this.Url = serverUri;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getCompanyDeviceList", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public equip_info[] getCompanyDeviceList([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string companyCode) {
            object[] results = this.Invoke("getCompanyDeviceList", new object[] {
                        companyCode});
            return ((equip_info[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getSiteScenarioVariableValues", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public SiteScenarioVariableValue[] getSiteScenarioVariableValues([System.Xml.Serialization.XmlElementAttribute("companyCodes", IsNullable=true)] string[] companyCodes, int siteCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool siteCodeSpecified) {
            object[] results = this.Invoke("getSiteScenarioVariableValues", new object[] {
                        companyCodes,
                        siteCode,
                        siteCodeSpecified});
            return ((SiteScenarioVariableValue[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getSiteScenarioVariables", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public SiteScenarioVariable[] getSiteScenarioVariables(int siteCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool siteCodeSpecified) {
            object[] results = this.Invoke("getSiteScenarioVariables", new object[] {
                        siteCode,
                        siteCodeSpecified});
            return ((SiteScenarioVariable[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:inupSiteScenarioVariables", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public SiteScenarioVariable inupSiteScenarioVariables(int siteCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool siteCodeSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string variableName, bool isEncrypted, [System.Xml.Serialization.XmlIgnoreAttribute()] bool isEncryptedSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string description, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string defaultValue, int variableCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool variableCodeSpecified) {
            object[] results = this.Invoke("inupSiteScenarioVariables", new object[] {
                        siteCode,
                        siteCodeSpecified,
                        variableName,
                        isEncrypted,
                        isEncryptedSpecified,
                        description,
                        defaultValue,
                        variableCode,
                        variableCodeSpecified});
            return ((SiteScenarioVariable)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:deleteSiteScenarioVariableValues", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void deleteSiteScenarioVariableValues(int siteCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool siteCodeSpecified, int variableCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool variableCodeSpecified, int equipCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool equipCodeSpecified, ref int @return, [System.Xml.Serialization.XmlIgnoreAttribute()] ref bool returnSpecified) {
            object[] results = this.Invoke("deleteSiteScenarioVariableValues", new object[] {
                        siteCode,
                        siteCodeSpecified,
                        variableCode,
                        variableCodeSpecified,
                        equipCode,
                        equipCodeSpecified});
            @return = ((int)(results[0]));
            returnSpecified = ((bool)(results[1]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:addSiteScenarioVariableValues", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void addSiteScenarioVariableValues(int siteCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool siteCodeSpecified, int variableCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool variableCodeSpecified, int equipCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool equipCodeSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string variableValue, ref int @return, [System.Xml.Serialization.XmlIgnoreAttribute()] ref bool returnSpecified) {
            object[] results = this.Invoke("addSiteScenarioVariableValues", new object[] {
                        siteCode,
                        siteCodeSpecified,
                        variableCode,
                        variableCodeSpecified,
                        equipCode,
                        equipCodeSpecified,
                        variableValue});
            @return = ((int)(results[0]));
            returnSpecified = ((bool)(results[1]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:deleteSiteScenarioVariables", RequestNamespace="http://webservice.m.argos.beltero.net", ResponseNamespace="http://webservice.m.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void deleteSiteScenarioVariables(int siteCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool siteCodeSpecified, int variableCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool variableCodeSpecified, ref int @return, [System.Xml.Serialization.XmlIgnoreAttribute()] ref bool returnSpecified) {
            object[] results = this.Invoke("deleteSiteScenarioVariables", new object[] {
                        siteCode,
                        siteCodeSpecified,
                        variableCode,
                        variableCodeSpecified});
            @return = ((int)(results[0]));
            returnSpecified = ((bool)(results[1]));
        }
    }
}
