using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Remoting.Messaging;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace net.beltero.bsl.collector.webclient.Argos {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MeasureScenario))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CollectSiteDetailInfoV2))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://table.db.webservice.qms.beltero.net/xsd")]
    public class site_info {
        
        private int anchor_enabledField;
        
        private bool anchor_enabledFieldSpecified;
        
        private int apm_share_levelField;
        
        private bool apm_share_levelFieldSpecified;

        private int collect_periodField;
        
        private bool collect_periodFieldSpecified;
        
        private string company_codeField;
        
        private string cookie_dataField;
        
        private string descriptionField;

        private string filter_result_typeField;
        
        private string filter_result_valueField;

        private System.Nullable<int> h_avg_resourceField;
        
        private bool h_avg_resourceFieldSpecified;
        
        private int has_http_responseField;
        
        private bool has_http_responseFieldSpecified;

        private System.Nullable<int> max_content_ratioField;
        
        private bool max_content_ratioFieldSpecified;

        private System.Nullable<int> max_idle_timeField;
        
        private bool max_idle_timeFieldSpecified;
        
        private int measure_priority_lvField;
        
        private bool measure_priority_lvFieldSpecified;
        
        private int min_avg_total_resourceField;
        
        private bool min_avg_total_resourceFieldSpecified;

        private System.Nullable<int> min_content_ratioField;
        
        private bool min_content_ratioFieldSpecified;

        private System.Nullable<int> option_flagField;
        
        private bool option_flagFieldSpecified;

        private string pkt_data_intervalField;

        private string post_dataField;
        
        private string post_data_typeField;

        private string scenario_textField;
        
        private string scenario_versionField;

        private string screenshot_typeField;
        
        private int script_wait_timeField;
        
        private bool script_wait_timeFieldSpecified;
        
        private string site_codeField;
        
        private string site_return_typeField;
        
        private string site_return_valueField;
        
        private string site_typeField;
        
        private string site_urlField;
        
        private int time_outField;
        
        private bool time_outFieldSpecified;

        private System.Nullable<long> timestamp_versionField;
        
        private bool timestamp_versionFieldSpecified;

        private System.Nullable<int> virtual_page_idxField;
        
        private bool virtual_page_idxFieldSpecified;
        
        private string virtual_site_codeField;
        
        /// <remarks/>
        public int anchor_enabled {
            get {
                return this.anchor_enabledField;
            }
            set {
                this.anchor_enabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool anchor_enabledSpecified {
            get {
                return this.anchor_enabledFieldSpecified;
            }
            set {
                this.anchor_enabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int apm_share_level {
            get {
                return this.apm_share_levelField;
            }
            set {
                this.apm_share_levelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool apm_share_levelSpecified {
            get {
                return this.apm_share_levelFieldSpecified;
            }
            set {
                this.apm_share_levelFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int collect_period {
            get {
                return this.collect_periodField;
            }
            set {
                this.collect_periodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool collect_periodSpecified {
            get {
                return this.collect_periodFieldSpecified;
            }
            set {
                this.collect_periodFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string company_code {
            get {
                return this.company_codeField;
            }
            set {
                this.company_codeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cookie_data {
            get {
                return this.cookie_dataField;
            }
            set {
                this.cookie_dataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string filter_result_type {
            get {
                return this.filter_result_typeField;
            }
            set {
                this.filter_result_typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string filter_result_value {
            get {
                return this.filter_result_valueField;
            }
            set {
                this.filter_result_valueField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> h_avg_resource {
            get {
                return this.h_avg_resourceField;
            }
            set {
                this.h_avg_resourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool h_avg_resourceSpecified {
            get {
                return this.h_avg_resourceFieldSpecified;
            }
            set {
                this.h_avg_resourceFieldSpecified = value;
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
        public System.Nullable<int> max_content_ratio {
            get {
                return this.max_content_ratioField;
            }
            set {
                this.max_content_ratioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool max_content_ratioSpecified {
            get {
                return this.max_content_ratioFieldSpecified;
            }
            set {
                this.max_content_ratioFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> max_idle_time {
            get {
                return this.max_idle_timeField;
            }
            set {
                this.max_idle_timeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool max_idle_timeSpecified {
            get {
                return this.max_idle_timeFieldSpecified;
            }
            set {
                this.max_idle_timeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int measure_priority_lv {
            get {
                return this.measure_priority_lvField;
            }
            set {
                this.measure_priority_lvField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool measure_priority_lvSpecified {
            get {
                return this.measure_priority_lvFieldSpecified;
            }
            set {
                this.measure_priority_lvFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int min_avg_total_resource {
            get {
                return this.min_avg_total_resourceField;
            }
            set {
                this.min_avg_total_resourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool min_avg_total_resourceSpecified {
            get {
                return this.min_avg_total_resourceFieldSpecified;
            }
            set {
                this.min_avg_total_resourceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> min_content_ratio {
            get {
                return this.min_content_ratioField;
            }
            set {
                this.min_content_ratioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool min_content_ratioSpecified {
            get {
                return this.min_content_ratioFieldSpecified;
            }
            set {
                this.min_content_ratioFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> option_flag {
            get {
                return this.option_flagField;
            }
            set {
                this.option_flagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool option_flagSpecified {
            get {
                return this.option_flagFieldSpecified;
            }
            set {
                this.option_flagFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pkt_data_interval {
            get {
                return this.pkt_data_intervalField;
            }
            set {
                this.pkt_data_intervalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string post_data {
            get {
                return this.post_dataField;
            }
            set {
                this.post_dataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string post_data_type {
            get {
                return this.post_data_typeField;
            }
            set {
                this.post_data_typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string scenario_text {
            get {
                return this.scenario_textField;
            }
            set {
                this.scenario_textField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string scenario_version {
            get {
                return this.scenario_versionField;
            }
            set {
                this.scenario_versionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string screenshot_type {
            get {
                return this.screenshot_typeField;
            }
            set {
                this.screenshot_typeField = value;
            }
        }
        
        /// <remarks/>
        public int script_wait_time {
            get {
                return this.script_wait_timeField;
            }
            set {
                this.script_wait_timeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool script_wait_timeSpecified {
            get {
                return this.script_wait_timeFieldSpecified;
            }
            set {
                this.script_wait_timeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string site_code {
            get {
                return this.site_codeField;
            }
            set {
                this.site_codeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string site_return_type {
            get {
                return this.site_return_typeField;
            }
            set {
                this.site_return_typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string site_return_value {
            get {
                return this.site_return_valueField;
            }
            set {
                this.site_return_valueField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string site_url {
            get {
                return this.site_urlField;
            }
            set {
                this.site_urlField = value;
            }
        }
        
        /// <remarks/>
        public int time_out {
            get {
                return this.time_outField;
            }
            set {
                this.time_outField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool time_outSpecified {
            get {
                return this.time_outFieldSpecified;
            }
            set {
                this.time_outFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> timestamp_version {
            get {
                return this.timestamp_versionField;
            }
            set {
                this.timestamp_versionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timestamp_versionSpecified {
            get {
                return this.timestamp_versionFieldSpecified;
            }
            set {
                this.timestamp_versionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> virtual_page_idx {
            get {
                return this.virtual_page_idxField;
            }
            set {
                this.virtual_page_idxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool virtual_page_idxSpecified {
            get {
                return this.virtual_page_idxFieldSpecified;
            }
            set {
                this.virtual_page_idxFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string virtual_site_code {
            get {
                return this.virtual_site_codeField;
            }
            set {
                this.virtual_site_codeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://web.webservice.qms.beltero.net/xsd")]
    public class CollectSiteDetailInfoV2 : site_info {
        
        private string attrField;
        
        private int cache_enabledField;
        
        private bool cache_enabledFieldSpecified;

        private System.Nullable<int> check_resultField;
        
        private bool check_resultFieldSpecified;

        private System.Nullable<int> cmdField;
        
        private bool cmdFieldSpecified;
        
        private string collect_statusField;
        
        private string command_statusField;
        
        private int count_continuous_alarmField;
        
        private bool count_continuous_alarmFieldSpecified;
        
        private string equip_codeField;
        
        private string equip_macField;
        
        private string fake_hostField;
        
        private string fake_ipaddrField;
        
        private string form_nameField;
        
        private string frame_nameField;
        
        private System.Nullable<System.DateTime> input_timeField;
        
        private bool input_timeFieldSpecified;
        
        private System.Nullable<bool> is_error_set_max_timeField;
        
        private bool is_error_set_max_timeFieldSpecified;
        
        private int is_filter_errorField;
        
        private bool is_filter_errorFieldSpecified;
        
        private System.Nullable<int> job_idxField;
        
        private bool job_idxFieldSpecified;
        
        private System.Nullable<int> max_delay_timeField;
        
        private bool max_delay_timeFieldSpecified;
        
        private string measure_typeField;
        
        private string next_page_start_urlField;
        
        private System.Nullable<int> page_idxField;
        
        private bool page_idxFieldSpecified;
        
        private string page_nameField;
        
        private System.Nullable<int> pointxField;
        
        private bool pointxFieldSpecified;
        
        private System.Nullable<int> pointyField;
        
        private bool pointyFieldSpecified;
        
        private int real_time_outField;
        
        private bool real_time_outFieldSpecified;
        
        private string return_typeField;
        
        private string return_valueField;
        
        private bool send_sms_one_probe_alarmField;
        
        private bool send_sms_one_probe_alarmFieldSpecified;
        
        private string tagField;
        
        private int time_out_rateField;
        
        private bool time_out_rateFieldSpecified;
        
        private string valueField;
        
        private site_transaction_info transactioninfoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string attr {
            get {
                return this.attrField;
            }
            set {
                this.attrField = value;
            }
        }
        
        /// <remarks/>
        public int cache_enabled {
            get {
                return this.cache_enabledField;
            }
            set {
                this.cache_enabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cache_enabledSpecified {
            get {
                return this.cache_enabledFieldSpecified;
            }
            set {
                this.cache_enabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> check_result {
            get {
                return this.check_resultField;
            }
            set {
                this.check_resultField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool check_resultSpecified {
            get {
                return this.check_resultFieldSpecified;
            }
            set {
                this.check_resultFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> cmd {
            get {
                return this.cmdField;
            }
            set {
                this.cmdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cmdSpecified {
            get {
                return this.cmdFieldSpecified;
            }
            set {
                this.cmdFieldSpecified = value;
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
        public string command_status {
            get {
                return this.command_statusField;
            }
            set {
                this.command_statusField = value;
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
        public string equip_code {
            get {
                return this.equip_codeField;
            }
            set {
                this.equip_codeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string equip_mac {
            get {
                return this.equip_macField;
            }
            set {
                this.equip_macField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fake_host {
            get {
                return this.fake_hostField;
            }
            set {
                this.fake_hostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fake_ipaddr {
            get {
                return this.fake_ipaddrField;
            }
            set {
                this.fake_ipaddrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string form_name {
            get {
                return this.form_nameField;
            }
            set {
                this.form_nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string frame_name {
            get {
                return this.frame_nameField;
            }
            set {
                this.frame_nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> input_time {
            get {
                return this.input_timeField;
            }
            set {
                this.input_timeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool input_timeSpecified {
            get {
                return this.input_timeFieldSpecified;
            }
            set {
                this.input_timeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> is_error_set_max_time {
            get {
                return this.is_error_set_max_timeField;
            }
            set {
                this.is_error_set_max_timeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool is_error_set_max_timeSpecified {
            get {
                return this.is_error_set_max_timeFieldSpecified;
            }
            set {
                this.is_error_set_max_timeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int is_filter_error {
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
        public System.Nullable<int> job_idx {
            get {
                return this.job_idxField;
            }
            set {
                this.job_idxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool job_idxSpecified {
            get {
                return this.job_idxFieldSpecified;
            }
            set {
                this.job_idxFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> max_delay_time {
            get {
                return this.max_delay_timeField;
            }
            set {
                this.max_delay_timeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool max_delay_timeSpecified {
            get {
                return this.max_delay_timeFieldSpecified;
            }
            set {
                this.max_delay_timeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string measure_type {
            get {
                return this.measure_typeField;
            }
            set {
                this.measure_typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string next_page_start_url {
            get {
                return this.next_page_start_urlField;
            }
            set {
                this.next_page_start_urlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> page_idx {
            get {
                return this.page_idxField;
            }
            set {
                this.page_idxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool page_idxSpecified {
            get {
                return this.page_idxFieldSpecified;
            }
            set {
                this.page_idxFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string page_name {
            get {
                return this.page_nameField;
            }
            set {
                this.page_nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> pointx {
            get {
                return this.pointxField;
            }
            set {
                this.pointxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pointxSpecified {
            get {
                return this.pointxFieldSpecified;
            }
            set {
                this.pointxFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> pointy {
            get {
                return this.pointyField;
            }
            set {
                this.pointyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pointySpecified {
            get {
                return this.pointyFieldSpecified;
            }
            set {
                this.pointyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int real_time_out {
            get {
                return this.real_time_outField;
            }
            set {
                this.real_time_outField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool real_time_outSpecified {
            get {
                return this.real_time_outFieldSpecified;
            }
            set {
                this.real_time_outFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string return_type {
            get {
                return this.return_typeField;
            }
            set {
                this.return_typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string return_value {
            get {
                return this.return_valueField;
            }
            set {
                this.return_valueField = value;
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
        public string tag {
            get {
                return this.tagField;
            }
            set {
                this.tagField = value;
            }
        }
        
        /// <remarks/>
        public int time_out_rate {
            get {
                return this.time_out_rateField;
            }
            set {
                this.time_out_rateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool time_out_rateSpecified {
            get {
                return this.time_out_rateFieldSpecified;
            }
            set {
                this.time_out_rateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public site_transaction_info transactioninfo {
            get {
                return this.transactioninfoField;
            }
            set {
                this.transactioninfoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://scenario.argos.beltero.net/xsd")]
    public class SiteScenarioVariableValue {
        
        private int equipCodeField;
        
        private bool equipCodeFieldSpecified;
        
        private int siteCodeField;
        
        private bool siteCodeFieldSpecified;
        
        private int variableCodeField;
        
        private bool variableCodeFieldSpecified;
        
        private string variableNameField;
        
        private string variableValueField;
        
        /// <remarks/>
        public int equipCode {
            get {
                return this.equipCodeField;
            }
            set {
                this.equipCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool equipCodeSpecified {
            get {
                return this.equipCodeFieldSpecified;
            }
            set {
                this.equipCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int siteCode {
            get {
                return this.siteCodeField;
            }
            set {
                this.siteCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool siteCodeSpecified {
            get {
                return this.siteCodeFieldSpecified;
            }
            set {
                this.siteCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int variableCode {
            get {
                return this.variableCodeField;
            }
            set {
                this.variableCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool variableCodeSpecified {
            get {
                return this.variableCodeFieldSpecified;
            }
            set {
                this.variableCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string variableName {
            get {
                return this.variableNameField;
            }
            set {
                this.variableNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string variableValue {
            get {
                return this.variableValueField;
            }
            set {
                this.variableValueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://table.db.webservice.qms.beltero.net/xsd")]
    public class UXRobotDevice {
        
        private string browserTypeField;
        
        private string browserVersionField;
        
        private string deviceTypeField;
        
        private string imeiField;
        
        private string macAddressField;
        
        private string manufactureField;
        
        private string modelField;
        
        private string nicknameField;
        
        private string osVersionField;
        
        private System.Nullable<int> screenHeightField;
        
        private bool screenHeightFieldSpecified;
        
        private System.Nullable<int> screenWidthField;
        
        private bool screenWidthFieldSpecified;
        
        private string serialNoField;
        
        private string authKeyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string browserType {
            get {
                return this.browserTypeField;
            }
            set {
                this.browserTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string browserVersion {
            get {
                return this.browserVersionField;
            }
            set {
                this.browserVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string deviceType {
            get {
                return this.deviceTypeField;
            }
            set {
                this.deviceTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string imei {
            get {
                return this.imeiField;
            }
            set {
                this.imeiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string macAddress {
            get {
                return this.macAddressField;
            }
            set {
                this.macAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string manufacture {
            get {
                return this.manufactureField;
            }
            set {
                this.manufactureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nickname {
            get {
                return this.nicknameField;
            }
            set {
                this.nicknameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string osVersion {
            get {
                return this.osVersionField;
            }
            set {
                this.osVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> screenHeight {
            get {
                return this.screenHeightField;
            }
            set {
                this.screenHeightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool screenHeightSpecified {
            get {
                return this.screenHeightFieldSpecified;
            }
            set {
                this.screenHeightFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> screenWidth {
            get {
                return this.screenWidthField;
            }
            set {
                this.screenWidthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool screenWidthSpecified {
            get {
                return this.screenWidthFieldSpecified;
            }
            set {
                this.screenWidthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string serialNo {
            get {
                return this.serialNoField;
            }
            set {
                this.serialNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string authKey {
            get {
                return this.authKeyField;
            }
            set {
                this.authKeyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://table.db.webservice.qms.beltero.net/xsd")]
    public class site_data_version {
        
        private System.Nullable<int> site_codeField;
        
        private bool site_codeFieldSpecified;
        
        private System.Nullable<long> timestamp_versionField;
        
        private bool timestamp_versionFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> site_code {
            get {
                return this.site_codeField;
            }
            set {
                this.site_codeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool site_codeSpecified {
            get {
                return this.site_codeFieldSpecified;
            }
            set {
                this.site_codeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> timestamp_version {
            get {
                return this.timestamp_versionField;
            }
            set {
                this.timestamp_versionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timestamp_versionSpecified {
            get {
                return this.timestamp_versionFieldSpecified;
            }
            set {
                this.timestamp_versionFieldSpecified = value;
            }
        }
    }
}
