#pragma warning disable 1591

namespace net.beltero.bsl.collector.webclient.Argos {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://table.db.webservice.qms.beltero.net/xsd")]
    public class collect_main_page_result {
        
        private System.Nullable<double> avg_gap_timeField;
        
        private bool avg_gap_timeFieldSpecified;
        
        private System.Nullable<int> collect_intervalField;
        
        private bool collect_intervalFieldSpecified;
        
        private string collect_statusField;
        
        private System.Nullable<int> completed_timeField;
        
        private bool completed_timeFieldSpecified;
        
        private System.Nullable<long> main_seqField;
        
        private bool main_seqFieldSpecified;
        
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
        
        private System.Nullable<int> page_numField;
        
        private bool page_numFieldSpecified;
        
        private System.Nullable<int> screen_heightField;
        
        private bool screen_heightFieldSpecified;
        
        private System.Nullable<int> screen_widthField;
        
        private bool screen_widthFieldSpecified;
        
        private string server_nameField;
        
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
        
        [System.NonSerializedAttribute()]
        [XmlIgnoreAttribute()]
        private System.Collections.Generic.List<string> atomicUrlList = new System.Collections.Generic.List<string>();
        
        /// <remarks/>
        [System.NonSerializedAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public long startTick = 0;
        
        public collect_main_page_result() {
            InitCountZeroData();
        }
        
        public void InitCountZeroData()
        {
            this.t_process_time = new Nullable<int>(0);
            this.t_process_timeSpecified = true;
            this.page_numSpecified = true;

            this.n_content_fail_resource = new Nullable<int>(0);
            this.n_content_fail_resourceSpecified = true;
            this.n_redirect_resource = new Nullable<int>(0);
            this.n_redirect_resourceSpecified = true;
            this.n_text_fail_resource = new Nullable<int>(0);
            this.n_text_fail_resourceSpecified = true;
            this.n_total_resource = new Nullable<int>(0);
            this.n_total_resourceSpecified = true;
            this.n_content_resource = new Nullable<int>(0);
            this.n_content_resourceSpecified = true;

            this.t_in_bytes = new Nullable<int>(0);
            this.t_content_bytes = new Nullable<int>(0);
            this.t_content_bytesSpecified = true;
            this.t_in_bytesSpecified = true;
            this.t_out_bytes = new Nullable<int>(0);
            this.t_out_bytesSpecified = true;

            this.n_dns_times = new Nullable<int>(0);
            this.n_dns_timesSpecified = true;
            this.n_sock_times = new Nullable<int>(0);
            this.n_sock_timesSpecified = true;
            this.n_all_request_resource = new Nullable<int>(0);
            this.n_all_request_resourceFieldSpecified = true;

            this.completed_time = new Nullable<int>(0);
            this.completed_timeFieldSpecified = true;
            this.collect_status = "S";
        }
        
        public void SetStatInfoFromRecord(ResultRecord r)
        {
            //TotalTime
            if (r.total_time != -1)
            {
                t_total_time = (t_total_time == null ? r.total_time : t_total_time + r.total_time);
                t_total_timeSpecified = true;
            }
            
            //Blocked
            if(r.blocked_time != -1)
            {
                t_blocked_time = (t_blocked_time == null ? r.blocked_time : t_blocked_time + r.blocked_time);
                t_blocked_timeFieldSpecified = true;
            }
            
            //ReqInitTime
            if (r.dns_time != -1)
            {
                n_dns_times = n_dns_times + 1;
                t_dns_time = (t_dns_time == null ? r.dns_time : t_dns_time + r.dns_time);
                t_dns_timeSpecified = true;
            }

            if (r.socket_connect_time != -1)
            {
                n_sock_times = n_sock_times + 1;
                t_socket_connect_time = (t_socket_connect_time == null ? r.socket_connect_time : t_socket_connect_time + r.socket_connect_time);
                t_socket_connect_timeSpecified = true;
            }

            if (r.request_time != -1)
            {
                t_request_time = (t_request_time == null ? r.request_time : t_request_time + r.request_time);
                t_request_timeSpecified = true;
            }

            if (r.first_byte_time != -1)
            {
                t_first_byte_time = (t_first_byte_time == null ? r.first_byte_time : t_first_byte_time + r.first_byte_time);
                t_first_byte_timeSpecified = true;
            }

            if (r.content_download_time != -1)
            {
                t_content_download_time = (t_content_download_time == null ? r.content_download_time : t_content_download_time + r.content_download_time);
                t_content_download_timeSpecified = true;
            }

            //In_bytes
            if (r.in_bytes != -1)
            {
                t_in_bytes = t_in_bytes + r.in_bytes;
            }

            if (r.content_bytes != -1)
            {
                t_content_bytes = t_content_bytes + r.content_bytes;
            }
            if (r.out_bytes != -1)
            {
                t_out_bytes = t_out_bytes + r.out_bytes;
            }

            //이건 무조건 +1
            n_all_request_resource = n_all_request_resource + 1;
            //체크해서 리스트 추가
            if(!atomicUrlList.Contains(r.collect_url+r.request_object))
            {
                n_total_resource = n_total_resource + 1;
                atomicUrlList.Add(r.collect_url + r.request_object);
                r.isAtomic = true;
            }
            
            n_redirect_resource = n_redirect_resource + (r.IsRedirect_YN() ? 1 : 0);

            if(r.content_type != null && r.content_type.ToLower().IndexOf("text/") == 0)
            {
                if (HttpResponseErrorCode.isErrorStatus(r.response_code))
                {
                    n_text_fail_resource = n_text_fail_resource + 1;
                }
            }
            else
            {
                n_content_resource = n_content_resource + 1;
                if (HttpResponseErrorCode.isErrorStatus(r.response_code))
                {
                    n_content_fail_resource = n_content_fail_resource + 1;
                }
            }
            
        }
        
        /// <remarks/>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("PageResult = ");
            sb.Append(base.ToString() + "\r\n");
            sb.AppendFormat("Code[{0}] Time[{1}] :", collect_status, t_process_time);
            sb.AppendFormat("Block[{0}] DNS[{1}] Sock[{2}], First[{3}], Download[{4}], ", t_blocked_time, t_dns_time, t_socket_connect_time, t_first_byte_time, t_content_download_time);
            sb.AppendFormat("Res[{0}] ", n_total_resource);
            sb.AppendFormat("In[{0}] ", t_in_bytes);
            sb.AppendFormat("Contents[{0}] ", t_content_bytes);
            sb.AppendFormat("SCR[{0},{1}] ", screen_height, screen_width);
            sb.AppendFormat("\r\n");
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
        public System.Nullable<int> collect_interval {
            get {
                return this.collect_intervalField;
            }
            set {
                this.collect_intervalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool collect_intervalSpecified {
            get {
                return this.collect_intervalFieldSpecified;
            }
            set {
                this.collect_intervalFieldSpecified = value;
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
        public System.Nullable<long> main_seq {
            get {
                return this.main_seqField;
            }
            set {
                this.main_seqField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool main_seqSpecified {
            get {
                return this.main_seqFieldSpecified;
            }
            set {
                this.main_seqFieldSpecified = value;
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
        public System.Nullable<int> page_num {
            get {
                return this.page_numField;
            }
            set {
                this.page_numField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool page_numSpecified {
            get {
                return this.page_numFieldSpecified;
            }
            set {
                this.page_numFieldSpecified = value;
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
        public string server_name {
            get {
                return this.server_nameField;
            }
            set {
                this.server_nameField = value;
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
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://table.db.webservice.qms.beltero.net/xsd")]
    public class anchor_result_ws {
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string head_domain;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string main_domain;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string href_suburl;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string source_url;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string content_type;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string content_type2;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int load_time;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int content_length;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int response_code;

        private string http_datasField;
        
        private string ip_dataField;
        
        private string serialize_enabledField;
        
        private string url_datasField;
        
        /// <remarks/>
        public anchor_result_ws() {
        }

        /// <remarks/>
        public anchor_result_ws(string head_domain, string main_domain, string href_suburl, string ip, string source_url,
            string content_type, string content_type2, int load_time, int content_length, int response_code)
        {
            SetUrl(head_domain, main_domain, href_suburl);
            SetIP(ip);
            SetHttpDatas(source_url, content_type, content_type2, load_time, content_length, response_code);
        }
        
        public void Done()
        {
            href_suburl = net.beltero.bsl.utils.StringUtils.GetFixedSizeString(href_suburl, 122, 256);

            SetUrl(head_domain, main_domain, href_suburl);
            SetIP(ip_data);
            SetHttpDatas(source_url, content_type, content_type2, load_time, content_length, response_code);
        }

        public void SetUrl(string head_domain, string main_domain, string href_suburl)
        {
            url_datas = head_domain + "|" + main_domain + "|" + href_suburl;
            this.head_domain = head_domain;
            this.main_domain = main_domain;
            this.href_suburl = href_suburl;
        }

        public void SetIP(string ip)
        {
            if (String.IsNullOrWhiteSpace(ip))
                ip = "0.0.0.0";
            ip_data = ip;
        }

        public void SetHttpDatas(string source_url, string content_type, string content_type2, int load_time, int content_length, int response_code)
        {
            http_datas = source_url + "|" + content_type + "|" + content_type2 + "|" + load_time + "|" + content_length + "|" + response_code;
        }
        
        /// <remarks/>
        public override string ToString()
        {
            string ret = 
                  String.Format("{0,5}\t", load_time)
                + String.Format("{0,6}\t", content_length)
                + String.Format("{0,3}\t", response_code)
                + String.Format("{0,12}\t", content_type)
                + String.Format("{0,15}\t", content_type2)
                + String.Format("{0,15}\t", ip_data)    
                + String.Format("{0,15}\t", head_domain)
                + String.Format("{0,25}\t", main_domain)
                + String.Format("{0,30}\t", href_suburl)
                + String.Format("{0}\t", source_url);

            return ret;
        
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string http_datas {
            get {
                return this.http_datasField;
            }
            set {
                this.http_datasField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ip_data {
            get {
                return this.ip_dataField;
            }
            set {
                this.ip_dataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string serialize_enabled {
            get {
                return this.serialize_enabledField;
            }
            set {
                this.serialize_enabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string url_datas {
            get {
                return this.url_datasField;
            }
            set {
                this.url_datasField = value;
            }
        }
    }
}

#pragma warning restore 1591
