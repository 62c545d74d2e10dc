using System;
using System.Threading;
using net.beltero.bsl.utils;

namespace net.beltero.bsl.unitinfo.client
{
    /// <summary>
    /// Writes the information of this unit (machine, system, PAM key, network address) to the log at
    /// start and then every hour.
    /// </summary>
    public class UnitInfoTimer
    {
        private Timer timer;

        public void StartUnitInfoThread()
        {
            timer = new Timer(state => LogUnitInfo(), null, 0, 60 * 60 * 1000);
        }

        private void LogUnitInfo()
        {
            try
            {
                Logger.Info("Unit Info : {0} / {1} / {2} cpu / PAM {3} / {4}", Environment.MachineName, Environment.OSVersion,
                    Environment.ProcessorCount, PamKeyManager.PamKeyForManager, NetUtil.GetFirstPublicOrPrivateIP());
            }
            catch (Exception e)
            {
                Logger.Warning("UnitInfo Exception : {0}", e.Message);
            }
        }
    }
}
