using System;
using System.ServiceProcess;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace net.beltero.bsl.utils
{
    /// <summary>
    /// Manages Windows services through the sc tool and ServiceController; most failures are
    /// logged, not thrown.
    /// </summary>
    public class ServiceManager
    {
        public void StopService(string serviceName)
        {
            // Quotes are removed from the name so it cannot break out of the quoted sc argument.
            string argument = string.Format("stop \"{0}\"", StripQuotes(serviceName));
            RunSC(serviceName, argument, "Stop");
        }

        private static string StripQuotes(string value)
        {
            // A null name passes through unchanged.
            return value == null ? value : value.Replace("\"", "");
        }

        #region Install Service
        /// <summary>
        /// SC 명령 수행
        /// </summary>
        /// <param name="serviceName"> 서비스이름 </param>
        /// <param name="argument"> sc 명령코드 </param>
        /// <param name="controlType"> 사용제어 </param>
        /// <returns> 반환결과 string type </returns>
        private string RunSC(string serviceName, string argument, string controlType)
        {
            string resultString = "";
            ProcessStartInfo psInfo = new ProcessStartInfo("sc", argument);
            ProcessManager.NoUIConsole(psInfo);

            try
            {
                using (var process = Process.Start(psInfo))
                {
                    // Standard error is read on a task while standard output is read, so neither pipe
                    // fills and blocks sc; the process is only awaited after both streams end.
                    var errTask = process.StandardError.ReadToEndAsync();
                    resultString = process.StandardOutput.ReadToEnd();
                    string errorString = errTask.Result;

                    process.WaitForExit();

                    if (!string.IsNullOrWhiteSpace(errorString))
                    {
                        Logger.Info("RunSC : Error : {0}", errorString);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures to start sc are logged and an empty string is returned.
                Logger.Info("RunSC Exception!! : {0} // {1} // {2} ", serviceName, argument, ex.ToString());
            }

            return resultString;
        }

        /// <summary>
        /// Service 지우기
        /// </summary>
        /// <param name="serviceName"> Service 이름 </param>
        public void DeleteService(string serviceName)
        {
            if (ExistService(serviceName))
            {
                // JAr 파일 구동유지를 위해 MakeService방식 대체
                Stopwatch watchDelete = new Stopwatch();
                watchDelete.Start();

                // The service is asked to stop before deletion; the timeout value is not used by
                // ControlService.
                ControlService(serviceName, K_ServiceControl.Stop, 20000);
                // The name is not stripped of quotes here, unlike StopService and MakeService.
                string argument = string.Format("delete \"{0}\"", serviceName);
                RunSC(serviceName, argument, "Delete");

                watchDelete.Stop();
                Logger.Info("DeleteService - {0}, Elapsed Time : {1} ms", serviceName, watchDelete.ElapsedMilliseconds);

            }
        }

        /// <summary>
        /// Service 확인
        /// true -> 해당 Service 존재함. false -> 해당 Service 없음
        /// </summary>
        /// <param name="serviceName"> Service 이름 </param>
        /// <returns>true false</returns>
        public bool ExistService(string serviceName)
        {
            ServiceController retCtrl = ServiceController.GetServices().FirstOrDefault(s => s.ServiceName == serviceName);

            if (retCtrl != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// UX Recorder Service 정지 state확인
        /// </summary>
        /// <returns>true false</returns>        
        public bool IsStopService(string serviceName)
        {
            ServiceController retCtrl = ServiceController.GetServices().FirstOrDefault(s => s.ServiceName == serviceName);

            // A service that does not exist gives false, not true.
            if (retCtrl?.Status == ServiceControllerStatus.Stopped)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Service 만들기
        /// </summary>
        /// <param name="serviceName"> Service 이름 </param>
        /// <param name="exePath"> Service가 동작하는 exepath </param>
        /// <returns>true false</returns>
        public bool MakeService(string serviceName, string exePath)
        {
            // JAr 파일 구동유지를 위해 MakeService방식 대체
            if (!ExistService(serviceName))
            {
                Stopwatch watchMake = new Stopwatch();
                watchMake.Start();

                // The service is created with manual start ("start= demand"); returns false
                // without change if it already exists.
                string argument = string.Format("create \"{0}\" binPath= \"{1}\" start= demand", StripQuotes(serviceName), exePath);
                RunSC(serviceName, argument, "Make");

                watchMake.Stop();
                Logger.Info("MakeService - {0}, Elapsed Time : {1} ms", serviceName, watchMake.ElapsedMilliseconds);

                return true;
            }
            return false;
        }
        #endregion

        #region Control
        /// <summary>
        /// Service 제어(작동시키기, 중지시키기)
        /// 
        /// Param -> serviceName(ServiceName), state[K_ServiceControl type]
        ///         serviceName : Install한 서비스 이름,Service 작동중인지에 대한 확인
        ///         state : Enum type (Start, Stop)
        /// </summary>
        /// <param name="serviceName"> Service 이름 </param>
        /// <param name="state">상태값 Types -> Start, Stop </param>
        public void ControlService(string serviceName, K_ServiceControl state, int timeoutMS)
        {
            // Start or Stop is sent only when the current status differs; the call does not wait
            // for the new status.
            ServiceController service = new ServiceController(serviceName);
            try
            {
                //eService 상태 check (Running / Stopped)
                ServiceControllerStatus status = service.Status;

                if (status != ServiceControllerStatus.Running && state == K_ServiceControl.Start)
                {
                    service.Start();
                }
                else if (status != ServiceControllerStatus.Stopped && state == K_ServiceControl.Stop)
                {
                    service.Stop();
                }
            }
            catch (Exception e)
            {
                Logger.Info("StartService Failed : {0}  reason for : {1}", serviceName, e.ToString());
            }
        }

        public void ControlManagerService(K_ServiceControl state)
        {
            string procName = "MirelorRPAUxRobotManager";
            if (state == K_ServiceControl.Restart) { ControlManagerService(K_ServiceControl.Stop); state = K_ServiceControl.Start; }
            try
            {
                /*
                 * 원래는 서비스 상태를 확인하는 로직을 추가하여 서비스 방식으로 제어할려고 했지만
                 * 서비스 자체를 제어하는게 아니라 프로세스가 제어하기 때문에 프로세스 상태를 확인해서 제어하는게 맞을 것 같아 프로세스를 제어하도록 수정함.
                 */
                ServiceControllerStatus status = GetServiceStatusByProcessName(procName);

                if (status != ServiceControllerStatus.Running && state == K_ServiceControl.Start)
                {
                    // PAM manager, StartUp ServiceInstaller 제거 후, 일반 Process Excution (PAM Manager 제거 방식 변경)
                    string path = UserEnvironment.WEBSITEMONITOR_BASE_FOLDER + "Win\\" + procName + (procName.EndsWith(".exe") ? "" : ".exe");
                    using (Process exeStartProcess = new Process())
                    {
                        exeStartProcess.StartInfo.FileName = "cmd.exe";
                        // The program is started through cmd from its working folder; the computed
                        // path is not used.
                        exeStartProcess.StartInfo.Arguments = "/c " + procName + " --startup_mode";
                        exeStartProcess.StartInfo.UseShellExecute = false;
                        exeStartProcess.StartInfo.CreateNoWindow = true;
                        exeStartProcess.StartInfo.WorkingDirectory = (UserEnvironment.WEBSITEMONITOR_BASE_FOLDER + "Win\\").Replace('\\', System.IO.Path.DirectorySeparatorChar);
                        exeStartProcess.Start();
                    }
                    Logger.Info("PAM Manager Service Start!");
                }
                else if (status != ServiceControllerStatus.Stopped && state == K_ServiceControl.Stop)
                {
                    // Stopping kills every process with this name.
                    ProcessManager.KillProcessByName(procName);
                    Logger.Info("PAM Manager Service Stop!");
                }
            }
            catch (Exception e)
            {
                Logger.Info("ControlServiceByProcessName Failed : {0}  reason for : {1}", procName, e.ToString());
            }
        }

        public bool IsStopManagerService()
        {
            string procName = "MirelorRPAUxRobotManager";
            //Job Manager 실행여부 확인
            return GetServiceStatusByProcessName(procName) == ServiceControllerStatus.Stopped;
        }
        
        // Process Check User Name 추가
        private ServiceControllerStatus GetServiceStatusByProcessName(string seviceProcessName)
        {
            Process[] pList = Process.GetProcessesByName(seviceProcessName);

            if (pList == null || pList.Length == 0)
                return ServiceControllerStatus.Stopped;
            else if (pList.Length != 0)
            {
                int threadCount = 0;
                foreach (Process process in pList)
                {
                    // Only processes owned by the current user count as running.
                    if (ProcessManager.GetProcessUserName(process) == Environment.UserName)
                        threadCount += process.Threads.Count;
                }

                if (threadCount > 0)
                    return ServiceControllerStatus.Running;
            }

            return ServiceControllerStatus.Stopped;
        }
        #endregion

        #region SetAcl
        /// <summary>
        /// SDDL descriptor applied through sc sdset.
        /// </summary>
        public string AclStringForNormalUser //NT AUTHORITY\SYSTEM, 로컬 관리자 그룹, login user
            => "D:AR(A;;CCDCLCSWRPWPDTLOCRSDRCWDWO;;;SY)(A;;CCDCLCSWRPWPDTLOCRSDRCWDWO;;;BA)(A;;CCLCSWLOCRRC;;;IU)(A;;RPWPDTRC;;;BU)S:(AU;FA;CCDCLCSWRPWPDTLOCRSDRCWDWO;;;WD)";

        public bool CheckServiceAclForNormalUser(string serviceName)
        {
            ServiceController service = new ServiceController(serviceName);
            try
            {
                ServiceControllerStatus status = service.Status;

                Logger.Info("CheckServiceAclForNormalUser : {0}", service.Status);
                // Pause is used as a probe of the pause/continue right; any success means the
                // right is granted.
                service.Pause(); //SERVICE_PAUSE_CONTINUE 권한 체크
                // A running service paused by the probe is continued, so the check leaves it running.
                if (status == ServiceControllerStatus.Running)
                {
                    service.WaitForStatus(ServiceControllerStatus.Paused, TimeSpan.FromMilliseconds(20000));
                    service.Continue();
                }

                return true;
            }
            catch (InvalidOperationException ex)
            {
                System.ComponentModel.Win32Exception wex = ex.InnerException as System.ComponentModel.Win32Exception;
                if (wex != null)
                {
                    Logger.Info("CheckServiceAclForNormalUser InvalidOperationException : {0} // {1}", ex.Message, wex.NativeErrorCode);
                    // Only access denied (5) means the rights are missing; other Win32 errors
                    // count as granted.
                    if (wex.NativeErrorCode == 5) //ERROR_ACCESS_DENIED
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                        //ERROR_NOT_ENOUGH_MEMORY : 8
                        //ERROR_SERVICE_NOT_ACTIVE : 1062
                        //기타 몇개....서비스가 실행되고 있지 않으면 권한은 문제 없다
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Info("CheckServiceAclForNormalUser Failed : {0}  reason for : {1}", serviceName, e.ToString());
            }
            // Errors without a Win32 inner error, and any other exception, return false.
            return false;
        }

        private bool SetServiceAclString(string serviceName, string aclString)
        {
            if (!ExistService(serviceName))
                return false;

            string argument = string.Format("sdset \"{0}\" {1}", serviceName, aclString);
            RunSC(serviceName, argument, "sdset");

            // The result of sc is not checked; success is judged by probing the rights afterwards.
            return CheckServiceAclForNormalUser(serviceName);
        }

        public bool SetServiceAclStringForNormalUser(string serviceName)
        {
            return SetServiceAclString(serviceName, AclStringForNormalUser);
        }
        #endregion
    }
}
