using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace ScenarioInfoClientService.ScheduleService
{


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="MeasurementScheduleServiceSoap11Binding", Namespace="http://webservice.argos.beltero.net")]
    public class MeasurementScheduleService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public string hostInfo;

        private const string XARGOS_AUTH_API_HEADER = "x-argos-token";
        private const string XARGOS_AUTH_API_RES_STATUS = "x-argos-res-status";
        private const string XARGOS_AUTH_EXPIRED_TIME = "x-argos-res-expired";

        private bool isLogin;

        private System.Threading.SendOrPostCallback getRegisteredScenarioOperationCompleted;
        
        private System.Threading.SendOrPostCallback registerMeasurementScheduleOperationCompleted;
        
        private System.Threading.SendOrPostCallback getMeasurementStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback getMeasurementScheduleOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCompanyAccountStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback getMeasureTimeTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAvailableUXRobotPairOperationCompleted;

        private enum ExpiredType
        {
            None,
            Temporary,
            Fully,
        }

        private bool useDefaultCredentialsSetExplicitly;

                /// <remarks/>
        public MeasurementScheduleService(string serverUri) {

        
            if (!serverUri.EndsWith("Endpoint/"))
            {
                hostInfo = serverUri;
                serverUri = string.Format("{0}/services/MeasurementScheduleService.MeasurementScheduleServiceHttpSoap11Endpoint/", hostInfo);
            }

            this.Url = serverUri;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }

        }

        public MeasurementScheduleService() {
            this.Url = ScenarioInfoClientService.Properties.Settings.Default.ScenarioInfoClientService_ScheduleService_MeasurementScheduleService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event getRegisteredScenarioCompletedEventHandler getRegisteredScenarioCompleted;
        
        /// <remarks/>
        public event registerMeasurementScheduleCompletedEventHandler registerMeasurementScheduleCompleted;
        
        /// <remarks/>
        public event getMeasurementStateCompletedEventHandler getMeasurementStateCompleted;
        
        /// <remarks/>
        public event getMeasurementScheduleCompletedEventHandler getMeasurementScheduleCompleted;
        
        /// <remarks/>
        public event getCompanyAccountStateCompletedEventHandler getCompanyAccountStateCompleted;
        
        /// <remarks/>
        public event getMeasureTimeTableCompletedEventHandler getMeasureTimeTableCompleted;
        
        /// <remarks/>
        public event getAvailableUXRobotPairCompletedEventHandler getAvailableUXRobotPairCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getRegisteredScenario", RequestNamespace="http://webservice.argos.beltero.net", ResponseNamespace="http://webservice.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public MeasurementScenario[] getRegisteredScenario([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string companyCode) {
            object[] results = this.Invoke("getRegisteredScenario", new object[] {
                        companyCode});
            return ((MeasurementScenario[])(results[0]));
        }
        
        /// <remarks/>
        public void getRegisteredScenarioAsync(string companyCode) {
            this.getRegisteredScenarioAsync(companyCode, null);
        }
        
        /// <remarks/>
        public void getRegisteredScenarioAsync(string companyCode, object userState) {
            if ((this.getRegisteredScenarioOperationCompleted == null)) {
                this.getRegisteredScenarioOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetRegisteredScenarioOperationCompleted);
            }
            this.InvokeAsync("getRegisteredScenario", new object[] {
                        companyCode}, this.getRegisteredScenarioOperationCompleted, userState);
        }
        
        private void OngetRegisteredScenarioOperationCompleted(object arg) {
            if ((this.getRegisteredScenarioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getRegisteredScenarioCompleted(this, new getRegisteredScenarioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:registerMeasurementSchedule", RequestNamespace="http://webservice.argos.beltero.net", ResponseNamespace="http://webservice.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string registerMeasurementSchedule([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string companyCode, [System.Xml.Serialization.XmlElementAttribute("schedules", IsNullable=true)] MeasurementSchedule[] schedules) {
            object[] results = this.Invoke("registerMeasurementSchedule", new object[] {
                        companyCode,
                        schedules});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void registerMeasurementScheduleAsync(string companyCode, MeasurementSchedule[] schedules) {
            this.registerMeasurementScheduleAsync(companyCode, schedules, null);
        }
        
        /// <remarks/>
        public void registerMeasurementScheduleAsync(string companyCode, MeasurementSchedule[] schedules, object userState) {
            if ((this.registerMeasurementScheduleOperationCompleted == null)) {
                this.registerMeasurementScheduleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnregisterMeasurementScheduleOperationCompleted);
            }
            this.InvokeAsync("registerMeasurementSchedule", new object[] {
                        companyCode,
                        schedules}, this.registerMeasurementScheduleOperationCompleted, userState);
        }
        
        private void OnregisterMeasurementScheduleOperationCompleted(object arg) {
            if ((this.registerMeasurementScheduleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.registerMeasurementScheduleCompleted(this, new registerMeasurementScheduleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getMeasurementState", RequestNamespace="http://webservice.argos.beltero.net", ResponseNamespace="http://webservice.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public MeasurementStatus getMeasurementState([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string companyCode, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> from, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool fromSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> to, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool toSpecified) {
            object[] results = this.Invoke("getMeasurementState", new object[] {
                        companyCode,
                        from,
                        fromSpecified,
                        to,
                        toSpecified});
            return ((MeasurementStatus)(results[0]));
        }
        
        /// <remarks/>
        public void getMeasurementStateAsync(string companyCode, System.Nullable<System.DateTime> from, bool fromSpecified, System.Nullable<System.DateTime> to, bool toSpecified) {
            this.getMeasurementStateAsync(companyCode, from, fromSpecified, to, toSpecified, null);
        }
        
        /// <remarks/>
        public void getMeasurementStateAsync(string companyCode, System.Nullable<System.DateTime> from, bool fromSpecified, System.Nullable<System.DateTime> to, bool toSpecified, object userState) {
            if ((this.getMeasurementStateOperationCompleted == null)) {
                this.getMeasurementStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetMeasurementStateOperationCompleted);
            }
            this.InvokeAsync("getMeasurementState", new object[] {
                        companyCode,
                        from,
                        fromSpecified,
                        to,
                        toSpecified}, this.getMeasurementStateOperationCompleted, userState);
        }
        
        private void OngetMeasurementStateOperationCompleted(object arg) {
            if ((this.getMeasurementStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getMeasurementStateCompleted(this, new getMeasurementStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getMeasurementSchedule", RequestNamespace="http://webservice.argos.beltero.net", ResponseNamespace="http://webservice.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public MeasurementSchedule[] getMeasurementSchedule([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string companyCode) {
            object[] results = this.Invoke("getMeasurementSchedule", new object[] {
                        companyCode});
            return ((MeasurementSchedule[])(results[0]));
        }
        
        /// <remarks/>
        public void getMeasurementScheduleAsync(string companyCode) {
            this.getMeasurementScheduleAsync(companyCode, null);
        }
        
        /// <remarks/>
        public void getMeasurementScheduleAsync(string companyCode, object userState) {
            if ((this.getMeasurementScheduleOperationCompleted == null)) {
                this.getMeasurementScheduleOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetMeasurementScheduleOperationCompleted);
            }
            this.InvokeAsync("getMeasurementSchedule", new object[] {
                        companyCode}, this.getMeasurementScheduleOperationCompleted, userState);
        }
        
        private void OngetMeasurementScheduleOperationCompleted(object arg) {
            if ((this.getMeasurementScheduleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getMeasurementScheduleCompleted(this, new getMeasurementScheduleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getCompanyAccountState", RequestNamespace="http://webservice.argos.beltero.net", ResponseNamespace="http://webservice.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public AccountState getCompanyAccountState([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string companyCode) {
            object[] results = this.Invoke("getCompanyAccountState", new object[] {
                        companyCode});
            return ((AccountState)(results[0]));
        }
        
        /// <remarks/>
        public void getCompanyAccountStateAsync(string companyCode) {
            this.getCompanyAccountStateAsync(companyCode, null);
        }
        
        /// <remarks/>
        public void getCompanyAccountStateAsync(string companyCode, object userState) {
            if ((this.getCompanyAccountStateOperationCompleted == null)) {
                this.getCompanyAccountStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCompanyAccountStateOperationCompleted);
            }
            this.InvokeAsync("getCompanyAccountState", new object[] {
                        companyCode}, this.getCompanyAccountStateOperationCompleted, userState);
        }
        
        private void OngetCompanyAccountStateOperationCompleted(object arg) {
            if ((this.getCompanyAccountStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCompanyAccountStateCompleted(this, new getCompanyAccountStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getMeasureTimeTable", RequestNamespace="http://webservice.argos.beltero.net", ResponseNamespace="http://webservice.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public MeasurementTimeData[] getMeasureTimeTable([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string companyCode, int pairCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool pairCodeSpecified, long startTimestamp, [System.Xml.Serialization.XmlIgnoreAttribute()] bool startTimestampSpecified, long endTimestamp, [System.Xml.Serialization.XmlIgnoreAttribute()] bool endTimestampSpecified) {
            object[] results = this.Invoke("getMeasureTimeTable", new object[] {
                        companyCode,
                        pairCode,
                        pairCodeSpecified,
                        startTimestamp,
                        startTimestampSpecified,
                        endTimestamp,
                        endTimestampSpecified});
            return ((MeasurementTimeData[])(results[0]));
        }
        
        /// <remarks/>
        public void getMeasureTimeTableAsync(string companyCode, int pairCode, bool pairCodeSpecified, long startTimestamp, bool startTimestampSpecified, long endTimestamp, bool endTimestampSpecified) {
            this.getMeasureTimeTableAsync(companyCode, pairCode, pairCodeSpecified, startTimestamp, startTimestampSpecified, endTimestamp, endTimestampSpecified, null);
        }
        
        /// <remarks/>
        public void getMeasureTimeTableAsync(string companyCode, int pairCode, bool pairCodeSpecified, long startTimestamp, bool startTimestampSpecified, long endTimestamp, bool endTimestampSpecified, object userState) {
            if ((this.getMeasureTimeTableOperationCompleted == null)) {
                this.getMeasureTimeTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetMeasureTimeTableOperationCompleted);
            }
            this.InvokeAsync("getMeasureTimeTable", new object[] {
                        companyCode,
                        pairCode,
                        pairCodeSpecified,
                        startTimestamp,
                        startTimestampSpecified,
                        endTimestamp,
                        endTimestampSpecified}, this.getMeasureTimeTableOperationCompleted, userState);
        }
        
        private void OngetMeasureTimeTableOperationCompleted(object arg) {
            if ((this.getMeasureTimeTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getMeasureTimeTableCompleted(this, new getMeasureTimeTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getAvailableUXRobotPair", RequestNamespace="http://webservice.argos.beltero.net", ResponseNamespace="http://webservice.argos.beltero.net", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public UXRobotPair[] getAvailableUXRobotPair(int siteCode, [System.Xml.Serialization.XmlIgnoreAttribute()] bool siteCodeSpecified) {
            object[] results = this.Invoke("getAvailableUXRobotPair", new object[] {
                        siteCode,
                        siteCodeSpecified});
            return ((UXRobotPair[])(results[0]));
        }
        
        /// <remarks/>
        public void getAvailableUXRobotPairAsync(int siteCode, bool siteCodeSpecified) {
            this.getAvailableUXRobotPairAsync(siteCode, siteCodeSpecified, null);
        }
        
        /// <remarks/>
        public void getAvailableUXRobotPairAsync(int siteCode, bool siteCodeSpecified, object userState) {
            if ((this.getAvailableUXRobotPairOperationCompleted == null)) {
                this.getAvailableUXRobotPairOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAvailableUXRobotPairOperationCompleted);
            }
            this.InvokeAsync("getAvailableUXRobotPair", new object[] {
                        siteCode,
                        siteCodeSpecified}, this.getAvailableUXRobotPairOperationCompleted, userState);
        }
        
        private void OngetAvailableUXRobotPairOperationCompleted(object arg) {
            if ((this.getAvailableUXRobotPairCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAvailableUXRobotPairCompleted(this, new getAvailableUXRobotPairCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }

}
