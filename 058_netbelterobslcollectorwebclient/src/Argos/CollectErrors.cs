namespace net.beltero.bsl.collector.webclient.Argos {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://web.webservice.qms.beltero.net/xsd")]
    public class CollectErrors {
        private ExceptionError exceptionField;
        private HtmlAlertError[] htlmAlertsField;
        private HtmlError htmlField;
        private MinContentError minContentField;
        private ComponentError[] resComponentsField;
        private CheckReturnValueError returnValueErrorField;
        private AppScenarioError[] scenarioErrorField;
        private ScriptError scriptField;
        private ComponentError[] textComponentsField;
        private TimeoutError timeoutField;
        private TransactionErrorV2 transactionV2Field;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<HtmlAlertError> lstHtmlAlertError = null; 
        public CollectErrors() {
        }
        public override string ToString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(512);
            if (timeout != null)
                sb.AppendFormat("\r\nTimeOut Error : {0}, {1}, {2}", timeout.process_time, timeout.errorMessage, timeout.errorTime );

            int n = 0;
            if (lstHtmlAlertError != null)
            {
                foreach (HtmlAlertError he in lstHtmlAlertError)
                {
                    n++;
                    sb.AppendFormat("\r\nHTML Alert Error : {0}, {1}, {2}, {3}", n,he.page_idx, he.base_url, he.msg);
                }
            }
            
            if (transactionV2 != null)
            {
                sb.AppendFormat("\r\nTransaction Error : {0}, {1}, {2}", transactionV2.traninfo.ToString(), transactionV2.errorMessage, transactionV2.errorTime);
            }

            

            if (html != null)
                sb.AppendFormat("\r\nHtml Error : {0}, {1}, {2}, {3}", html.url, html.frame, html.errorMessage, html.errorTime);

            if (script != null)
                sb.AppendFormat("\r\nScript Error : {0}, {1}, {2}. {3}",script.url, script.frame, script.errorMessage, script.errorTime);

            if (exception != null)
                sb.AppendFormat("\r\nException Error : {0}, {1}", exception.errorMessage, exception.errorTime);

            if (sb.Length == 0)
                sb.AppendFormat("NoError");
            return sb.ToString();
        }

        public void SetMinContentFail(int min_avg_total_resource, float min_content_ratio, float max_content_ratio, int collected_total_resource)
        {
            if (collected_total_resource == 0) return ;
            if (min_avg_total_resource * min_content_ratio / 100 > collected_total_resource || min_avg_total_resource * max_content_ratio / 100 < collected_total_resource)
            {
                minContent = new MinContentError();
                minContent.min_avg_total_resource = min_avg_total_resource;
                minContent.min_avg_total_resourceSpecified = true;
                minContent.value_total_resource = collected_total_resource;
                minContent.value_total_resourceSpecified = true;
            } 
        }

        public void SetTransactionFail(site_transaction_info traninfo, string errorMessage)
        {
            transactionV2 = new TransactionErrorV2();
            transactionV2.traninfo = traninfo;
            transactionV2.errorMessage = errorMessage;
            transactionV2.errorTime = System.DateTime.Now;
            transactionV2.errorTimeSpecified = true;
        }

        public void SetErrorFromRecord(ResultRecord r)
        {
        }

        public void SetHtmlAlertError(int page_idx, string base_url, string alert_title, string alert_msg)
        {
            if (lstHtmlAlertError == null) lstHtmlAlertError = new System.Collections.Generic.List<HtmlAlertError>();

            HtmlAlertError he = new HtmlAlertError();
            he.page_idx = page_idx;
            he.page_idxSpecified = true;
            he.base_url = base_url;
            he.title = alert_title;
            he.msg = alert_msg;

            lstHtmlAlertError.Add(he);
        }

        public void SetReturnValueError(string returnType, string returnValue)
        {
            returnValueError = new CheckReturnValueError();

            returnValueError.returnType = returnType;
            returnValueError.returnValue = returnValue;
        }

        public void Done() {
            if (lstHtmlAlertError != null && lstHtmlAlertError.Count > 0)
            {
                htlmAlerts = lstHtmlAlertError.ToArray();
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ExceptionError exception {
            get {
                return this.exceptionField;
            }
            set {
                this.exceptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("htlmAlerts", IsNullable=true)]
        public HtmlAlertError[] htlmAlerts {
            get {
                return this.htlmAlertsField;
            }
            set {
                this.htlmAlertsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public HtmlError html {
            get {
                return this.htmlField;
            }
            set {
                this.htmlField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public MinContentError minContent {
            get {
                return this.minContentField;
            }
            set {
                this.minContentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("resComponents", IsNullable=true)]
        public ComponentError[] resComponents {
            get {
                return this.resComponentsField;
            }
            set {
                this.resComponentsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public CheckReturnValueError returnValueError {
            get {
                return this.returnValueErrorField;
            }
            set {
                this.returnValueErrorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("scenarioError", IsNullable=true)]
        public AppScenarioError[] scenarioError {
            get {
                return this.scenarioErrorField;
            }
            set {
                this.scenarioErrorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ScriptError script {
            get {
                return this.scriptField;
            }
            set {
                this.scriptField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("textComponents", IsNullable=true)]
        public ComponentError[] textComponents {
            get {
                return this.textComponentsField;
            }
            set {
                this.textComponentsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public TimeoutError timeout {
            get {
                return this.timeoutField;
            }
            set {
                this.timeoutField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public TransactionErrorV2 transactionV2 {
            get {
                return this.transactionV2Field;
            }
            set {
                this.transactionV2Field = value;
            }
        }
    }
}
