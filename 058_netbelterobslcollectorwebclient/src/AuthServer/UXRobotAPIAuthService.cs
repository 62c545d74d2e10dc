using System;
using net.beltero.bsl.utils;
using RestApiClient;

namespace net.beltero.bsl.collector.webclient.AuthServer
{
    /// <summary>
    /// Sign-in check of this PAM with the center: the stored account (registry "deviceAccount") must be granted a
    /// token for this PAM.
    /// </summary>
    public static class UXRobotAPIAuthService
    {
        public static bool CheckUxRobotAuth()
        {
            try
            {
                var deviceAccount = (string)MirelorRegistry.ReadMirelorReg("deviceAccount", "", "Software\\MIRELOR LABS\\UxRobotForRPA");
                return !string.IsNullOrWhiteSpace(ManagerApi.GetInstance.GetOauthToken(deviceAccount, PamKeyManager.GetPamKey, false, false));
            }
            catch (Exception ex)
            {
                Logger.Info("CheckUxRobotAuth Exception : {0}", ex.Message);
                return false;
            }
        }
    }
}
