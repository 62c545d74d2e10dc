namespace net.beltero.bsl.collector.webclient.Argos {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://web.webservice.qms.beltero.net/xsd")]
    public class WebCollectedResult
    {
        private anchor_result_ws[] anchorResultsField;
        private int count_continuous_alarmField;
        private bool count_continuous_alarmFieldSpecified;
        private collect_debug_log debugLogField;
        private CollectErrors errorsField;
        private GPSlocation gpsLocationField;
        private int has_http_responseField;
        private bool has_http_responseFieldSpecified;
        private string mac_addressField;
        private collect_main_result mainResultField;
        private collect_main_page_result[] pageMainResultField;
        private int retry_countField;
        private bool retry_countFieldSpecified;
        private bool send_sms_one_probe_alarmField;
        private bool send_sms_one_probe_alarmFieldSpecified;
        private string site_typeField;
        private collect_step_result[] stepResultsField;
        private StreamingResult streamingResultField;
        private content_result_ws[] subResultsField;
        private string uxrobot_typeField;
        private video_call_result videoCallResultField;
        private simple_company_config_info companyConfigInfoField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string centerServerInfo = null;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int processId = 0;
        [System.NonSerializedAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.Generic.List<content_result_ws> lstSubResult = null;
        [System.NonSerializedAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isException = false;
        [System.NonSerializedAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string exceptionString = null;
        [System.NonSerializedAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int previousCollectInterval = 0;
        [System.NonSerializedAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isTransactionl = false;
        [System.NonSerializedAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private int normal_content_count = 100;
        [System.NonSerializedAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private int min_content_ratio = 0;
        [System.NonSerializedAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private int max_content_ratio = 10000;
        [System.NonSerializedAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime startDateTime = System.DateTime.Now;
        [System.NonSerializedAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string naviStatus = null;
        [System.NonSerializedAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sendForce = false;
        public site_additional_api_host[] additional_api_hostArray = null;
        public WebCollectedResult() {
        }
        public WebCollectedResult(CollectedResult result) : this()
        {
            Init(result);
        }
        public WebCollectedResult(CollectSiteWithTransactionV2 result): this()
        {
            InitV3(result);
        }
        public string GetResultInfo()
        {
            if (mainResult != null) return mainResult.site_code + "/" + mainResult.equip_code + "/" + mainResult.collect_time + "/" + mainResult.collect_status;
            else return "No Main Result";
        }
        public void InitV3(CollectSiteWithTransactionV2 siteInfo)
        {
            result_base_key _base = new result_base_key(siteInfo.site.site_code, siteInfo.equip_code, (System.DateTime)siteInfo.input_time);
            mainResult = new collect_main_result(_base);
            errors = new CollectErrors();
            subResults = new content_result_ws[0];
            stepResults = new collect_step_result[0];
            pageMainResult = new collect_main_page_result[0];
            anchorResults = new anchor_result_ws[0];
            debugLog = new collect_debug_log();
            centerServerInfo = siteInfo.CenterServerInfo;
            normal_content_count = siteInfo.site.min_avg_total_resource;

            if (siteInfo.site.min_content_ratio != null) min_content_ratio = (int)siteInfo.site.min_content_ratio;
            if (siteInfo.site.max_content_ratio != null) max_content_ratio = (int)siteInfo.site.max_content_ratio;

            count_continuous_alarmSpecified = true;
            count_continuous_alarm = siteInfo.count_continuous_alarm;
            send_sms_one_probe_alarmSpecified = true;
            send_sms_one_probe_alarm = siteInfo.send_sms_one_probe_alarm;
            mainResult.is_filter_errorSpecified = true;
            mainResult.is_filter_error = siteInfo.is_filter_error;

            has_http_responseFieldSpecified = true;
            has_http_response =   System.Convert.ToBoolean( siteInfo.site.has_http_response) ? 1 : 0;
            retry_countFieldSpecified = true;
            retry_count = siteInfo.retry_count;

            startDateTime = System.DateTime.Now;
            mainResult.insert_time = startDateTime;
            mainResult.insert_timeSpecified = true;
            mainResult.pkt_data_interval = System.Convert.ToInt32(siteInfo.site.pkt_data_interval);

            lstSubResult = new System.Collections.Generic.List<content_result_ws>();

            additional_api_hostArray = siteInfo.additional_api_hosts;
            site_type = siteInfo.site.site_type;
        }
        public void Init(CollectedResult result)
        {
            result_base_key _base = result.baseKey as result_base_key;

            has_http_responseSpecified = true;
            has_http_response = result.hasResponseHeader ? 1 : 0;

            retry_count = result.retry_count;
            retry_countFieldSpecified = true;

            count_continuous_alarm = result.count_countinuous_alarm;
            count_continuous_alarmSpecified = true;

            send_sms_one_probe_alarm = result.send_sms_one_probe_alarm;
            send_sms_one_probe_alarmSpecified = true;

            additional_api_hostArray = result.additional_api_hosts;
            centerServerInfo = result.CenterServerInfo;

            mainResult = new collect_main_result();

            if (result.endTime == 0) // Transaction 인 경우 endTime 이 없을 수 있다.
            {
                result.endTime = (int)((System.DateTime.Now.Ticks - result.startDateTime.Ticks) / 10000);
            }
            if (!mainResult.insert_time.HasValue) // Transaction 인 경우 insert_time 이 없을 수 있다.
            {
                mainResult.insert_time = System.DateTime.Now.Subtract(new System.TimeSpan((result.endTime - result.startTime) * 10000L));
            }
            mainResult.insert_timeSpecified = true;
            mainResult.SetKey(_base.site_code, _base.equip_code, _base.collect_time);
            mainResult.collect_status = result.collectedStatus;

            if (result.isFilteringError == 0)
            {
                errors = result.errors;
            }
            else
            {
                mainResult.is_filter_error = 1;
                mainResult.is_filter_errorSpecified = true;
                errors = new CollectErrors();
            }
            if (result.pages != null)
            {
                pageMainResult = new collect_main_page_result[result.pages.Count];
                for (int i = 0; i < result.pages.Count; i++)
                {
                    PageInfo page = result.pages[i] as PageInfo;
                    collect_main_page_result page_info = new collect_main_page_result();
                    page_info.t_process_time = page.processTime;
                    page_info.completed_time = page.completedTime;
                    page_info.collect_status = page.collectStatus;
                    page_info.page_num = page.pageNum;
                    page_info.server_name = page.serverName;

                    pageMainResult[i] = page_info;
                }

                if (result.pages.Count > 0)
                {
                    var page = result.pages[0] as PageInfo;

                    if (page != null)
                    {
                        mainResult.screen_heightSpecified = true;
                        mainResult.screen_height = page.height;
                        mainResult.screen_widthSpecified = true;
                        mainResult.screen_width = page.width;
                    }
                }
            }

            lstSubResult = new System.Collections.Generic.List<content_result_ws>();

            System.Collections.Generic.List<ResultRecord> lst =  result.getRecords();
            
            
            
            for (int i = 0; i < lst.Count; i++)
            {
                setAddSubData(result, lst[i] as ResultRecord); 
                previousCollectInterval = (int)lst[i].collect_interval;
            }

            if (result.anchors != null && result.anchors.Count > 0)
                anchorResults = result.anchors.ToArray();

            isException = result.isOccurException;
            exceptionString = result.exceptionString;

            if (result.processTime != 0)
            {
                mainResult.t_process_time = result.processTime;
                mainResult.t_process_timeSpecified = true;
            }

            mainResult.completed_time = result.completedTime;
            mainResult.completed_timeSpecified = true;

            mainResult.t_total_time2 = result.processTime3;
            mainResult.t_total_time2Specified = true;

            Done();
        }
        public void setAddSubData(CollectedResult result, ResultRecord r)
        {
            r.gap_time = r.collect_interval - previousCollectInterval;
            if (r.gap_time <= 0) r.gap_time = 0;

            int idx = result.pageIdx.IndexOf(r.page_no);
            if (idx >= 0)
            {
                pageMainResult[idx].SetStatInfoFromRecord(r);
            }

            mainResult.SetStatInfoFromRecord(r);

            lstSubResult.Add(new content_result_ws(r));
        }
        public void setAddSubDataV3(ResultRecord r, int pageIndex)
        {
            r.gap_time = r.collect_interval - previousCollectInterval;
            if (r.gap_time <= 0) r.gap_time = 0;

            int idx = pageIndex;
            if (idx >= 0)
            {
                pageMainResult[idx].SetStatInfoFromRecord(r);
            }

            mainResult.SetStatInfoFromRecord(r);

            lstSubResult.Add(new content_result_ws(r));
        }
        public void Done()
        {
            if (lstSubResult != null) subResults = lstSubResult.ToArray();

            errors.Done();
        }

        /// <summary>
        /// Object to Json String
        /// </summary>
        /// <returns></returns>
        public string toJsonSerialized()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this); 
        }
        /// <summary>
        /// Json String to Object
        /// </summary>
        /// <param name="jsonStr"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public static WebCollectedResult toJsonObject(string jsonStr, System.Text.Encoding encoding)
        {
            return (WebCollectedResult) Newtonsoft.Json.JsonConvert.DeserializeObject(jsonStr, typeof(WebCollectedResult));
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("anchorResults", IsNullable=true)]
        public anchor_result_ws[] anchorResults {
            get {
                return this.anchorResultsField;
            }
            set {
                this.anchorResultsField = value;
            }
        }

        /// <remarks/>
        public int count_continuous_alarm {
            get {
                return this.count_continuous_alarmField;
            }
            set {
                this.count_continuous_alarmField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool count_continuous_alarmSpecified {
            get {
                return this.count_continuous_alarmFieldSpecified;
            }
            set {
                this.count_continuous_alarmFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public collect_debug_log debugLog {
            get {
                return this.debugLogField;
            }
            set {
                this.debugLogField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public CollectErrors errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public GPSlocation gpsLocation {
            get {
                return this.gpsLocationField;
            }
            set {
                this.gpsLocationField = value;
            }
        }

        /// <remarks/>
        public int has_http_response {
            get {
                return this.has_http_responseField;
            }
            set {
                this.has_http_responseField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool has_http_responseSpecified {
            get {
                return this.has_http_responseFieldSpecified;
            }
            set {
                this.has_http_responseFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string mac_address {
            get {
                return this.mac_addressField;
            }
            set {
                this.mac_addressField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public collect_main_result mainResult {
            get {
                return this.mainResultField;
            }
            set {
                this.mainResultField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("pageMainResult", IsNullable=true)]
        public collect_main_page_result[] pageMainResult {
            get {
                return this.pageMainResultField;
            }
            set {
                this.pageMainResultField = value;
            }
        }

        /// <remarks/>
        public int retry_count {
            get {
                return this.retry_countField;
            }
            set {
                this.retry_countField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool retry_countSpecified {
            get {
                return this.retry_countFieldSpecified;
            }
            set {
                this.retry_countFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool send_sms_one_probe_alarm {
            get {
                return this.send_sms_one_probe_alarmField;
            }
            set {
                this.send_sms_one_probe_alarmField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool send_sms_one_probe_alarmSpecified {
            get {
                return this.send_sms_one_probe_alarmFieldSpecified;
            }
            set {
                this.send_sms_one_probe_alarmFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string site_type {
            get {
                return this.site_typeField;
            }
            set {
                this.site_typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stepResults", IsNullable=true)]
        public collect_step_result[] stepResults {
            get {
                return this.stepResultsField;
            }
            set {
                this.stepResultsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public StreamingResult streamingResult {
            get {
                return this.streamingResultField;
            }
            set {
                this.streamingResultField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("subResults", IsNullable=true)]
        public content_result_ws[] subResults {
            get {
                return this.subResultsField;
            }
            set {
                this.subResultsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string uxrobot_type {
            get {
                return this.uxrobot_typeField;
            }
            set {
                this.uxrobot_typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public video_call_result videoCallResult {
            get {
                return this.videoCallResultField;
            }
            set {
                this.videoCallResultField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public simple_company_config_info companyConfigInfo {
            get {
                return this.companyConfigInfoField;
            }
            set {
                this.companyConfigInfoField = value;
            }
        }
    }
}
