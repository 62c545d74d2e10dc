using System;
using System.Xml.Serialization;

namespace ScenarioInfoClientService.PCScenarioService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://editor.scenario.app.m.argos.beltero.net/xsd")]
    public class LoginUserInfo {
        
        private string userPasswordField;
        
        private object grantCompanyCodeListField;
        
        private string[] grantCompanyCodesField;
        
        private CompanyInfo[] grantCompanyInfosField;
        
        private System.Nullable<bool> isGrantAllCompaniesField;
        
        private bool isGrantAllCompaniesFieldSpecified;
        
        private string tokenKeyField;
        
        private long ttlTimeField;
        
        private bool ttlTimeFieldSpecified;
        
        private string userIdField;

        public string userPassword
        {
            get
            {
                return this.userPasswordField;
            }
            set
            {
                this.userPasswordField = value;
            }
        }

        public string accessToken { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public object grantCompanyCodeList
        {
            get
            {
                return this.grantCompanyCodeListField;
            }
            set
            {
                this.grantCompanyCodeListField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("grantCompanyCodes", IsNullable=true)]
        public string[] grantCompanyCodes
        {
            get
            {
                return this.grantCompanyCodesField;
            }
            set
            {
                this.grantCompanyCodesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("grantCompanyInfos", IsNullable=true)]
        public CompanyInfo[] grantCompanyInfos
        {
            get
            {
                return this.grantCompanyInfosField;
            }
            set
            {
                this.grantCompanyInfosField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> isGrantAllCompanies
        {
            get
            {
                return this.isGrantAllCompaniesField;
            }
            set
            {
                this.isGrantAllCompaniesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isGrantAllCompaniesSpecified
        {
            get
            {
                return this.isGrantAllCompaniesFieldSpecified;
            }
            set
            {
                this.isGrantAllCompaniesFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tokenKey
        {
            get
            {
                return this.tokenKeyField;
            }
            set
            {
                this.tokenKeyField = value;
            }
        }

        /// <remarks/>
        public long ttlTime
        {
            get
            {
                return this.ttlTimeField;
            }
            set
            {
                this.ttlTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ttlTimeSpecified
        {
            get
            {
                return this.ttlTimeFieldSpecified;
            }
            set
            {
                this.ttlTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string userId
        {
            get
            {
                return this.userIdField;
            }
            set
            {
                this.userIdField = value;
            }
        }
    }
}
