namespace net.beltero.bsl.collector.webclient.Argos
{
    using System;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://table.db.webservice.qms.beltero.net/xsd")]
    public class equip_config
    {
        private bool? b_force_kill_probeField;
        
        private bool b_force_kill_probeFieldSpecified;
        
        private bool? b_reboot_flagField;
        
        private bool b_reboot_flagFieldSpecified;
        
        private bool? b_restart_flagField;
        
        private bool b_restart_flagFieldSpecified;
        
        private string[] bandwidth_download_urlField;
        
        private string[] bandwidth_upload_urlField;
        
        private string cache_enabledField;
        
        private string capture_base_dirField;
        
        private int? equip_codeField;
        
        private bool equip_codeFieldSpecified;
        
        private int? every_min_bandwidthField;
        
        private bool every_min_bandwidthFieldSpecified;
        
        private int? fake_minute_timeField;
        
        private bool fake_minute_timeFieldSpecified;
        
        private int? hour_save_full_imageField;
        
        private bool hour_save_full_imageFieldSpecified;
        
        private bool? is_capture_probeField;
        
        private bool is_capture_probeFieldSpecified;
        
        private bool? is_debug_probeField;
        
        private bool is_debug_probeFieldSpecified;
        
        private bool? is_foregroud_probeField;
        
        private bool is_foregroud_probeFieldSpecified;
        
        private bool? is_save_html_probeField;
        
        private bool is_save_html_probeFieldSpecified;
        
        private string[] licensesField;
        
        private int? log_levelField;
        
        private bool log_levelFieldSpecified;
        
        private string manager_serverField;
        
        private int? max_capture_heightField;
        
        private bool max_capture_heightFieldSpecified;
        
        private int? max_capture_widthField;
        
        private bool max_capture_widthFieldSpecified;
        
        private int? n_running_probeField;
        
        private bool n_running_probeFieldSpecified;
        
        private int? period_day_delete_captureField;
        
        private bool period_day_delete_captureFieldSpecified;
        
        private int? period_ms_process_checkField;
        
        private bool period_ms_process_checkFieldSpecified;
        
        private int? restart_probe_max_countField;
        
        private bool restart_probe_max_countFieldSpecified;
        
        private string screenshot_typeField;

        /// <remarks/>
        [XmlElement(IsNullable=true)]
        public bool? b_force_kill_probe
        {
            get => this.b_force_kill_probeField;
            set => this.b_force_kill_probeField = value;
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool b_force_kill_probeSpecified
        {
            get => this.b_force_kill_probeFieldSpecified;
            set => this.b_force_kill_probeFieldSpecified = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? b_reboot_flag {
            get {
                return this.b_reboot_flagField;
            }
            set {
                this.b_reboot_flagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_reboot_flagSpecified {
            get {
                return this.b_reboot_flagFieldSpecified;
            }
            set {
                this.b_reboot_flagFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? b_restart_flag {
            get {
                return this.b_restart_flagField;
            }
            set {
                this.b_restart_flagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool b_restart_flagSpecified {
            get {
                return this.b_restart_flagFieldSpecified;
            }
            set {
                this.b_restart_flagFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bandwidth_download_url", IsNullable=true)]
        public string[] bandwidth_download_url {
            get {
                return this.bandwidth_download_urlField;
            }
            set {
                this.bandwidth_download_urlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bandwidth_upload_url", IsNullable=true)]
        public string[] bandwidth_upload_url {
            get {
                return this.bandwidth_upload_urlField;
            }
            set {
                this.bandwidth_upload_urlField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cache_enabled
        {
            get => cache_enabledField;
            set => cache_enabledField = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string capture_base_dir {
            get {
                return this.capture_base_dirField;
            }
            set {
                this.capture_base_dirField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? equip_code {
            get {
                return this.equip_codeField;
            }
            set {
                this.equip_codeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool equip_codeSpecified {
            get {
                return this.equip_codeFieldSpecified;
            }
            set {
                this.equip_codeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? every_min_bandwidth {
            get {
                return this.every_min_bandwidthField;
            }
            set {
                this.every_min_bandwidthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool every_min_bandwidthSpecified {
            get {
                return this.every_min_bandwidthFieldSpecified;
            }
            set {
                this.every_min_bandwidthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? fake_minute_time {
            get {
                return this.fake_minute_timeField;
            }
            set {
                this.fake_minute_timeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fake_minute_timeSpecified {
            get {
                return this.fake_minute_timeFieldSpecified;
            }
            set {
                this.fake_minute_timeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? hour_save_full_image {
            get {
                return this.hour_save_full_imageField;
            }
            set {
                this.hour_save_full_imageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hour_save_full_imageSpecified {
            get {
                return this.hour_save_full_imageFieldSpecified;
            }
            set {
                this.hour_save_full_imageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? is_capture_probe {
            get {
                return this.is_capture_probeField;
            }
            set {
                this.is_capture_probeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool is_capture_probeSpecified {
            get {
                return this.is_capture_probeFieldSpecified;
            }
            set {
                this.is_capture_probeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? is_debug_probe {
            get {
                return this.is_debug_probeField;
            }
            set {
                this.is_debug_probeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool is_debug_probeSpecified {
            get {
                return this.is_debug_probeFieldSpecified;
            }
            set {
                this.is_debug_probeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? is_foregroud_probe {
            get {
                return this.is_foregroud_probeField;
            }
            set {
                this.is_foregroud_probeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool is_foregroud_probeSpecified {
            get {
                return this.is_foregroud_probeFieldSpecified;
            }
            set {
                this.is_foregroud_probeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? is_save_html_probe {
            get {
                return this.is_save_html_probeField;
            }
            set {
                this.is_save_html_probeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool is_save_html_probeSpecified {
            get {
                return this.is_save_html_probeFieldSpecified;
            }
            set {
                this.is_save_html_probeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("licenses", IsNullable=true)]
        public string[] licenses
        {
            get => this.licensesField;
            set => this.licensesField = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? log_level {
            get {
                return this.log_levelField;
            }
            set {
                this.log_levelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool log_levelSpecified {
            get {
                return this.log_levelFieldSpecified;
            }
            set {
                this.log_levelFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string manager_server {
            get {
                return this.manager_serverField;
            }
            set {
                this.manager_serverField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? max_capture_height {
            get {
                return this.max_capture_heightField;
            }
            set {
                this.max_capture_heightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool max_capture_heightSpecified {
            get {
                return this.max_capture_heightFieldSpecified;
            }
            set {
                this.max_capture_heightFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? max_capture_width {
            get {
                return this.max_capture_widthField;
            }
            set {
                this.max_capture_widthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool max_capture_widthSpecified {
            get {
                return this.max_capture_widthFieldSpecified;
            }
            set {
                this.max_capture_widthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? n_running_probe {
            get {
                return this.n_running_probeField;
            }
            set {
                this.n_running_probeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool n_running_probeSpecified {
            get {
                return this.n_running_probeFieldSpecified;
            }
            set {
                this.n_running_probeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? period_day_delete_capture {
            get {
                return this.period_day_delete_captureField;
            }
            set {
                this.period_day_delete_captureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool period_day_delete_captureSpecified {
            get {
                return this.period_day_delete_captureFieldSpecified;
            }
            set {
                this.period_day_delete_captureFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? period_ms_process_check {
            get {
                return this.period_ms_process_checkField;
            }
            set {
                this.period_ms_process_checkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool period_ms_process_checkSpecified {
            get {
                return this.period_ms_process_checkFieldSpecified;
            }
            set {
                this.period_ms_process_checkFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? restart_probe_max_count {
            get {
                return this.restart_probe_max_countField;
            }
            set {
                this.restart_probe_max_countField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool restart_probe_max_countSpecified {
            get {
                return this.restart_probe_max_countFieldSpecified;
            }
            set {
                this.restart_probe_max_countFieldSpecified = value;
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

        public override string ToString()
        {
            string msg = "";

            msg += "\r\nequip_code : " + this.equip_code;
            msg += "\r\nbandwidth_upload_url : " + this.bandwidth_upload_url;
            msg += "\r\nbandwidth_download_url : " + this.bandwidth_download_url;
            msg += "\r\nb_force_kill_probe : " + this.b_force_kill_probe;
            msg += "\r\nb_reboot_flag : " + this.b_reboot_flag;
            msg += "\r\nb_restart_flag : " + this.b_restart_flag;
            msg += "\r\ncapture_base_dir : " + this.capture_base_dir;
            msg += "\r\nevery_min_bandwidth : " + this.every_min_bandwidth;
            msg += "\r\nfake_minute_time : " + this.fake_minute_time;
            msg += "\r\nhour_save_full_image : " + this.hour_save_full_image;
            msg += "\r\nis_capture_probe : " + this.is_capture_probe;
            msg += "\r\nis_debug_probe : " + this.is_debug_probe;
            msg += "\r\nis_foregroud_probe : " + this.is_foregroud_probe;
            msg += "\r\nis_save_html_probe : " + this.is_save_html_probe;
            msg += "\r\nlog_level : " + this.log_level;
            msg += "\r\nmanager_server : " + this.manager_server;
            msg += "\r\nmax_capture_height : " + this.max_capture_height;
            msg += "\r\nmax_capture_width : " + this.max_capture_width;
            msg += "\r\nn_running_probe : " + this.n_running_probe;
            msg += "\r\nperiod_day_delete_capture : " + this.period_day_delete_capture;
            msg += "\r\nperiod_ms_process_check : " + this.period_ms_process_check;
            msg += "\r\nscreenshot_type : " + this.screenshot_type;
            msg += "\r\ncache_enabled : " + this.cache_enabled;

            return msg;
        }
    }
}
