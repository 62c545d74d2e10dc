// Stand-in for GetAppdataPath.exe, a host program of the PAM install that the repo lacks: the manager runs it to
// learn the signed-in user's settings location and PAM key. It writes, into the manager's AppData folder
// (<AppData>/MIRELOR Pam/WebSiteMonitorManager/, the manager's product name being its namespace):
//   userAppdata.pathInfo  "<user profile>\MIRELOR Pam\MirelorRPAUxRobotAgent.V3\" (the manager strips the part
//                         after the profile and reads the profile's .mirelor-rpa-config.yaml)
//   pam.KeyInfo           the PAM key kept in the user's registry (PamKeyManager.GetPamKey)
using System;
using System.IO;
using net.beltero.bsl.utils;

namespace GetAppdataPath
{
    internal static class Program
    {
        private static void Main()
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MIRELOR Pam", "WebSiteMonitorManager");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "userAppdata.pathInfo"), Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "\\MIRELOR Pam\\MirelorRPAUxRobotAgent.V3\\");
            File.WriteAllText(Path.Combine(dir, "pam.KeyInfo"), PamKeyManager.GetPamKey);
        }
    }
}
