using Newtonsoft.Json;
using net.beltero.bsl.utils;
using System;
using System.IO;
using System.Text;

namespace net.beltero.bsl.collector.webclient.Argos
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://web.webservice.qms.beltero.net/xsd")]
    public class CollectSiteWithTransactionV2
    {
        public DateTime CreatedTime = System.DateTime.Now;
        public int retry_count = 0;
        public bool is_fake_host = false;
        public int max_retry_count = 2;
        public string CenterServerInfo = "";
        public DateTime? ExpiredTime = null;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CollectedResult result = null;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public WebCollectedResult serviceResult = null;
        public string ImagerDir;
        public string openApiInfoPath;

        private site_additional_api_host[] additional_api_hostsField;
        private int cache_enabledField;
        private bool cache_enabledFieldSpecified;
        private string collectSiteKeyField;
        private string collect_statusField;
        private string command_statusField;
        private int count_continuous_alarmField;
        private bool count_continuous_alarmFieldSpecified;
        private string equip_codeField;
        private string fake_hostField;
        private string fake_ipaddrField;
        private int has_wb_perf_dataField;
        private bool has_wb_perf_dataFieldSpecified;
        private System.Nullable<System.DateTime> input_timeField;
        private bool input_timeFieldSpecified;
        private System.Nullable<bool> is_error_set_max_timeField;
        private bool is_error_set_max_timeFieldSpecified;
        private int is_filter_errorField;
        private bool is_filter_errorFieldSpecified;
        private site_transaction_info[] jobsField;
        private string[] killingProcessesField;
        private string measure_typeField;
        private int real_time_outField;
        private bool real_time_outFieldSpecified;
        private site_scenario_schedule_for_board[] scheduleField;
        private bool send_sms_one_probe_alarmField;
        private bool send_sms_one_probe_alarmFieldSpecified;
        private site_info siteField;
        private CollectSiteDetailInfoV2 siteInfoField;
        private int time_out_rateField;
        private bool time_out_rateFieldSpecified;
        private SiteScenarioVariableValue[] variableValuesField;
        private string licenseMessageField;
        private string service_codeField;

        private string GetFileText(bool comment)
        {
            var text = new StringBuilder();
            if (comment)
            {
                text.Append("#SiteInfo#######################\r\n");
            }
            text.AppendFormat("{0}{1}\r\n", comment ? "#Code\r\n" : "", site.site_code);
            text.AppendFormat("{0}{1}\r\n", comment ? "#URL\r\n" : "", site.site_url);
            text.AppendFormat("{0}{1}\r\n", comment ? "#Periodic\r\n" : "", site.collect_period);
            text.AppendFormat("{0}{1}\r\n", comment ? "#Threshold Time\r\n" : "", site.time_out);
            text.AppendFormat("{0}{1}\r\n", comment ? "#Base Resource Count\r\n" : "", site.min_avg_total_resource);
            text.AppendFormat("{0}{1}\r\n", comment ? "#Anchor\r\n" : "", site.anchor_enabled);
            text.AppendFormat("{0}{1}\r\n", comment ? "#Result Check Type\r\n" : "", site.site_return_type);
            text.AppendFormat("{0}{1}\r\n", comment ? "#Result Check Message\r\n" : "", site.site_return_value);
            text.AppendFormat("{0}{1}\r\n", comment ? "#Waiting For Script Resource Time\r\n" : "", site.script_wait_time);
            text.AppendFormat("{0}{1}\r\n", comment ? "#Http Response Header Detail\r\n" : "", site.has_http_response);
            text.AppendFormat("{0}{1}\r\n", comment ? "#Filter Check Type\r\n" : "", site.filter_result_type);
            text.AppendFormat("{0}{1}\r\n", comment ? "#Filter Check Message\r\n" : "", site.filter_result_value);
            text.AppendFormat("{0}{1}\r\n", comment ? "#Percentage Of Minimum Resource Count \r\n" : "", site.min_content_ratio);
            text.AppendFormat("{0}{1}\r\n", comment ? "#Percentage Of Maximum Resource Count\r\n" : "", site.max_content_ratio);
            text.AppendFormat("{0}{1}\r\n", comment ? "#Bit Option Flag\r\n" : "", site.option_flag);
            text.AppendFormat("{0}{1}\r\n", comment ? "#Post Data\r\n" : "", site.post_data);
            text.AppendFormat("{0}{1}\r\n", comment ? "#Post Data Type\r\n" : "", site.post_data_type);
            text.AppendFormat("{0}{1}\r\n", comment ? "#Cookie Header Data\r\n" : "", site.cookie_data);
            if (comment)
            {
                text.Append("#Other Options#####################\r\n");
            }
            text.AppendFormat("{0}{1}\r\n", comment ? "#ProbeCode\r\n" : "", equip_code);
            text.AppendFormat("{0}{1}\r\n", comment ? "#Cache Type\r\n" : "", cache_enabled);
            text.AppendFormat("{0}{1}\r\n", comment ? "#Is Filter Result\r\n" : "", is_filter_error);
            text.AppendFormat("{0}{1}\r\n", comment ? "#Percentage Timeout(130)\r\n" : "", time_out_rate);
            text.AppendFormat("{0}{1}\r\n", comment ? "#Change Process Time  To MaxProcessTime On Error\r\n" : "",
                is_error_set_max_time);
            if ((null != jobs) && (0 < jobs.Length) && (jobs[0] != null))
            {
                if (comment)
                {
                    text.Append("#Transaction Info#####################\r\n");
                }
                for (int i = 0; i < jobs.Length; i++)
                {
                    var job = jobs[i];
                    text.AppendFormat("{0}{1}\r\n", comment ? "#Job Index\r\n" : "", job.job_idx);
                    text.AppendFormat("{0}{1}\r\n", comment ? "#Page Index\r\n" : "", job.page_idx);
                    text.AppendFormat("{0}{1}\r\n", comment ? "#Command\r\n" : "", job.cmd);
                    text.AppendFormat("{0}{1}\r\n", comment ? "#Frame Name\r\n" : "", job.frame_name);
                    text.AppendFormat("{0}{1}\r\n", comment ? "#Form Name\r\n" : "", job.form_name);
                    text.AppendFormat("{0}{1}\r\n", comment ? "#Tag Name\r\n" : "", job.tag);
                    text.AppendFormat("{0}{1}\r\n", comment ? "#Attribute Name\r\n" : "", job.attr);
                    text.AppendFormat("{0}{1}\r\n", comment ? "#Value\r\n" : "", job.value);
                    text.AppendFormat("{0}{1}\r\n", comment ? "#Check Success\r\n" : "", job.check_result);
                    text.AppendFormat("{0}{1}\r\n", comment ? "#Result Check Type\r\n" : "", job.return_type);
                    text.AppendFormat("{0}{1}\r\n", comment ? "#Result Check Message\r\n" : "", job.return_value);
                    text.AppendFormat("{0}{1}\r\n", comment ? "#Max Delay Time\r\n" : "", job.max_delay_time);
                    text.AppendFormat("{0}{1}\r\n", comment ? "#Next Page Start Url\r\n" : "", job.next_page_start_url);
                }
            }

            return text.ToString();
        }

        public string toJsonSerialized()
        {
            return JsonConvert.SerializeObject(this);
        }

        public static CollectSiteWithTransactionV2 toJsonObject(string jsonStr, Encoding encoding)
        {
            return (CollectSiteWithTransactionV2)JsonConvert.DeserializeObject(jsonStr, typeof(CollectSiteWithTransactionV2));
        }

        public void WriteFile(bool comment)
        {
            #region File 명칭 생성 Sequnce.
            string dir = null;
            if (null != this.input_time)
            {
                dir = ArgosUtil.GetCollectTimeResultDir(this.input_time.Value);
            }
            var lowPath = ArgosUtil.GetResultFileName(dir, this.site.site_code, null, "site.lck");
            var path = ArgosUtil.GetResultFileName(dir, this.site.site_code, null, "site");
            #endregion

            #region 파일 생성.
            if (File.Exists(lowPath))
            {
                Logger.Warning("lck File Exist : {0}", lowPath);
            }
            else
            {
                FileStream fTempLock = null;
                try
                {
                    fTempLock = File.Create(lowPath);

                    using (var sw = File.CreateText(path))
                    {
                        sw.Write(this.GetFileText(comment));
                        sw.Flush();
                        sw.Close();
                    }
                }
                finally
                {
                    if (null != fTempLock)
                    {
                        fTempLock.Close();
                        File.Delete(lowPath);
                    }
                }
            }
            #endregion
        }

        [System.Xml.Serialization.XmlElementAttribute("additional_api_hosts", IsNullable = true)]
        public site_additional_api_host[] additional_api_hosts
        {
            get
            {
                return this.additional_api_hostsField;
            }
            set
            {
                this.additional_api_hostsField = value;
            }
        }

        public int cache_enabled
        {
            get
            {
                return this.cache_enabledField;
            }
            set
            {
                this.cache_enabledField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cache_enabledSpecified
        {
            get
            {
                return this.cache_enabledFieldSpecified;
            }
            set
            {
                this.cache_enabledFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string collectSiteKey
        {
            get
            {
                return this.collectSiteKeyField;
            }
            set
            {
                this.collectSiteKeyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string collect_status
        {
            get
            {
                return this.collect_statusField;
            }
            set
            {
                this.collect_statusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string command_status
        {
            get
            {
                return this.command_statusField;
            }
            set
            {
                this.command_statusField = value;
            }
        }

        public int count_continuous_alarm
        {
            get
            {
                return this.count_continuous_alarmField;
            }
            set
            {
                this.count_continuous_alarmField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool count_continuous_alarmSpecified
        {
            get
            {
                return this.count_continuous_alarmFieldSpecified;
            }
            set
            {
                this.count_continuous_alarmFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string equip_code
        {
            get
            {
                return this.equip_codeField;
            }
            set
            {
                this.equip_codeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string fake_host
        {
            get
            {
                return this.fake_hostField;
            }
            set
            {
                this.fake_hostField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string fake_ipaddr
        {
            get
            {
                return this.fake_ipaddrField;
            }
            set
            {
                this.fake_ipaddrField = value;
            }
        }

        public int has_wb_perf_data
        {
            get
            {
                return this.has_wb_perf_dataField;
            }
            set
            {
                this.has_wb_perf_dataField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool has_wb_perf_dataSpecified
        {
            get
            {
                return this.has_wb_perf_dataFieldSpecified;
            }
            set
            {
                this.has_wb_perf_dataFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<System.DateTime> input_time
        {
            get
            {
                return this.input_timeField;
            }
            set
            {
                this.input_timeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool input_timeSpecified
        {
            get
            {
                return this.input_timeFieldSpecified;
            }
            set
            {
                this.input_timeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<bool> is_error_set_max_time
        {
            get
            {
                return this.is_error_set_max_timeField;
            }
            set
            {
                this.is_error_set_max_timeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool is_error_set_max_timeSpecified
        {
            get
            {
                return this.is_error_set_max_timeFieldSpecified;
            }
            set
            {
                this.is_error_set_max_timeFieldSpecified = value;
            }
        }

        public int is_filter_error
        {
            get
            {
                return this.is_filter_errorField;
            }
            set
            {
                this.is_filter_errorField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool is_filter_errorSpecified
        {
            get
            {
                return this.is_filter_errorFieldSpecified;
            }
            set
            {
                this.is_filter_errorFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("jobs", IsNullable = true)]
        public site_transaction_info[] jobs
        {
            get
            {
                return this.jobsField;
            }
            set
            {
                this.jobsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("killingProcesses", IsNullable = true)]
        public string[] killingProcesses
        {
            get
            {
                return this.killingProcessesField;
            }
            set
            {
                this.killingProcessesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string measure_type
        {
            get
            {
                return this.measure_typeField;
            }
            set
            {
                this.measure_typeField = value;
            }
        }

        public int real_time_out
        {
            get
            {
                return this.real_time_outField;
            }
            set
            {
                this.real_time_outField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool real_time_outSpecified
        {
            get
            {
                return this.real_time_outFieldSpecified;
            }
            set
            {
                this.real_time_outFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("schedule", IsNullable = true)]
        public site_scenario_schedule_for_board[] schedule
        {
            get
            {
                return this.scheduleField;
            }
            set
            {
                this.scheduleField = value;
            }
        }

        public bool send_sms_one_probe_alarm
        {
            get
            {
                return this.send_sms_one_probe_alarmField;
            }
            set
            {
                this.send_sms_one_probe_alarmField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool send_sms_one_probe_alarmSpecified
        {
            get
            {
                return this.send_sms_one_probe_alarmFieldSpecified;
            }
            set
            {
                this.send_sms_one_probe_alarmFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public site_info site
        {
            get
            {
                return this.siteField;
            }
            set
            {
                this.siteField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public CollectSiteDetailInfoV2 siteInfo
        {
            get
            {
                return this.siteInfoField;
            }
            set
            {
                this.siteInfoField = value;
            }
        }

        public int time_out_rate
        {
            get
            {
                return this.time_out_rateField;
            }
            set
            {
                this.time_out_rateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool time_out_rateSpecified
        {
            get
            {
                return this.time_out_rateFieldSpecified;
            }
            set
            {
                this.time_out_rateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("variableValues", IsNullable = true)]
        public SiteScenarioVariableValue[] variableValues
        {
            get
            {
                return this.variableValuesField;
            }
            set
            {
                this.variableValuesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string licenseMessage
        {
            get
            {
                return this.licenseMessageField;
            }
            set
            {
                this.licenseMessageField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string service_code
        {
            get
            {
                return this.service_codeField;
            }
            set
            {
                this.service_codeField = value;
            }
        }
    }
}
