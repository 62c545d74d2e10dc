namespace net.beltero.bsl.collector.webclient.Argos
{
    using System;
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://table.db.webservice.qms.beltero.net/xsd")]
    public class video_call_result : result_base_key {
        
        private System.Nullable<double> delay_avgField;
        
        private bool delay_avgFieldSpecified;
        
        private System.Nullable<int> delay_maxField;
        
        private bool delay_maxFieldSpecified;
        
        private System.Nullable<int> delay_minField;
        
        private bool delay_minFieldSpecified;
        
        private System.Nullable<double> delay_stdField;
        
        private bool delay_stdFieldSpecified;
        
        private string delaysField;
        
        private string fdtsField;
        
        private string file_nameField;
        
        private System.Nullable<double> file_record_delayField;
        
        private bool file_record_delayFieldSpecified;
        
        private System.Nullable<int> freezing_alphaField;
        
        private bool freezing_alphaFieldSpecified;
        
        private System.Nullable<double> freezing_avgField;
        
        private bool freezing_avgFieldSpecified;
        
        private System.Nullable<int> freezing_countField;
        
        private bool freezing_countFieldSpecified;
        
        private System.Nullable<int> freezing_maxField;
        
        private bool freezing_maxFieldSpecified;
        
        private System.Nullable<int> freezing_total_timeField;
        
        private bool freezing_total_timeFieldSpecified;
        
        private string freezingsField;
        
        private System.Nullable<int> initial_delayField;
        
        private bool initial_delayFieldSpecified;
        
        private string macField;
        
        private System.Nullable<double> receiver_fpsField;
        
        private bool receiver_fpsFieldSpecified;
        
        private System.Nullable<int> reconized_frame_countField;
        
        private bool reconized_frame_countFieldSpecified;
        
        private System.Nullable<int> reconized_video_timeField;
        
        private bool reconized_video_timeFieldSpecified;
        
        private System.Nullable<int> record_frame_countField;
        
        private bool record_frame_countFieldSpecified;
        
        private System.Nullable<int> record_video_timeField;
        
        private bool record_video_timeFieldSpecified;
        
        private System.Nullable<double> sender_fpsField;
        
        private bool sender_fpsFieldSpecified;
        
        private System.Nullable<double> skip_avgField;
        
        private bool skip_avgFieldSpecified;
        
        private System.Nullable<int> skip_countField;
        
        private bool skip_countFieldSpecified;
        
        private System.Nullable<int> skip_maxField;
        
        private bool skip_maxFieldSpecified;
        
        private System.Nullable<int> skip_sumField;
        
        private bool skip_sumFieldSpecified;
        
        private string skipsField;
        
        private System.Nullable<int> src_camera_heightField;
        
        private bool src_camera_heightFieldSpecified;
        
        private System.Nullable<int> src_camera_widthField;
        
        private bool src_camera_widthFieldSpecified;
        
        private System.Nullable<double> vfdt_avgField;
        
        private bool vfdt_avgFieldSpecified;
        
        private System.Nullable<int> vfdt_maxField;
        
        private bool vfdt_maxFieldSpecified;
        
        private System.Nullable<int> vfdt_minField;
        
        private bool vfdt_minFieldSpecified;
        
        private System.Nullable<double> vfdt_stdField;
        
        private bool vfdt_stdFieldSpecified;
        
        private string vfdtsField;
        
        private System.Nullable<int> video_heightField;
        
        private bool video_heightFieldSpecified;
        
        private System.Nullable<int> video_widthField;
        
        private bool video_widthFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> delay_avg {
            get {
                return this.delay_avgField;
            }
            set {
                this.delay_avgField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool delay_avgSpecified {
            get {
                return this.delay_avgFieldSpecified;
            }
            set {
                this.delay_avgFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> delay_max {
            get {
                return this.delay_maxField;
            }
            set {
                this.delay_maxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool delay_maxSpecified {
            get {
                return this.delay_maxFieldSpecified;
            }
            set {
                this.delay_maxFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> delay_min {
            get {
                return this.delay_minField;
            }
            set {
                this.delay_minField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool delay_minSpecified {
            get {
                return this.delay_minFieldSpecified;
            }
            set {
                this.delay_minFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> delay_std {
            get {
                return this.delay_stdField;
            }
            set {
                this.delay_stdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool delay_stdSpecified {
            get {
                return this.delay_stdFieldSpecified;
            }
            set {
                this.delay_stdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string delays {
            get {
                return this.delaysField;
            }
            set {
                this.delaysField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fdts {
            get {
                return this.fdtsField;
            }
            set {
                this.fdtsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string file_name {
            get {
                return this.file_nameField;
            }
            set {
                this.file_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> file_record_delay {
            get {
                return this.file_record_delayField;
            }
            set {
                this.file_record_delayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool file_record_delaySpecified {
            get {
                return this.file_record_delayFieldSpecified;
            }
            set {
                this.file_record_delayFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> freezing_alpha {
            get {
                return this.freezing_alphaField;
            }
            set {
                this.freezing_alphaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool freezing_alphaSpecified {
            get {
                return this.freezing_alphaFieldSpecified;
            }
            set {
                this.freezing_alphaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> freezing_avg {
            get {
                return this.freezing_avgField;
            }
            set {
                this.freezing_avgField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool freezing_avgSpecified {
            get {
                return this.freezing_avgFieldSpecified;
            }
            set {
                this.freezing_avgFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> freezing_count {
            get {
                return this.freezing_countField;
            }
            set {
                this.freezing_countField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool freezing_countSpecified {
            get {
                return this.freezing_countFieldSpecified;
            }
            set {
                this.freezing_countFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> freezing_max {
            get {
                return this.freezing_maxField;
            }
            set {
                this.freezing_maxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool freezing_maxSpecified {
            get {
                return this.freezing_maxFieldSpecified;
            }
            set {
                this.freezing_maxFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> freezing_total_time {
            get {
                return this.freezing_total_timeField;
            }
            set {
                this.freezing_total_timeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool freezing_total_timeSpecified {
            get {
                return this.freezing_total_timeFieldSpecified;
            }
            set {
                this.freezing_total_timeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string freezings {
            get {
                return this.freezingsField;
            }
            set {
                this.freezingsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> initial_delay {
            get {
                return this.initial_delayField;
            }
            set {
                this.initial_delayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool initial_delaySpecified {
            get {
                return this.initial_delayFieldSpecified;
            }
            set {
                this.initial_delayFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string mac {
            get {
                return this.macField;
            }
            set {
                this.macField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> receiver_fps {
            get {
                return this.receiver_fpsField;
            }
            set {
                this.receiver_fpsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool receiver_fpsSpecified {
            get {
                return this.receiver_fpsFieldSpecified;
            }
            set {
                this.receiver_fpsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> reconized_frame_count {
            get {
                return this.reconized_frame_countField;
            }
            set {
                this.reconized_frame_countField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reconized_frame_countSpecified {
            get {
                return this.reconized_frame_countFieldSpecified;
            }
            set {
                this.reconized_frame_countFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> reconized_video_time {
            get {
                return this.reconized_video_timeField;
            }
            set {
                this.reconized_video_timeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reconized_video_timeSpecified {
            get {
                return this.reconized_video_timeFieldSpecified;
            }
            set {
                this.reconized_video_timeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> record_frame_count {
            get {
                return this.record_frame_countField;
            }
            set {
                this.record_frame_countField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool record_frame_countSpecified {
            get {
                return this.record_frame_countFieldSpecified;
            }
            set {
                this.record_frame_countFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> record_video_time {
            get {
                return this.record_video_timeField;
            }
            set {
                this.record_video_timeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool record_video_timeSpecified {
            get {
                return this.record_video_timeFieldSpecified;
            }
            set {
                this.record_video_timeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> sender_fps {
            get {
                return this.sender_fpsField;
            }
            set {
                this.sender_fpsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sender_fpsSpecified {
            get {
                return this.sender_fpsFieldSpecified;
            }
            set {
                this.sender_fpsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> skip_avg {
            get {
                return this.skip_avgField;
            }
            set {
                this.skip_avgField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool skip_avgSpecified {
            get {
                return this.skip_avgFieldSpecified;
            }
            set {
                this.skip_avgFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> skip_count {
            get {
                return this.skip_countField;
            }
            set {
                this.skip_countField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool skip_countSpecified {
            get {
                return this.skip_countFieldSpecified;
            }
            set {
                this.skip_countFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> skip_max {
            get {
                return this.skip_maxField;
            }
            set {
                this.skip_maxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool skip_maxSpecified {
            get {
                return this.skip_maxFieldSpecified;
            }
            set {
                this.skip_maxFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> skip_sum {
            get {
                return this.skip_sumField;
            }
            set {
                this.skip_sumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool skip_sumSpecified {
            get {
                return this.skip_sumFieldSpecified;
            }
            set {
                this.skip_sumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string skips {
            get {
                return this.skipsField;
            }
            set {
                this.skipsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> src_camera_height {
            get {
                return this.src_camera_heightField;
            }
            set {
                this.src_camera_heightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool src_camera_heightSpecified {
            get {
                return this.src_camera_heightFieldSpecified;
            }
            set {
                this.src_camera_heightFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> src_camera_width {
            get {
                return this.src_camera_widthField;
            }
            set {
                this.src_camera_widthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool src_camera_widthSpecified {
            get {
                return this.src_camera_widthFieldSpecified;
            }
            set {
                this.src_camera_widthFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> vfdt_avg {
            get {
                return this.vfdt_avgField;
            }
            set {
                this.vfdt_avgField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vfdt_avgSpecified {
            get {
                return this.vfdt_avgFieldSpecified;
            }
            set {
                this.vfdt_avgFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> vfdt_max {
            get {
                return this.vfdt_maxField;
            }
            set {
                this.vfdt_maxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vfdt_maxSpecified {
            get {
                return this.vfdt_maxFieldSpecified;
            }
            set {
                this.vfdt_maxFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> vfdt_min {
            get {
                return this.vfdt_minField;
            }
            set {
                this.vfdt_minField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vfdt_minSpecified {
            get {
                return this.vfdt_minFieldSpecified;
            }
            set {
                this.vfdt_minFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> vfdt_std {
            get {
                return this.vfdt_stdField;
            }
            set {
                this.vfdt_stdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vfdt_stdSpecified {
            get {
                return this.vfdt_stdFieldSpecified;
            }
            set {
                this.vfdt_stdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string vfdts {
            get {
                return this.vfdtsField;
            }
            set {
                this.vfdtsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> video_height {
            get {
                return this.video_heightField;
            }
            set {
                this.video_heightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool video_heightSpecified {
            get {
                return this.video_heightFieldSpecified;
            }
            set {
                this.video_heightFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> video_width {
            get {
                return this.video_widthField;
            }
            set {
                this.video_widthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool video_widthSpecified {
            get {
                return this.video_widthFieldSpecified;
            }
            set {
                this.video_widthFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://table.db.webservice.qms.beltero.net/xsd")]
    public class simple_company_config_info {
        
        private string alarm_process_typeField;
        
        private string company_codeField;
        
        private System.Nullable<int> count_continuous_alarmField;
        
        private bool count_continuous_alarmFieldSpecified;
        
        private System.Nullable<bool> cut_normal_resource_countField;
        
        private bool cut_normal_resource_countFieldSpecified;
        
        private System.Nullable<bool> cut_normal_using_siteinfo_resField;
        
        private bool cut_normal_using_siteinfo_resFieldSpecified;
        
        private System.Nullable<bool> disable_cache_alarmField;
        
        private bool disable_cache_alarmFieldSpecified;
        
        private System.Nullable<bool> disable_site_viewField;
        
        private bool disable_site_viewFieldSpecified;
        
        private System.Nullable<bool> disable_virtual_siteField;
        
        private bool disable_virtual_siteFieldSpecified;
        
        private System.Nullable<bool> filter_not_completed_resultField;
        
        private bool filter_not_completed_resultFieldSpecified;
        
        private System.Nullable<bool> is_error_set_max_timeField;
        
        private bool is_error_set_max_timeFieldSpecified;
        
        private string lang_typeField;
        
        private System.Nullable<int> no_send_sms_pair_failField;
        
        private bool no_send_sms_pair_failFieldSpecified;
        
        private System.Nullable<int> retry_all_time_realtime_alarmField;
        
        private bool retry_all_time_realtime_alarmFieldSpecified;
        
        private System.Nullable<bool> retry_mail_alarmField;
        
        private bool retry_mail_alarmFieldSpecified;
        
        private System.Nullable<bool> save_htmlField;
        
        private bool save_htmlFieldSpecified;
        
        private System.Nullable<int> send_sms_alarm_levelField;
        
        private bool send_sms_alarm_levelFieldSpecified;
        
        private System.Nullable<bool> send_sms_one_probe_alarmField;
        
        private bool send_sms_one_probe_alarmFieldSpecified;
        
        private string time_zone_idField;
        
        private System.Nullable<int> time_zone_offsetField;
        
        private bool time_zone_offsetFieldSpecified;
        
        private long createTimeField;

        private bool createTimeFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string alarm_process_type {
            get {
                return this.alarm_process_typeField;
            }
            set {
                this.alarm_process_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string company_code {
            get {
                return this.company_codeField;
            }
            set {
                this.company_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> count_continuous_alarm {
            get {
                return this.count_continuous_alarmField;
            }
            set {
                this.count_continuous_alarmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool count_continuous_alarmSpecified {
            get {
                return this.count_continuous_alarmFieldSpecified;
            }
            set {
                this.count_continuous_alarmFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> cut_normal_resource_count {
            get {
                return this.cut_normal_resource_countField;
            }
            set {
                this.cut_normal_resource_countField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cut_normal_resource_countSpecified {
            get {
                return this.cut_normal_resource_countFieldSpecified;
            }
            set {
                this.cut_normal_resource_countFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> cut_normal_using_siteinfo_res {
            get {
                return this.cut_normal_using_siteinfo_resField;
            }
            set {
                this.cut_normal_using_siteinfo_resField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cut_normal_using_siteinfo_resSpecified {
            get {
                return this.cut_normal_using_siteinfo_resFieldSpecified;
            }
            set {
                this.cut_normal_using_siteinfo_resFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> disable_cache_alarm {
            get {
                return this.disable_cache_alarmField;
            }
            set {
                this.disable_cache_alarmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disable_cache_alarmSpecified {
            get {
                return this.disable_cache_alarmFieldSpecified;
            }
            set {
                this.disable_cache_alarmFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> disable_site_view {
            get {
                return this.disable_site_viewField;
            }
            set {
                this.disable_site_viewField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disable_site_viewSpecified {
            get {
                return this.disable_site_viewFieldSpecified;
            }
            set {
                this.disable_site_viewFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> disable_virtual_site {
            get {
                return this.disable_virtual_siteField;
            }
            set {
                this.disable_virtual_siteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disable_virtual_siteSpecified {
            get {
                return this.disable_virtual_siteFieldSpecified;
            }
            set {
                this.disable_virtual_siteFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> filter_not_completed_result {
            get {
                return this.filter_not_completed_resultField;
            }
            set {
                this.filter_not_completed_resultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool filter_not_completed_resultSpecified {
            get {
                return this.filter_not_completed_resultFieldSpecified;
            }
            set {
                this.filter_not_completed_resultFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> is_error_set_max_time {
            get {
                return this.is_error_set_max_timeField;
            }
            set {
                this.is_error_set_max_timeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool is_error_set_max_timeSpecified {
            get {
                return this.is_error_set_max_timeFieldSpecified;
            }
            set {
                this.is_error_set_max_timeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string lang_type {
            get {
                return this.lang_typeField;
            }
            set {
                this.lang_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> no_send_sms_pair_fail {
            get {
                return this.no_send_sms_pair_failField;
            }
            set {
                this.no_send_sms_pair_failField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool no_send_sms_pair_failSpecified {
            get {
                return this.no_send_sms_pair_failFieldSpecified;
            }
            set {
                this.no_send_sms_pair_failFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> retry_all_time_realtime_alarm {
            get {
                return this.retry_all_time_realtime_alarmField;
            }
            set {
                this.retry_all_time_realtime_alarmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool retry_all_time_realtime_alarmSpecified {
            get {
                return this.retry_all_time_realtime_alarmFieldSpecified;
            }
            set {
                this.retry_all_time_realtime_alarmFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> retry_mail_alarm {
            get {
                return this.retry_mail_alarmField;
            }
            set {
                this.retry_mail_alarmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool retry_mail_alarmSpecified {
            get {
                return this.retry_mail_alarmFieldSpecified;
            }
            set {
                this.retry_mail_alarmFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> save_html {
            get {
                return this.save_htmlField;
            }
            set {
                this.save_htmlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool save_htmlSpecified {
            get {
                return this.save_htmlFieldSpecified;
            }
            set {
                this.save_htmlFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> send_sms_alarm_level {
            get {
                return this.send_sms_alarm_levelField;
            }
            set {
                this.send_sms_alarm_levelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool send_sms_alarm_levelSpecified {
            get {
                return this.send_sms_alarm_levelFieldSpecified;
            }
            set {
                this.send_sms_alarm_levelFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> send_sms_one_probe_alarm {
            get {
                return this.send_sms_one_probe_alarmField;
            }
            set {
                this.send_sms_one_probe_alarmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool send_sms_one_probe_alarmSpecified {
            get {
                return this.send_sms_one_probe_alarmFieldSpecified;
            }
            set {
                this.send_sms_one_probe_alarmFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string time_zone_id {
            get {
                return this.time_zone_idField;
            }
            set {
                this.time_zone_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> time_zone_offset {
            get {
                return this.time_zone_offsetField;
            }
            set {
                this.time_zone_offsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool time_zone_offsetSpecified {
            get {
                return this.time_zone_offsetFieldSpecified;
            }
            set {
                this.time_zone_offsetFieldSpecified = value;
            }
        }
        
        public long createTime {
            get {
                return this.createTimeField;
            }
            set {
                this.createTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool createTimeSpecified {
            get {
                return this.createTimeFieldSpecified;
            }
            set {
                this.createTimeFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tcpdump.m.argos.beltero.net/xsd")]
    public class UserTcpdumpTicket {
        
        private string dump_optionField;
        
        private string end_timeField;
        
        private string equip_codeField;
        
        private string request_idField;
        
        private string start_timeField;
        
        private string uploadUserTcpdumpYNField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dump_option {
            get {
                return this.dump_optionField;
            }
            set {
                this.dump_optionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string end_time {
            get {
                return this.end_timeField;
            }
            set {
                this.end_timeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string equip_code {
            get {
                return this.equip_codeField;
            }
            set {
                this.equip_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string request_id {
            get {
                return this.request_idField;
            }
            set {
                this.request_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string start_time {
            get {
                return this.start_timeField;
            }
            set {
                this.start_timeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string uploadUserTcpdumpYN {
            get {
                return this.uploadUserTcpdumpYNField;
            }
            set {
                this.uploadUserTcpdumpYNField = value;
            }
        }
    }
}
