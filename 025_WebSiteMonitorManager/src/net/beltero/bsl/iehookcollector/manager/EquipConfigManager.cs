/*
 * Applies an equip_config received from elsewhere to the running process. It stores the object and
 * may end the current process or call a system restart according to three flags. It then copies
 * each optional value that is present into static UserEnvironment fields, copies the bandwidth URL
 * lists into user settings, and persists those settings. A single shared instance lives in the
 * static configManager field. Values that are absent (null, or empty for strings) leave the
 * previous setting untouched, so a partial config only changes what it carries.
 */
using net.beltero.bsl.utils;
using Properties = WebSiteMonitorManager.Properties;
using System;
using System.Collections.Generic;

namespace net.beltero.bsl.iehookcollector.manager
{
    public class EquipConfigManager
    {
        /// <summary>
        /// Holds the last non-null config passed to SetNewEquipConfig; it starts as a newly created
        /// equip_config.
        /// </summary>
        public net.beltero.bsl.collector.webclient.Argos.equip_config config;
        public EquipConfigManager()
        {
            this.config = new collector.webclient.Argos.equip_config();
        }
        public static EquipConfigManager configManager = new EquipConfigManager();

        #region 환경 설정 api
        public void SetNewEquipConfig(collector.webclient.Argos.equip_config config)
        {
            // A null argument is ignored entirely, leaving both the stored config and every
            // environment value unchanged.
            if(config == null)
            {
                return;
            }
            this.config = config;

            #region 프로세스 재시작/종료/시스템 재시작 쪽
            // These flags are nullable; null and false both mean no action, and only true acts.
            if (config.b_force_kill_probe != null)
            {
                if (config.b_force_kill_probe == true)
                {
                    Logger.Warning("System Will Kill Current Process");
                    System.Diagnostics.Process prcRPA = System.Diagnostics.Process.GetCurrentProcess();
                    // Killing the current process means the later steps, including the settings
                    // copy and Save, are not reached.
                    prcRPA.Kill();
                }
            }
            if(config.b_reboot_flag != null)
            {
                if (config.b_reboot_flag == true)
                {
                    Logger.Warning("System Will Restart Now");
                    ProcessManager.RestartSystem();
                }
            }
            if(config.b_restart_flag != null)
            {
                if (config.b_restart_flag == true)
                {
                    // Ends the process the same way as b_force_kill_probe, but without logging a
                    // warning first.
                    System.Diagnostics.Process prcRPA = System.Diagnostics.Process.GetCurrentProcess();
                    prcRPA.Kill();
                }

            }
            #endregion
            #region 나머지 설정값 쪽
            #region 캡쳐 화면 저장 경로
            // An empty string is treated like null, so neither the capture directory here nor
            // manager_server below can be cleared through this call.
            if (!String.IsNullOrEmpty(config.capture_base_dir))
            {
                UserEnvironment.CAPTURE_BASE_DIR = this.config.capture_base_dir;
            }
            #endregion
            #region BANDWIDTH 체크 주기
            if (this.config.every_min_bandwidth != null)
            {
                UserEnvironment.MINUTE_BANDWIDTH_CHECK = this.config.every_min_bandwidth.Value;
            }
            #endregion
            #region BANDWIDTH UP/DOWN 체크 주소
            // A non-null URL array replaces the stored list instead of appending to it, so an
            // empty array clears the list. The collection is created first when the settings store
            // has none yet.
            if (config.bandwidth_download_url != null)
            {
                if (Properties.Settings.Default.BANDWIDTH_DOWNLOAD_URLS != null)
                {
                    Properties.Settings.Default.BANDWIDTH_DOWNLOAD_URLS.Clear();
                }
                else
                {
                    Properties.Settings.Default.BANDWIDTH_DOWNLOAD_URLS = new System.Collections.Specialized.StringCollection();
                }
                Properties.Settings.Default.BANDWIDTH_DOWNLOAD_URLS.AddRange(this.config.bandwidth_download_url);
            }
            // Upload URLs follow the same replace-or-create rule as download URLs.
            if (config.bandwidth_upload_url != null)
            {
                if (Properties.Settings.Default.BANDWIDTH_UPLOAD_URLS != null)
                {
                    Properties.Settings.Default.BANDWIDTH_UPLOAD_URLS.Clear();
                }
                else
                {
                    Properties.Settings.Default.BANDWIDTH_UPLOAD_URLS = new System.Collections.Specialized.StringCollection();
                }
                Properties.Settings.Default.BANDWIDTH_UPLOAD_URLS.AddRange(this.config.bandwidth_upload_url);
            }
            #endregion
            #region 전체 화면 저장 주기
            if (config.hour_save_full_image != null)
            {
                UserEnvironment.HOUR_SAVE_FULL_IMG = (int)config.hour_save_full_image;
            }
            #endregion
            #region 캡쳐 여부 및 Probe 쓰레드의 Foreground/Background 설정
            if (config.is_capture_probe != null)
            {
                UserEnvironment.IS_CAPTURE_PROBE = config.is_capture_probe.Value;
            }
            if (config.is_foregroud_probe != null)
            {
                UserEnvironment.IS_FOREGROUND_PROBE =config.is_foregroud_probe.Value;
            }
            #endregion
            #region HTML 저장 설정
            if (config.is_save_html_probe != null)
            {
                UserEnvironment.IS_SAVE_HTML_PROBE = (bool)config.is_save_html_probe;
            }
            #endregion
            #region 로그 속도
            if (config.log_level != null)
            {
                UserEnvironment.LOG_LEVEL = this.config.log_level.Value;
            }
            #endregion
            #region RPA 서버 정보

            if (!String.IsNullOrEmpty(config.manager_server))
            {
                UserEnvironment.CENTER_SERVER_INFO = this.config.manager_server;
            }
            
            #endregion
            #region 캡쳐화면 최대 세로
            if(config.max_capture_height != null)
            {
                UserEnvironment.MAX_CAPTURE_HEIGHT = (int) config.max_capture_height;
            }
            #endregion
            #region 캡쳐화면 최대 가로
            if (config.max_capture_width != null)
            {
                UserEnvironment.MAX_CAPTURE_WIDTH = (int)config.max_capture_width;
            }
            #endregion
            #region 동시 실행 시험 수
            if (config.n_running_probe != null)
            {
                UserEnvironment.N_RUNNING_PROBE = this.config.n_running_probe.Value;
            }
            #endregion
            #region 삭제 주기
            if (config.period_day_delete_capture != null)
            {
                UserEnvironment.PERIOD_DAY_DELETE_CAPTURE = this.config.period_day_delete_capture.Value;
            }
            #endregion
            #region Probe 쓰래드 체크 주기
            if (config.period_ms_process_check != null)
            {
                UserEnvironment.PERIOD_MS_PROCESS_CHECK = this.config.period_ms_process_check.Value;
            }
            #endregion
            #region 캡쳐화면 저장 장소
            // Only the exact, case-sensitive strings "Server" and "Local" change
            // IS_UPLOAD_CAPTURE; null or any other value keeps the current setting.
            if(config.screenshot_type == "Server")
            {
                UserEnvironment.IS_UPLOAD_CAPTURE = true;
            }
            else if (config.screenshot_type == "Local")
            {
                UserEnvironment.IS_UPLOAD_CAPTURE = false;
            }
            #endregion

            // Save persists the user-scoped settings, here the two bandwidth URL lists, and it
            // runs even when neither list was touched.
            Properties.Settings.Default.Save();
            #endregion
        }
        #endregion
    }
}
