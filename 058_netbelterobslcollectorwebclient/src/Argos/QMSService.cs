namespace net.beltero.bsl.collector.webclient.Argos {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using net.beltero.bsl.utils;
    using bundle_info = AppScenarioInfoClientService.ScenarioEditorService.bundle_info;

    /// <summary>
    /// SOAP proxy of the center's QMS service (the web methods the agent calls). The center servers are the
    /// comma-separated URLs of UserEnvironment.CENTER_SERVER_INFO; the first one is the main server.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="QMSServiceSoap11Binding", Namespace="http://webservice.qms.beltero.net")]
    public partial class QMSService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        private const string ns = "http://webservice.qms.beltero.net";

        public string ServerInfo { get; private set; }

        public QMSService(string serverInfo, bool isHttps)
        {
            ServerInfo = serverInfo.Trim();
            if (ServerInfo.EndsWith("Endpoint/"))
                Url = ServerInfo;
            else if (ServerInfo.StartsWith("http://") || ServerInfo.StartsWith("https://"))
                Url = string.Format("{0}/services/QMSService.QMSServiceHttpSoap11Endpoint/", ServerInfo);
            else
                Url = string.Format("{0}://{1}/services/QMSService.QMSServiceHttpSoap11Endpoint/", isHttps ? "https" : "http", ServerInfo);
        }

        public static Dictionary<string, QMSService> GetQmsClientDictionary()
        {
            var clients = new Dictionary<string, QMSService>();
            foreach (var server in UserEnvironment.CENTER_SERVER_INFO.Split(',').Select(s => s.Trim()).Where(s => s.Length > 0))
            {
                if (!clients.ContainsKey(server))
                    clients.Add(server, new QMSService(server, server.StartsWith("https://")));
            }
            return clients;
        }

        public static List<QMSService> GetQmsClientList()
        {
            return GetQmsClientDictionary().Values.ToList();
        }

        public static QMSService GetQmsMainClient()
        {
            return GetQmsClientList()[0];
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:informCollectResult", RequestNamespace=ns, ResponseNamespace=ns, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string informCollectResult([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] WebCollectedResult result) {
            object[] results = this.Invoke("informCollectResult", new object[] {
                        result});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:informCollectExceptionResult", RequestNamespace=ns, ResponseNamespace=ns, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string informCollectExceptionResult([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string site_code, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string equip_code, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> collect_time, [System.Xml.Serialization.XmlIgnoreAttribute()] bool collect_timeSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string exception) {
            object[] results = this.Invoke("informCollectExceptionResult", new object[] {
                        site_code,
                        equip_code,
                        collect_time,
                        collect_timeSpecified,
                        exception});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getEquipConfig", RequestNamespace=ns, ResponseNamespace=ns, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public equip_config getEquipConfig([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string mac) {
            object[] results = this.Invoke("getEquipConfig", new object[] {
                        mac});
            return ((equip_config)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:setEquipState", RequestNamespace=ns, ResponseNamespace=ns, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string setEquipState([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] equip_state state) {
            object[] results = this.Invoke("setEquipState", new object[] {
                        state});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getCollectSitesFilterSchedule", RequestNamespace=ns, ResponseNamespace=ns, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public site_scenario_schedule_filter[] getCollectSitesFilterSchedule([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] equip_state state) {
            object[] results = this.Invoke("getCollectSitesFilterSchedule", new object[] {
                        state});
            return ((site_scenario_schedule_filter[])(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getKillingProcessList", RequestNamespace=ns, ResponseNamespace=ns, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string[] getKillingProcessList() {
            object[] results = this.Invoke("getKillingProcessList", new object[0]);
            return ((string[])(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getMyLicenseList", RequestNamespace=ns, ResponseNamespace=ns, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public License[] getMyLicenseList([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string mac) {
            object[] results = this.Invoke("getMyLicenseList", new object[] {
                        mac});
            return ((License[])(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getUpdateBundleInfoDetail", RequestNamespace=ns, ResponseNamespace=ns, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public bundle_info getUpdateBundleInfoDetail([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string mac, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string bundleName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string appVersion) {
            object[] results = this.Invoke("getUpdateBundleInfoDetail", new object[] {
                        mac,
                        bundleName,
                        appVersion});
            return ((bundle_info)(results[0]));
        }
    }
}
