using System.Xml.Serialization;

namespace AppScenarioInfoClientService.ScenarioEditorService {
    /// <remarks>The user the service's getLoginUserInfo returns (the same shape as the PC editor service's).</remarks>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://editor.scenario.app.m.argos.beltero.net/xsd")]
    public class LoginUserInfo {
        
        public string userPassword { get; set; }
        
        public string accessToken { get; set; }
        
        [XmlElementAttribute(IsNullable=true)]
        public object grantCompanyCodeList { get; set; }
        
        [XmlElementAttribute("grantCompanyCodes", IsNullable=true)]
        public string[] grantCompanyCodes { get; set; }
        
        [XmlElementAttribute("grantCompanyInfos", IsNullable=true)]
        public CompanyInfo[] grantCompanyInfos { get; set; }
        
        [XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> isGrantAllCompanies { get; set; }
        
        [XmlIgnoreAttribute()]
        public bool isGrantAllCompaniesSpecified { get; set; }
        
        [XmlElementAttribute(IsNullable=true)]
        public string tokenKey { get; set; }
        
        public long ttlTime { get; set; }
        
        [XmlIgnoreAttribute()]
        public bool ttlTimeSpecified { get; set; }
        
        [XmlElementAttribute(IsNullable=true)]
        public string userId { get; set; }
    }
}
