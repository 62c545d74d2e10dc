/*
 * Deletes four fixed service names and then one read from common resources under
 * Term_ServiceName_Manager, through ServiceManager, returning true only if no call throws.
 */
using net.jalbevio.common;
using net.beltero.bsl.utils;
using System;

namespace InitializePAM
{
    public class InitPam
    {
        public InitPam()
        {
            // Logging is set up here so the catch path in InitPamService can write through Logger.
            Logger.SetLog4Net(true, true, true);
        }

        public bool InitPamService()
        {
            ServiceManager svcMgr = new ServiceManager();
            bool bRet = false;

            try
            {
                svcMgr.DeleteService("MirelorRPAUxRobotManagerService");
                svcMgr.DeleteService("MirelorRPAUxRobotWatcherService");
                svcMgr.DeleteService("MIRELOR RPA PAM+ Manager");
                svcMgr.DeleteService("MIRELOR RPA+ PAM Watcher");

                string serviceName = (string)CommonResources.GetCommonResources.GetResources("Term_ServiceName_Manager");
                svcMgr.DeleteService(serviceName);

                bRet = true;
                
            }
            catch (Exception e)
            {
                // An exception stops any remaining deletions, and the caller sees only false.
                Logger.Info("InitPamService Exception : {0}", e.ToString());
                return false;
            }
            return bRet;
        }
    }
}
