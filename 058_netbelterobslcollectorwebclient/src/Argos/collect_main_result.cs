namespace net.beltero.bsl.collector.webclient.Argos {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://table.db.webservice.qms.beltero.net/xsd")]
    public class collect_main_result : result_base_key {
        
        private System.Nullable<double> avg_gap_timeField;
        
        private bool avg_gap_timeFieldSpecified;
        
        private string collect_statusField;
        
        private System.Nullable<int> completed_timeField;
        
        private bool completed_timeFieldSpecified;
        
        private System.Nullable<long> doneTimeField;
        
        private bool doneTimeFieldSpecified;
        
        private string filter_memoField;
        
        private System.Nullable<int> filter_memo_group_codeField;
        
        private bool filter_memo_group_codeFieldSpecified;
        
        private System.Nullable<System.DateTime> insert_timeField;
        
        private bool insert_timeFieldSpecified;
        
        private System.Nullable<int> is_filter_errorField;
        
        private bool is_filter_errorFieldSpecified;
        
        private System.Nullable<int> n_all_request_resourceField;
        
        private bool n_all_request_resourceFieldSpecified;
        
        private System.Nullable<int> n_content_fail_resourceField;
        
        private bool n_content_fail_resourceFieldSpecified;
        
        private System.Nullable<int> n_content_resourceField;
        
        private bool n_content_resourceFieldSpecified;
        
        private System.Nullable<int> n_dns_timesField;
        
        private bool n_dns_timesFieldSpecified;
        
        private System.Nullable<int> n_redirect_resourceField;
        
        private bool n_redirect_resourceFieldSpecified;
        
        private System.Nullable<int> n_sock_timesField;
        
        private bool n_sock_timesFieldSpecified;
        
        private System.Nullable<int> n_text_fail_resourceField;
        
        private bool n_text_fail_resourceFieldSpecified;
        
        private System.Nullable<int> n_total_resourceField;
        
        private bool n_total_resourceFieldSpecified;
        
        private System.Nullable<int> pairCodeField;
        
        private bool pairCodeFieldSpecified;
        
        private collect_main_perf_raw_result[] perf_raw_resultsField;
        
        private collect_main_perf_result[] perf_resultField;
        
        private System.Nullable<int> pkt_data_intervalField;
        
        private bool pkt_data_intervalFieldSpecified;
        
        private int process_time_sField;
        
        private bool process_time_sFieldSpecified;
        
        private System.Nullable<int> receive_pkt_cntField;
        
        private bool receive_pkt_cntFieldSpecified;
        
        private System.Nullable<int> receive_pkt_sizeField;
        
        private bool receive_pkt_sizeFieldSpecified;
        
        private collect_main_rssi_raw_result rssi_raw_resultField;
        
        private System.Nullable<int> screen_heightField;
        
        private bool screen_heightFieldSpecified;
        
        private System.Nullable<int> screen_widthField;
        
        private bool screen_widthFieldSpecified;
        
        private System.Nullable<int> send_pkt_cntField;
        
        private bool send_pkt_cntFieldSpecified;
        
        private System.Nullable<int> send_pkt_sizeField;
        
        private bool send_pkt_sizeFieldSpecified;
        
        private System.Nullable<long> startTimeField;
        
        private bool startTimeFieldSpecified;
        
        private System.Nullable<int> t_blocked_timeField;
        
        private bool t_blocked_timeFieldSpecified;
        
        private System.Nullable<int> t_content_bytesField;
        
        private bool t_content_bytesFieldSpecified;
        
        private System.Nullable<int> t_content_download_timeField;
        
        private bool t_content_download_timeFieldSpecified;
        
        private System.Nullable<int> t_dns_timeField;
        
        private bool t_dns_timeFieldSpecified;
        
        private System.Nullable<int> t_first_byte_timeField;
        
        private bool t_first_byte_timeFieldSpecified;
        
        private System.Nullable<int> t_gap_timeField;
        
        private bool t_gap_timeFieldSpecified;
        
        private System.Nullable<int> t_in_bytesField;
        
        private bool t_in_bytesFieldSpecified;
        
        private System.Nullable<int> t_out_bytesField;
        
        private bool t_out_bytesFieldSpecified;
        
        private System.Nullable<int> t_process_timeField;
        
        private bool t_process_timeFieldSpecified;
        
        private System.Nullable<int> t_request_timeField;
        
        private bool t_request_timeFieldSpecified;
        
        private System.Nullable<int> t_socket_connect_timeField;
        
        private bool t_socket_connect_timeFieldSpecified;
        
        private System.Nullable<int> t_total_timeField;
        
        private bool t_total_timeFieldSpecified;
        
        private System.Nullable<int> t_total_time2Field;
        
        private bool t_total_time2FieldSpecified;
        
        [System.NonSerializedAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public long startTick = 0;
        
        public collect_main_result() {
            this.InitCountZeroData();
        }
        
        public collect_main_result(result_base_key baseKey) : this() {
            this.SetKey(baseKey.site_code, baseKey.equip_code, baseKey.collect_time);
        }
        
        public void SetKey(string site_code, string equip_code, System.Nullable<System.DateTime> collect_time) {
            this.site_code = site_code;
            this.equip_code = equip_code;
            this.collect_time = collect_time;
            this.collect_timeSpecified = true;
        }
        
        public void SetStartTime(long startTick) {
            this.startTick = startTick;
        }
        
        public void SetCompletedTime(long completedTick) {
            this.completed_timeSpecified = true;
            this.completed_time = (int)(completedTick - this.startTick);
        }
        
        public void SetProcessTime(long doneTick) {
            this.t_process_timeSpecified = true;
            this.t_process_time = (int)(doneTick - this.startTick);
        }
        
        public void InitCountZeroData() {
            this.n_content_fail_resource = 0;
            this.n_content_fail_resourceSpecified = true;
            this.n_redirect_resource = 0;
            this.n_redirect_resourceSpecified = true;
            this.n_text_fail_resource = 0;
            this.n_text_fail_resourceSpecified = true;
            this.n_total_resource = 0;
            this.n_total_resourceSpecified = true;
            this.n_content_resource = 0;
            this.n_content_resourceSpecified = true;
            this.t_in_bytes = 0;
            this.t_in_bytesSpecified = true;
            this.t_content_bytes = 0;
            this.t_content_bytesSpecified = true;
            this.t_out_bytes = 0;
            this.t_out_bytesSpecified = true;
            this.n_dns_times = 0;
            this.n_dns_timesSpecified = true;
            this.n_sock_times = 0;
            this.n_sock_timesSpecified = true;
            this.completed_time = 0;
            this.completed_timeSpecified = true;
            this.collect_status = "S";
            this.t_total_time2 = 0;
            this.t_total_time2Specified = true;
            this.n_all_request_resource = 0;
            this.n_all_request_resourceSpecified = true;
            this.t_gap_time = 0;
            this.t_gap_timeSpecified = true;
        }
        
        public void SetStatInfoFromRecord(ResultRecord r) {
            if (r.total_time != -1) {
                this.t_total_time = this.t_total_time.GetValueOrDefault(0) + r.total_time;
                this.t_total_timeSpecified = true;
            }
            if (r.blocked_time != -1) {
                this.t_blocked_time = this.t_blocked_time.GetValueOrDefault(0) + r.blocked_time;
                this.t_blocked_timeSpecified = true;
            }
            if (r.dns_time != -1) {
                this.n_dns_times = this.n_dns_times + 1;
                this.t_dns_time = this.t_dns_time.GetValueOrDefault(0) + r.dns_time;
                this.t_dns_timeSpecified = true;
            }
            if (r.socket_connect_time != -1) {
                this.n_sock_times = this.n_sock_times + 1;
                this.t_socket_connect_time = this.t_socket_connect_time.GetValueOrDefault(0) + r.socket_connect_time;
                this.t_socket_connect_timeSpecified = true;
            }
            if (r.request_time != -1) {
                this.t_request_time = this.t_request_time.GetValueOrDefault(0) + r.request_time;
                this.t_request_timeSpecified = true;
            }
            if (r.first_byte_time != -1) {
                this.t_first_byte_time = this.t_first_byte_time.GetValueOrDefault(0) + r.first_byte_time;
                this.t_first_byte_timeSpecified = true;
            }
            if (r.content_download_time != -1) {
                this.t_content_download_time = this.t_content_download_time.GetValueOrDefault(0) + r.content_download_time;
                this.t_content_download_timeSpecified = true;
            }
            if (r.in_bytes != -1) {
                this.t_in_bytes = this.t_in_bytes + r.in_bytes;
            }
            if (r.content_bytes != -1) {
                this.t_content_bytes = this.t_content_bytes + r.content_bytes;
            }
            if (r.out_bytes != -1) {
                this.t_out_bytes = this.t_out_bytes + r.out_bytes;
            }
            this.n_all_request_resource = this.n_all_request_resource + 1;
            this.n_redirect_resource = this.n_redirect_resource + (r.IsRedirect_YN() ? 1 : 0);
            this.n_total_resource = this.n_total_resource + 1;
            if (r.content_type != null && r.content_type.ToLower().IndexOf("text/") == 0) {
                if (HttpResponseErrorCode.isErrorStatus(r.response_code)) {
                    this.n_text_fail_resource = this.n_text_fail_resource + 1;
                }
            }
            else {
                this.n_content_resource = this.n_content_resource + 1;
                if (HttpResponseErrorCode.isErrorStatus(r.response_code)) {
                    this.n_content_fail_resource = this.n_content_fail_resource + 1;
                }
            }
            if (r.gap_time != -1) {
                this.t_gap_time = this.t_gap_time + r.gap_time;
            }
        }
        
        public override string ToString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("Result = ");
            sb.Append(base.ToString() + "\r\n");
            sb.AppendFormat("Code[{0}] Time[{1}] :", this.collect_status, this.t_process_time);
            sb.AppendFormat("Block[{0}] DNS[{1}] Sock[{2}], First[{3}], Download[{4}], ", this.t_blocked_time, this.t_dns_time, this.t_socket_connect_time, this.t_first_byte_time, this.t_content_download_time);
            sb.AppendFormat("Res[{0}] ", this.n_total_resource);
            sb.AppendFormat("In[{0}] ", this.t_in_bytes);
            sb.AppendFormat("Contents[{0}] ", this.t_content_bytes);
            sb.AppendFormat("SCR[{0},{1}] ", this.screen_height, this.screen_width);
            sb.Append("\r\n");
            return sb.ToString();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> avg_gap_time {
            get {
                return this.avg_gap_timeField;
            }
            set {
                this.avg_gap_timeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool avg_gap_timeSpecified {
            get {
                return this.avg_gap_timeFieldSpecified;
            }
            set {
                this.avg_gap_timeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string collect_status {
            get {
                return this.collect_statusField;
            }
            set {
                this.collect_statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> completed_time {
            get {
                return this.completed_timeField;
            }
            set {
                this.completed_timeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool completed_timeSpecified {
            get {
                return this.completed_timeFieldSpecified;
            }
            set {
                this.completed_timeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> doneTime {
            get {
                return this.doneTimeField;
            }
            set {
                this.doneTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool doneTimeSpecified {
            get {
                return this.doneTimeFieldSpecified;
            }
            set {
                this.doneTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string filter_memo
        {
            get {
                return this.filter_memoField;
            }
            set {
                this.filter_memoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> filter_memo_group_code {
            get {
                return this.filter_memo_group_codeField;
            }
            set {
                this.filter_memo_group_codeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool filter_memo_group_codeSpecified {
            get {
                return this.filter_memo_group_codeFieldSpecified;
            }
            set {
                this.filter_memo_group_codeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> insert_time {
            get {
                return this.insert_timeField;
            }
            set {
                this.insert_timeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool insert_timeSpecified {
            get {
                return this.insert_timeFieldSpecified;
            }
            set {
                this.insert_timeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> is_filter_error {
            get {
                return this.is_filter_errorField;
            }
            set {
                this.is_filter_errorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool is_filter_errorSpecified {
            get {
                return this.is_filter_errorFieldSpecified;
            }
            set {
                this.is_filter_errorFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> n_all_request_resource {
            get {
                return this.n_all_request_resourceField;
            }
            set {
                this.n_all_request_resourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool n_all_request_resourceSpecified {
            get {
                return this.n_all_request_resourceFieldSpecified;
            }
            set {
                this.n_all_request_resourceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> n_content_fail_resource {
            get {
                return this.n_content_fail_resourceField;
            }
            set {
                this.n_content_fail_resourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool n_content_fail_resourceSpecified {
            get {
                return this.n_content_fail_resourceFieldSpecified;
            }
            set {
                this.n_content_fail_resourceFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> n_content_resource {
            get {
                return this.n_content_resourceField;
            }
            set {
                this.n_content_resourceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool n_content_resourceSpecified {
            get {
                return this.n_content_resourceFieldSpecified;
            }
            set {
                this.n_content_resourceFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> n_dns_times {
            get {
                return this.n_dns_timesField;
            }
            set {
                this.n_dns_timesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool n_dns_timesSpecified {
            get {
                return this.n_dns_timesFieldSpecified;
            }
            set {
                this.n_dns_timesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> n_redirect_resource {
            get {
                return this.n_redirect_resourceField;
            }
            set {
                this.n_redirect_resourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool n_redirect_resourceSpecified {
            get {
                return this.n_redirect_resourceFieldSpecified;
            }
            set {
                this.n_redirect_resourceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> n_sock_times {
            get {
                return this.n_sock_timesField;
            }
            set {
                this.n_sock_timesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool n_sock_timesSpecified {
            get {
                return this.n_sock_timesFieldSpecified;
            }
            set {
                this.n_sock_timesFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> n_text_fail_resource {
            get {
                return this.n_text_fail_resourceField;
            }
            set {
                this.n_text_fail_resourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool n_text_fail_resourceSpecified {
            get {
                return this.n_text_fail_resourceFieldSpecified;
            }
            set {
                this.n_text_fail_resourceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> n_total_resource {
            get {
                return this.n_total_resourceField;
            }
            set {
                this.n_total_resourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool n_total_resourceSpecified {
            get {
                return this.n_total_resourceFieldSpecified;
            }
            set {
                this.n_total_resourceFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> pairCode {
            get {
                return this.pairCodeField;
            }
            set {
                this.pairCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pairCodeSpecified {
            get {
                return this.pairCodeFieldSpecified;
            }
            set {
                this.pairCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("perf_raw_results", IsNullable=true)]
        public collect_main_perf_raw_result[] perf_raw_results {
            get {
                return this.perf_raw_resultsField;
            }
            set {
                this.perf_raw_resultsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("perf_result", IsNullable=true)]
        public collect_main_perf_result[] perf_result {
            get {
                return this.perf_resultField;
            }
            set {
                this.perf_resultField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> pkt_data_interval {
            get {
                return this.pkt_data_intervalField;
            }
            set {
                this.pkt_data_intervalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pkt_data_intervalSpecified {
            get {
                return this.pkt_data_intervalFieldSpecified;
            }
            set {
                this.pkt_data_intervalFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int process_time_s {
            get {
                return this.process_time_sField;
            }
            set {
                this.process_time_sField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool process_time_sSpecified {
            get {
                return this.process_time_sFieldSpecified;
            }
            set {
                this.process_time_sFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> receive_pkt_cnt {
            get {
                return this.receive_pkt_cntField;
            }
            set {
                this.receive_pkt_cntField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool receive_pkt_cntSpecified {
            get {
                return this.receive_pkt_cntFieldSpecified;
            }
            set {
                this.receive_pkt_cntFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> receive_pkt_size {
            get {
                return this.receive_pkt_sizeField;
            }
            set {
                this.receive_pkt_sizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool receive_pkt_sizeSpecified {
            get {
                return this.receive_pkt_sizeFieldSpecified;
            }
            set {
                this.receive_pkt_sizeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public collect_main_rssi_raw_result rssi_raw_result {
            get {
                return this.rssi_raw_resultField;
            }
            set {
                this.rssi_raw_resultField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> screen_height {
            get {
                return this.screen_heightField;
            }
            set {
                this.screen_heightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool screen_heightSpecified {
            get {
                return this.screen_heightFieldSpecified;
            }
            set {
                this.screen_heightFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> screen_width {
            get {
                return this.screen_widthField;
            }
            set {
                this.screen_widthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool screen_widthSpecified {
            get {
                return this.screen_widthFieldSpecified;
            }
            set {
                this.screen_widthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> send_pkt_cnt {
            get {
                return this.send_pkt_cntField;
            }
            set {
                this.send_pkt_cntField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool send_pkt_cntSpecified {
            get {
                return this.send_pkt_cntFieldSpecified;
            }
            set {
                this.send_pkt_cntFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> send_pkt_size {
            get {
                return this.send_pkt_sizeField;
            }
            set {
                this.send_pkt_sizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool send_pkt_sizeSpecified {
            get {
                return this.send_pkt_sizeFieldSpecified;
            }
            set {
                this.send_pkt_sizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> startTime {
            get {
                return this.startTimeField;
            }
            set {
                this.startTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startTimeSpecified {
            get {
                return this.startTimeFieldSpecified;
            }
            set {
                this.startTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> t_blocked_time {
            get {
                return this.t_blocked_timeField;
            }
            set {
                this.t_blocked_timeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_blocked_timeSpecified {
            get {
                return this.t_blocked_timeFieldSpecified;
            }
            set {
                this.t_blocked_timeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> t_content_bytes {
            get {
                return this.t_content_bytesField;
            }
            set {
                this.t_content_bytesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_content_bytesSpecified {
            get {
                return this.t_content_bytesFieldSpecified;
            }
            set {
                this.t_content_bytesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> t_content_download_time {
            get {
                return this.t_content_download_timeField;
            }
            set {
                this.t_content_download_timeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_content_download_timeSpecified {
            get {
                return this.t_content_download_timeFieldSpecified;
            }
            set {
                this.t_content_download_timeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> t_dns_time {
            get {
                return this.t_dns_timeField;
            }
            set {
                this.t_dns_timeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_dns_timeSpecified {
            get {
                return this.t_dns_timeFieldSpecified;
            }
            set {
                this.t_dns_timeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> t_first_byte_time {
            get {
                return this.t_first_byte_timeField;
            }
            set {
                this.t_first_byte_timeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_first_byte_timeSpecified {
            get {
                return this.t_first_byte_timeFieldSpecified;
            }
            set {
                this.t_first_byte_timeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> t_gap_time {
            get {
                return this.t_gap_timeField;
            }
            set {
                this.t_gap_timeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_gap_timeSpecified {
            get {
                return this.t_gap_timeFieldSpecified;
            }
            set {
                this.t_gap_timeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> t_in_bytes {
            get {
                return this.t_in_bytesField;
            }
            set {
                this.t_in_bytesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_in_bytesSpecified {
            get {
                return this.t_in_bytesFieldSpecified;
            }
            set {
                this.t_in_bytesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> t_out_bytes {
            get {
                return this.t_out_bytesField;
            }
            set {
                this.t_out_bytesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_out_bytesSpecified {
            get {
                return this.t_out_bytesFieldSpecified;
            }
            set {
                this.t_out_bytesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> t_process_time {
            get {
                return this.t_process_timeField;
            }
            set {
                this.t_process_timeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_process_timeSpecified {
            get {
                return this.t_process_timeFieldSpecified;
            }
            set {
                this.t_process_timeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> t_request_time {
            get {
                return this.t_request_timeField;
            }
            set {
                this.t_request_timeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_request_timeSpecified {
            get {
                return this.t_request_timeFieldSpecified;
            }
            set {
                this.t_request_timeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> t_socket_connect_time {
            get {
                return this.t_socket_connect_timeField;
            }
            set {
                this.t_socket_connect_timeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_socket_connect_timeSpecified {
            get {
                return this.t_socket_connect_timeFieldSpecified;
            }
            set {
                this.t_socket_connect_timeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> t_total_time {
            get {
                return this.t_total_timeField;
            }
            set {
                this.t_total_timeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_total_timeSpecified {
            get {
                return this.t_total_timeFieldSpecified;
            }
            set {
                this.t_total_timeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> t_total_time2 {
            get {
                return this.t_total_time2Field;
            }
            set {
                this.t_total_time2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool t_total_time2Specified {
            get {
                return this.t_total_time2FieldSpecified;
            }
            set {
                this.t_total_time2FieldSpecified = value;
            }
        }
    }
}
