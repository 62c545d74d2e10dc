// Data types of the QMS web service that the proxy and the result classes use, in the form wsdl.exe generates them
// (members as the callers use them).
namespace net.beltero.bsl.collector.webclient.Argos {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Errors.web.webservice.qms.beltero.net/xsd")]
    public partial class ErrorBase {
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string errorMessage { get; set; }
        public System.DateTime errorTime { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool errorTimeSpecified { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Errors.web.webservice.qms.beltero.net/xsd")]
    public partial class TimeoutError : ErrorBase {
        public int process_time { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Errors.web.webservice.qms.beltero.net/xsd")]
    public partial class HtmlAlertError : ErrorBase {
        public int page_idx { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool page_idxSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string base_url { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string title { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string msg { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Errors.web.webservice.qms.beltero.net/xsd")]
    public partial class ScriptError : ErrorBase {
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string url { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string frame { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Errors.web.webservice.qms.beltero.net/xsd")]
    public partial class TransactionErrorV2 : ErrorBase {
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public site_transaction_info traninfo { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Errors.web.webservice.qms.beltero.net/xsd")]
    public partial class CheckReturnValueError {
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string returnType { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string returnValue { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Errors.web.webservice.qms.beltero.net/xsd")]
    public partial class ComponentError {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Errors.web.webservice.qms.beltero.net/xsd")]
    public partial class AppScenarioError {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://web.webservice.qms.beltero.net/xsd")]
    public partial class GPSlocation {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://table.db.webservice.qms.beltero.net/xsd")]
    public partial class equip_command {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://web.webservice.qms.beltero.net/xsd")]
    public partial class UXRobotRegisterResult {
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string authKey { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string status { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://table.db.webservice.qms.beltero.net/xsd")]
    public partial class site_scenario_schedule_filter {
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> site_code { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> start_time { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> end_time { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cron_text { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://table.db.webservice.qms.beltero.net/xsd")]
    public partial class License {
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string originData { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string signedData { get; set; }
    }
}

namespace net.beltero.bsl.collector.webclient {

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://auth.security.webservice.argos.beltero.net/xsd")]
    public partial class getServerTimeResponse {
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> @return { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool returnSpecified { get; set; }
    }
}
